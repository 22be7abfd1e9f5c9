// Stand-in for System.Data.SqlClient (SQL Server LocalDB), which can't run here: see README.
// Database=NAME maps to NAME.db (SQLite, through Mono.Data.Sqlite) in $DALNETEC_DATA, else in the
// Database folder beside the program; a missing file is created from Database/schema.sql.
// "master" is the stand-in's own (in memory, no tables). Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        static readonly Dictionary<string, int> openCounts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        static SqlConnection()
        {
            SqliteFunction.RegisterFunction(typeof(IsNumericFunction));
        }

        internal string Database;
        internal SqliteConnection Inner;
        string connectionString;

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get => connectionString;
            set
            {
                // Any keyword is accepted, and only Database or Initial Catalog is read; SQL
                // Server's SqlConnection throws ArgumentException for a keyword it does not
                // support.
                var b = new DbConnectionStringBuilder { ConnectionString = value };
                object name;
                if (!b.TryGetValue("Database", out name) && !b.TryGetValue("Initial Catalog", out name))
                    name = "master";
                Database = name.ToString();
                connectionString = value;
            }
        }

        internal bool IsMaster => Database.Equals("master", StringComparison.OrdinalIgnoreCase);

        internal static string DataFolder =>
            Environment.GetEnvironmentVariable("DALNETEC_DATA") is string d && d.Length > 0
                ? d : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database");

        internal static string FileOf(string database) => Path.Combine(DataFolder, database + ".db");

        public void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            if (IsMaster)
            {
                Inner = OpenFile(":memory:");
                return;
            }
            string file = FileOf(Database);
            lock (openCounts)
            {
                if (!File.Exists(file))
                    CreateFromSchema(file);
                Inner = OpenFile(file);
                openCounts.TryGetValue(file, out int n);
                openCounts[file] = n + 1;
            }
        }

        public void Dispose()
        {
            if (Inner == null)
                return;
            Inner.Dispose();
            Inner = null;
            if (IsMaster)
                return;
            lock (openCounts)
                openCounts[FileOf(Database)]--;
        }

        // No pool is kept: each SqlConnection holds its own SQLite connection until it is disposed.
        public static void ClearAllPools() { }

        public DataTable GetSchema(string collectionName)
        {
            // Only the Tables collection is known here; SQL Server's connection also returns
            // others, such as Columns and Indexes. Every table is reported under the dbo schema.
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException($"The requested collection ({collectionName}) is not defined.");
            var tables = new DataTable("Tables");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                tables.Columns.Add(c);
            using (var cmd = Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') " +
                                  "AND name NOT LIKE 'sqlite_%' ORDER BY rowid";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        tables.Rows.Add(Database, "dbo", r.GetString(0), r.GetString(1) == "view" ? "VIEW" : "BASE TABLE");
            }
            return tables;
        }

        static SqliteConnection OpenFile(string file)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Version = 3 }.ToString());
            c.Open();
            return c;
        }

        // As SQL Server attaches the program's database: made from the program's own schema script
        // (batches separated by GO lines, as SQL Server's tools run it).
        static void CreateFromSchema(string file)
        {
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "schema.sql");
            if (!File.Exists(schema))
                throw new SqlException($"Cannot open database \"{Path.GetFileNameWithoutExtension(file)}\" requested by the login. The login failed.");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string tmp = file + ".new";
            File.Delete(tmp);
            try
            {
                using (var c = OpenFile(tmp))
                    foreach (string batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(schema), @"^\s*GO\s*$",
                                 System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        TSql.Run(c, batch, new List<SqlParameter>(), CommandBehavior.Default, out _);
                File.Move(tmp, file);
            }
            finally
            {
                File.Delete(tmp);
            }
        }

        // BACKUP DATABASE [X] TO DISK = path: a copy of X's file.
        internal static void Backup(string database, string path)
        {
            string file = FileOf(database);
            if (!File.Exists(file))
                throw new SqlException($"Database '{database}' does not exist. Make sure that the name is entered correctly.\nBACKUP DATABASE is terminating abnormally.");
            path = DevicePath(path);
            lock (openCounts)
                File.Copy(file, path, true);
        }

        // RESTORE DATABASE [X] FROM DISK = path: X's file replaced by the copy.
        internal static void Restore(string database, string path)
        {
            path = DevicePath(path);
            if (!File.Exists(path))
                throw new SqlException($"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).\nRESTORE DATABASE is terminating abnormally.");
            var head = new byte[16];
            using (var f = File.OpenRead(path))
                f.Read(head, 0, head.Length);
            if (System.Text.Encoding.ASCII.GetString(head) != "SQLite format 3\0")
                throw new SqlException($"The media family on device '{path}' is incorrectly formed. SQL Server cannot process this media family.\nRESTORE DATABASE is terminating abnormally.");
            string file = FileOf(database);
            lock (openCounts)
            {
                if (openCounts.TryGetValue(file, out int n) && n > 0)
                    throw new SqlException("Exclusive access could not be obtained because the database is in use.\nRESTORE DATABASE is terminating abnormally.");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.Copy(path, file + ".new", true);
                File.Delete(file + "-journal");
                File.Delete(file);
                File.Move(file + ".new", file);
            }
        }

        // Paths may come with Windows separators: used as given where their folder exists.
        static string DevicePath(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                throw new SqlException($"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
            return path;
        }
    }

    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception inner = null) : base(message, inner) { }
    }
}
