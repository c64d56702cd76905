/*
 * Resolves the product database path (environment variable first, then a file beside the assembly)
 * and keeps a read-only connection string that later queries depend on. Initialize must succeed
 * before any getter returns data; until then Query returns RST_DB_ACCESS_ERROR. Each public getter
 * builds one parameterised SELECT and passes name/value pairs to Query. Query opens a fresh
 * connection per call, binds the language stored by SetLanguage as @iLanguage, resets the caller's
 * table and fills it with typed columns. The route getters go through QueryRoute, which reports an
 * empty result as RST_NONE_DATA instead of RST_OK.
 */
using System;
using System.Globalization;
using System.IO;
using Microsoft.Data.Sqlite;
using EasysocketUni;

namespace ESProductDataBase2
{
    // プロダクトデータベース制御クラス
    // プロダクトデータベース(SQLite、スキーマは ESProductDataBase2.sql)を読み取り専用で開き、
    // 問い合わせ結果を呼び出し元の DataTable に格納する。
    // 絞り込み条件: ID・種別IDの 0、null・空の名称、バイトコードの 0xFF は「指定なし」。
    public class ECProductDataBase2
    {
        // プロダクトデータベースのパスを指定する環境変数
        public const string PRODUCT_DATABASE_VARIABLE = "ES_PRODUCT_DATABASE";
        // 既定のプロダクトデータベース(ライブラリと同じフォルダ)
        public const string PRODUCT_DATABASE_FILE = "ESProductDataBase2.db";
        // 標準デバイスパラメータ保持配列のサイズ(STESSTDBDEFPARAMRECORD の SizeConst)
        public const int DEFAULT_PARAMETER_SIZE = 2048;

        // 接続文字列(開けていない間は null)
        protected string m_szConnection = null;
        // 問い合わせ言語
        protected int m_iLanguage = 0;

        // 命令の絞り込み条件(GetInstructionID, GetAllInstructionRecord)
        private const string INSTRUCTION_FILTER =
            " WHERE (@iCpuID = 0 OR i.CpuID = @iCpuID)" +
            " AND (ifnull(@szSearchKey1, '') = '' OR instr(i.Name, @szSearchKey1) > 0)" +
            " AND (ifnull(@szSearchKey2, '') = '' OR instr(i.Title, @szSearchKey2) > 0)" +
            " AND (@iInstKindID = 0 OR i.InstKindID = @iInstKindID)" +
            " AND (@iInstClassID = 0 OR i.InstClassID = @iInstClassID)" +
            " AND (@iInstDetailClassID = 0 OR i.DetailClassID = @iInstDetailClassID)" +
            " AND (@iClassCode NOT BETWEEN 0 AND 255 OR i.ClassCode = @iClassCode)" +
            " AND (@iInstCode NOT BETWEEN 0 AND 255 OR i.InstCode = @iInstCode)";
        // 命令と分類名称(選択言語)
        private const string INSTRUCTION_FROM =
            " FROM Instruction i" +
            " LEFT JOIN InstructionClass c ON c.CpuID = i.CpuID AND c.ID = i.InstClassID AND c.Language = @iLanguage" +
            " LEFT JOIN DetailClass d ON d.CpuID = i.CpuID AND d.ID = i.DetailClassID AND d.Language = @iLanguage";
        // 命令引数とデータ種別・データタイプ名称(選択言語)
        private const string INSTRUCTION_ARG_FROM =
            " FROM InstructionArg a JOIN Instruction i ON i.ID = a.InstructionID" +
            " LEFT JOIN Define k ON k.Type = 10 AND k.ID = a.DataKindID AND k.Language = @iLanguage" +
            " LEFT JOIN Define t ON t.Type = 11 AND t.ID = a.DataTypeID AND t.Language = @iLanguage";
        // 経路の絞り込み条件(CPUシリーズ名は ConnectIF c で照合)
        private const string ROUTE_FILTER =
            " WHERE (ifnull(@szCpuSeries, '') = '' OR c.CpuSeries = @szCpuSeries)" +
            " AND (@iConnectIFID = 0 OR n.ConnectIFID = @iConnectIFID)" +
            " AND (@iCpuSeriesID = 0 OR n.CpuSeriesID = @iCpuSeriesID)";

        // コメント定義のレコード列(1件取得と全件取得で共通)
        private const string IO_COMMENT_SELECT = "SELECT DeviceSymbol, DeviceNumber, Comment, DeviceEnable FROM IOComment";
        /// <summary>
        /// GetMemoryCommentRecord and GetAllMemoryCommentRecord share this text, so both return the
        /// same columns in the same order, and code that reads by column position works with
        /// either.
        /// </summary>
        private const string MEMORY_COMMENT_SELECT =
            "SELECT EndFlag, ConstantID, Count, OffsetValue, InitValue, AddressWord, AddressBit, Length, Comment, Content FROM MemoryComment";
        /// <summary>
        /// GetSwitchCommentRecord and GetAllSwitchCommentRecord share this column list for the same
        /// reason.
        /// </summary>
        private const string SWITCH_COMMENT_SELECT = "SELECT EndFlag, ConstantID, InitValue, SwitchNo, SwitchBitNo, Length, Comment FROM SwitchComment";

        // 初期化: プロダクトデータベースを読み取り専用で開けるか確かめる
        public int Initialize()
        {
            // This table is used only as scratch space for the probe query; its contents are
            // discarded.
            System.Data.DataTable cTable = new System.Data.DataTable();
            string szPath = Environment.GetEnvironmentVariable(PRODUCT_DATABASE_VARIABLE);

            // A variable that is unset or set to an empty string both fall back to the default
            // file.
            if (string.IsNullOrEmpty(szPath))
            {
                // For example, if the library is loaded from /app/lib, the database is looked for
                // at /app/lib/ESProductDataBase2.db.
                szPath = Path.Combine(Path.GetDirectoryName(typeof(ECProductDataBase2).Assembly.Location), PRODUCT_DATABASE_FILE);
            }
            // In read-only mode SQLite does not create a missing file, so a wrong path makes the
            // probe below fail instead of leaving an empty database behind.
            m_szConnection = new SqliteConnectionStringBuilder { DataSource = szPath, Mode = SqliteOpenMode.ReadOnly }.ToString();
            // Reading sqlite_master touches the file header, so a missing file or a file that is
            // not a SQLite database raises SqliteException inside Query and comes back as
            // RST_DB_ACCESS_ERROR.
            int iResult = Query("SELECT count(*) FROM sqlite_master", ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // Clearing the string makes every later query fail fast with RST_DB_ACCESS_ERROR,
                // instead of retrying a path already known to be bad.
                m_szConnection = null;
            }
            return iResult;
        }

        // 問い合わせ言語設定
        public int SetLanguage(int iLanguage)
        {
            // Any value is accepted. A language with no rows yields empty tables from queries that
            // filter on Language, and null names from the LEFT JOINs that add Define names.
            m_iLanguage = iLanguage;
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        public int GetDefineID(int iType, ref System.Data.DataTable cTable)
        {
            // Type codes seen in this class: 1 CPU series, 2 building type, 3 device type, 4
            // memory type, 5 cable type, 6 base type, 7 input electric type, 8 function type, 10
            // data kind, 11 data type, 12 server.
            return Query("SELECT ID, Name FROM Define WHERE Type = @iType AND Language = @iLanguage ORDER BY ID", ref cTable,
                         "@iType", iType);
        }

        public int GetCpuID(string szCpuTypeName, int iCpuSeriesID, int iBuildingTypeID, ref System.Data.DataTable cTable)
        {
            // The ifnull test treats a null name and an empty name alike as no filter; for
            // example, (null, 1, 0) matches every CPU of series ID 1 of any building type.
            return Query("SELECT ID, Name FROM Cpu WHERE (ifnull(@szName, '') = '' OR Name = @szName)" +
                         " AND (@iCpuSeriesID = 0 OR CpuSeriesID = @iCpuSeriesID) AND (@iBuildingTypeID = 0 OR BuildingTypeID = @iBuildingTypeID) ORDER BY ID", ref cTable,
                         "@szName", szCpuTypeName, "@iCpuSeriesID", iCpuSeriesID, "@iBuildingTypeID", iBuildingTypeID);
        }

        public int GetCpuDriveID(int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM CpuDrive WHERE (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID);
        }

        public int GetCpuRecord(int iCpuID, ref System.Data.DataTable cTable)
        {
            // LEFT JOINs keep the CPU row even when no Define name exists in the current language;
            // CpuSeries or BuildingType is then DBNull.
            return Query("SELECT c.Name, s.Name AS CpuSeries, b.Name AS BuildingType, c.IOPoints, c.ProgramCapacity, c.ProgramCount, c.ExtensionMaxCount FROM Cpu c" +
                         " LEFT JOIN Define s ON s.Type = 1 AND s.ID = c.CpuSeriesID AND s.Language = @iLanguage" +
                         " LEFT JOIN Define b ON b.Type = 2 AND b.ID = c.BuildingTypeID AND b.Language = @iLanguage WHERE c.ID = @iCpuID", ref cTable,
                         "@iCpuID", iCpuID);
        }

        public int GetLabelMaxLength(int iCpuID, ref System.Data.DataTable cTable)
        {
            // An unknown ID gives RST_OK with an empty table, not an error; the same holds for
            // every record getter that goes through Query directly.
            return Query("SELECT LabelMaxLength FROM Cpu WHERE ID = @iCpuID", ref cTable, "@iCpuID", iCpuID);
        }

        public int GetCommentMaxLength(int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT CommentMaxLength FROM Cpu WHERE ID = @iCpuID", ref cTable, "@iCpuID", iCpuID);
        }

        public int GetDeviceID(int iCpuID, string szDeviceName, byte cDevicePcode, byte cExtDevicePcode, int iDeviceTypeID, ref System.Data.DataTable cTable)
        {
            // The byte codes use 255 rather than 0 as the no-filter value, so Code 0 can be
            // searched for while 0xFF cannot.
            return Query("SELECT ID, Name FROM Device WHERE (@iCpuID = 0 OR CpuID = @iCpuID) AND (ifnull(@szName, '') = '' OR Name = @szName)" +
                         " AND (@cCode = 255 OR Code = @cCode) AND (@cExtCode = 255 OR ExtCode = @cExtCode)" +
                         " AND (@iDeviceTypeID = 0 OR DeviceTypeID = @iDeviceTypeID) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID, "@szName", szDeviceName, "@cCode", cDevicePcode, "@cExtCode", cExtDevicePcode, "@iDeviceTypeID", iDeviceTypeID);
        }

        public int GetDeviceRecord(int iDeviceID, ref System.Data.DataTable cTable)
        {
            // Callers of this method read the device record by column position or name, so
            // changing the order or the aliases here changes their results.
            return Query("SELECT d.Name, d.Title, d.Code, d.ExtCode, t.Name AS DeviceType, d.BitWidth, d.NumericalScale," +
                         " d.StartPoint, d.Points, d.ConstStartPoint, d.ConstPoints, d.MaxPoints," +
                         " d.CommentAddition, d.IndexAddition, d.Indirect, d.StatusLatch, d.SamplingTrace, d.Monitor, d.Test, d.DeviceMemory," +
                         " d.InitialValue, d.SwitchList, d.CoilList, d.DeviceList, d.ModifyPoints, d.Extension, d.BitDesignation, d.DigitDesignation" +
                         " FROM Device d LEFT JOIN Define t ON t.Type = 3 AND t.ID = d.DeviceTypeID AND t.Language = @iLanguage WHERE d.ID = @iDeviceID", ref cTable,
                         "@iDeviceID", iDeviceID);
        }

        public int GetSpDeviceCommentID(int iCpuID, string szDeviceName, int iDeviceTypeID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM SpDeviceComment WHERE (@iCpuID = 0 OR CpuID = @iCpuID) AND (ifnull(@szName, '') = '' OR Name = @szName)" +
                         " AND (@iDeviceTypeID = 0 OR DeviceTypeID = @iDeviceTypeID) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID, "@szName", szDeviceName, "@iDeviceTypeID", iDeviceTypeID);
        }

        public int GetSpDeviceCommentRecord(int iSpDeviceCommentID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT s.Name, t.Name AS DeviceType, s.Comment FROM SpDeviceComment s" +
                         " LEFT JOIN Define t ON t.Type = 3 AND t.ID = s.DeviceTypeID AND t.Language = @iLanguage WHERE s.ID = @iID", ref cTable,
                         "@iID", iSpDeviceCommentID);
        }

        public int GetDefaultParameterID(int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM DefaultParameter WHERE (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID);
        }

        // 列0にデータサイズ、保持データは cDefaultParameterData にコピーする
        public int GetDefaultParameterRecord(int iDefaultParameterID, ref System.Data.DataTable cTable, ref byte[] cDefaultParameterData)
        {
            // DataSize is an expression column, so ColumnType sees the storage type name INTEGER
            // and the size arrives as int in column 0.
            int iResult = Query("SELECT length(Data) AS DataSize, Data FROM DefaultParameter WHERE ID = @iID", ref cTable,
                                "@iID", iDefaultParameterID);
            // On error or when the ID is not found, the result is returned with the caller's
            // buffer left untouched.
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK || cTable.Rows.Count == 0)
            {
                return iResult;
            }
            byte[] cData = (byte[])cTable.Rows[0].ItemArray[1];
            // The buffer is replaced only when it is null or too short, and the new one has at
            // least DEFAULT_PARAMETER_SIZE bytes. A 5-byte blob with a null buffer gives a
            // 2048-byte array; a 3000-byte blob gives a 3000-byte array.
            if (cDefaultParameterData == null || cDefaultParameterData.Length < cData.Length)
            {
                cDefaultParameterData = new byte[Math.Max(DEFAULT_PARAMETER_SIZE, cData.Length)];
            }
            // Only cData.Length bytes are written; when the caller's existing buffer is reused,
            // bytes beyond that length keep their earlier contents.
            Array.Copy(cData, cDefaultParameterData, cData.Length);
            return iResult;
        }

        /// <summary>
        /// The filter treats class and instruction codes outside 0 to 255 as no filter, so mapping
        /// 0xFF to -1 turns off that test while 0 to 254 match exactly.
        /// </summary>
        public int GetInstructionID(int iCpuID, string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, byte ucClassCode, byte ucInstCode, ref System.Data.DataTable cTable)
        {
            // バイトコードの 0xFF(指定なし)は範囲外の値として渡す
            return Query("SELECT i.ID, i.Name FROM Instruction i" + INSTRUCTION_FILTER + " ORDER BY i.ID", ref cTable,
                         "@iCpuID", iCpuID, "@szSearchKey1", szSearchKey1, "@szSearchKey2", szSearchKey2, "@iInstKindID", iInstKindID,
                         "@iInstClassID", iInstClassID, "@iInstDetailClassID", iInstDetailClassID,
                         "@iClassCode", (ucClassCode == 0xFF ? -1 : ucClassCode), "@iInstCode", (ucInstCode == 0xFF ? -1 : ucInstCode));
        }

        public int GetAllInstructionRecord(int iCpuID, string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, int iClassCode, int iInstCode, ref System.Data.DataTable cTable)
        {
            // Here the codes are ints passed straight through, so any value outside 0 to 255 (for
            // example -1 or 256) disables that test, and 255 is an ordinary match.
            return Query("SELECT i.ID, i.Name, i.ValidOperandCount, c.Name AS InstructionClass, d.Name AS DetailClass, i.Title, i.Comment, i.Pulse, i.ClassCode, i.InstCode" +
                         INSTRUCTION_FROM + INSTRUCTION_FILTER + " ORDER BY i.ID", ref cTable,
                         "@iCpuID", iCpuID, "@szSearchKey1", szSearchKey1, "@szSearchKey2", szSearchKey2, "@iInstKindID", iInstKindID,
                         "@iInstClassID", iInstClassID, "@iInstDetailClassID", iInstDetailClassID, "@iClassCode", iClassCode, "@iInstCode", iInstCode);
        }

        public int GetInstructionRecord(int iInstructionID, ref System.Data.DataTable cTable)
        {
            // CPU ID 0 means the instruction is not checked against any CPU.
            return GetInstructionRecordEx(0, iInstructionID, ref cTable);
        }

        public int GetInstructionRecordEx(int iCpuID, int iInstructionID, ref System.Data.DataTable cTable)
        {
            // The columns match GetAllInstructionRecord without the leading ID. A matching ID that
            // belongs to a different CPU yields an empty table.
            return Query("SELECT i.Name, i.ValidOperandCount, c.Name AS InstructionClass, d.Name AS DetailClass, i.Title, i.Comment, i.Pulse, i.ClassCode, i.InstCode" +
                         INSTRUCTION_FROM + " WHERE i.ID = @iInstructionID AND (@iCpuID = 0 OR i.CpuID = @iCpuID)", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionID", iInstructionID);
        }

        public int GetInstructionInfo(int iCpuID, int iInstructionID, ref System.Data.DataTable cTable)
        {
            // This returns raw class and detail class IDs with no Define join, so the selected
            // language does not affect it.
            return Query("SELECT Name, ValidOperandCount, InstClassID, DetailClassID, Title, Comment, Pulse FROM Instruction" +
                         " WHERE ID = @iInstructionID AND (@iCpuID = 0 OR CpuID = @iCpuID)", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionID", iInstructionID);
        }

        public int GetInstructionList(int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name, LD, IL, SFCStep, SFCTran FROM Instruction WHERE (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID);
        }

        public int GetInstructionListWithCircuit(int iCpuID, int iInstructionKind, ref System.Data.DataTable cTable)
        {
            // iInstructionKind is bound under the name @iInstKindID, so 0 lists every kind.
            return Query("SELECT ID, Name, Title, CircuitSign, Pulse, ValidOperandCount, InstClassID, DetailClassID, InstructionType, Comment FROM Instruction" +
                         " WHERE (@iCpuID = 0 OR CpuID = @iCpuID) AND (@iInstKindID = 0 OR InstKindID = @iInstKindID) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID, "@iInstKindID", iInstructionKind);
        }

        public int GetInstructionClassName(int iCpuID, int iInstructionClassID, ref System.Data.DataTable cTable)
        {
            // With CPU ID 0 the same class ID can match rows for several CPUs; all of them are
            // returned, lowest CpuID first.
            return Query("SELECT Name FROM InstructionClass WHERE ID = @iID AND Language = @iLanguage AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY CpuID", ref cTable,
                         "@iCpuID", iCpuID, "@iID", iInstructionClassID);
        }

        public int GetDetailClassName(int iCpuID, int iDetailClassID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT Name FROM DetailClass WHERE ID = @iID AND Language = @iLanguage AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY CpuID", ref cTable,
                         "@iCpuID", iCpuID, "@iID", iDetailClassID);
        }

        public int GetInstructionArgID(int iInstructionID, ref System.Data.DataTable cTable)
        {
            return GetInstructionArgIDEx(0, iInstructionID, ref cTable);
        }

        public int GetInstructionArgIDEx(int iCpuID, int iInstructionID, ref System.Data.DataTable cTable)
        {
            // Instruction ID 0 lists the arguments of every instruction. The inner join drops any
            // argument whose instruction row is missing.
            return Query("SELECT a.ID, a.Name FROM InstructionArg a JOIN Instruction i ON i.ID = a.InstructionID" +
                         " WHERE (@iInstructionID = 0 OR a.InstructionID = @iInstructionID) AND (@iCpuID = 0 OR i.CpuID = @iCpuID) ORDER BY a.ID", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionID", iInstructionID);
        }

        public int GetInstructionArgRecord(int iInstructionArgID, ref System.Data.DataTable cTable)
        {
            return GetInstructionArgRecordEx(0, iInstructionArgID, ref cTable);
        }

        public int GetInstructionArgRecordEx(int iCpuID, int iInstructionArgID, ref System.Data.DataTable cTable)
        {
            // The kind and type names come from Define types 10 and 11 in the current language,
            // through LEFT JOINs, so a missing name is DBNull rather than a missing row.
            return Query("SELECT a.ArgNumber, k.Name AS DataKind, t.Name AS DataType" + INSTRUCTION_ARG_FROM +
                         " WHERE a.ID = @iInstructionArgID AND (@iCpuID = 0 OR i.CpuID = @iCpuID)", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionArgID", iInstructionArgID);
        }

        public int GetAllInstructionArgRecord(int iCpuID, int iInstructionID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT a.ArgNumber, k.Name AS DataKind, t.Name AS DataType" + INSTRUCTION_ARG_FROM +
                         " WHERE (@iInstructionID = 0 OR a.InstructionID = @iInstructionID) AND (@iCpuID = 0 OR i.CpuID = @iCpuID) ORDER BY a.ID", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionID", iInstructionID);
        }

        public int GetInstructionArgList(int iCpuID, int iInstructionID, ref System.Data.DataTable cTable)
        {
            // Column positions are ArgNumber 0, DataKind 1, DataKindID 2, DataType 3, DataTypeID 4
            // and ID 5, giving both names and raw IDs in one table.
            return Query("SELECT a.ArgNumber, k.Name AS DataKind, a.DataKindID, t.Name AS DataType, a.DataTypeID, a.ID" + INSTRUCTION_ARG_FROM +
                         " WHERE (@iInstructionID = 0 OR a.InstructionID = @iInstructionID) AND (@iCpuID = 0 OR i.CpuID = @iCpuID) ORDER BY a.ID", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionID", iInstructionID);
        }

        public int GetInstructionArgDeviceID(int iInstructionArgID, ref System.Data.DataTable cTable)
        {
            return GetInstructionArgDeviceIDEx(0, iInstructionArgID, ref cTable);
        }

        public int GetInstructionArgDeviceIDEx(int iCpuID, int iInstructionArgID, ref System.Data.DataTable cTable)
        {
            // DISTINCT collapses a device that is allowed for several arguments into one row when
            // the argument ID is 0.
            return Query("SELECT DISTINCT v.ID, v.Name FROM InstructionArgDevice x JOIN Device v ON v.ID = x.DeviceID" +
                         " JOIN InstructionArg a ON a.ID = x.InstructionArgID JOIN Instruction i ON i.ID = a.InstructionID" +
                         " WHERE (@iInstructionArgID = 0 OR x.InstructionArgID = @iInstructionArgID) AND (@iCpuID = 0 OR i.CpuID = @iCpuID) ORDER BY v.ID", ref cTable,
                         "@iCpuID", iCpuID, "@iInstructionArgID", iInstructionArgID);
        }

        public int GetPcIFID(string szCpuSeries, ref System.Data.DataTable cTable)
        {
            // This statement has its own WHERE clause rather than ROUTE_FILTER, because it has no
            // n table; DISTINCT removes repeats when several ConnectIF rows share a PC interface.
            return QueryRoute("SELECT DISTINCT p.ID, p.Name FROM ConnectIF c JOIN PcIF p ON p.ID = c.PcIFID" +
                              " WHERE (ifnull(@szCpuSeries, '') = '' OR c.CpuSeries = @szCpuSeries) ORDER BY p.ID", ref cTable,
                              "@szCpuSeries", szCpuSeries);
        }

        public int GetPlcIFID(string szCpuSeries, int iPcIFID, ref System.Data.DataTable cTable)
        {
            return QueryRoute("SELECT DISTINCT p.ID, p.Name FROM ConnectIF c JOIN PlcIF p ON p.ID = c.PlcIFID" +
                              " WHERE (ifnull(@szCpuSeries, '') = '' OR c.CpuSeries = @szCpuSeries) AND (@iPcIFID = 0 OR c.PcIFID = @iPcIFID) ORDER BY p.ID", ref cTable,
                              "@szCpuSeries", szCpuSeries, "@iPcIFID", iPcIFID);
        }

        public int GetConnectIFID(string szCpuSeries, int iPcIFID, int iPlcIFID, ref System.Data.DataTable cTable)
        {
            // As with the other route getters, no match returns RST_NONE_DATA from QueryRoute
            // rather than RST_OK with an empty table.
            return QueryRoute("SELECT DISTINCT c.ID, c.Name FROM ConnectIF c WHERE (ifnull(@szCpuSeries, '') = '' OR c.CpuSeries = @szCpuSeries)" +
                              " AND (@iPcIFID = 0 OR c.PcIFID = @iPcIFID) AND (@iPlcIFID = 0 OR c.PlcIFID = @iPlcIFID) ORDER BY c.ID", ref cTable,
                              "@szCpuSeries", szCpuSeries, "@iPcIFID", iPcIFID, "@iPlcIFID", iPlcIFID);
        }

        public int GetSingleNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, ref System.Data.DataTable cTable)
        {
            // ROUTE_FILTER refers to both aliases, n for the network row and c for the joined
            // ConnectIF row, so both joins must keep those names.
            return QueryRoute("SELECT DISTINCT n.ID, n.Name FROM SingleNetwork n JOIN ConnectIF c ON c.ID = n.ConnectIFID" + ROUTE_FILTER + " ORDER BY n.ID", ref cTable,
                              "@szCpuSeries", szCpuSeries, "@iConnectIFID", iConnectIFID, "@iCpuSeriesID", iCpuSeriesID);
        }

        public int GetMixedNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, ref System.Data.DataTable cTable)
        {
            return QueryRoute("SELECT DISTINCT n.ID, n.Name FROM MixedNetwork n JOIN ConnectIF c ON c.ID = n.ConnectIFID" + ROUTE_FILTER + " ORDER BY n.ID", ref cTable,
                              "@szCpuSeries", szCpuSeries, "@iConnectIFID", iConnectIFID, "@iCpuSeriesID", iCpuSeriesID);
        }

        public int GetOtherStationID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, int iViaNetworkID, ref System.Data.DataTable cTable)
        {
            // ROUTE_FILTER begins with WHERE, so the extra via-network condition is appended with
            // AND after it.
            return QueryRoute("SELECT DISTINCT n.ID, n.Name FROM OtherStation n JOIN ConnectIF c ON c.ID = n.ConnectIFID" + ROUTE_FILTER +
                              " AND (@iViaNetworkID = 0 OR n.ViaNetworkID = @iViaNetworkID) ORDER BY n.ID", ref cTable,
                              "@szCpuSeries", szCpuSeries, "@iConnectIFID", iConnectIFID, "@iCpuSeriesID", iCpuSeriesID, "@iViaNetworkID", iViaNetworkID);
        }

        public int GetCpuErrorID(int iCpuID, int iCode, ref System.Data.DataTable cTable)
        {
            // Both the list and the record are limited to the current language; code 0 means any
            // code.
            return Query("SELECT ID, Title FROM CpuError WHERE Language = @iLanguage AND (@iCpuID = 0 OR CpuID = @iCpuID) AND (@iCode = 0 OR Code = @iCode) ORDER BY ID", ref cTable,
                         "@iCpuID", iCpuID, "@iCode", iCode);
        }

        public int GetCpuErrorRecord(int iCpuErrorID, ref System.Data.DataTable cTable)
        {
            // An ID whose row exists only in another language returns an empty table.
            return Query("SELECT Code, Title, Message, Recover FROM CpuError WHERE ID = @iID AND Language = @iLanguage", ref cTable,
                         "@iID", iCpuErrorID);
        }

        public int GetSpUnitErrorID(int iSpUnitID, int iCode, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Title FROM SpUnitError WHERE Language = @iLanguage AND (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) AND (@iCode = 0 OR Code = @iCode) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID, "@iCode", iCode);
        }

        public int GetSpUnitErrorRecord(int iSpUnitErrorID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT Code, Title, Message, Recover FROM SpUnitError WHERE ID = @iID AND Language = @iLanguage", ref cTable,
                         "@iID", iSpUnitErrorID);
        }

        public int GetServerErrorID(int iServerID, int iCode, ref System.Data.DataTable cTable)
        {
            // The name column for server errors is MacroName rather than a Title column.
            return Query("SELECT ID, MacroName FROM ServerError WHERE Language = @iLanguage AND (@iServerID = 0 OR ServerID = @iServerID) AND (@iCode = 0 OR Code = @iCode) ORDER BY ID", ref cTable,
                         "@iServerID", iServerID, "@iCode", iCode);
        }

        public int GetServerErrorRecord(int iServerErrorID, ref System.Data.DataTable cTable)
        {
            // The server name comes from Define type 12, and both the error row and the name must
            // be in the current language for a fully filled row.
            return Query("SELECT s.Name AS Server, e.Code, e.Class, e.MacroName, e.Message, e.Recover FROM ServerError e" +
                         " LEFT JOIN Define s ON s.Type = 12 AND s.ID = e.ServerID AND s.Language = @iLanguage WHERE e.ID = @iID AND e.Language = @iLanguage", ref cTable,
                         "@iID", iServerErrorID);
        }

        public int GetMemoryID(string szMemoryName, int iMemoryTypeID, int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM Memory WHERE (ifnull(@szName, '') = '' OR Name = @szName) AND (@iTypeID = 0 OR MemoryTypeID = @iTypeID)" +
                         " AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@szName", szMemoryName, "@iTypeID", iMemoryTypeID, "@iCpuID", iCpuID);
        }

        public int GetMemoryRecord(int iMemoryID, ref System.Data.DataTable cTable)
        {
            // The memory type name comes from Define type 4.
            return Query("SELECT m.Name, t.Name AS MemoryType, m.RamSize, m.RomSize, m.RamFileSize, m.RomFileSize FROM Memory m" +
                         " LEFT JOIN Define t ON t.Type = 4 AND t.ID = m.MemoryTypeID AND t.Language = @iLanguage WHERE m.ID = @iID", ref cTable,
                         "@iID", iMemoryID);
        }

        public int GetCableID(string szCableName, int iCableTypeID, int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM Cable WHERE (ifnull(@szName, '') = '' OR Name = @szName) AND (@iTypeID = 0 OR CableTypeID = @iTypeID)" +
                         " AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@szName", szCableName, "@iTypeID", iCableTypeID, "@iCpuID", iCpuID);
        }

        public int GetCableRecord(int iCableID, ref System.Data.DataTable cTable)
        {
            // The cable type name comes from Define type 5.
            return Query("SELECT m.Name, t.Name AS CableType, m.Length FROM Cable m" +
                         " LEFT JOIN Define t ON t.Type = 5 AND t.ID = m.CableTypeID AND t.Language = @iLanguage WHERE m.ID = @iID", ref cTable,
                         "@iID", iCableID);
        }

        public int GetBaseID(string szBaseName, int iBaseTypeID, int iBuildingTypeID, int iUnitCount, int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM Base WHERE (ifnull(@szName, '') = '' OR Name = @szName) AND (@iTypeID = 0 OR BaseTypeID = @iTypeID)" +
                         " AND (@iBuildingTypeID = 0 OR BuildingTypeID = @iBuildingTypeID) AND (@iUnitCount = 0 OR UnitCount = @iUnitCount)" +
                         " AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@szName", szBaseName, "@iTypeID", iBaseTypeID, "@iBuildingTypeID", iBuildingTypeID, "@iUnitCount", iUnitCount, "@iCpuID", iCpuID);
        }

        public int GetBaseRecord(int iBaseID, ref System.Data.DataTable cTable)
        {
            // The base type name comes from Define type 6.
            return Query("SELECT m.Name, t.Name AS BaseType, m.Extension, m.UnitCount FROM Base m" +
                         " LEFT JOIN Define t ON t.Type = 6 AND t.ID = m.BaseTypeID AND t.Language = @iLanguage WHERE m.ID = @iID", ref cTable,
                         "@iID", iBaseID);
        }

        public int GetPowerID(string szPowerName, int iInputElectricTypeID, int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM Power WHERE (ifnull(@szName, '') = '' OR Name = @szName) AND (@iTypeID = 0 OR InputElectricTypeID = @iTypeID)" +
                         " AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@szName", szPowerName, "@iTypeID", iInputElectricTypeID, "@iCpuID", iCpuID);
        }

        public int GetPowerRecord(int iPowerID, ref System.Data.DataTable cTable)
        {
            // The input electric type name comes from Define type 7.
            return Query("SELECT m.Name, t.Name AS InputElectricType, m.Current5V, m.Current24V FROM Power m" +
                         " LEFT JOIN Define t ON t.Type = 7 AND t.ID = m.InputElectricTypeID AND t.Language = @iLanguage WHERE m.ID = @iID", ref cTable,
                         "@iID", iPowerID);
        }

        public int GetSpUnitID(string szSpUnitName, int iBuildingTypeID, int iFunctionTypeID, int iPoints, int iCpuID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Name FROM SpUnit WHERE (ifnull(@szName, '') = '' OR Name = @szName) AND (@iBuildingTypeID = 0 OR BuildingTypeID = @iBuildingTypeID)" +
                         " AND (@iTypeID = 0 OR FunctionTypeID = @iTypeID) AND (@iPoints = 0 OR Points = @iPoints) AND (@iCpuID = 0 OR CpuID = @iCpuID) ORDER BY ID", ref cTable,
                         "@szName", szSpUnitName, "@iBuildingTypeID", iBuildingTypeID, "@iTypeID", iFunctionTypeID, "@iPoints", iPoints, "@iCpuID", iCpuID);
        }

        public int GetSpUnitRecord(int iSpUnitID, ref System.Data.DataTable cTable)
        {
            // The function type name comes from Define type 8.
            return Query("SELECT m.Name, t.Name AS FunctionType, m.Points, m.Slots, m.VacantSlotPos, m.VacantSlotPoints, m.ProperCode, m.CorrProperCode FROM SpUnit m" +
                         " LEFT JOIN Define t ON t.Type = 8 AND t.ID = m.FunctionTypeID AND t.Language = @iLanguage WHERE m.ID = @iID", ref cTable,
                         "@iID", iSpUnitID);
        }

        public int GetIOCommentID(int iSpUnitID, string szDeviceSymbol, int iDeviceNumber, ref System.Data.DataTable cTable)
        {
            // Because 0 means any number, device number 0 cannot be selected on its own: asking
            // for symbol X with number 0 returns every X comment of the unit.
            return Query("SELECT ID, Comment FROM IOComment WHERE (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) AND (ifnull(@szSymbol, '') = '' OR DeviceSymbol = @szSymbol)" +
                         " AND (@iNumber = 0 OR DeviceNumber = @iNumber) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID, "@szSymbol", szDeviceSymbol, "@iNumber", iDeviceNumber);
        }

        public int GetIOCommentRecord(int iSpUnitID, int iIOCommentID, ref System.Data.DataTable cTable)
        {
            // The ID picks the row, and a nonzero unit ID also requires it to belong to that unit;
            // otherwise the table is empty.
            return Query(IO_COMMENT_SELECT + " WHERE ID = @iID AND (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID)", ref cTable,
                         "@iSpUnitID", iSpUnitID, "@iID", iIOCommentID);
        }

        public int GetAllIOCommentRecord(int iSpUnitID, ref System.Data.DataTable cTable)
        {
            return Query(IO_COMMENT_SELECT + " WHERE (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID);
        }

        public int GetMemoryCommentID(int iSpUnitID, int iParentID, ref System.Data.DataTable cTable)
        {
            // Parent ID 0 disables the parent test, so it lists comments at every level, not only
            // top-level ones.
            return Query("SELECT ID, Content FROM MemoryComment WHERE (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) AND (@iParentID = 0 OR ParentID = @iParentID) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID, "@iParentID", iParentID);
        }

        public int GetMemoryCommentRecord(int iSpUnitID, int iMemoryCommentID, ref System.Data.DataTable cTable)
        {
            return Query(MEMORY_COMMENT_SELECT +
                         " WHERE ID = @iID AND (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID)", ref cTable,
                         "@iSpUnitID", iSpUnitID, "@iID", iMemoryCommentID);
        }

        public int GetAllMemoryCommentRecord(int iSpUnitID, ref System.Data.DataTable cTable)
        {
            return Query(MEMORY_COMMENT_SELECT +
                         " WHERE (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID);
        }

        public int GetSwitchCommentID(int iSpUnitID, ref System.Data.DataTable cTable)
        {
            return Query("SELECT ID, Comment FROM SwitchComment WHERE (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID);
        }

        public int GetSwitchCommentRecord(int iSpUnitID, int iSwitchCommentID, ref System.Data.DataTable cTable)
        {
            return Query(SWITCH_COMMENT_SELECT +
                         " WHERE ID = @iID AND (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID)", ref cTable,
                         "@iSpUnitID", iSpUnitID, "@iID", iSwitchCommentID);
        }

        public int GetAllSwitchCommentRecord(int iSpUnitID, ref System.Data.DataTable cTable)
        {
            return Query(SWITCH_COMMENT_SELECT +
                         " WHERE (@iSpUnitID = 0 OR SpUnitID = @iSpUnitID) ORDER BY ID", ref cTable,
                         "@iSpUnitID", iSpUnitID);
        }

        // サンプルコメント一覧(列10にユニットに格納された軸数)と、その軸数
        public int GetAllSpUnitSampleCommentRecord(int iSpUnitID, ref int iSampleAxis, ref System.Data.DataTable cTable)
        {
            // SampleAxis is joined from SpUnit onto every row, so it lands in column 10 of each
            // row.
            int iResult = Query("SELECT s.Enable, s.AxisRepeat, s.ConstantID, s.Count, s.OffsetValue, s.DeviceNo, s.AddressBit, s.AxisOffset, s.DeviceName, s.Comment, u.SampleAxis" +
                                " FROM SpUnitSampleComment s JOIN SpUnit u ON u.ID = s.SpUnitID WHERE (@iSpUnitID = 0 OR s.SpUnitID = @iSpUnitID) ORDER BY s.ID", ref cTable,
                                "@iSpUnitID", iSpUnitID);
            // iSampleAxis keeps the caller's value on error or when nothing is found. With unit ID
            // 0 the rows can span units, and the value comes from the first row by s.ID.
            if (iResult == (int)EASYSOCKET_RESULT.RST_OK && cTable.Rows.Count > 0)
            {
                iSampleAxis = (int)cTable.Rows[0].ItemArray[10];
            }
            return iResult;
        }

        // 経路の問い合わせ: 該当なしは RST_NONE_DATA
        protected int QueryRoute(string szSql, ref System.Data.DataTable cTable, params object[] aParameter)
        {
            // Only a successful query with zero rows is turned into RST_NONE_DATA; access errors
            // pass through unchanged.
            int iResult = Query(szSql, ref cTable, aParameter);
            if (iResult == (int)EASYSOCKET_RESULT.RST_OK && cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_NONE_DATA;
            }
            return iResult;
        }

        // 問い合わせを実行し、スキーマの宣言型の列で cTable に格納する
        // aParameter はパラメータ名と値の組。@iLanguage は常に選択言語。
        protected int Query(string szSql, ref System.Data.DataTable cTable, params object[] aParameter)
        {
            // One index variable serves the parameter, column and value loops in turn, and each
            // loop resets it.
            int iIndex = 0;

            // Reset drops both columns and rows, so the table takes the column set of this
            // statement. It runs even when there is no connection, so callers never see stale
            // data.
            cTable.Reset();
            if (m_szConnection == null)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_ACCESS_ERROR;
            }
            try
            {
                // A new connection is opened and disposed for each query, so no connection is held
                // between calls.
                using (SqliteConnection cConnection = new SqliteConnection(m_szConnection))
                using (SqliteCommand cCommand = cConnection.CreateCommand())
                {
                    cConnection.Open();
                    cCommand.CommandText = szSql;
                    // The language is bound on every call, so any statement may reference
                    // @iLanguage without the caller passing it.
                    cCommand.Parameters.AddWithValue("@iLanguage", m_iLanguage);
                    // Parameters come in name/value pairs; a trailing unpaired element is ignored.
                    // For example, with five elements, pairs 0/1 and 2/3 are bound and element 4
                    // is skipped.
                    for (iIndex = 0; iIndex + 1 < aParameter.Length; iIndex += 2)
                    {
                        // Null values become DBNull, which the ifnull(..., '') tests in the
                        // statements treat as no filter.
                        cCommand.Parameters.AddWithValue((string)aParameter[iIndex], aParameter[iIndex + 1] ?? DBNull.Value);
                    }
                    using (SqliteDataReader cReader = cCommand.ExecuteReader())
                    {
                        Type[] aType = new Type[cReader.FieldCount];
                        for (iIndex = 0; iIndex < cReader.FieldCount; iIndex++)
                        {
                            // Column types are fixed once from the reader's type names before any
                            // row is read, and every row is then converted to those types.
                            aType[iIndex] = ColumnType(cReader.GetDataTypeName(iIndex));
                            cTable.Columns.Add(cReader.GetName(iIndex), aType[iIndex]);
                        }
                        while (cReader.Read())
                        {
                            object[] aValue = new object[cReader.FieldCount];
                            for (iIndex = 0; iIndex < cReader.FieldCount; iIndex++)
                            {
                                object cValue = cReader.GetValue(iIndex);
                                // Nulls, blobs and untyped columns are stored as returned by the
                                // reader. Other values are converted: for example, an INTEGER 4096
                                // returned as long becomes int 4096. A value outside the int range
                                // raises OverflowException, which this method does not catch.
                                aValue[iIndex] = (cValue is DBNull || aType[iIndex] == typeof(byte[]) || aType[iIndex] == typeof(object))
                                                 ? cValue : Convert.ChangeType(cValue, aType[iIndex], CultureInfo.InvariantCulture);
                            }
                            cTable.Rows.Add(aValue);
                        }
                    }
                }
            }
            catch (SqliteException)
            {
                cTable.Reset();
                return (int)EASYSOCKET_RESULT.RST_DB_ACCESS_ERROR;
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 列の宣言型から .NET の型へ(式の列は値の型名 INTEGER, REAL, TEXT, BLOB)
        private static Type ColumnType(string szTypeName)
        {
            // Matching ignores case, so integer and Integer both map to int. Any name not listed,
            // including sized names such as VARCHAR(20) or an empty type, falls to object.
            switch (szTypeName.ToUpperInvariant())
            {
                case "INT":
                case "INTEGER":
                    // INT and INTEGER both map to int, so Query narrows SQLite's 64-bit integers
                    // to 32 bits.
                    return typeof(int);
                case "BIGINT":
                    return typeof(long);
                case "BOOLEAN":
                    // BOOLEAN columns arrive as integers and are converted, so 0 becomes false and
                    // any other value true.
                    return typeof(bool);
                case "DOUBLE":
                case "REAL":
                    return typeof(double);
                case "FLOAT":
                    return typeof(float);
                case "TEXT":
                    return typeof(string);
                case "BLOB":
                    return typeof(byte[]);
                default:
                    // With object the value keeps the reader's own type (long, double, string or
                    // byte array), and Query skips conversion for it.
                    return typeof(object);
            }
        }
    }
}
