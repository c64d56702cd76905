/*
 * Checks the library's version report and how ESStaticalDataBase opens the product database named
 * by the ES_PRODUCT_DATABASE variable. A missing file or a file that is not a database makes
 * Initialize fail, and a missing file is not created. After a failed open, and whenever a SQLite
 * query fails, the database access code comes back. SetLanguage changes which Define rows the
 * queries read. Tests that need a working database build one through ProductDatabase.Open.
 */
using System;
using System.IO;
using EasysocketUni;
using Xunit;

namespace EasysocketUni.Tests
{
    // Library version, opening the product database and choosing the language.
    public class LibraryTests
    {
        /// <summary>
        /// Result codes are compared as ints, so the enum values are cast once here.
        /// </summary>
        private const int OK = (int)EASYSOCKET_RESULT.RST_OK;
        private const int DB_ERROR = (int)EASYSOCKET_RESULT.RST_DB_ACCESS_ERROR;

        [Fact]
        public void VersionIsTheAssemblyVersion()
        {
            IESStaticalDBInterface cDB = new ESStaticalDataBase();
            Version cVersion = typeof(ESStaticalDataBase).Assembly.GetName().Version;

            Assert.Equal(OK, cDB.GetEasysocketUniVersion(out int iMajor, out int iMinor));
            Assert.Equal(cVersion.Major, iMajor);
            Assert.Equal(cVersion.Minor, iMinor);
        }

        [Fact]
        public void InitializeFailsOnAMissingOrUnreadableFileAndQueriesThenFail()
        {
            // A fresh GUID in the name means no file exists at this path when Initialize runs.
            string szMissing = Path.Combine(Path.GetTempPath(), "EasysocketUni-missing-" + Guid.NewGuid().ToString("N") + ".db");
            Environment.SetEnvironmentVariable("ES_PRODUCT_DATABASE", szMissing);
            IESStaticalDBInterface cDB = new ESStaticalDataBase();

            Assert.Equal(DB_ERROR, cDB.Initialize());
            // A failed open must not create the file it could not find.
            Assert.False(File.Exists(szMissing));
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[0];
            // After a failed Initialize, queries report the same code and leave the count at zero.
            Assert.Equal(DB_ERROR, cDB.GetDefineID(1, out int iCount, ref stTable));
            Assert.Equal(0, iCount);

            string szText = Path.GetTempFileName();
            // The file exists and holds text, so only its content can make Initialize fail here.
            File.WriteAllText(szText, "this is not a product database, only some text that is long enough");
            Environment.SetEnvironmentVariable("ES_PRODUCT_DATABASE", szText);
            Assert.Equal(DB_ERROR, cDB.Initialize());
            File.Delete(szText);
        }

        [Fact]
        public void AQueryThatSqliteFailsGivesTheFailureCode()
        {
            // A database without the Cpu table opens, but every query on that table fails.
            IESStaticalDBInterface cDB = ProductDatabase.Open("DROP TABLE Cpu;");

            STESSTDBCPURECORD[] stCpu = new STESSTDBCPURECORD[1];
            Assert.Equal(DB_ERROR, cDB.GetCpuRecord(1, ref stCpu));
            // A failing query also sets the out length to zero.
            Assert.Equal(DB_ERROR, cDB.GetLabelMaxLength(1, out int iLength));
            Assert.Equal(0, iLength);
        }

        [Fact]
        public void SetLanguageChoosesTheRowsOfThatLanguage()
        {
            // Define ID 1 has names in languages 0 and 1, but ID 2 has a name only in language 0,
            // so the count drops from 2 to 1 after the switch.
            IESStaticalDBInterface cDB = ProductDatabase.Open(
                "INSERT INTO Define (Type, ID, Language, Name) VALUES (1, 1, 0, 'Series-A'), (1, 1, 1, 'シリーズA'), (1, 2, 0, 'Series-B');");
            STESSTDBIDTABLE[] stTable = new STESSTDBIDTABLE[2];

            // Without a SetLanguage call, the language 0 names are read.
            Assert.Equal(OK, cDB.GetDefineID(1, out int iCount, ref stTable));
            Assert.Equal(2, iCount);
            Assert.Equal("Series-A", stTable[0].szName);

            Assert.Equal(OK, cDB.SetLanguage(1));
            Assert.Equal(OK, cDB.GetDefineID(1, out iCount, ref stTable));
            Assert.Equal(1, iCount);
            Assert.Equal(1, stTable[0].lID);
            Assert.Equal("シリーズA", stTable[0].szName);
        }
    }
}
