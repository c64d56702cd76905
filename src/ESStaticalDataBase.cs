/*
 * Serves a product database through methods that each return an integer status, forward one query
 * to the ECProductDataBase2 object held in m_cProductDB2, and copy the DataTable it fills into
 * arrays the caller supplies. Initialize must run first because it creates that object, and every
 * method except GetEasysocketUniVersion dereferences it. Most list methods set iCount from the row
 * count before any other check, treat an empty array as a count-only request, and reject a buffer
 * shorter than the row count with RST_DB_OVER_COUNT; otherwise they fill one element per row.
 * Record methods need at least one array element, report zero rows as RST_INVALID_ARGUMENT, and
 * fill only element 0 from the first row. Every copy reads ItemArray by column position, so the
 * column order and column types of each query are part of the contract.
 */
using System;
using System.Runtime.InteropServices;

namespace EasysocketUni
{
    // 定義書 5.20.2.3. クラス定義 3
    // 静的データベースライブラリAPI実装クラス
    [Guid("A33112F5-1213-4ee4-8870-9139B4B81CA7")]
    public class ESStaticalDataBase : IESStaticalDBInterface
    {
        // 定義書 5.20.3.2. 3.2. 構造体変数 19
        // プロダクトデータベース制御クラス。
        protected ESProductDataBase2.ECProductDataBase2 m_cProductDB2;

        // 定義書 5.20.3.3.2. メソッド一覧 3
        // 定義書 5.20.3.3.3.1. EasysocketUniバージョン取得 1
        public int GetEasysocketUniVersion(out int iMajorVersion, out int iMinorVersion)
        {
            iMajorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            iMinorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
			// Always succeeds and never touches m_cProductDB2, so this is the only method here
			// that can be called before Initialize.
			return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.2. 初期化 5
        public int Initialize()
        {
            // Each call builds a new ECProductDataBase2 and replaces whatever the field held, so
            // later queries go to the newest instance; before the first call the field is null and
            // any query method would throw NullReferenceException.
            m_cProductDB2 = new ESProductDataBase2.ECProductDataBase2();
			// The status comes straight from the database object's own Initialize. The object
			// stays stored even when that status is an error, so later queries still reach it.
			return m_cProductDB2.Initialize();
        }

        // 定義書 5.20.3.3.3.3. 問い合わせ言語設定 1
        public int SetLanguage(int iLanguage)
        {
			// Forwards the language code unchanged, with no range check in this wrapper. The
			// setting is passed to the current database object, so an object created by a later
			// Initialize has not received this call.
			return m_cProductDB2.SetLanguage(iLanguage);
        }

        // 定義書 5.20.3.3.3.4. CPU区分ID一覧取得 2
        public int GetDefineID(int iType, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            // Starts as an empty table. If the query leaves it as it is, the count reported below
            // is 0.
            System.Data.DataTable cTable = new System.Data.DataTable();

            // iType is passed through unchecked. What each value selects is decided inside
            // ECProductDataBase2.
            iResult = m_cProductDB2.GetDefineID(iType, ref cTable);
            // The row count is stored before the status is tested. A failing query therefore still
            // sets iCount from whatever the table held, and a successful query with a buffer that
            // is too small still tells the caller how many elements to allocate.
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // An empty array is a count-only request: the caller gets RST_OK and iCount with
            // nothing copied, and can then allocate exactly iCount elements and call again.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // A short buffer is rejected whole, not truncated. With 5 rows, a 3-element array gets
            // nothing written and RST_DB_OVER_COUNT; a 7-element array gets elements 0 to 4 filled
            // and keeps its old values in 5 and 6.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Column 0 is unboxed as int, so it must hold exactly Int32; a long or short value
                // throws InvalidCastException. Column 1 goes through ToString, which turns a
                // DBNull value into an empty string.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.5. CPUID一覧取得 1
        public int GetCpuID(string szCpuTypeName, int iCpuSeriesID, int iBuildingTypeID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

			// The type name and both IDs go to the database object unchanged. Whether an empty
			// name or a particular ID value means "no filter" is decided there, not here.
			iResult = m_cProductDB2.GetCpuID(szCpuTypeName, iCpuSeriesID, iBuildingTypeID, ref cTable);
            // Assigned before every return, as the out parameter requires, so callers can read
            // iCount even when the status is an error.
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // Equal length is enough: for 6 rows, a 6-element array passes this test and a
            // 5-element one fails it.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Rows are copied in the order the table returns them, element i from row i; this
                // wrapper does no sorting.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.6. デバイスID一覧取得 2
        public int GetDeviceID(int iCpuID, string szDeviceName, byte cDevicePcode, byte cExtDevicePcode, int iDeviceTypeID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

			// The two codes arrive as single bytes, so only values 0 to 255 can be passed;
			// GetDeviceRecord reads its own code columns back into byte fields of the same width.
			iResult = m_cProductDB2.GetDeviceID(iCpuID, szDeviceName, cDevicePcode, cExtDevicePcode, iDeviceTypeID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Even when rows were found, a zero-length array gets nothing copied and the call
            // still reports success.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
				// Only the ID and name columns are copied. Any further columns the query returns
				// are ignored for list entries.
				stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
			return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.7. 特殊デバイスコメントID一覧取得 2
        public int GetSpDeviceCommentID(int iCpuID, string szDeviceName, int iDeviceTypeID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The CPU, device name and device type filters travel together; this wrapper supplies
            // no defaults for any of them.
            iResult = m_cProductDB2.GetSpDeviceCommentID(iCpuID, szDeviceName, iDeviceTypeID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // For 4 rows, a 4-element array passes and a 3-element one returns RST_DB_OVER_COUNT
            // with the array unchanged.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // An unboxing failure on column 0 part-way through the loop leaves the earlier
                // elements filled and the later ones untouched, because the exception leaves the
                // method at that row.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.8. 標準デバイスパラメータID一覧取得 2
        public int GetDefaultParameterID(int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
			System.Data.DataTable cTable = new System.Data.DataTable();

            // Filters on the CPU ID alone.
            iResult = m_cProductDB2.GetDefaultParameterID(iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only path: the caller sizes the next array from iCount.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Same two-column layout as every STESSTDBIDTABLE list: an int ID first, a text
                // name second.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.9. CPUドライブID一覧取得 1
        public int GetCpuDriveID(int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Filters on the CPU ID alone, like GetDefaultParameterID, but reads a different list
            // from the database object.
            iResult = m_cProductDB2.GetCpuDriveID(iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // An empty array returns success after iCount is set, without touching the table rows.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                // No element is written when the array is too short, so a retry can reuse the same
                // array after resizing.
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.10. CPUレコード取得 1
        public int GetCpuRecord(int iCpuID, ref STESSTDBCPURECORD[] stDBCpuRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The buffer is checked before any query, so an empty array costs no database access.
            // Unlike the list methods, zero length is an error here, because a record has no
            // count-only mode.
            if (stDBCpuRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Only element 0 is ever written; extra elements in a longer array are left as they
            // were.
            iResult = m_cProductDB2.GetCpuRecord(iCpuID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // A successful query with no row means the ID matched nothing, which is reported as
            // RST_INVALID_ARGUMENT. Element 0 keeps its previous contents in that case.
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Columns 0 to 2 are read as text and columns 3 to 6 as int, in this exact order. Only
            // the first row is used, even if the query returns more.
            stDBCpuRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBCpuRecord[0].szCpuSeries = cTable.Rows[0].ItemArray[1].ToString();
            stDBCpuRecord[0].szBuildingType = cTable.Rows[0].ItemArray[2].ToString();
            // If a column holds DBNull or a non-Int32 value, this cast throws InvalidCastException
            // and element 0 is left half-filled: the three strings are already set.
            stDBCpuRecord[0].iIOPoints = (int)cTable.Rows[0].ItemArray[3];
            stDBCpuRecord[0].iProgramCapacity= (int)cTable.Rows[0].ItemArray[4];
            stDBCpuRecord[0].iProgramCount = (int)cTable.Rows[0].ItemArray[5];
            stDBCpuRecord[0].iExtensionMaxCount = (int)cTable.Rows[0].ItemArray[6];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.11. デバイスレコード取得 2
        public int GetDeviceRecord(int iDeviceID, ref STESSTDBDEVICERECORD[] stDBDeviceRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Same pre-query guard as GetCpuRecord: an empty array is refused before the database
            // object is called.
            if (stDBDeviceRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The device ID is passed as given; an unknown ID surfaces as zero rows below, not as
            // an error from this call.
            iResult = m_cProductDB2.GetDeviceRecord(iDeviceID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // The table is read by position across 28 columns, 0 to 27. Inserting a column into
            // the query shifts every later field out of place.
            stDBDeviceRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBDeviceRecord[0].szDeviceTitle = cTable.Rows[0].ItemArray[1].ToString();
            // Convert.ToByte accepts any numeric column type but throws OverflowException outside
            // 0 to 255, for example on a stored 256. No 0xFF fallback is applied here, unlike the
            // instruction code fields.
            stDBDeviceRecord[0].uCode = Convert.ToByte(cTable.Rows[0].ItemArray[2]);
            stDBDeviceRecord[0].uExtCode = Convert.ToByte(cTable.Rows[0].ItemArray[3]);
            stDBDeviceRecord[0].szDeviceType = cTable.Rows[0].ItemArray[4].ToString();
            stDBDeviceRecord[0].iBitWidth = (int)cTable.Rows[0].ItemArray[5];
            stDBDeviceRecord[0].iNumericalScale = (int)cTable.Rows[0].ItemArray[6];
            // Convert.ToUInt32 also converts from whatever numeric type the column holds, and
            // throws OverflowException on a negative value such as -1.
            stDBDeviceRecord[0].uiStartPoint = Convert.ToUInt32(cTable.Rows[0].ItemArray[7]);
            stDBDeviceRecord[0].uiPoints = Convert.ToUInt32(cTable.Rows[0].ItemArray[8]);
            // These two are plain unboxing casts, so the columns must hold System.Double exactly;
            // a float or decimal column throws InvalidCastException.
            stDBDeviceRecord[0].dConstStartPoint = (double)cTable.Rows[0].ItemArray[9];
            stDBDeviceRecord[0].dConstPoints = (double)cTable.Rows[0].ItemArray[10];
            stDBDeviceRecord[0].uiMaxPoints = Convert.ToUInt32(cTable.Rows[0].ItemArray[11]);
            // Columns 12 to 27 are flags, each unboxed as bool; a column stored as an integer 0 or
            // 1 would throw here instead of converting.
            stDBDeviceRecord[0].bCommentAddition = (bool)cTable.Rows[0].ItemArray[12];
            stDBDeviceRecord[0].bIndexAddition = (bool)cTable.Rows[0].ItemArray[13];
            stDBDeviceRecord[0].bIndirect = (bool)cTable.Rows[0].ItemArray[14];
            stDBDeviceRecord[0].bStatusLatch = (bool)cTable.Rows[0].ItemArray[15];
            stDBDeviceRecord[0].bSamplingTrace = (bool)cTable.Rows[0].ItemArray[16];
            stDBDeviceRecord[0].bMonitor = (bool)cTable.Rows[0].ItemArray[17];
            stDBDeviceRecord[0].bTest = (bool)cTable.Rows[0].ItemArray[18];
            stDBDeviceRecord[0].bDeviceMemory = (bool)cTable.Rows[0].ItemArray[19];
            stDBDeviceRecord[0].bInitialValue = (bool)cTable.Rows[0].ItemArray[20];
            stDBDeviceRecord[0].bSwitchList = (bool)cTable.Rows[0].ItemArray[21];
            stDBDeviceRecord[0].bCoilList = (bool)cTable.Rows[0].ItemArray[22];
            stDBDeviceRecord[0].bDeviceList = (bool)cTable.Rows[0].ItemArray[23];
            stDBDeviceRecord[0].bModifyPoints = (bool)cTable.Rows[0].ItemArray[24];
            stDBDeviceRecord[0].bExtension= (bool)cTable.Rows[0].ItemArray[25];
            stDBDeviceRecord[0].bBitDesignation = (bool)cTable.Rows[0].ItemArray[26];
            stDBDeviceRecord[0].bDigitDesignation = (bool)cTable.Rows[0].ItemArray[27];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.12. 特殊デバイスコメントレコード取得 2
        public int GetSpDeviceCommentRecord(int iSpDeviceCommentID, ref STESSTDBSPDEVICECOMMENTRECORD[] stDBSpDeviceCommentRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Zero length is refused before the query runs, because element 0 is the only place
            // the record can go.
            if (stDBSpDeviceCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The special device comment ID goes through alone; no CPU ID is involved in this
            // lookup.
            iResult = m_cProductDB2.GetSpDeviceCommentRecord(iSpDeviceCommentID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // All three fields are text via ToString, so a DBNull in any column arrives as an
            // empty string instead of throwing.
            stDBSpDeviceCommentRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBSpDeviceCommentRecord[0].szDeviceType = cTable.Rows[0].ItemArray[1].ToString();
            stDBSpDeviceCommentRecord[0].szComment = cTable.Rows[0].ItemArray[2].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.13. 標準デバイスパラメータレコード取得 2
        public int GetDefaultParameterRecord(int iDefaultParameterID, ref STESSTDBDEFPARAMRECORD[] stDBDefParamRecord)
        {
            int iResult = 0;
			System.Data.DataTable cTable = new System.Data.DataTable();

            // This check must stay ahead of the call below: element 0's byte array field is passed
            // by reference there, and on an empty array that access would throw
            // IndexOutOfRangeException.
            if (stDBDefParamRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The third argument is a reference to the byte array field inside element 0, so the
            // database object can fill or replace that array directly. Anything it writes there
            // stays even if the zero-row check below then fails.
            iResult = m_cProductDB2.GetDefaultParameterRecord(iDefaultParameterID,
                                                                ref cTable,
                                                                ref stDBDefParamRecord[0].cDefaultParameterData);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Only the size comes from the table; the bytes themselves arrive through the ref
            // argument above, so size and data are set along two separate paths.
            stDBDefParamRecord[0].iDefaultParameterSize = (int)cTable.Rows[0].ItemArray[0];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.14. 命令ID一覧取得 2
        public int GetInstructionID(int iCpuID, string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, byte ucClassCode, byte ucInstCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // All eight filters go through together. The class and instruction codes are bytes
            // here, while GetAllInstructionRecord takes the same kinds of code as int.
            iResult = m_cProductDB2.GetInstructionID(iCpuID, szSearchKey1, szSearchKey2, iInstKindID, iInstClassID, iInstDetailClassID, ucClassCode, ucInstCode, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // The usual count-only path: iCount is already set, and nothing is copied.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // As in every ID list, column 0 must be an Int32 and column 1 is rendered with
                // ToString.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.15. 命令引数ID一覧取得 1
        public int GetInstructionArgID(int iInstructionID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Lists the arguments of one instruction; no CPU ID is passed, unlike
            // GetInstructionArgIDEx.
            iResult = m_cProductDB2.GetInstructionArgID(iInstructionID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // An empty array returns RST_OK with iCount set, so a caller can size the array first.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each element receives one argument's ID and name in table order.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.16. 命令引数デバイスID一覧取得 1
        public int GetInstructionArgDeviceID(int iInstructionArgID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

			// Takes an instruction argument ID; the CPU-qualified variant is
			// GetInstructionArgDeviceIDEx.
			iResult = m_cProductDB2.GetInstructionArgDeviceID(iInstructionArgID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // For 2 rows, a 1-element array fails here and nothing is written.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // The copy loop only runs once the length test has passed, so every index it
                // writes is inside the array.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.17. 命令レコード取得 2
        public int GetInstructionRecord(int iInstructionID, ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // A record needs a slot, so an empty array is refused before the query runs.
            if (stDBInstructionRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks the instruction up by ID alone; GetInstructionRecordEx adds the CPU ID.
            iResult = m_cProductDB2.GetInstructionRecord(iInstructionID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Columns 0 to 6 are copied exactly as in GetInstructionRecordEx; only the query that
            // fills the table differs.
            stDBInstructionRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBInstructionRecord[0].iValidOperandCount = (int)cTable.Rows[0].ItemArray[1];
            stDBInstructionRecord[0].szInstructionCIass = cTable.Rows[0].ItemArray[2].ToString();
            stDBInstructionRecord[0].szDetailClass = cTable.Rows[0].ItemArray[3].ToString();
            stDBInstructionRecord[0].szTitle = cTable.Rows[0].ItemArray[4].ToString();
            stDBInstructionRecord[0].szComment = cTable.Rows[0].ItemArray[5].ToString();
            // Column 6 must be a boxed bool; any other stored type throws InvalidCastException.
            stDBInstructionRecord[0].bPulse = (bool)cTable.Rows[0].ItemArray[6];
            // A stored code outside 0..255 gives 0xFF, as in GetInstructionRecordEx.
            int iClassCode = (int)cTable.Rows[0].ItemArray[7];
            int iInstCode = (int)cTable.Rows[0].ItemArray[8];
            // Worked values: a stored 0x5A becomes byte 0x5A, while 256 and -1 both become 0xFF. A
            // real stored 255 also gives 0xFF, so that value alone does not show whether the code
            // was in range.
            stDBInstructionRecord[0].uClassCode = (0 <= iClassCode && iClassCode <= 0xFF) ? Convert.ToByte(iClassCode) : (byte)0xFF;
            stDBInstructionRecord[0].uInstCode = (0 <= iInstCode && iInstCode <= 0xFF) ? Convert.ToByte(iInstCode) : (byte)0xFF;

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.18. 命令引数レコード取得 2
        public int GetInstructionArgRecord(int iInstructionArgID, ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The empty-array guard runs before the query, so it also costs no database access.
            if (stDBInstructinArgRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The argument ID is used alone; GetInstructionArgRecordEx adds the CPU ID.
            iResult = m_cProductDB2.GetInstructionArgRecord(iInstructionArgID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // The argument number is unboxed as int; the data kind and type are rendered as text.
            stDBInstructinArgRecord[0].iArgNumber = (int)cTable.Rows[0].ItemArray[0];
            stDBInstructinArgRecord[0].szDataKind = cTable.Rows[0].ItemArray[1].ToString();
            stDBInstructinArgRecord[0].szDataType = cTable.Rows[0].ItemArray[2].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.19. PCインターフェースID一覧取得 1
        public int GetPcIFID(string szCpuSeries, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Filters by the series name only.
            iResult = m_cProductDB2.GetPcIFID(szCpuSeries, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // This remap appears only in the six interface and station lookups of this class.
                // Other failure codes pass through unchanged, and iCount has already been set
                // above.
                if ((int)EASYSOCKET_RESULT.RST_NONE_DATA == iResult)
                {	/*error番号置換え*/
                    return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
                }
                return iResult;
            }
            // Reached only on RST_OK; an empty array then acts as a count-only request.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each interface entry is copied as an Int32 ID plus its name text.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.20. PLCインターフェースID一覧取得 2
        public int GetPlcIFID(string szCpuSeries, int iPcIFID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
           int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

			// The series name and the PC interface ID are passed together, unchanged.
			iResult = m_cProductDB2.GetPlcIFID(szCpuSeries, iPcIFID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // Same rewrite as GetPcIFID: a "no data" result is reported as an invalid
                // argument.
                if ((int)EASYSOCKET_RESULT.RST_NONE_DATA == iResult)
                {	/*error番号置換え*/
                    return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
                }
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // A short array is refused whole; for 3 rows, a 2-element array gets nothing written.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // The entries follow the row order of the table.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.21. 接続IFID一覧取得 3
        public int GetConnectIFID(string szCpuSeries, int iPcIFID, int iPlcIFID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();


            // Three filters: the series, the PC interface ID and the PLC interface ID.
            iResult = m_cProductDB2.GetConnectIFID(szCpuSeries, iPcIFID, iPlcIFID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // As in the other interface lookups, only RST_NONE_DATA is rewritten; every other
                // error code returns as it is.
                if ((int)EASYSOCKET_RESULT.RST_NONE_DATA == iResult)
                {	/*error番号置換え*/
                    return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
                }
                return iResult;
            }
            // The count-only path comes after the status check, so an error status takes priority
            // over the empty-array shortcut.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // The copy loop is bounded by Rows.Count, which the length test above has already
                // checked against the array.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.22. 自エンド局一覧取得 5
        public int GetSingleNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();


            // Passes the series name, connection interface ID and CPU series ID in that order.
            iResult = m_cProductDB2.GetSingleNetworkID(szCpuSeries, iConnectIFID, iCpuSeriesID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // RST_NONE_DATA is rewritten to RST_INVALID_ARGUMENT, so an empty station list
                // reads as a bad argument combination.
                if ((int)EASYSOCKET_RESULT.RST_NONE_DATA == iResult)
                {	/*error番号置換え*/
                    return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
                }
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // Equal length is enough; one element fewer than the row count fails.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Column 0 must hold an Int32, and column 1 is converted with ToString.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.23. 混合端局一覧取得 6
        public int GetMixedNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Same parameters as GetSingleNetworkID, but a different query in the database object.
            iResult = m_cProductDB2.GetMixedNetworkID(szCpuSeries, iConnectIFID, iCpuSeriesID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // Rewrites RST_NONE_DATA to RST_INVALID_ARGUMENT, as in the other five interface
                // and station lookups.
                if ((int)EASYSOCKET_RESULT.RST_NONE_DATA == iResult)
                {	/*error番号置換え*/
                    return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
                }
                return iResult;
            }
            // A zero-length array returns success with iCount set, so the caller can allocate and
            // retry.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Rows are copied in the order the database object produced them.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.24. 他局局一覧取得 6
        public int GetOtherStationID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, int iViaNetworkID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Adds iViaNetworkID to the three filters used by the other station lookups; all four
            // are passed through unchanged.
            iResult = m_cProductDB2.GetOtherStationID(szCpuSeries, iConnectIFID, iCpuSeriesID, iViaNetworkID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // Last of the six methods that rewrite RST_NONE_DATA to RST_INVALID_ARGUMENT.
                if ((int)EASYSOCKET_RESULT.RST_NONE_DATA == iResult)
                {	/*error番号置換え*/
                    return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
                }
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // For 10 rows, a 9-element array returns RST_DB_OVER_COUNT and nothing is written.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each element gets the ID and name from the same row.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.25. CPU異常ID一覧取得 2
        public int GetCpuErrorID(int iCpuID, int iCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // iCode is passed to the query as given; this wrapper does no range or format check on
            // it.
            iResult = m_cProductDB2.GetCpuErrorID(iCpuID, iCode, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // Unlike the interface lookups, RST_NONE_DATA is not rewritten here; it reaches
                // the caller as it is.
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // An error entry carries only its ID and a name. GetCpuErrorRecord returns the
                // code, title, message and recovery text.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.26. 特殊ユニット異常ID一覧取得 2
        public int GetSpUnitErrorID(int iSpUnitID, int iCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The special unit ID and code are forwarded unchanged.
            iResult = m_cProductDB2.GetSpUnitErrorID(iSpUnitID, iCode, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // A buffer shorter than the result fails without any partial copy.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // ID in column 0 and name in column 1, as in every STESSTDBIDTABLE list.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.27. サーバ異常ID一覧取得 2
        public int GetServerErrorID(int iServerID, int iCode, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The server ID and code are forwarded unchanged.
            iResult = m_cProductDB2.GetServerErrorID(iServerID, iCode, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // The count-only request returns RST_OK once the query itself has succeeded.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // The copy order follows the rows of the table.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.28. CPU異常レコード取得 1
        public int GetCpuErrorRecord(int iCpuErrorID, ref STESSTDBERRORRECORD[] stDBErrorRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Zero length is an error for record methods, checked before any query.
            if (stDBErrorRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Any non-OK status from the query is returned unchanged.
            iResult = m_cProductDB2.GetCpuErrorRecord(iCpuErrorID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // No matching row means the error ID is unknown, which is reported as
            // RST_INVALID_ARGUMENT.
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Layout: an int code in column 0, then title, message and recovery text.
            // GetSpUnitErrorRecord reads the same four columns into the same struct type.
            stDBErrorRecord[0].iCode = (int)cTable.Rows[0].ItemArray[0];
            stDBErrorRecord[0].szTitle = cTable.Rows[0].ItemArray[1].ToString();
            stDBErrorRecord[0].szMessage = cTable.Rows[0].ItemArray[2].ToString();
            stDBErrorRecord[0].szRecover = cTable.Rows[0].ItemArray[3].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }
			
		// 定義書 5.20.3.3.3.29. 特殊ユニット異常レコード取得 2
        public int GetSpUnitErrorRecord(int iSpUnitErrorID, ref STESSTDBERRORRECORD[] stDBErrorRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Same pre-query guard as the other record methods.
            if (stDBErrorRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one special unit error by its ID.
            iResult = m_cProductDB2.GetSpUnitErrorRecord(iSpUnitErrorID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Same column layout and the same struct as GetCpuErrorRecord, so both error kinds
            // come back in one shape.
            stDBErrorRecord[0].iCode = (int)cTable.Rows[0].ItemArray[0];
            stDBErrorRecord[0].szTitle = cTable.Rows[0].ItemArray[1].ToString();
            stDBErrorRecord[0].szMessage = cTable.Rows[0].ItemArray[2].ToString();
            stDBErrorRecord[0].szRecover = cTable.Rows[0].ItemArray[3].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.30. サーバ異常レコード取得 1
        public int GetServerErrorRecord(int iServerErrorID, ref STESSTDBSERVERERRORRECORD[] stDBServerErrorRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // An empty array is refused up front.
            if (stDBServerErrorRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one server error by its ID.
            iResult = m_cProductDB2.GetServerErrorRecord(iServerErrorID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // The server error layout differs from the CPU one: server text first, then the int
            // code and class in columns 1 and 2, then three text columns.
            stDBServerErrorRecord[0].szServer = cTable.Rows[0].ItemArray[0].ToString();
            stDBServerErrorRecord[0].iCode = (int)cTable.Rows[0].ItemArray[1];
            stDBServerErrorRecord[0].iClass = (int)cTable.Rows[0].ItemArray[2];
            stDBServerErrorRecord[0].szDefine = cTable.Rows[0].ItemArray[3].ToString();
            stDBServerErrorRecord[0].szMessage = cTable.Rows[0].ItemArray[4].ToString();
            stDBServerErrorRecord[0].szRecover = cTable.Rows[0].ItemArray[5].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.31. メモリID一覧取得 3
        public int GetMemoryID(string szMemoryName, int iMemoryTypeID, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The memory name, memory type ID and CPU ID are passed through in that order.
            iResult = m_cProductDB2.GetMemoryID(szMemoryName, iMemoryTypeID, iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // An empty array means count only.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each element receives an Int32 ID and its text name.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.32. ケーブルID一覧取得 2
        public int GetCableID(string szCableName, int iCableTypeID, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The cable name, cable type ID and CPU ID are forwarded as given.
            iResult = m_cProductDB2.GetCableID(szCableName, iCableTypeID, iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // A shorter array gets RST_DB_OVER_COUNT with no elements changed.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Elements follow the table's row order.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }
		
		// 定義書 5.20.3.3.3.33. ベースID一覧取得 3
        public int GetBaseID(string szBaseName, int iBaseTypeID, int iBuildingTypeID, int iUnitCount, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Five filters are forwarded: name, base type, building type, unit count and CPU ID.
            iResult = m_cProductDB2.GetBaseID(szBaseName, iBaseTypeID, iBuildingTypeID, iUnitCount, iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // A count-only request succeeds with no copy.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // The same two-column copy as the other ID lists.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.34. 電源ID一覧取得 2
        public int GetPowerID(string szPowerName, int iInputElectricTypeID, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Filters by power name, input type ID and CPU ID.
            iResult = m_cProductDB2.GetPowerID(szPowerName, iInputElectricTypeID, iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // The array must be at least as long as the row count.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Column 0 must be an Int32; column 1 becomes text.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.35. メモリレコード取得 1
        public int GetMemoryRecord(int iMemoryID, ref STESSTDBMEMORYRECORD[] stDBMemoryRecord)
        {
			int iResult = 0;
			System.Data.DataTable cTable = new System.Data.DataTable();

            // A record needs element 0, so an empty array fails before any query.
            if (stDBMemoryRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one memory entry by its ID.
            iResult = m_cProductDB2.GetMemoryRecord(iMemoryID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Two text columns, then four size columns that are unboxed as Int32 in the order RAM,
            // ROM, RAM file, ROM file.
            stDBMemoryRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
			stDBMemoryRecord[0].szMemoryType = cTable.Rows[0].ItemArray[1].ToString();
            stDBMemoryRecord[0].iRamSize = (int)cTable.Rows[0].ItemArray[2];
            stDBMemoryRecord[0].iRomSize = (int)cTable.Rows[0].ItemArray[3];
            stDBMemoryRecord[0].iRamFileSize = (int)cTable.Rows[0].ItemArray[4];
            stDBMemoryRecord[0].iRomFileSize = (int)cTable.Rows[0].ItemArray[5];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.36. ケーブルレコード取得 1
        public int GetCableRecord(int iCableID, ref STESSTDBCABLERECORD[] stDBCableRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The empty-array check comes first, as in every record method.
            if (stDBCableRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one cable by its ID.
            iResult = m_cProductDB2.GetCableRecord(iCableID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Name and type are text; the length column must be an Int32.
            stDBCableRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBCableRecord[0].szCableType = cTable.Rows[0].ItemArray[1].ToString();
            stDBCableRecord[0].iLength = (int)cTable.Rows[0].ItemArray[2];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.37. ベースレコード取得 1
        public int GetBaseRecord(int iBaseID, ref STESSTDBBASERECORD[] stDBBaseRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Refuses an empty array before querying.
            if (stDBBaseRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one base by its ID.
            iResult = m_cProductDB2.GetBaseRecord(iBaseID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Column 2 must be a boxed bool and column 3 an Int32; the text columns accept any
            // type through ToString.
            stDBBaseRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
			stDBBaseRecord[0].szBaseType = cTable.Rows[0].ItemArray[1].ToString();
			stDBBaseRecord[0].bExtension = (bool)cTable.Rows[0].ItemArray[2];
            stDBBaseRecord[0].iUnitCount = (int)cTable.Rows[0].ItemArray[3];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

        // 定義書 5.20.3.3.3.38. 電源レコード取得 2
        public int GetPowerRecord(int iPowerID, ref STESSTDBPOWERRECORD[] stDBPowerRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Zero length is refused before the query.
            if (stDBPowerRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one power entry by its ID.
            iResult = m_cProductDB2.GetPowerRecord(iPowerID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // The two current fields are unboxed as float, so those columns must hold
            // System.Single exactly; a double column throws InvalidCastException here.
            stDBPowerRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
			stDBPowerRecord[0].szInputElectricType = cTable.Rows[0].ItemArray[1].ToString();
			stDBPowerRecord[0].sOutputElectricCurrent5V = (float)cTable.Rows[0].ItemArray[2];
			stDBPowerRecord[0].sOutputElectricCurrent24V = (float)cTable.Rows[0].ItemArray[3];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.39. 特殊ユニットID一覧取得 1 
        public int GetSpUnitID(string szSpUnitName, int iBuildingTypeID, int iFunctionTypeID, int iPoints, int iCpuID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Five filters are forwarded: name, building type, function type, points and CPU ID.
            iResult = m_cProductDB2.GetSpUnitID(szSpUnitName, iBuildingTypeID, iFunctionTypeID, iPoints, iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only request: iCount is already set.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each special unit entry is copied as an ID and a name.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.40. 特殊ユニットレコード取得 2
        public int GetSpUnitRecord(int iSpUnitID, ref STESSTDBSPUNITRECORD[] stDBSpUnitRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // A record slot is required before the database is queried.
            if (stDBSpUnitRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Looks up one special unit by its ID.
            iResult = m_cProductDB2.GetSpUnitRecord(iSpUnitID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // One text column, then seven Int32 columns in a fixed order; any mismatch in column
            // type throws InvalidCastException part-way through the copy.
            stDBSpUnitRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBSpUnitRecord[0].szFunctionType = cTable.Rows[0].ItemArray[1].ToString();
            stDBSpUnitRecord[0].iPoints = (int)cTable.Rows[0].ItemArray[2];
            stDBSpUnitRecord[0].iSlots = (int)cTable.Rows[0].ItemArray[3];
            stDBSpUnitRecord[0].iVacantSlotPos = (int)cTable.Rows[0].ItemArray[4];
            stDBSpUnitRecord[0].iVacantSlotPoints = (int)cTable.Rows[0].ItemArray[5];
            stDBSpUnitRecord[0].iProperCode = (int)cTable.Rows[0].ItemArray[6];
            stDBSpUnitRecord[0].iCorrProperCode = (int)cTable.Rows[0].ItemArray[7];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.41. I/Oコメント定義ID一覧取得 1 
        public int GetIOCommentID(int iSpUnitID, string szDeviceSymbol, int iDeviceNumber, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The special unit ID, device symbol and device number are forwarded unchanged.
            iResult = m_cProductDB2.GetIOCommentID(iSpUnitID, szDeviceSymbol, iDeviceNumber, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Empty array: iCount only, with RST_OK.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Same ID and name copy as the other lists.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.42. メモリコメント定義ID一覧取得 3
        public int GetMemoryCommentID(int iSpUnitID, int iParentID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Takes a special unit ID and a parent ID; both reach the query unchanged.
            iResult = m_cProductDB2.GetMemoryCommentID(iSpUnitID, iParentID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // A buffer shorter than the result is refused whole.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Column 0 must be an Int32.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.43. スイッチコメント定義ID一覧取得 2
        public int GetSwitchCommentID(int iSpUnitID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Filters on the special unit ID alone.
            iResult = m_cProductDB2.GetSwitchCommentID(iSpUnitID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // A count-only request returns before any copy.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Rows are copied in order.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.44. I/Oコメント定義レコード取得 2
        public int GetIOCommentRecord(int iSpUnitID, int iIOCommentID, ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Refuses an empty array before any query.
            if (stDBIOCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The record is keyed by both the special unit ID and the I/O comment ID.
            iResult = m_cProductDB2.GetIOCommentRecord(iSpUnitID, iIOCommentID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Same four-column layout that GetAllIOCommentRecord copies for every row: symbol
            // text, Int32 number, comment text, bool enable flag.
            stDBIOCommentRecord[0].szDeviceSymbol = cTable.Rows[0].ItemArray[0].ToString();
            stDBIOCommentRecord[0].iDeviceNumber = (int)cTable.Rows[0].ItemArray[1];
			stDBIOCommentRecord[0].szComment = cTable.Rows[0].ItemArray[2].ToString();
			stDBIOCommentRecord[0].bDeviceEnable = (bool)cTable.Rows[0].ItemArray[3];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }
			
		// 定義書 5.20.3.3.3.45. メモリコメント定義レコード取得 2
        public int GetMemoryCommentRecord(int iSpUnitID, int iMemoryCommentID, ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Zero length is refused up front.
            if (stDBMemoryCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The record is keyed by the special unit ID and the memory comment ID together.
            iResult = m_cProductDB2.GetMemoryCommentRecord(iSpUnitID, iMemoryCommentID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Ten columns: a bool, then seven Int32 values, then two text fields.
            // GetAllMemoryCommentRecord uses the same order for each row.
            stDBMemoryCommentRecord[0].bEnd = (bool)cTable.Rows[0].ItemArray[0];
            stDBMemoryCommentRecord[0].iConstantID = (int)cTable.Rows[0].ItemArray[1];
            stDBMemoryCommentRecord[0].iCount = (int)cTable.Rows[0].ItemArray[2];
            stDBMemoryCommentRecord[0].iOffset = (int)cTable.Rows[0].ItemArray[3];
            stDBMemoryCommentRecord[0].iInitValue = (int)cTable.Rows[0].ItemArray[4];
            stDBMemoryCommentRecord[0].iAddressWord = (int)cTable.Rows[0].ItemArray[5];
            stDBMemoryCommentRecord[0].iAddressBit = (int)cTable.Rows[0].ItemArray[6];
            stDBMemoryCommentRecord[0].iLength = (int)cTable.Rows[0].ItemArray[7];
            stDBMemoryCommentRecord[0].szComment = cTable.Rows[0].ItemArray[8].ToString();
            stDBMemoryCommentRecord[0].szContent = cTable.Rows[0].ItemArray[9].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }
		
		// 定義書 5.20.3.3.3.46. スイッチコメント定義レコード取得 1
        public int GetSwitchCommentRecord(int iSpUnitID, int iSwitchCommentID, ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Refuses an empty array before querying.
            if (stDBSwithCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The record is keyed by the special unit ID and the switch comment ID.
            iResult = m_cProductDB2.GetSwitchCommentRecord(iSpUnitID, iSwitchCommentID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Seven columns: a bool, five Int32 values, then the comment text.
            // GetAllSwitchCommentRecord copies each row the same way.
            stDBSwithCommentRecord[0].bEnd = (bool)cTable.Rows[0].ItemArray[0];
            stDBSwithCommentRecord[0].iConstantID = (int)cTable.Rows[0].ItemArray[1];
            stDBSwithCommentRecord[0].iInitValue = (int)cTable.Rows[0].ItemArray[2];
            stDBSwithCommentRecord[0].iSwitchNo = (int)cTable.Rows[0].ItemArray[3];
            stDBSwithCommentRecord[0].iSwitchBitNo = (int)cTable.Rows[0].ItemArray[4];
            stDBSwithCommentRecord[0].iLength = (int)cTable.Rows[0].ItemArray[5];
            stDBSwithCommentRecord[0].szComment = cTable.Rows[0].ItemArray[6].ToString();

            return (int)EASYSOCKET_RESULT.RST_OK;
        }
			
		// 定義書 5.20.3.3.3.47. 全I/Oコメント定義レコード取得 3
        public int GetAllIOCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Reads every I/O comment row of one special unit in one query.
            iResult = m_cProductDB2.GetAllIOCommentRecord(iSpUnitID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Unlike the other list methods, zero rows is an error here and is checked before the
            // buffer. So a count-only call for a unit with no rows gets RST_INVALID_ARGUMENT and
            // iCount 0.
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Only reached when at least one row exists; an empty array then means count only.
            if (stDBIOCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIOCommentRecord.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each row fills one whole record with the same four columns GetIOCommentRecord
                // reads.
                stDBIOCommentRecord[iIndex].szDeviceSymbol = cTable.Rows[iIndex].ItemArray[0].ToString();
                stDBIOCommentRecord[iIndex].iDeviceNumber = (int)cTable.Rows[iIndex].ItemArray[1];
                stDBIOCommentRecord[iIndex].szComment = cTable.Rows[iIndex].ItemArray[2].ToString();
                stDBIOCommentRecord[iIndex].bDeviceEnable = (bool)cTable.Rows[iIndex].ItemArray[3];
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }
			
		// 定義書 5.20.3.3.3.48. 全メモリコメント定義レコード取得 2
        public int GetAllMemoryCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Reads all memory comment rows of one special unit.
            iResult = m_cProductDB2.GetAllMemoryCommentRecord(iSpUnitID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Zero rows with an empty array returns RST_OK, unlike GetAllIOCommentRecord.
            if (stDBMemoryCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBMemoryCommentRecord.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // An unboxing failure in a later row leaves the earlier elements filled and the
                // rest untouched.
                stDBMemoryCommentRecord[iIndex].bEnd = (bool)cTable.Rows[iIndex].ItemArray[0];
                stDBMemoryCommentRecord[iIndex].iConstantID = (int)cTable.Rows[iIndex].ItemArray[1];
                stDBMemoryCommentRecord[iIndex].iCount = (int)cTable.Rows[iIndex].ItemArray[2];
                stDBMemoryCommentRecord[iIndex].iOffset = (int)cTable.Rows[iIndex].ItemArray[3];
                stDBMemoryCommentRecord[iIndex].iInitValue = (int)cTable.Rows[iIndex].ItemArray[4];
                stDBMemoryCommentRecord[iIndex].iAddressWord = (int)cTable.Rows[iIndex].ItemArray[5];
                stDBMemoryCommentRecord[iIndex].iAddressBit = (int)cTable.Rows[iIndex].ItemArray[6];
                stDBMemoryCommentRecord[iIndex].iLength = (int)cTable.Rows[iIndex].ItemArray[7];
                stDBMemoryCommentRecord[iIndex].szComment = cTable.Rows[iIndex].ItemArray[8].ToString();
                stDBMemoryCommentRecord[iIndex].szContent = cTable.Rows[iIndex].ItemArray[9].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }
		
		// 定義書 5.20.3.3.3.49. 全スイッチコメント定義レコード取得 2
        public int GetAllSwitchCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Reads all switch comment rows of one special unit.
            iResult = m_cProductDB2.GetAllSwitchCommentRecord(iSpUnitID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only request, including when zero rows came back.
            if (stDBSwithCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBSwithCommentRecord.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Same seven-column order as GetSwitchCommentRecord.
                stDBSwithCommentRecord[iIndex].bEnd = (bool)cTable.Rows[iIndex].ItemArray[0];
                stDBSwithCommentRecord[iIndex].iConstantID = (int)cTable.Rows[iIndex].ItemArray[1];
                stDBSwithCommentRecord[iIndex].iInitValue = (int)cTable.Rows[iIndex].ItemArray[2];
                stDBSwithCommentRecord[iIndex].iSwitchNo = (int)cTable.Rows[iIndex].ItemArray[3];
                stDBSwithCommentRecord[iIndex].iSwitchBitNo = (int)cTable.Rows[iIndex].ItemArray[4];
                stDBSwithCommentRecord[iIndex].iLength = (int)cTable.Rows[iIndex].ItemArray[5];
                stDBSwithCommentRecord[iIndex].szComment = cTable.Rows[iIndex].ItemArray[6].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }
			
		// 定義書 5.20.3.3.3.50. CPUシリーズIDに関する全命令ID一覧取得 4
        public int GetInstructionList(int iCpuID, out int iCount, ref STESSTDBINSTRUCTIONLIST[] stDBInstructionList)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Reads every instruction for the CPU in one query.
            iResult = m_cProductDB2.GetInstructionList(iCpuID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only request when the array is empty.
            if (stDBInstructionList.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBInstructionList.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                stDBInstructionList[iIndex].iID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBInstructionList[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
                // The four editor flags are stored as integers, and only the value 1 means true: a
                // stored 1 gives true, while 0, 2 or -1 all give false. Each column must still
                // hold an Int32 to unbox.
                stDBInstructionList[iIndex].bLD = ((int)cTable.Rows[iIndex].ItemArray[2] == 1);
                stDBInstructionList[iIndex].bIL = ((int)cTable.Rows[iIndex].ItemArray[3] == 1);
                stDBInstructionList[iIndex].bSFCStep = ((int)cTable.Rows[iIndex].ItemArray[4] == 1);
                stDBInstructionList[iIndex].bSFCTran = ((int)cTable.Rows[iIndex].ItemArray[5] == 1);
            }

            // iResult can only be RST_OK here, since every other value returned earlier.
            return iResult;
        }

		// 定義書 5.20.3.3.3.51. 命令IDに関する命令情報取得 3
        public int GetInstructionInfo(int iCpuID, int iInstructionID, ref STESSTDBINSTRUCTIONINFO[] stDBInstructionInfo)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Needs element 0; refused before the query.
            if (stDBInstructionInfo.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Keyed by CPU ID and instruction ID together.
            iResult = m_cProductDB2.GetInstructionInfo(iCpuID, iInstructionID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
			// Class and detail class come back as Int32 IDs here, while GetInstructionRecord
			// returns them as text.
			stDBInstructionInfo[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBInstructionInfo[0].iValidOperandCount = (int)cTable.Rows[0].ItemArray[1];
            stDBInstructionInfo[0].iInstructionClass = (int)cTable.Rows[0].ItemArray[2];
            stDBInstructionInfo[0].iDetailClass= (int)cTable.Rows[0].ItemArray[3];
            stDBInstructionInfo[0].szTitle = cTable.Rows[0].ItemArray[4].ToString();
            stDBInstructionInfo[0].szComment = cTable.Rows[0].ItemArray[5].ToString();
            stDBInstructionInfo[0].bPulse = (bool)cTable.Rows[0].ItemArray[6];

            // Equal to RST_OK at this point.
            return iResult;
        }

		// 定義書 5.20.3.3.3.52. 命令IDに関する命令分類名称取得 1
        public int GetInstructionClassName(int iCpuID, int iInstructionClassID, out string szInstructionClassName)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Keyed by CPU ID and class ID; no array is involved, so there is no buffer check.
            iResult = m_cProductDB2.GetInstructionClassName(iCpuID, iInstructionClassID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // The out string is set to empty on every failure path, so the caller never sees
                // it unassigned or null.
                szInstructionClassName = "";
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                szInstructionClassName = "";
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Only column 0 of the first row is used.
            szInstructionClassName = cTable.Rows[0].ItemArray[0].ToString();

            return iResult;
        }

		// 定義書 5.20.3.3.3.53. 命令IDに関する命令詳細分類名称取得 3
        public int GetDetailClassName(int iCpuID, int iDetailClassID, out string szDetailClassName)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Same shape as GetInstructionClassName, but for a detail class ID.
            iResult = m_cProductDB2.GetDetailClassName(iCpuID, iDetailClassID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                szDetailClassName = "";
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                // Zero rows means the ID matched nothing; the name is set to empty.
                szDetailClassName = "";
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Text via ToString, so a DBNull name arrives as an empty string.
            szDetailClassName = cTable.Rows[0].ItemArray[0].ToString();

            return iResult;
        }

		// 定義書 5.20.3.3.3.54. 条件に合致した命令情報一覧取得 9
        public int GetAllInstructionRecord(int iCpuID, string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, int iClassCode, int iInstCode, out int iCount, ref STESSTDBINSTRUCTIONRECORDWITHID[] stDBInstructionRecordWithID)
        {
            int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // iClassCode and iInstCode are used as filters only in this call; after it returns,
            // the loop below reuses both parameters as scratch values.
            iResult = m_cProductDB2.GetAllInstructionRecord(iCpuID, szSearchKey1, szSearchKey2, iInstKindID, iInstClassID, iInstDetailClassID, iClassCode, iInstCode, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only request when the array is empty.
            if (stDBInstructionRecordWithID.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBInstructionRecordWithID.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Ten columns per row: the instruction ID comes first here, then the same fields
                // GetInstructionRecord reads, shifted by one column.
                stDBInstructionRecordWithID[iIndex].iInstructionID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBInstructionRecordWithID[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
                stDBInstructionRecordWithID[iIndex].iValidOperandCount = (int)cTable.Rows[iIndex].ItemArray[2];
                stDBInstructionRecordWithID[iIndex].szInstructionCIass = cTable.Rows[iIndex].ItemArray[3].ToString();
                stDBInstructionRecordWithID[iIndex].szDetailClass = cTable.Rows[iIndex].ItemArray[4].ToString();
                stDBInstructionRecordWithID[iIndex].szTitle = cTable.Rows[iIndex].ItemArray[5].ToString();
                stDBInstructionRecordWithID[iIndex].szComment = cTable.Rows[iIndex].ItemArray[6].ToString();
                stDBInstructionRecordWithID[iIndex].bPulse = (bool)cTable.Rows[iIndex].ItemArray[7];
                // The 0xFF default is written first and kept when the stored code is outside 0 to
                // 255: 40 gives 40, while 300 or -5 give 0xFF.
                stDBInstructionRecordWithID[iIndex].uClassCode = 0xFF;
                // This overwrites the caller's filter value in the parameter with this row's
                // stored code; the original filter is not needed after the query.
                iClassCode = (int)cTable.Rows[iIndex].ItemArray[8];
                if (0 <= iClassCode && iClassCode <= 0xFF)
                {
                    stDBInstructionRecordWithID[iIndex].uClassCode = Convert.ToByte(iClassCode);
                }
                // Same default-then-replace rule for the instruction code, from column 9.
                stDBInstructionRecordWithID[iIndex].uInstCode = 0xFF;
                iInstCode = (int)cTable.Rows[iIndex].ItemArray[9];
                if (0 <= iInstCode && iInstCode <= 0xFF)
                {
                    stDBInstructionRecordWithID[iIndex].uInstCode = Convert.ToByte(iInstCode);
                }
            }
            // RST_OK, since every failure returned earlier.
            return iResult;
        }
			
		// 定義書 5.20.3.3.3.55. 命令IDに関する全命令引数情報一覧取得 3
        public int GetAllInstructionArgRecord(int iCpuID, int iInstructionID, out int iCount, ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Keyed by CPU ID and instruction ID.
            iResult = m_cProductDB2.GetAllInstructionArgRecord(iCpuID, iInstructionID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // An empty array means count only.
            if (stDBInstructinArgRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBInstructinArgRecord.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Same three-column layout as GetInstructionArgRecord, repeated for each row.
                stDBInstructinArgRecord[iIndex].iArgNumber = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBInstructinArgRecord[iIndex].szDataKind = cTable.Rows[iIndex].ItemArray[1].ToString();
                stDBInstructinArgRecord[iIndex].szDataType = cTable.Rows[iIndex].ItemArray[2].ToString();
            }
            return iResult;
        }
			
		// 定義書 5.20.3.3.3.56. 命令情報取得 1
        public int GetInstructionRecordEx(int iCpuID, int iInstructionID, ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord)
        {
            int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Refuses an empty array before querying.
            if (stDBInstructionRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // Adds the CPU ID to the lookup that GetInstructionRecord performs by instruction ID
            // alone.
            iResult = m_cProductDB2.GetInstructionRecordEx(iCpuID, iInstructionID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            stDBInstructionRecord[0].szName = cTable.Rows[0].ItemArray[0].ToString();
            stDBInstructionRecord[0].iValidOperandCount = (int)cTable.Rows[0].ItemArray[1];
            stDBInstructionRecord[0].szInstructionCIass = cTable.Rows[0].ItemArray[2].ToString();
            stDBInstructionRecord[0].szDetailClass = cTable.Rows[0].ItemArray[3].ToString();
            stDBInstructionRecord[0].szTitle = cTable.Rows[0].ItemArray[4].ToString();
            stDBInstructionRecord[0].szComment = cTable.Rows[0].ItemArray[5].ToString();
            stDBInstructionRecord[0].bPulse = (bool)cTable.Rows[0].ItemArray[6];
            // The 0xFF default is assigned before the range test. For a stored 0x12 the field ends
            // as 0x12; for 0x1FF it stays 0xFF.
            stDBInstructionRecord[0].uClassCode = 0xFF;
            int iClassCode = (int)cTable.Rows[0].ItemArray[7];
            if (0 <= iClassCode && iClassCode <= 0xFF)
            {
                stDBInstructionRecord[0].uClassCode = Convert.ToByte(iClassCode);
            }
            // The same rule for the instruction code in column 8.
            stDBInstructionRecord[0].uInstCode = 0xFF;
            int iInstCode = (int)cTable.Rows[0].ItemArray[8];
            if (0 <= iInstCode && iInstCode <= 0xFF)
            {
                stDBInstructionRecord[0].uInstCode = Convert.ToByte(iInstCode);
            }
            // RST_OK at this point.
            return iResult;
        }
			
		// 定義書 5.20.3.3.3.57. 命令IDに関する命令引数ID一覧取得 3
		public int GetInstructionArgIDEx(int iCpuID, int iInstructionID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The CPU-qualified form of GetInstructionArgID.
            iResult = m_cProductDB2.GetInstructionArgIDEx(iCpuID, iInstructionID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only request when the array is empty.
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // The same ID and name copy as the other ID lists.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return iResult;
        }
			
		// 定義書 5.20.3.3.3.58. 命令引数情報取得 3
        public int GetInstructionArgRecordEx(int iCpuID, int iInstructionArgID, ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Needs element 0; refused before querying.
            if (stDBInstructinArgRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            // The CPU-qualified form of GetInstructionArgRecord, with the same three-column copy.
            iResult = m_cProductDB2.GetInstructionArgRecordEx(iCpuID, iInstructionArgID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            stDBInstructinArgRecord[0].iArgNumber = (int)cTable.Rows[0].ItemArray[0];
            stDBInstructinArgRecord[0].szDataKind = cTable.Rows[0].ItemArray[1].ToString();
            stDBInstructinArgRecord[0].szDataType = cTable.Rows[0].ItemArray[2].ToString();

            return iResult;
        }
			
		// 定義書 5.20.3.3.3.59. 命令引数IDに関する命令デバイスID一覧取得 3
        public int GetInstructionArgDeviceIDEx(int iCpuID, int iInstructionArgID, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The CPU-qualified form of GetInstructionArgDeviceID.
            iResult = m_cProductDB2.GetInstructionArgDeviceIDEx(iCpuID, iInstructionArgID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (stDBIDTable.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // A short buffer fails with nothing written.
            if (stDBIDTable.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Copies the ID and name from each row.
                stDBIDTable[iIndex].lID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBIDTable[iIndex].szName = cTable.Rows[iIndex].ItemArray[1].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.60. 標準デバイスパラメータ取得 3
        public int GetDefaultParameterData(int iDefaultParameterID, out int iDefaultParameterSize, ref byte[] cDefaultParameterData)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Set to 0 first, so every failure path reports a size of 0.
            iDefaultParameterSize = 0;
            // Runs the same query as GetDefaultParameterRecord but writes straight into the
            // caller's byte array, with no array-length guard. Whether a null or short array is
            // accepted depends on the database object.
            iResult = m_cProductDB2.GetDefaultParameterRecord(iDefaultParameterID, ref cTable, ref cDefaultParameterData);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Column 0 of the first row gives the size; the bytes already arrived through the ref
            // argument.
            iDefaultParameterSize = (int)cTable.Rows[0].ItemArray[0];

            return (int)EASYSOCKET_RESULT.RST_OK;
        }
			
		// 定義書 5.20.3.3.3.61. スペシャルユニット標準パラメータ取得 4
        public int GetAllSpUnitSampleCommentRecord(int iSpUnitID, out int iCount, out int iSampleAxis, ref STESSTDBSPUNITSAMPLECOMMENTRECORD[] stDBSpUnitSampleCommentRecord)
        {
			int iResult = 0;
            int iIndex = 0;
            int iTmpAxis = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Set to 0 so that every early return reports 0.
            iSampleAxis = 0;
            // The axis value comes back through a local first, so the out parameter is only set on
            // the paths below.
            iResult = m_cProductDB2.GetAllSpUnitSampleCommentRecord(iSpUnitID, ref iTmpAxis, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // A count-only call returns before the axis is copied, so it reports iSampleAxis as 0
            // even on success.
            if (stDBSpUnitSampleCommentRecord.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            // Copied before the length test, so a call that fails with RST_DB_OVER_COUNT still
            // reports the axis.
            iSampleAxis = iTmpAxis;
            if (stDBSpUnitSampleCommentRecord.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Ten columns: two bools, six Int32 values, then device name and comment text.
                stDBSpUnitSampleCommentRecord[iIndex].bEnable = (bool)cTable.Rows[iIndex].ItemArray[0];
                stDBSpUnitSampleCommentRecord[iIndex].bAxisRepeat = (bool)cTable.Rows[iIndex].ItemArray[1];
                stDBSpUnitSampleCommentRecord[iIndex].iConstantID = (int)cTable.Rows[iIndex].ItemArray[2];
                stDBSpUnitSampleCommentRecord[iIndex].iCount = (int)cTable.Rows[iIndex].ItemArray[3];
                stDBSpUnitSampleCommentRecord[iIndex].iOffset = (int)cTable.Rows[iIndex].ItemArray[4];
                stDBSpUnitSampleCommentRecord[iIndex].iDeviceNo = (int)cTable.Rows[iIndex].ItemArray[5];
                stDBSpUnitSampleCommentRecord[iIndex].iAddressBit = (int)cTable.Rows[iIndex].ItemArray[6];
                stDBSpUnitSampleCommentRecord[iIndex].iAxisOffset = (int)cTable.Rows[iIndex].ItemArray[7];
                stDBSpUnitSampleCommentRecord[iIndex].szDeviceName = cTable.Rows[iIndex].ItemArray[8].ToString();
                stDBSpUnitSampleCommentRecord[iIndex].szComment = cTable.Rows[iIndex].ItemArray[9].ToString();
            }
            return (int)EASYSOCKET_RESULT.RST_OK;
        }

		// 定義書 5.20.3.3.3.62. 回路記号別命令一覧取得 2
        public int GetInstructionListWithCircuit(int iCpuID, int iInstructionKind, out int iCount, ref STESSTDBINSTRUCTIONLISTWITHCIRCUIT[] stDBInstructionListWithCircuit)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // The instruction kind goes to the query unchanged.
            iResult = m_cProductDB2.GetInstructionListWithCircuit(iCpuID, iInstructionKind, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // Count-only request when the array is empty.
            if (stDBInstructionListWithCircuit.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBInstructionListWithCircuit.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                stDBInstructionListWithCircuit[iIndex].iInstructionID = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBInstructionListWithCircuit[iIndex].szInstructionName = cTable.Rows[iIndex].ItemArray[1].ToString();
                stDBInstructionListWithCircuit[iIndex].szInstructionTitle = cTable.Rows[iIndex].ItemArray[2].ToString();
                stDBInstructionListWithCircuit[iIndex].iCircuitSign = (int)cTable.Rows[iIndex].ItemArray[3];
                stDBInstructionListWithCircuit[iIndex].bPulse = (bool)cTable.Rows[iIndex].ItemArray[4];
                stDBInstructionListWithCircuit[iIndex].iOperand = (int)cTable.Rows[iIndex].ItemArray[5];
                stDBInstructionListWithCircuit[iIndex].iInstructionClassID = (int)cTable.Rows[iIndex].ItemArray[6];
                stDBInstructionListWithCircuit[iIndex].iDetailClassID = (int)cTable.Rows[iIndex].ItemArray[7];
                // Column 8 holds the editor type as text, unlike GetInstructionList, which stores
                // four integer columns.
                string szInstructionType = cTable.Rows[iIndex].ItemArray[8].ToString();
                // Matching is exact and case-sensitive, so at most one flag is true. A value such
                // as "ld" or an empty string leaves all four false.
                stDBInstructionListWithCircuit[iIndex].bLD = ("LD" == szInstructionType);
                stDBInstructionListWithCircuit[iIndex].bIL = ("IL" == szInstructionType);
                stDBInstructionListWithCircuit[iIndex].bSFCStep = ("SFC_Step" == szInstructionType);
                stDBInstructionListWithCircuit[iIndex].bSFCTran = ("SFC_Tran" == szInstructionType);
                stDBInstructionListWithCircuit[iIndex].szComment = cTable.Rows[iIndex].ItemArray[9].ToString();
            }
            // RST_OK here.
            return iResult;
        }

		// 定義書 5.20.3.3.3.63. 命令情報別命令引数一覧取得 3
        public int GetInstructionArgList(int iCpuID, int iInstructionID, out int iCount, ref STESSTDBINSTRUCTIONARGLIST[] stDBInstructionArgList)
        {
			int iResult = 0;
            int iIndex = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Keyed by CPU ID and instruction ID.
            iResult = m_cProductDB2.GetInstructionArgList(iCpuID, iInstructionID, ref cTable);
            iCount = cTable.Rows.Count;
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return iResult;
            }
            // An empty array means count only.
            if (stDBInstructionArgList.Length == 0)
            {
                return (int)EASYSOCKET_RESULT.RST_OK;
            }
            if (stDBInstructionArgList.Length < cTable.Rows.Count)
            {
                return (int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT;
            }
            for (iIndex = 0; iIndex < cTable.Rows.Count; iIndex++)
            {
                // Each argument carries both text and ID forms of its data kind and type, plus its
                // own argument ID in column 5.
                stDBInstructionArgList[iIndex].iArgNumber = (int)cTable.Rows[iIndex].ItemArray[0];
                stDBInstructionArgList[iIndex].szDataKind = cTable.Rows[iIndex].ItemArray[1].ToString();
                stDBInstructionArgList[iIndex].iDataKindID = (int)cTable.Rows[iIndex].ItemArray[2];
                stDBInstructionArgList[iIndex].szDataType = cTable.Rows[iIndex].ItemArray[3].ToString();
                stDBInstructionArgList[iIndex].iDataTypeID = (int)cTable.Rows[iIndex].ItemArray[4];
                stDBInstructionArgList[iIndex].iInstructionArgID = (int)cTable.Rows[iIndex].ItemArray[5];
            }
            // RST_OK here.
            return iResult;
        }

		// 定義書 5.20.3.3.3.64. シーケンス回路文字最大長取得 1
        public int GetLabelMaxLength(int iCpuID, out int iLabelMaxLength)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // One value per CPU; no array, so there is no buffer check.
            iResult = m_cProductDB2.GetLabelMaxLength(iCpuID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                // The output is set to 0 on every failure path.
                iLabelMaxLength = 0;
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                iLabelMaxLength = 0;
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Column 0 of the first row must hold an Int32.
            iLabelMaxLength = (int)cTable.Rows[0].ItemArray[0];

            return iResult;
        }

		// 定義書 5.20.3.3.3.65. コメント最大長取得 1
        public int GetCommentMaxLength(int iCpuID, out int iCommentMaxLength)
        {
			int iResult = 0;
            System.Data.DataTable cTable = new System.Data.DataTable();

            // Same shape as GetLabelMaxLength, for the comment limit.
            iResult = m_cProductDB2.GetCommentMaxLength(iCpuID, ref cTable);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                iCommentMaxLength = 0;
                return iResult;
            }
            if (cTable.Rows.Count == 0)
            {
                // Zero rows means the CPU ID matched nothing; the output is 0.
                iCommentMaxLength = 0;
                return (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;
            }
            // Only the first row is read, and its value is unboxed as Int32.
            iCommentMaxLength = (int)cTable.Rows[0].ItemArray[0];

            return iResult;
        }
    }
}
