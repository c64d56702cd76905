/*
 * Checks connection route lookups and the three error tables against one database. A route is
 * walked step by step, each step filtered by the IDs picked before it. The steps run from a series
 * name to its PC interfaces, then PLC interfaces, the connection interface, single and mixed
 * networks, and other stations. A route that matches no row returns the invalid argument code, not
 * OK with nothing. Error texts and the server name follow SetLanguage, and a special unit error
 * with no row in language 1 then becomes an invalid argument.
 */
using EasysocketUni;
using Xunit;

namespace EasysocketUni.Tests
{
    // Connection routes and error texts.
    public class RouteAndErrorTests
    {
        private const int OK = (int)EASYSOCKET_RESULT.RST_OK;
        private const int INVALID = (int)EASYSOCKET_RESULT.RST_INVALID_ARGUMENT;

        /// <summary>
        /// ConnectIF ties a series to a PC interface and a PLC interface. Each network and station
        /// row starts with the ID of the connection interface it is reached through.
        /// </summary>
        private const string ROWS = @"
INSERT INTO PcIF VALUES (1, 'USB port'), (2, 'Ethernet board');
INSERT INTO PlcIF VALUES (1, 'CPU unit'), (2, 'Ethernet unit');
INSERT INTO ConnectIF VALUES ('Series-A', 1, 'USB to CPU', 1, 1), ('Series-A', 2, 'Ethernet to unit', 2, 2), ('Series-B', 3, 'USB to CPU', 1, 1);
INSERT INTO SingleNetwork VALUES (2, 1, 1, 'Own network'), (3, 1, 2, 'Series B network');
INSERT INTO MixedNetwork VALUES (2, 1, 5, 'Mixed network');
INSERT INTO OtherStation VALUES (2, 1, 1, 7, 'Station 7'), (2, 1, 2, 8, 'Station 8');
INSERT INTO Define (Type, ID, Language, Name) VALUES (12, 1, 0, 'Communication server'), (12, 1, 1, '通信サーバ');
INSERT INTO CpuError VALUES
    (1, 0, 1, 2000, 'WDT ERROR', 'Watchdog timer expired', 'Reset the CPU'), (1, 1, 1, 2000, 'WDTエラー', 'ウォッチドッグ', 'リセット'),
    (2, 0, 1, 3000, 'PARAMETER ERROR', 'Bad parameter', 'Write the parameter again'), (3, 0, 2, 2000, 'WDT ERROR', 'Other CPU', '');
INSERT INTO SpUnitError VALUES (1, 0, 5, 100, 'UNIT ERROR', 'Unit stopped', 'Check the unit'), (2, 0, 6, 100, 'UNIT ERROR', 'Other unit', '');
INSERT INTO ServerError VALUES
    (1, 0, 1, 4001, 2, 'ES_ERR_TIMEOUT', 'Timed out', 'Retry'), (1, 1, 1, 4001, 2, 'ES_ERR_TIMEOUT', 'タイムアウト', '再試行'),
    (2, 0, 2, 4001, 3, 'ES_ERR_OTHER', 'Other server', '');
";

        [Fact]
        public void ConnectionRoutesAnswerAlongOneRoute()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            // A zero-length table works as a count probe: the call still returns OK with the
            // count, and a second call with an array of that size fills the entries.
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[0];

            Assert.Equal(OK, cDB.GetPcIFID("Series-A", out int iCount, ref stTable));
            Assert.Equal(2, iCount);
            stTable = new STESSTDBIDTABLE[iCount];
            Assert.Equal(OK, cDB.GetPcIFID("Series-A", out iCount, ref stTable));
            Assert.Equal("Ethernet board", stTable[1].szName);
            // PC interface 2 reaches only PLC interface 2, through the second ConnectIF row.
            Assert.Equal(OK, cDB.GetPlcIFID("Series-A", 2, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("Ethernet unit", stTable[0].szName);
            Assert.Equal(OK, cDB.GetConnectIFID("Series-A", 2, 2, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(2, stTable[0].lID);
            Assert.Equal(OK, cDB.GetSingleNetworkID("Series-A", 2, 1, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("Own network", stTable[0].szName);
            Assert.Equal(OK, cDB.GetMixedNetworkID("Series-A", 2, 1, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            // The lID is the 5 stored in the row, not a position in the results.
            Assert.Equal(5, stTable[0].lID);
            // The last argument, 2, selects the row whose third column is 2, which is Station 8.
            Assert.Equal(OK, cDB.GetOtherStationID("Series-A", 2, 1, 2, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("Station 8", stTable[0].szName);
        }

        [Fact]
        public void ARouteThatMatchesNothingIsAnInvalidArgument()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[2];

            // An unknown series gives the invalid argument code and a zero count, rather than OK.
            Assert.Equal(INVALID, cDB.GetPcIFID("Series-C", out int iCount, ref stTable));
            Assert.Equal(0, iCount);
            // Series-B joins only PC interface 1, so PC interface 2 has no route.
            Assert.Equal(INVALID, cDB.GetPlcIFID("Series-B", 2, out iCount, ref stTable));
            // The series name is matched through the connection interface.
            Assert.Equal(INVALID, cDB.GetSingleNetworkID("Series-A", 3, 0, out iCount, ref stTable));
            // Connection 3 belongs to Series-B, and the 0 still finds its row, which has 1 in its
            // second column and ID 2.
            Assert.Equal(OK, cDB.GetSingleNetworkID("Series-B", 3, 0, out iCount, ref stTable));
            Assert.Equal(2, stTable[0].lID);
            // No station row holds 9 in that place.
            Assert.Equal(INVALID, cDB.GetOtherStationID("Series-A", 2, 1, 9, out iCount, ref stTable));
        }

        [Fact]
        public void ErrorTextsFollowTheLanguage()
        {
            IESStaticalDBInterface cDB = ProductDatabase.Open(ROWS);
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[3];
            STESSTDBERRORRECORD[] stError = new STESSTDBERRORRECORD[1];
            STESSTDBSERVERERRORRECORD[] stServer = new STESSTDBSERVERERRORRECORD[1];

            // Row 3 also has code 2000 but a different third column, so one row is found, and its
            // name in the table is the title.
            Assert.Equal(OK, cDB.GetCpuErrorID(1, 2000, out int iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("WDT ERROR", stTable[0].szName);
            Assert.Equal(OK, cDB.GetCpuErrorRecord(stTable[0].lID, ref stError));
            Assert.Equal(2000, stError[0].iCode);
            Assert.Equal("Watchdog timer expired", stError[0].szMessage);
            Assert.Equal("Reset the CPU", stError[0].szRecover);

            Assert.Equal(OK, cDB.GetSpUnitErrorID(5, 100, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(OK, cDB.GetSpUnitErrorRecord(stTable[0].lID, ref stError));
            Assert.Equal("Unit stopped", stError[0].szMessage);

            // The ID table names a server error by its define string, not by its message.
            Assert.Equal(OK, cDB.GetServerErrorID(1, 4001, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal("ES_ERR_TIMEOUT", stTable[0].szName);
            Assert.Equal(OK, cDB.GetServerErrorRecord(1, ref stServer));
            // The server name comes from the Define row of type 12 with ID 1.
            Assert.Equal("Communication server", stServer[0].szServer);
            Assert.Equal(new[] { 4001, 2 }, new[] { stServer[0].iCode, stServer[0].iClass });
            Assert.Equal("ES_ERR_TIMEOUT", stServer[0].szDefine);
            Assert.Equal("Timed out", stServer[0].szMessage);
            Assert.Equal("Retry", stServer[0].szRecover);

            Assert.Equal(OK, cDB.SetLanguage(1));
            // Code 0 does not restrict the query, and only row 1 has a language 1 version, so the
            // count is 1.
            Assert.Equal(OK, cDB.GetCpuErrorID(1, 0, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(OK, cDB.GetCpuErrorRecord(1, ref stError));
            Assert.Equal("WDTエラー", stError[0].szTitle);
            Assert.Equal(OK, cDB.GetServerErrorRecord(1, ref stServer));
            Assert.Equal("通信サーバ", stServer[0].szServer);
            Assert.Equal("タイムアウト", stServer[0].szMessage);
            // Special unit error 1 has no language 1 row, so after the switch its record is an
            // invalid argument.
            Assert.Equal(INVALID, cDB.GetSpUnitErrorRecord(1, ref stError));
        }
    }
}
