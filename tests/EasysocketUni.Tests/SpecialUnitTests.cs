/*
 * Checks the special unit tables against one database. Units are found by filters and read as
 * records, with their function type taken from Define type 8. Each unit's I/O, memory, switch and
 * sample comments are read either one at a time by unit and row ID, or all at once into the
 * caller's array. A unit with no comments of a kind gives an invalid argument, even when only the
 * count is asked for. The sample comment call reports the axis count only once the array can take
 * the records.
 */
using EasysocketUni;
using Xunit;

namespace EasysocketUni.Tests
{
    // Special units and their comment definitions.
    public class SpecialUnitTests
    {
        private const int OK = (int)EASYSOCKET_RESULT.RST_OK;
        private const int INVALID = (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;

        private const string ROWS = @"
INSERT INTO Define (Type, ID, Language, Name) VALUES (8, 1, 0, 'Positioning'), (8, 2, 0, 'Analog input');
INSERT INTO SpUnit VALUES (1, 1, 'POS-4', 1, 1, 32, 2, 3, 16, 5, 6, 4), (2, 1, 'AD-8', 1, 2, 16, 1, 0, 0, 1, 1, 0), (3, 2, 'POS-2', 1, 1, 32, 1, 0, 0, 1, 1, 2);
INSERT INTO IOComment VALUES (1, 1, 'X', 0, 'Unit ready', 1), (2, 1, 'X', 1, 'Axis 1 busy', 1), (3, 1, 'Y', 0, 'Start', 0);
INSERT INTO MemoryComment VALUES
    (1, 1, 0, 0, 10, 1, 0, 0, 0, 0, 16, 'Axis', 'Axis settings'),
    (2, 1, 1, 0, 11, 4, 2, 100, 3, 48, 16, 'Speed', 'Speed limit'),
    (3, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, '', 'End');
INSERT INTO SwitchComment VALUES (1, 1, 0, 5, 1, 2, 3, 16, 'Mode'), (2, 1, 1, 0, 0, 0, 0, 0, '');
INSERT INTO SpUnitSampleComment VALUES
    (1, 1, 1, 1, 10, 4, 0, 1500, 0, 100, 'G1500', 'Current value'), (2, 1, 1, 0, 11, 1, 2, 1502, 32, 0, 'G1502', 'Error code');
";

        [Fact]
        public void SpecialUnitsAndIOCommentsAnswerThroughTheLibrary()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[3];

            // Positioning units on CPU 1: AD-8 and the unit of CPU 2 are left out.
            Assert.Equal(OK, cDB.GetSpUnitID(null, 1, 1, 0, 1, out int iCount, ref stTable));
            Assert.Equal(1, iCount);
            // Here only the points filter is set: 16 matches AD-8 alone, while the zeros and the
            // empty name leave the other filters open.
            Assert.Equal(OK, cDB.GetSpUnitID("", 0, 0, 16, 0, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("AD-8", stTable[0].szName);
            STESSTDBSPUNITRECORD[] stUnit = new STESSTDBSPUNITRECORD[1];
            // Records are looked up by unit ID directly, and the Define row of type 8 with ID 1
            // names this one Positioning.
            Assert.Equal(OK, cDB.GetSpUnitRecord(1, ref stUnit));
            Assert.Equal("POS-4", stUnit[0].szName);
            Assert.Equal("Positioning", stUnit[0].szFunctionType);
            Assert.Equal(new[] { 32, 2, 3, 16, 5, 6 },
                         new[] { stUnit[0].iPoints, stUnit[0].iSlots, stUnit[0].iVacantSlotPos, stUnit[0].iVacantSlotPoints, stUnit[0].iProperCode, stUnit[0].iCorrProperCode });

            // Unit 1, symbol X and device number 1 pick the second I/O comment row, and that row's
            // comment becomes the name in the ID table.
            Assert.Equal(OK, cDB.GetIOCommentID(1, "X", 1, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("Axis 1 busy", stTable[0].szName);
            STESSTDBIOCOMMENTRECORD[] stIO = new STESSTDBIOCOMMENTRECORD[1];
            Assert.Equal(OK, cDB.GetIOCommentRecord(1, 3, ref stIO));
            Assert.Equal("Y", stIO[0].szDeviceSymbol);
            Assert.Equal("Start", stIO[0].szComment);
            Assert.False(stIO[0].bDeviceEnable);
            // Row 3 belongs to unit 1, so asking for it under unit 2 fails.
            Assert.Equal(INVALID, cDB.GetIOCommentRecord(2, 3, ref stIO));

            stIO = new STESSTDBIOCOMMENTRECORD[3];
            // All three rows of unit 1 come back, and entry 1 holds row 2 with device number 1,
            // enabled.
            Assert.Equal(OK, cDB.GetAllIOCommentRecord(1, out iCount, ref stIO));
            Assert.Equal(3, iCount);
            Assert.Equal(1, stIO[1].iDeviceNumber);
            Assert.True(stIO[1].bDeviceEnable);
            // A unit with no I/O comments is an invalid argument, even for a count probe.
            STESSTDBIOCOMMENTRECORD[] stProbe = new STESSTDBIOCOMMENTRECORD[0];
            Assert.Equal(INVALID, cDB.GetAllIOCommentRecord(2, out iCount, ref stProbe));
            Assert.Equal(0, iCount);
        }

        [Fact]
        public void MemoryAndSwitchCommentsAnswerThroughTheLibrary()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[3];

            // The second argument matches the third column, which rows 2 and 3 hold as 1 and row 1
            // as 0. The names in the ID table are the content texts.
            Assert.Equal(OK, cDB.GetMemoryCommentID(1, 1, out int iCount, ref stTable));
            Assert.Equal(2, iCount);
            Assert.Equal(new[] { "Speed limit", "End" }, new[] { stTable[0].szName, stTable[1].szName });
            STESSTDBMEMORYCOMMENTRECORD[] stMemory = new STESSTDBMEMORYCOMMENTRECORD[1];
            Assert.Equal(OK, cDB.GetMemoryCommentRecord(1, 2, ref stMemory));
            // Row 2 holds 0 in its fourth column, so bEnd is false, while row 3 holds 1 there and
            // is the end row.
            Assert.False(stMemory[0].bEnd);
            Assert.Equal(new[] { 11, 4, 2, 100, 3, 48, 16 },
                         new[] { stMemory[0].iConstantID, stMemory[0].iCount, stMemory[0].iOffset, stMemory[0].iInitValue,
                                 stMemory[0].iAddressWord, stMemory[0].iAddressBit, stMemory[0].iLength });
            Assert.Equal("Speed", stMemory[0].szComment);
            Assert.Equal("Speed limit", stMemory[0].szContent);
            stMemory = new STESSTDBMEMORYCOMMENTRECORD[3];
            // The full read takes only the unit and returns all three rows, with the end row last.
            Assert.Equal(OK, cDB.GetAllMemoryCommentRecord(1, out iCount, ref stMemory));
            Assert.Equal(3, iCount);
            Assert.True(stMemory[2].bEnd);

            // Both switch rows of unit 1 are counted, including the empty end row.
            Assert.Equal(OK, cDB.GetSwitchCommentID(1, out iCount, ref stTable));
            Assert.Equal(2, iCount);
            STESSTDBSWITCHCOMMENTRECORD[] stSwitch = new STESSTDBSWITCHCOMMENTRECORD[1];
            // The values follow the row's columns after its end flag: constant 5, initial value 1,
            // switch 2, bit 3, length 16.
            Assert.Equal(OK, cDB.GetSwitchCommentRecord(1, 1, ref stSwitch));
            Assert.Equal(new[] { 5, 1, 2, 3, 16 },
                         new[] { stSwitch[0].iConstantID, stSwitch[0].iInitValue, stSwitch[0].iSwitchNo, stSwitch[0].iSwitchBitNo, stSwitch[0].iLength });
            Assert.Equal("Mode", stSwitch[0].szComment);
            stSwitch = new STESSTDBSWITCHCOMMENTRECORD[2];
            Assert.Equal(OK, cDB.GetAllSwitchCommentRecord(1, out iCount, ref stSwitch));
            Assert.Equal(2, iCount);
            Assert.True(stSwitch[1].bEnd);
        }

        [Fact]
        public void SampleCommentsHandOutTheAxisCountWithARealArray()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);

            // A zero-length array asks for the count only, so the call gives OK with 2 rows and
            // the axis count stays 0.
            STESSTDBSPUNITSAMPLECOMMENTRECORD[] stSample = new STESSTDBSPUNITSAMPLECOMMENTRECORD[0];
            Assert.Equal(OK, cDB.GetAllSpUnitSampleCommentRecord(1, out int iCount, out int iSampleAxis, ref stSample));
            Assert.Equal(2, iCount);
            Assert.Equal(0, iSampleAxis);

            // Sized from the probe's count, the second call fills the records and now reports 4
            // axes.
            stSample = new STESSTDBSPUNITSAMPLECOMMENTRECORD[iCount];
            Assert.Equal(OK, cDB.GetAllSpUnitSampleCommentRecord(1, out iCount, out iSampleAxis, ref stSample));
            Assert.Equal(4, iSampleAxis);
            Assert.True(stSample[0].bEnable);
            // bAxisRepeat follows the fourth column, which is 1 in row 1 and 0 in row 2.
            Assert.True(stSample[0].bAxisRepeat);
            Assert.False(stSample[1].bAxisRepeat);
            Assert.Equal(new[] { 11, 1, 2, 1502, 32, 0 },
                         new[] { stSample[1].iConstantID, stSample[1].iCount, stSample[1].iOffset, stSample[1].iDeviceNo, stSample[1].iAddressBit, stSample[1].iAxisOffset });
            Assert.Equal("G1502", stSample[1].szDeviceName);
            Assert.Equal("Error code", stSample[1].szComment);
            // Row 1 holds an axis offset of 100, while row 2 holds 0.
            Assert.Equal(100, stSample[0].iAxisOffset);
        }
    }
}
