using EasysocketUni;
using Xunit;

namespace EasysocketUni.Tests
{
    // The instruction catalogue.
    public class InstructionTests
    {
        private const int OK = (int)EASYSOCKET_RESULT.RST_OK;
        private const int INVALID = (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;

        private const string ROWS = @"
INSERT INTO Define (Type, ID, Language, Name) VALUES
    (10, 1, 0, 'Device'), (10, 2, 0, 'Constant'), (11, 1, 0, 'Bit'), (11, 2, 0, 'Word');
INSERT INTO InstructionClass VALUES (1, 1, 0, 'Sequence'), (1, 1, 1, 'シーケンス'), (1, 2, 0, 'Basic');
INSERT INTO DetailClass VALUES (1, 1, 0, 'Contact'), (1, 2, 0, 'Transfer'), (1, 2, 1, '転送');
INSERT INTO Instruction VALUES
    (1, 1, 'LD', 'Load', 1, 1, 1, 1, 0, 'Start of a contact', 12, 34, 0, 'LD', 1, 1, 0, 0),
    (2, 1, 'MOVP', 'Move pulse', 2, 2, 2, 2, 1, 'Move on the rising edge', 300, -1, 3, 'IL', 1, 2, 1, 0),
    (3, 1, 'MOV', 'Move', 2, 2, 2, 2, 0, 'Move 16-bit data', 20, 40, 0, 'SFC_Tran', 0, 0, 0, 1),
    (4, 2, 'MOV', 'Move', 2, 2, 2, 2, 0, 'Other CPU', 20, 40, 0, 'ld', 1, 1, 1, 1);
INSERT INTO InstructionArg VALUES (1, 2, 1, 'Source', 2, 2), (2, 2, 2, 'Destination', 1, 2), (3, 4, 1, 'Source', 1, 2);
INSERT INTO Device (ID, CpuID, Name) VALUES (1, 1, 'D'), (2, 1, 'W'), (3, 2, 'D');
INSERT INTO InstructionArgDevice VALUES (2, 1), (2, 2), (3, 3);
";

        [Fact]
        public void InstructionCatalogueAnswersThroughTheLibrary()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);

            // Name contains "MOV", title contains "Move", kind 2, class 2, detail 2, any code, CPU 1.
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[4];
            Assert.Equal(OK, cDB.GetInstructionID(1, "MOV", "Move", 2, 2, 2, 0xFF, 0xFF, out int iCount, ref stTable));
            Assert.Equal(2, iCount);
            Assert.Equal(new[] { 2, 3 }, new[] { stTable[0].lID, stTable[1].lID });

            STESSTDBINSTRUCTIONRECORD[] stRecord = new STESSTDBINSTRUCTIONRECORD[1];
            Assert.Equal(OK, cDB.GetInstructionRecord(3, ref stRecord));
            Assert.Equal("MOV", stRecord[0].szName);
            Assert.Equal(2, stRecord[0].iValidOperandCount);
            Assert.Equal("Basic", stRecord[0].szInstructionCIass);
            Assert.Equal("Transfer", stRecord[0].szDetailClass);
            Assert.Equal("Move", stRecord[0].szTitle);
            Assert.Equal("Move 16-bit data", stRecord[0].szComment);
            Assert.False(stRecord[0].bPulse);
            Assert.Equal(new byte[] { 20, 40 }, new[] { stRecord[0].uClassCode, stRecord[0].uInstCode });

            STESSTDBINSTRUCTIONINFO[] stInfo = new STESSTDBINSTRUCTIONINFO[1];
            Assert.Equal(OK, cDB.GetInstructionInfo(1, 1, ref stInfo));
            Assert.Equal("LD", stInfo[0].szName);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { stInfo[0].iValidOperandCount, stInfo[0].iInstructionClass, stInfo[0].iDetailClass });
            Assert.Equal("Load", stInfo[0].szTitle);
            Assert.Equal(OK, cDB.SetLanguage(1));
            Assert.Equal(OK, cDB.GetInstructionClassName(1, stInfo[0].iInstructionClass, out string szClass));
            Assert.Equal("シーケンス", szClass);
            Assert.Equal(OK, cDB.GetDetailClassName(1, 2, out string szDetail));
            Assert.Equal("転送", szDetail);
            Assert.Equal(INVALID, cDB.GetDetailClassName(1, 1, out szDetail));
            Assert.Equal("", szDetail);
        }

        [Fact]
        public void SearchKeysArePartsOfNameAndTitleAndCodesFilterInTheirRange()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[4];

            Assert.Equal(OK, cDB.GetInstructionID(0, "OV", null, 0, 0, 0, 0xFF, 0xFF, out int iCount, ref stTable));
            Assert.Equal(3, iCount);
            Assert.Equal(OK, cDB.GetInstructionID(0, null, "pulse", 0, 0, 0, 0xFF, 0xFF, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(2, stTable[0].lID);
            Assert.Equal(OK, cDB.GetInstructionID(0, "Move", null, 0, 0, 0, 0xFF, 0xFF, out iCount, ref stTable));
            Assert.Equal(0, iCount);
            Assert.Equal(OK, cDB.GetInstructionID(1, null, null, 0, 0, 0, 12, 0xFF, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(1, stTable[0].lID);

            // In the int form any value outside 0..255 means "any", and a value inside it must match.
            STESSTDBINSTRUCTIONRECORDWITHID[] stAll = new STESSTDBINSTRUCTIONRECORDWITHID[4];
            Assert.Equal(OK, cDB.GetAllInstructionRecord(1, null, null, 0, 0, 0, 300, -1, out iCount, ref stAll));
            Assert.Equal(3, iCount);
            Assert.Equal(OK, cDB.GetAllInstructionRecord(1, null, null, 0, 0, 0, -1, 40, out iCount, ref stAll));
            Assert.Equal(1, iCount);
            Assert.Equal(3, stAll[0].iInstructionID);
        }

        [Fact]
        public void InstructionListsCarryTheirFlagsAndCodes()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);

            // Only a flag column of 1 is true.
            STESSTDBINSTRUCTIONLIST[] stList = new STESSTDBINSTRUCTIONLIST[3];
            Assert.Equal(OK, cDB.GetInstructionList(1, out int iCount, ref stList));
            Assert.Equal(3, iCount);
            Assert.Equal("MOVP", stList[1].szName);
            Assert.Equal(new[] { true, false, true, false }, new[] { stList[1].bLD, stList[1].bIL, stList[1].bSFCStep, stList[1].bSFCTran });

            // Stored codes outside 0..255 come back as 0xFF.
            STESSTDBINSTRUCTIONRECORDWITHID[] stAll = new STESSTDBINSTRUCTIONRECORDWITHID[3];
            Assert.Equal(OK, cDB.GetAllInstructionRecord(1, "MOVP", null, 0, 0, 0, -1, -1, out iCount, ref stAll));
            Assert.Equal(1, iCount);
            Assert.Equal(2, stAll[0].iInstructionID);
            Assert.Equal("Basic", stAll[0].szInstructionCIass);
            Assert.Equal("Transfer", stAll[0].szDetailClass);
            Assert.True(stAll[0].bPulse);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, new[] { stAll[0].uClassCode, stAll[0].uInstCode });
            STESSTDBINSTRUCTIONRECORD[] stRecord = new STESSTDBINSTRUCTIONRECORD[1];
            Assert.Equal(OK, cDB.GetInstructionRecordEx(1, 2, ref stRecord));
            Assert.Equal("Move on the rising edge", stRecord[0].szComment);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, new[] { stRecord[0].uClassCode, stRecord[0].uInstCode });
            Assert.Equal(INVALID, cDB.GetInstructionRecordEx(2, 2, ref stRecord));
            Assert.Equal(OK, cDB.GetInstructionRecord(2, ref stRecord));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, new[] { stRecord[0].uClassCode, stRecord[0].uInstCode });

            // The type text sets exactly one of the four flags; an unlisted text sets none.
            STESSTDBINSTRUCTIONLISTWITHCIRCUIT[] stCircuit = new STESSTDBINSTRUCTIONLISTWITHCIRCUIT[4];
            Assert.Equal(OK, cDB.GetInstructionListWithCircuit(0, 2, out iCount, ref stCircuit));
            Assert.Equal(3, iCount);
            Assert.Equal("Move pulse", stCircuit[0].szInstructionTitle);
            Assert.Equal(new[] { 3, 2, 2, 2 }, new[] { stCircuit[0].iCircuitSign, stCircuit[0].iOperand, stCircuit[0].iInstructionClassID, stCircuit[0].iDetailClassID });
            Assert.Equal(new[] { false, true, false, false }, new[] { stCircuit[0].bLD, stCircuit[0].bIL, stCircuit[0].bSFCStep, stCircuit[0].bSFCTran });
            Assert.Equal(new[] { false, false, false, true }, new[] { stCircuit[1].bLD, stCircuit[1].bIL, stCircuit[1].bSFCStep, stCircuit[1].bSFCTran });
            Assert.Equal(new[] { false, false, false, false }, new[] { stCircuit[2].bLD, stCircuit[2].bIL, stCircuit[2].bSFCStep, stCircuit[2].bSFCTran });
            Assert.Equal("Other CPU", stCircuit[2].szComment);
        }

        [Fact]
        public void InstructionArgumentsAndTheirExFormsAreScopedByCpu()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);

            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[3];
            Assert.Equal(OK, cDB.GetInstructionArgID(2, out int iCount, ref stTable));
            Assert.Equal(2, iCount);
            Assert.Equal("Destination", stTable[1].szName);
            Assert.Equal(OK, cDB.GetInstructionArgIDEx(2, 2, out iCount, ref stTable));
            Assert.Equal(0, iCount);

            STESSTDBINSTRUCTIONARGRECORD[] stArg = new STESSTDBINSTRUCTIONARGRECORD[1];
            Assert.Equal(OK, cDB.GetInstructionArgRecord(1, ref stArg));
            Assert.Equal(1, stArg[0].iArgNumber);
            Assert.Equal("Constant", stArg[0].szDataKind);
            Assert.Equal("Word", stArg[0].szDataType);
            Assert.Equal(OK, cDB.GetInstructionArgRecordEx(2, 3, ref stArg));
            Assert.Equal("Device", stArg[0].szDataKind);
            Assert.Equal(INVALID, cDB.GetInstructionArgRecordEx(1, 3, ref stArg));

            Assert.Equal(OK, cDB.GetInstructionArgDeviceID(2, out iCount, ref stTable));
            Assert.Equal(2, iCount);
            Assert.Equal(new[] { "D", "W" }, new[] { stTable[0].szName, stTable[1].szName });
            Assert.Equal(OK, cDB.GetInstructionArgDeviceIDEx(1, 3, out iCount, ref stTable));
            Assert.Equal(0, iCount);

            STESSTDBINSTRUCTIONARGRECORD[] stAllArg = new STESSTDBINSTRUCTIONARGRECORD[2];
            Assert.Equal(OK, cDB.GetAllInstructionArgRecord(1, 2, out iCount, ref stAllArg));
            Assert.Equal(2, iCount);
            Assert.Equal(2, stAllArg[1].iArgNumber);
            Assert.Equal("Device", stAllArg[1].szDataKind);

            STESSTDBINSTRUCTIONARGLIST[] stArgList = new STESSTDBINSTRUCTIONARGLIST[2];
            Assert.Equal(OK, cDB.GetInstructionArgList(1, 2, out iCount, ref stArgList));
            Assert.Equal(2, iCount);
            Assert.Equal(new[] { 2, 1, 2, 2 }, new[] { stArgList[1].iArgNumber, stArgList[1].iDataKindID, stArgList[1].iDataTypeID, stArgList[1].iInstructionArgID });
            Assert.Equal("Device", stArgList[1].szDataKind);
            Assert.Equal("Word", stArgList[1].szDataType);
        }
    }
}
