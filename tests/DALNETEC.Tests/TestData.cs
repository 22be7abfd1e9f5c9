using System;
using System.IO;
using DALNETEC.Helpers;

namespace DALNETEC.Tests
{
    /// <summary>
    /// The tests' own data folder for the SQL stand-in (DALNETEC_DATA), with the configuration loaded.
    /// </summary>
    public static class TestData
    {
        /// <summary>
        /// A GUID per run keeps separate test runs from sharing a database.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "dalnetec-tests-" + Guid.NewGuid().ToString("N"));

        static TestData()
        {
            Directory.CreateDirectory(Folder);
            // Set before Load and before any connection, so both see the test folder.
            Environment.SetEnvironmentVariable("DALNETEC_DATA", Folder);
            ConfigManager.Load();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(Folder, true);
        }

        /// <summary>The next connection opens a new database made from schema.sql.</summary>
        public static void FreshDatabase()
        {
            // File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(Folder, DbCfg.DatabaseName + ".db"));
        }
    }
}
