/*
 * Every database call here opens its own SqlConnection from DbCfg.ConnectionString and disposes it
 * when the statement ends. Reads go through QueryData, which fills a DataTable, and writes go
 * through the private Execute; both build their command with NewCommand, so values travel as named
 * parameters. Two static tables hold state between calls: rateTable is filled on first use by
 * GetRateTable or RefreshRateTable, and accountsTable is replaced by each active-accounts query. A
 * successful restore clears both. A backup runs on a worker task while the prompting form shows a
 * busy cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DALNETEC
{
    /// <summary>
    /// The program's access to its database: queries, row inserts and updates, bulk copies, backup and restore.
    /// Methods returning an Exception or a bool report failures through it; the others let SqlException through.
    /// </summary>
    public static partial class DatabaseHelper
    {
        /// <summary>
        /// Rate amounts cache: null until GetRateTable or RefreshRateTable first loads it, and null
        /// again after a successful RestoreDatabase.
        /// </summary>
        private static DataTable rateTable;
        /// <summary>
        /// Set by each QueryAccountsTable(true) call and cleared by RestoreDatabase.
        /// </summary>
        private static DataTable accountsTable;

        #region General
        /// <summary>
        /// Returns all rows of the query, with optional named parameters; a null p adds none. Fill
        /// opens and closes the connection itself, so there is no Open call, and a SqlException
        /// from the query reaches the caller.
        /// </summary>
        public static DataTable QueryData(string sql, Dictionary<string, object> p = null)
        {
            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = NewCommand(sql, conn, p))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        // The values of one column of the query's rows
        public static List<string> QueryData(string sql, string column)
        {
            // Each cell goes through ToString, so a DBNull cell comes out as an empty string, not
            // null.
            return QueryData(sql).AsEnumerable().Select(row => row[column].ToString()).ToList();
        }

        public static Exception InsertRow(string table, Dictionary<string, object> vals)
        {
            // The keys are copied to one list so that the column list and the parameter list
            // enumerate them in the same order.
            var keys = vals.Keys.ToList();
            string sql = $"INSERT INTO {table} ({string.Join(", ", keys.Select(k => $"[{k}]"))}) " +
                         $"VALUES ({string.Join(", ", keys.Select((k, i) => $"@p{i}"))})";
            try
            {
                // A null value becomes DBNull in NewCommand, so that column is written as SQL
                // NULL.
                Execute(sql, keys.Select((k, i) => new KeyValuePair<string, object>($"@p{i}", vals[k])));
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // True when at least one row matching the condition was updated
        public static bool UpdateRow(string table, Dictionary<string, object> vals, string where)
        {
            var keys = vals.Keys.ToList();
            // Uses the same positional @p binding as InsertRow; the where text is inserted as
            // given, so the caller writes the whole condition.
            string sql = $"UPDATE {table} SET {string.Join(", ", keys.Select((k, i) => $"[{k}] = @p{i}"))} WHERE {where}";
            try
            {
                return Execute(sql, keys.Select((k, i) => new KeyValuePair<string, object>($"@p{i}", vals[k]))) > 0;
            }
            catch (Exception)
            {
                // Any failure, including a connection error, returns false, the same as when no
                // row matches.
                return false;
            }
        }

        public static bool UpdateCell(string table, string col, string value, string where)
        {
            // A column name already in brackets is kept as it is, and any other is bracketed, so
            // "CITY" and "[CITY]" both give [CITY].
            string column = col.StartsWith("[") ? col : $"[{col}]";
            try
            {
                return Execute($"UPDATE {table} SET {column} = @value WHERE {where}",
                    new Dictionary<string, object> { { "@value", value } }) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // True when the query returns a row
        public static bool CheckExists(string sql)
        {
            // Any error, including a malformed query, returns false, the same as an empty result.
            try
            {
                using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    conn.Open();
                    // Read is true as soon as a first row exists, so the remaining rows are never
                    // fetched.
                    using (SqlDataReader reader = cmd.ExecuteReader())
                        return reader.Read();
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Runs a statement or a batch of statements with @param bound to param
        public static Exception ExecuteQuery(string sql, string param)
        {
            try
            {
                // Every occurrence of @param in a batch takes this one value; a null param is sent
                // as DBNull.
                Execute(sql, new Dictionary<string, object> { { "@param", param } });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Copies the row to the archive table and deletes it from its table (as Account.ArchiveAccount does), only once it is copied
        public static bool ArchiveRow(string table, string archiveTable, string keyCol, string keyVal)
        {
            // INSERT ... SELECT * maps columns by position, so the archive table needs the
            // source's columns in the same order.
            string query = $@"  INSERT INTO {archiveTable}
                SELECT * FROM {table}
                WHERE {keyCol} = @param;";
            string delete = $@"  DELETE FROM {table}
                WHERE {keyCol} = @param;";

            // The && stops at a failed copy, so the delete then never runs. If the copy succeeds
            // and the delete fails, the row is left in both tables and false is returned. A key
            // that matches no row returns true, because neither statement fails on zero rows.
            return ExecuteQuery(query, keyVal) == null && ExecuteQuery(delete, keyVal) == null;
        }

        // The count a COUNT query returns
        public static int QueryRowCount(string sql)
        {
            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                object result = cmd.ExecuteScalar();
                // ExecuteScalar gives null when there are no rows and DBNull for a NULL first
                // cell, and both count as 0. Any other numeric result, such as 42L, converts to
                // 42.
                return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
        }

        // Column names of a table or view; empty when it can't be read
        public static List<string> GetColumnNames(string table)
        {
            try
            {
                // TOP 0 returns the schema with no rows, so only the column metadata is read.
                return QueryData($"SELECT TOP 0 * FROM {table}").Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        public static void ClearTable(string table)
        {
            // Deletes every row with no condition; exceptions reach the caller.
            Execute($"DELETE FROM {table}", null);
        }

        // Bulk copies the rows with the copy's column mappings; returns the number of rows written
        public static int InsertIntoTable(string table, DataTable data, SqlBulkCopy bc)
        {
            // The caller's SqlBulkCopy brings its own connection and column mappings; only the
            // destination is set here, replacing any earlier one.
            bc.DestinationTableName = table;
            bc.WriteToServer(data);
            // The count returned is of the source rows handed to the copy, not a figure reported
            // by the server.
            return data.Rows.Count;
        }
        #endregion

        #region Routes, rates and accounts
        public static List<string> GetRoutes()
        {
            // ROUTE_NO is text, so the ORDER BY casts it to sort "10" after "9" rather than after
            // "1"; GROUP BY lists each route once.
            return QueryData($@"  SELECT ROUTE_NO FROM {DbCfg.ServiceTbl}
                                WHERE ROUTE_NO IS NOT NULL AND ROUTE_NO <> ''
                                GROUP BY ROUTE_NO
                                ORDER BY CAST(ROUTE_NO AS INT)", "ROUTE_NO");
        }

        public static List<string> QueryRates()
        {
            return QueryData($"SELECT RATE_CODE FROM {DbCfg.RateCodesTbl} ORDER BY RATE_CODE", "RATE_CODE");
        }

        // Rate amounts (cached)
        public static DataTable GetRateTable()
        {
            // The first call loads the table; later calls return the same DataTable object until
            // RefreshRateTable replaces it or RestoreDatabase clears it.
            return rateTable ?? RefreshRateTable();
        }

        public static DataTable RefreshRateTable()
        {
            rateTable = QueryData($"SELECT * FROM {DbCfg.RateAmountsTbl} ORDER BY RATE_CODE, RATENUM");
            return rateTable;
        }

        // Active accounts, as they are now (Show Active after changes made while inactive ones were shown)
        public static DataTable GetAccountsTable()
        {
            return QueryAccountsTable(true);
        }

        // Accounts with their service location (active), or without one (inactive: previous customers)
        public static DataTable QueryAccountsTable(bool active)
        {
            // The LEFT JOIN keeps every account. Because the join matches on both SERV_ID and
            // ACCT_NO, an account whose SERV_ID points at a location recorded under another
            // account has no match and falls into the inactive list.
            DataTable table = QueryData($@"  SELECT {DbCfg.AccountCols}
                                FROM {DbCfg.AccountsTbl} A
                                LEFT JOIN {DbCfg.ServiceTbl} S ON S.SERV_ID = A.SERV_ID AND S.ACCT_NO = A.ACCT_NO
                                WHERE S.SERV_ID IS {(active ? "NOT NULL" : "NULL")}
                                ORDER BY A.ACCT_NO");
            // Only the active list is cached, so querying inactive accounts leaves accountsTable
            // unchanged.
            if (active)
                accountsTable = table;
            return table;
        }

        // Rows for new Account(DataRow)
        public static DataTable QueryAccountsInfo()
        {
            return QueryData($@"  SELECT ACCT_NO, LAST, FIRST, MIDDLE, ADDR1, ADDR2, CITY, STATE, ZIP,
                                H_PHONE, W_PHONE, C_PHONE, EMAIL, CUSTNOTE, CATEGORY
                                FROM {DbCfg.AccountsTbl}
                                ORDER BY ACCT_NO");
        }

        // The account's n latest usage rows, newest first
        public static DataTable QueryRecentUsage(string acctNo, int n)
        {
            // n is written into the SQL as an integer while acctNo is bound as a parameter; rows
            // with the same TRAN_DATE are ordered by CUR_DATE.
            return QueryData($@"  SELECT TOP {n} {DbCfg.UsageCols}
                                FROM {DbCfg.UsageHistoryTbl}
                                WHERE ACCT_NO = @acctNo
                                ORDER BY TRAN_DATE DESC, CUR_DATE DESC",
                new Dictionary<string, object> { { "@acctNo", acctNo } });
        }

        // The billing rows of the routes
        public static DataTable QueryRoutesTable(List<string> routes)
        {
            var p = new Dictionary<string, object>();
            for (int i = 0; i < routes.Count; i++)
                p[$"@route{i}"] = routes[i];
            // Each route gets its own parameter, so ["3","7"] gives "ROUTE_NO IN (@route0,
            // @route1)". An empty list gives the always-false 1 = 0, which returns no rows where
            // an empty IN list would be a syntax error.
            string inRoutes = routes.Count > 0 ? $"ROUTE_NO IN ({string.Join(", ", p.Keys)})" : "1 = 0";

            return QueryData($@"  SELECT * FROM {DbCfg.BillingVw}
                                WHERE {inRoutes}
                                ORDER BY ROUTE_NO, READ_SEQ, SERV_ID", p);
        }

        // Every meter by number: its utility's status, service ID, route and number of dials (none: 6)
        public static Dictionary<string, (string status, string servId, string routeNo, string dialCount)> QueryMeterData()
        {
            // The LEFT JOIN keeps meters whose service ID has no service row; their ROUTE_NO then
            // reads as an empty string.
            DataTable table = QueryData($@"  SELECT U.METER_NO, U.SERV_STAT, U.SERV_ID, S.ROUTE_NO, U.NO_OF_DIAL
                                FROM {DbCfg.UtilityTbl} U
                                LEFT JOIN {DbCfg.ServiceTbl} S ON S.SERV_ID = U.SERV_ID
                                WHERE U.METER_NO IS NOT NULL AND U.METER_NO <> ''");

            var meters = new Dictionary<string, (string status, string servId, string routeNo, string dialCount)>();
            foreach (DataRow row in table.Rows)
            {
                string meterNo = row["METER_NO"].ToString();
                string status = row["SERV_STAT"].ToString();

                // A meter shared by utilities (water and sewer) counts as active if one of them is
                if (meters.TryGetValue(meterNo, out var known) && (known.status == "ACTIVE" || status != "ACTIVE"))
                    continue;

                string dials = row["NO_OF_DIAL"] == DBNull.Value ? "6" : row["NO_OF_DIAL"].ToString();
                // Two rows traced for one meter: INACTIVE then ACTIVE stores the first and then
                // replaces it, while ACTIVE then INACTIVE skips the second. When both rows have
                // the same status, the first row seen is kept.
                meters[meterNo] = (status, row["SERV_ID"].ToString(), row["ROUTE_NO"].ToString(), dials);
            }
            return meters;
        }
        #endregion

        #region Backup and restore
        // Asks where to save a backup (in the Backups folder FormSettings' restore opens) and backs up to it
        public static async Task BackupPromptAsync(Form owner)
        {
            // The folder is resolved three levels above the current working directory;
            // CreateDirectory does nothing if it already exists.
            var backupPath = Path.GetFullPath(@"..\..\..\Backups");
            Directory.CreateDirectory(backupPath);

            string bakPath;
            using (var filedlg = new SaveFileDialog()
            {
                Title = "Save Backup File",
                Filter = "SQL Backup Files (*.bak)|*.bak",
                InitialDirectory = backupPath,
                FileName = $"{DbCfg.DatabaseName}_{DateTime.Now:yyyy-MM-dd_HHmmss}.bak"
            })
            {
                // Cancelling the dialog returns before any backup starts or the cursor changes.
                if (filedlg.ShowDialog(owner) != DialogResult.OK)
                    return;
                bakPath = filedlg.FileName;
            }

            owner.Cursor = Cursors.AppStarting;
            // BackupDatabase catches its own errors, so the task returns the exception instead of
            // throwing it. The await resumes on the UI thread, where the cursor is reset and the
            // message shown.
            Exception ex = await Task.Run(() => BackupDatabase(bakPath));
            owner.Cursor = Cursors.Default;

            if (ex == null)
                MessageBox.Show(owner, $"Database backed up to:\n{bakPath}", "Backup Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(owner, $"Error: {ex.Message}", "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static Exception BackupDatabase(string bakPath)
        {
            try
            {
                // WITH INIT overwrites any backup sets already in the file. The path is resolved
                // by the SQL Server instance, so it must be a place that server can write to.
                Execute($"BACKUP DATABASE [{DbCfg.DatabaseName}] TO DISK = @path WITH INIT",
                    new Dictionary<string, object> { { "@path", bakPath } });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Replaces the database with a backup (through master, with no connection left open to it)
        public static Exception RestoreDatabase(string bakPath)
        {
            try
            {
                // Clearing the pools closes idle pooled connections to the database, which would
                // otherwise keep it in use during the restore.
                SqlConnection.ClearAllPools();
                // The restore runs over a master connection because the connection's own database
                // cannot be the one being replaced.
                using (SqlConnection conn = new SqlConnection(DbCfg.MasterConnectionString))
                using (SqlCommand cmd = new SqlCommand($"RESTORE DATABASE [{DbCfg.DatabaseName}] FROM DISK = @path WITH REPLACE", conn))
                {
                    cmd.Parameters.AddWithValue("@path", bakPath);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                // The caches are dropped only after a successful restore, so the next GetRateTable
                // call reloads from the restored data.
                rateTable = null;
                accountsTable = null;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        private static SqlCommand NewCommand(string sql, SqlConnection conn, IEnumerable<KeyValuePair<string, object>> p)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            if (p != null)
                foreach (var kv in p)
                    cmd.Parameters.Add(new SqlParameter(kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key, kv.Value ?? DBNull.Value));
            return cmd;
        }

        /// <summary>
        /// Opens the connection, runs the statement and returns the affected row count, which
        /// UpdateRow and UpdateCell compare with zero; exceptions reach the wrapping method.
        /// </summary>
        private static int Execute(string sql, IEnumerable<KeyValuePair<string, object>> p)
        {
            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = NewCommand(sql, conn, p))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
