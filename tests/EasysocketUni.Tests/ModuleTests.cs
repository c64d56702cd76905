/*
 * Builds one database with Define names of types 4 to 7 and rows in the Memory, Cable, Base and
 * Power tables. Each module kind is then read in two steps. A filtered ID query fills an ID table,
 * and the lID found there fetches the full record, whose type text comes from a Define row.
 */
using EasysocketUni;
using Xunit;

namespace EasysocketUni.Tests
{
    // Memories, cables, bases and power supplies.
    public class ModuleTests
    {
        private const int OK = (int)EASYSOCKET_RESULT.RST_OK;

        private const string ROWS = @"
INSERT INTO Define (Type, ID, Language, Name) VALUES
    (4, 1, 0, 'SRAM card'), (5, 1, 0, 'USB cable'), (6, 1, 0, 'Main base'), (6, 2, 0, 'Extension base'), (7, 1, 0, 'AC input');
INSERT INTO Memory VALUES (1, 1, 'MEM-1', 1, 1024, 2048, 512, 256), (2, 2, 'MEM-2', 1, 1, 1, 1, 1), (3, 1, 'MEM-3', 2, 1, 1, 1, 1);
INSERT INTO Cable VALUES (1, 1, 'CBL-3', 1, 3), (2, 1, 'CBL-5', 1, 5);
INSERT INTO Base VALUES (1, 1, 'BASE-8', 1, 1, 0, 8), (2, 1, 'EXT-8', 2, 1, 1, 8), (3, 1, 'BASE-12', 1, 1, 0, 12), (4, 2, 'BASE-8B', 1, 1, 0, 8);
INSERT INTO Power VALUES (1, 1, 'PWR-1', 1, 3.5, 0.6), (2, 2, 'PWR-2', 1, 6, 0), (3, 1, 'PWR-3', 2, 1, 1);
";

        [Fact]
        public void ModulesAnswerThroughTheLibrary()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            // Four entries cover the largest count here, which is 2, and the same array is reused
            // by every ID query.
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[4];

            // MEM-2 differs in its second column and MEM-3 in its fourth, so only MEM-1 passes,
            // and the null name does not exclude it.
            Assert.Equal(OK, cDB.GetMemoryID(null, 1, 1, out int iCount, ref stTable));
            Assert.Equal(1, iCount);
            STESSTDBMEMORYRECORD[] stMemory = new STESSTDBMEMORYRECORD[1];
            Assert.Equal(OK, cDB.GetMemoryRecord(stTable[0].lID, ref stMemory));
            Assert.Equal("MEM-1", stMemory[0].szName);
            // 'SRAM card' is the Define row of type 4 with ID 1.
            Assert.Equal("SRAM card", stMemory[0].szMemoryType);
            Assert.Equal(new[] { 1024, 2048, 512, 256 },
                         new[] { stMemory[0].iRamSize, stMemory[0].iRomSize, stMemory[0].iRamFileSize, stMemory[0].iRomFileSize });

            // Both cables hold the same values in every other column, so the name alone picks
            // CBL-5 and the zero filters do not exclude it.
            Assert.Equal(OK, cDB.GetCableID("CBL-5", 0, 0, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            STESSTDBCABLERECORD[] stCable = new STESSTDBCABLERECORD[1];
            Assert.Equal(OK, cDB.GetCableRecord(stTable[0].lID, ref stCable));
            Assert.Equal("USB cable", stCable[0].szCableType);
            Assert.Equal(5, stCable[0].iLength);

            // Eight slots on CPU 1: BASE-12 and the base of CPU 2 are left out.
            Assert.Equal(OK, cDB.GetBaseID(null, 0, 1, 8, 1, out iCount, ref stTable));
            Assert.Equal(2, iCount);
            // With an empty name and zeros in the other filters, the 2 picks EXT-8 alone. Its type
            // text is the Define row of type 6 with ID 2.
            Assert.Equal(OK, cDB.GetBaseID("", 2, 0, 0, 0, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            STESSTDBBASERECORD[] stBase = new STESSTDBBASERECORD[1];
            Assert.Equal(OK, cDB.GetBaseRecord(stTable[0].lID, ref stBase));
            Assert.Equal("EXT-8", stBase[0].szName);
            Assert.Equal("Extension base", stBase[0].szBaseType);
            // EXT-8 holds 1 in its sixth column, where BASE-8 holds 0.
            Assert.True(stBase[0].bExtension);
            Assert.Equal(8, stBase[0].iUnitCount);

            // PWR-2 differs in its second column and PWR-3 in its fourth, which leaves PWR-1.
            Assert.Equal(OK, cDB.GetPowerID(null, 1, 1, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            STESSTDBPOWERRECORD[] stPower = new STESSTDBPOWERRECORD[1];
            Assert.Equal(OK, cDB.GetPowerRecord(stTable[0].lID, ref stPower));
            Assert.Equal("AC input", stPower[0].szInputElectricType);
            // The REAL columns come out as floats and are compared exactly, so 0.6 must equal 0.6f
            // once it is narrowed to a float.
            Assert.Equal(3.5f, stPower[0].sOutputElectricCurrent5V);
            Assert.Equal(0.6f, stPower[0].sOutputElectricCurrent24V);
        }
    }
}
