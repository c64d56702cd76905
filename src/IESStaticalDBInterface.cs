using System;
using System.Runtime.InteropServices;

namespace EasysocketUni
{
    // 静的データベースライブラリAPIインターフェース
    // ESStaticalDataBase が実装する公開メソッド一覧
    [Guid("6C1D2E4B-7A35-4F0E-9B52-3E8D1C7A9F20")]
    public interface IESStaticalDBInterface
    {
        int GetEasysocketUniVersion(out int iMajorVersion, out int iMinorVersion);
        int Initialize();
        int SetLanguage(int iLanguage);
        int GetDefineID(int iType, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetCpuID(string szCpuTypeName, int iCpuSeriesID, int iBuildingTypeID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetDeviceID(int iCpuID, string szDeviceName, byte cDevicePcode, byte cExtDevicePcode, int iDeviceTypeID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetSpDeviceCommentID(int iCpuID, string szDeviceName, int iDeviceTypeID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetDefaultParameterID(int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetCpuDriveID(int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetCpuRecord(int iCpuID, ref STESSTDBCPURECORD[] stDBCpuRecord);
        int GetDeviceRecord(int iDeviceID, ref STESSTDBDEVICERECORD[] stDBDeviceRecord);
        int GetSpDeviceCommentRecord(int iSpDeviceCommentID, ref STESSTDBSPDEVICECOMMENTRECORD[] stDBSpDeviceCommentRecord);
        int GetDefaultParameterRecord(int iDefaultParameterID, ref STESSTDBDEFPARAMRECORD[] stDBDefParamRecord);
        int GetInstructionID(int iCpuID, string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, byte ucClassCode, byte ucInstCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetInstructionArgID(int iInstructionID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetInstructionArgDeviceID(int iInstructionArgID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetInstructionRecord(int iInstructionID, ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord);
        int GetInstructionArgRecord(int iInstructionArgID, ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord);
        int GetPcIFID(string szCpuSeries, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetPlcIFID(string szCpuSeries, int iPcIFID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetConnectIFID(string szCpuSeries, int iPcIFID, int iPlcIFID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetSingleNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetMixedNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetOtherStationID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, int iViaNetworkID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetCpuErrorID(int iCpuID, int iCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetSpUnitErrorID(int iSpUnitID, int iCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetServerErrorID(int iServerID, int iCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetCpuErrorRecord(int iCpuErrorID, ref STESSTDBERRORRECORD[] stDBErrorRecord);
        int GetSpUnitErrorRecord(int iSpUnitErrorID, ref STESSTDBERRORRECORD[] stDBErrorRecord);
        int GetServerErrorRecord(int iServerErrorID, ref STESSTDBSERVERERRORRECORD[] stDBServerErrorRecord);
        int GetMemoryID(string szMemoryName, int iMemoryTypeID, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetCableID(string szCableName, int iCableTypeID, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetBaseID(string szBaseName, int iBaseTypeID, int iBuildingTypeID, int iUnitCount, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetPowerID(string szPowerName, int iInputElectricTypeID, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetMemoryRecord(int iMemoryID, ref STESSTDBMEMORYRECORD[] stDBMemoryRecord);
        int GetCableRecord(int iCableID, ref STESSTDBCABLERECORD[] stDBCableRecord);
        int GetBaseRecord(int iBaseID, ref STESSTDBBASERECORD[] stDBBaseRecord);
        int GetPowerRecord(int iPowerID, ref STESSTDBPOWERRECORD[] stDBPowerRecord);
        int GetSpUnitID(string szSpUnitName, int iBuildingTypeID, int iFunctionTypeID, int iPoints, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetSpUnitRecord(int iSpUnitID, ref STESSTDBSPUNITRECORD[] stDBSpUnitRecord);
        int GetIOCommentID(int iSpUnitID, string szDeviceSymbol, int iDeviceNumber, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetMemoryCommentID(int iSpUnitID, int iParentID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetSwitchCommentID(int iSpUnitID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetIOCommentRecord(int iSpUnitID, int iIOCommentID, ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord);
        int GetMemoryCommentRecord(int iSpUnitID, int iMemoryCommentID, ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord);
        int GetSwitchCommentRecord(int iSpUnitID, int iSwitchCommentID, ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord);
        int GetAllIOCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord);
        int GetAllMemoryCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord);
        int GetAllSwitchCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord);
        int GetInstructionList(int iCpuID, out int iCount, ref STESSTDBINSTRUCTIONLIST[] stDBInstructionList);
        int GetInstructionInfo(int iCpuID, int iInstructionID, ref STESSTDBINSTRUCTIONINFO[] stDBInstructionInfo);
        int GetInstructionClassName(int iCpuID, int iInstructionClassID, out string szInstructionClassName);
        int GetDetailClassName(int iCpuID, int iDetailClassID, out string szDetailClassName);
        int GetAllInstructionRecord(int iCpuID, string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, int iClassCode, int iInstCode, out int iCount, ref STESSTDBINSTRUCTIONRECORDWITHID[] stDBInstructionRecordWithID);
        int GetAllInstructionArgRecord(int iCpuID, int iInstructionID, out int iCount, ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord);
        int GetInstructionRecordEx(int iCpuID, int iInstructionID, ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord);
        int GetInstructionArgIDEx(int iCpuID, int iInstructionID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetInstructionArgRecordEx(int iCpuID, int iInstructionArgID, ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord);
        int GetInstructionArgDeviceIDEx(int iCpuID, int iInstructionArgID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        int GetDefaultParameterData(int iDefaultParameterID, out int iDefaultParameterSize, ref byte[] cDefaultParameterData);
        int GetAllSpUnitSampleCommentRecord(int iSpUnitID, out int iCount, out int iSampleAxis, ref STESSTDBSPUNITSAMPLECOMMENTRECORD[] stDBSpUnitSampleCommentRecord);
        int GetInstructionListWithCircuit(int iCpuID, int iInstructionKind, out int iCount, ref STESSTDBINSTRUCTIONLISTWITHCIRCUIT[] stDBInstructionListWithCircuit);
        int GetInstructionArgList(int iCpuID, int iInstructionID, out int iCount, ref STESSTDBINSTRUCTIONARGLIST[] stDBInstructionArgList);
        int GetLabelMaxLength(int iCpuID, out int iLabelMaxLength);
        int GetCommentMaxLength(int iCpuID, out int iCommentMaxLength);
    }

    // 静的データベースライブラリAPIの処理結果コード
    public enum EASYSOCKET_RESULT
    {
        RST_OK = 0,                 // 正常終了
        RST_INVALID_ARGUMENT,       // 引数不正(該当データなし)
        RST_NONE_DATA,              // 該当データなし(下位層)
        RST_DB_OVER_COUNT,          // 格納領域不足
        RST_DB_ACCESS_ERROR,        // プロダクトデータベースを開けない、または読めない
    }
}

namespace General.GX
{
}
