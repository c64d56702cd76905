using System;
using System.IO;
using EasysocketUni;
using Microsoft.Data.Sqlite;
using Xunit;

// ES_PRODUCT_DATABASE is one setting for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasysocketUni.Tests
{
    // Makes a product database from the shipped schema and a test's own rows, and opens it
    // through ESStaticalDataBase as a caller does.
    internal static class ProductDatabase
    {
        // This run's databases, removed when the test process ends.
        private static readonly string m_szFolder = MakeFolder();

        private static string MakeFolder()
        {
            string szFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "EasysocketUni-" + Guid.NewGuid().ToString("N"))).FullName;
            AppDomain.CurrentDomain.ProcessExit += (cSender, cArgs) => { SqliteConnection.ClearAllPools(); Directory.Delete(szFolder, true); };
            return szFolder;
        }

        public static string Create(string szRows)
        {
            string szPath = Path.Combine(m_szFolder, Guid.NewGuid().ToString("N") + ".db");
            using (SqliteConnection cConnection = new SqliteConnection("Data Source=" + szPath))
            using (SqliteCommand cCommand = cConnection.CreateCommand())
            {
                cConnection.Open();
                cCommand.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ESProductDataBase2.sql")) + szRows;
                cCommand.ExecuteNonQuery();
            }
            return szPath;
        }

        public static IESStaticalDBInterface Open(string szRows)
        {
            Environment.SetEnvironmentVariable("ES_PRODUCT_DATABASE", Create(szRows));
            IESStaticalDBInterface cDB = new ESStaticalDataBase();
            Assert.Equal((int)EASYSOCKET_RESULT.RST_OK, cDB.Initialize());
            return cDB;
        }
    }
}
