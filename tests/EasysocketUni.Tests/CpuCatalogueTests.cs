using EasysocketUni;
using Xunit;

namespace EasysocketUni.Tests
{
    // The CPU catalogue.
    public class CpuCatalogueTests
    {
        private const int OK = (int)EASYSOCKET_RESULT.RST_OK;

        private const string ROWS = @"
INSERT INTO Define (Type, ID, Language, Name) VALUES
    (1, 1, 0, 'Series-A'), (1, 2, 0, 'Series-B'), (1, 1, 1, 'シリーズA'),
    (2, 1, 0, 'Basic CPU'), (2, 2, 0, 'Extension CPU');
INSERT INTO Cpu VALUES
    (1, 'CPU-A1', 1, 1, 4096, 30000, 124, 4, 32, 64),
    (2, 'CPU-A2', 1, 2, 1024, 8000, 8, 0, 16, 32),
    (3, 'CPU-B1', 2, 1, 256, 2000, 1, 0, 8, 16);
INSERT INTO CpuDrive (ID, CpuID, Name) VALUES (1, 1, 'Program memory'), (2, 1, 'Standard RAM'), (3, 3, 'Program memory');
";

        [Fact]
        public void CpuCatalogueAnswersThroughTheLibrary()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);

            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[0];
            Assert.Equal(OK, cDB.GetDefineID(1, out int iCount, ref stTable));
            Assert.Equal(2, iCount);
            stTable = new STESSTDBIDTABLE[iCount];
            Assert.Equal(OK, cDB.GetDefineID(1, out iCount, ref stTable));
            Assert.Equal(new[] { 1, 2 }, new[] { stTable[0].lID, stTable[1].lID });
            Assert.Equal("Series-B", stTable[1].szName);

            // Series A and basic CPU: CPU-A2 (extension) and CPU-B1 (series B) are left out.
            stTable = new STESSTDBIDTABLE[3];
            Assert.Equal(OK, cDB.GetCpuID(null, 1, 1, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(1, stTable[0].lID);
            Assert.Equal("CPU-A1", stTable[0].szName);

            STESSTDBCPURECORD[] stCpu = new STESSTDBCPURECORD[1];
            Assert.Equal(OK, cDB.GetCpuRecord(1, ref stCpu));
            Assert.Equal("CPU-A1", stCpu[0].szName);
            Assert.Equal("Series-A", stCpu[0].szCpuSeries);
            Assert.Equal("Basic CPU", stCpu[0].szBuildingType);
            Assert.Equal(new[] { 4096, 30000, 124, 4 },
                         new[] { stCpu[0].iIOPoints, stCpu[0].iProgramCapacity, stCpu[0].iProgramCount, stCpu[0].iExtensionMaxCount });

            stTable = new STESSTDBIDTABLE[2];
            Assert.Equal(OK, cDB.GetCpuDriveID(1, out iCount, ref stTable));
            Assert.Equal(2, iCount);
            Assert.Equal("Standard RAM", stTable[1].szName);

            Assert.Equal(OK, cDB.GetLabelMaxLength(1, out int iLabelMaxLength));
            Assert.Equal(32, iLabelMaxLength);
            Assert.Equal(OK, cDB.GetCommentMaxLength(1, out int iCommentMaxLength));
            Assert.Equal(64, iCommentMaxLength);
        }

        [Fact]
        public void CpuFiltersMatchNamesExactlyAndTakeZeroAsAny()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[3];

            Assert.Equal(OK, cDB.GetCpuID("", 0, 0, out int iCount, ref stTable));
            Assert.Equal(3, iCount);
            Assert.Equal(OK, cDB.GetCpuID("CPU-B1", 0, 0, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(3, stTable[0].lID);
            Assert.Equal(OK, cDB.GetCpuID("CPU-A", 0, 0, out iCount, ref stTable));
            Assert.Equal(0, iCount);
            Assert.Equal(OK, cDB.GetCpuID(null, 0, 2, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(2, stTable[0].lID);

            // Record texts follow the language, and fall back to empty where it has none.
            Assert.Equal(OK, cDB.SetLanguage(1));
            STESSTDBCPURECORD[] stCpu = new STESSTDBCPURECORD[1];
            Assert.Equal(OK, cDB.GetCpuRecord(1, ref stCpu));
            Assert.Equal("シリーズA", stCpu[0].szCpuSeries);
            Assert.Equal("", stCpu[0].szBuildingType);
        }

        [Fact]
        public void ShortArraysAndUnknownIDsAreRefused()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);

            STESSTDBIDTABLE[] stShort = new STESSTDBIDTABLE[2];
            Assert.Equal((int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT, cDB.GetCpuID(null, 0, 0, out int iCount, ref stShort));
            Assert.Equal(3, iCount);
            Assert.Null(stShort[0].szName);

            STESSTDBCPURECORD[] stCpu = new STESSTDBCPURECORD[0];
            Assert.Equal((int)EASYSOCKET_RESULT.RST_DB_OVER_COUNT, cDB.GetCpuRecord(1, ref stCpu));
            stCpu = new STESSTDBCPURECORD[1];
            Assert.Equal((int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT, cDB.GetCpuRecord(9, ref stCpu));
            Assert.Equal((int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT, cDB.GetCommentMaxLength(9, out int iLength));
            Assert.Equal(0, iLength);
        }
    }
}
