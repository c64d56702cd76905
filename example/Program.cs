/*
 * Creates a throwaway SQLite file in the temp folder, named with a fresh GUID so separate runs
 * never share a file. It runs the shipped schema script plus the ROWS inserts against that file as
 * one batch. Then it sets the environment variable before calling Initialize, because
 * ECProductDataBase2.Initialize reads ES_PRODUCT_DATABASE to locate its file. Every call's int
 * result goes through Print and is shown as an EASYSOCKET_RESULT name. Main returns 1 if
 * Initialize does not report RST_OK; otherwise it deletes the file and returns 0.
 */
using System;
using System.IO;
using System.Linq;
using EasysocketUni;
using Microsoft.Data.Sqlite;

namespace EasysocketUni.Example
{
    // A caller of EasysocketUni: makes a small product database from the shipped schema, points
    // ES_PRODUCT_DATABASE at it and asks one question of each part of the API, one line a result.
    public static class Program
    {
        /// <summary>
        /// The Define rows supply names for joined type IDs: in ECProductDataBase2 the joins read
        /// Type 1 for CPU series, 2 for building type, 3 for device type, 4 for memory type and 8
        /// for function type. Everything here uses Language 0, which matches the SetLanguage(0)
        /// call below.
        /// </summary>
        private const string ROWS = @"
INSERT INTO Define (Type, ID, Language, Name) VALUES (1, 1, 0, 'Series-A'), (2, 1, 0, 'Basic CPU'), (3, 1, 0, 'Bit device'), (4, 1, 0, 'SRAM card'), (8, 1, 0, 'Positioning');
INSERT INTO Cpu VALUES (1, 'CPU-A1', 1, 1, 4096, 30000, 124, 4, 32, 64), (2, 'CPU-A2', 1, 1, 1024, 8000, 8, 0, 16, 32);
INSERT INTO Device (ID, CpuID, Name, Title, DeviceTypeID, Points) VALUES (1, 1, 'X', 'Input', 1, 8192), (2, 1, 'Y', 'Output', 1, 8192);
INSERT INTO DefaultParameter VALUES (1, 1, 'Standard', x'0102030405');
INSERT INTO Instruction (ID, CpuID, Name, Title, LD, IL) VALUES (1, 1, 'LD', 'Load', 1, 1), (2, 1, 'MOV', 'Move', 1, 0);
INSERT INTO PcIF VALUES (1, 'USB port');
INSERT INTO PlcIF VALUES (1, 'CPU unit');
INSERT INTO ConnectIF VALUES ('Series-A', 1, 'USB to CPU', 1, 1);
INSERT INTO CpuError VALUES (1, 0, 1, 2000, 'WDT ERROR', 'Watchdog timer expired', 'Reset the CPU');
INSERT INTO Memory VALUES (1, 1, 'MEM-1', 1, 1024, 2048, 512, 256);
INSERT INTO SpUnit VALUES (1, 1, 'POS-4', 0, 1, 32, 2, 0, 0, 5, 6, 4);
INSERT INTO IOComment VALUES (1, 1, 'X', 0, 'Unit ready', 1), (2, 1, 'Y', 0, 'Start', 1);
";

        public static int Main()
        {
            string szPath = Path.Combine(Path.GetTempPath(), "EasysocketUni-example-" + Guid.NewGuid().ToString("N") + ".db");
            using (SqliteConnection cConnection = new SqliteConnection("Data Source=" + szPath))
            using (SqliteCommand cCommand = cConnection.CreateCommand())
            {
                cConnection.Open();
                // The schema file must sit next to the executable, and ROWS is appended after it,
                // so the tables exist before the inserts run in the same command.
                cCommand.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ESProductDataBase2.sql")) + ROWS;
                cCommand.ExecuteNonQuery();
            }
            // This must happen before Initialize; a variable set afterwards would not affect the
            // path chosen there.
            Environment.SetEnvironmentVariable("ES_PRODUCT_DATABASE", szPath);

            IESStaticalDBInterface cDB = new ESStaticalDataBase();
            int iResult = cDB.GetEasysocketUniVersion(out int iMajorVersion, out int iMinorVersion);
            Print("GetEasysocketUniVersion", iResult, iMajorVersion + "." + iMinorVersion);
            iResult = cDB.Initialize();
            Print("Initialize", iResult, szPath);
            if (iResult != (int)EASYSOCKET_RESULT.RST_OK)
            {
                return 1;
            }
            Print("SetLanguage", cDB.SetLanguage(0), "language 0");

            // A list: a zero-length array asks for the count, then an array of that many is filled.
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[0];
            // A null CPU type name counts as no name filter in ECProductDataBase2.GetCpuID, so
            // this asks for every CPU of series ID 1.
            iResult = cDB.GetCpuID(null, 1, 0, out int iCount, ref stTable);
            Print("GetCpuID (count)", iResult, iCount + " CPUs");
            stTable = new STESSTDBIDTABLE[iCount];
            iResult = cDB.GetCpuID(null, 1, 0, out iCount, ref stTable);
            // Names prints every array element, so the array is sized from the count returned by
            // the first call.
            Print("GetCpuID", iResult, Names(stTable));

            STESSTDBDEVICERECORD[] stDevice = new STESSTDBDEVICERECORD[1];
            iResult = cDB.GetDeviceRecord(1, ref stDevice);
            Print("GetDeviceRecord", iResult, stDevice[0].szName + " " + stDevice[0].szDeviceTitle + ", " + stDevice[0].szDeviceType + ", " + stDevice[0].uiPoints + " points");

            byte[] cData = new byte[16];
            iResult = cDB.GetDefaultParameterData(1, out int iSize, ref cData);
            // Only the first iSize bytes of the 16-byte buffer are printed; the rest of the buffer
            // stays zero.
            Print("GetDefaultParameterData", iResult, iSize + " bytes: " + BitConverter.ToString(cData, 0, iSize));

            STESSTDBINSTRUCTIONLIST[] stInstruction = new STESSTDBINSTRUCTIONLIST[2];
            iResult = cDB.GetInstructionList(1, out iCount, ref stInstruction);
            // Take(iCount) limits the output to the entries actually filled, in case fewer
            // instructions are found than the two slots provided.
            Print("GetInstructionList", iResult, string.Join(", ", stInstruction.Take(iCount).Select(st => st.szName + (st.bIL ? " (LD, IL)" : " (LD)"))));

            stTable = new STESSTDBIDTABLE[1];
            iResult = cDB.GetConnectIFID("Series-A", 1, 1, out iCount, ref stTable);
            Print("GetConnectIFID", iResult, Names(stTable));

            STESSTDBERRORRECORD[] stError = new STESSTDBERRORRECORD[1];
            iResult = cDB.GetCpuErrorRecord(1, ref stError);
            Print("GetCpuErrorRecord", iResult, stError[0].iCode + " " + stError[0].szTitle + ": " + stError[0].szMessage);

            STESSTDBMEMORYRECORD[] stMemory = new STESSTDBMEMORYRECORD[1];
            iResult = cDB.GetMemoryRecord(1, ref stMemory);
            Print("GetMemoryRecord", iResult, stMemory[0].szName + " " + stMemory[0].szMemoryType + ", RAM " + stMemory[0].iRamSize);

            STESSTDBIOCOMMENTRECORD[] stIOComment = new STESSTDBIOCOMMENTRECORD[2];
            iResult = cDB.GetAllIOCommentRecord(1, out iCount, ref stIOComment);
            Print("GetAllIOCommentRecord", iResult, string.Join(", ", stIOComment.Take(iCount).Select(st => st.szDeviceSymbol + st.iDeviceNumber + " " + st.szComment)));

            // This releases pooled connections so that no open handle still holds the database
            // file when it is deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(szPath);
            return 0;
        }

        private static string Names(STESSTDBIDTABLE[] stTable)
        {
            return string.Join(", ", stTable.Select(st => st.lID + " " + st.szName));
        }

        private static void Print(string szCall, int iResult, string szText)
        {
            // Casting to EASYSOCKET_RESULT prints the member name; a value with no matching member
            // prints as its number.
            Console.WriteLine(szCall + ": " + (EASYSOCKET_RESULT)iResult + ", " + szText);
        }
    }
}
