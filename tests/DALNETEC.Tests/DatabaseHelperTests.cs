/*
 * Tests the DatabaseHelper layer against a fresh database. The tests cover inserts and updates,
 * parameterized queries, all-or-nothing batches, archiving, bulk copy of in-memory tables, the
 * route and meter queries, and backup and restore. Small helpers insert accounts, services, water
 * utilities and readings, and each asserts that InsertRow reported no error, so a failed setup
 * stops a test before its checks. Some checks rely on rate codes and rate rows already seeded by
 * TestData.FreshDatabase, since this class inserts none.
 */
extern alias app;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using SqlBulkCopy = app::System.Data.SqlClient.SqlBulkCopy;

namespace DALNETEC.Tests
{
    public class DatabaseHelperTests
    {
        public DatabaseHelperTests()
        {
            TestData.FreshDatabase();
        }

        static void Insert(string table, params (string Col, object Val)[] vals) =>
            Assert.Null(DatabaseHelper.InsertRow(table, vals.ToDictionary(v => v.Col, v => v.Val)));

        static void Account(string acctNo, string last, string first, string servId) =>
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", acctNo), ("LAST", last), ("FIRST", first), ("SERV_ID", servId));

        static void Service(string servId, string acctNo, string route, string number, string street) =>
            Insert(DbCfg.ServiceTbl, ("SERV_ID", servId), ("ACCT_NO", acctNo), ("ROUTE_NO", route), ("NUMBER", number), ("STREET", street));

        /// <summary>
        /// dials is an object so a test can pass null, or nothing stored, for a meter's dial count.
        /// </summary>
        static void Water(int pk, string servId, string acctNo, string meterNo, string status, object dials) =>
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", pk), ("SERV_ID", servId), ("ACCT_NO", acctNo), ("UTILITY", "1WATER"),
                ("RATE_CODE", "W1"), ("SERV_STAT", status), ("METER_NO", meterNo), ("READ_SEQ", "1"), ("NO_OF_DIAL", dials));

        /// <summary>
        /// Each reading stores CUR_READ with zero billed usage under BILL_CYCLE 1, using one date
        /// for both TRAN_DATE and CUR_DATE.
        /// </summary>
        static void Reading(string servId, string acctNo, string meterNo, int read, DateTime tranDate, string refNo) =>
            Insert(DbCfg.UsageHistoryTbl, ("UTILITY", "1WATER"), ("SERV_ID", servId), ("ACCT_NO", acctNo), ("METER_NO", meterNo),
                ("CUR_READ", read), ("BILL_USAGE", 0), ("REF_NO", refNo), ("BILL_CYCLE", 1), ("TRAN_DATE", tranDate), ("CUR_DATE", tranDate));

        [Fact]
        public void InsertUpdateAndQueryRoundTrip()
        {
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000010"), ("LAST", "SMITH"), ("FIRST", "ANN"), ("ADD_DATE", new DateTime(2024, 3, 1)));
            // A second insert with the same ACCT_NO returns an error instead of throwing.
            Assert.NotNull(DatabaseHelper.InsertRow(DbCfg.AccountsTbl, new Dictionary<string, object> { { "ACCT_NO", "000010" } }));

            // MIDDLE can be set to null. UpdateRow returns false when its WHERE clause matches no
            // row, as with 'none'.
            Assert.True(DatabaseHelper.UpdateRow(DbCfg.AccountsTbl, new Dictionary<string, object> { { "CITY", "DALNETEC" }, { "MIDDLE", null } }, "ACCT_NO = '000010'"));
            Assert.False(DatabaseHelper.UpdateRow(DbCfg.AccountsTbl, new Dictionary<string, object> { { "CITY", "X" } }, "ACCT_NO = 'none'"));
            // DESC is a reserved word in SQL, so the column name is bracketed here and in the
            // query below.
            Assert.True(DatabaseHelper.UpdateCell(DbCfg.RateCodesTbl, "[DESC]", "Residential", "RATE_CODE = 'W1'"));
            Assert.True(DatabaseHelper.UpdateCell(DbCfg.AccountsTbl, "CUSTNOTE", "Gate code 12", "ACCT_NO = '000010'"));

            // The parameter name is given here without @ and in the route-sheet query with @, so
            // QueryData accepts both forms. FNAME and REV_FNAME were never inserted; they come
            // back built from FIRST and LAST.
            DataRow row = DatabaseHelper.QueryData($"SELECT * FROM {DbCfg.AccountsTbl} WHERE ACCT_NO = @acct",
                new Dictionary<string, object> { { "acct", "000010" } }).Rows[0];
            Assert.Equal("DALNETEC", row["CITY"]);
            Assert.Equal("Gate code 12", row["CUSTNOTE"]);
            Assert.Equal(new DateTime(2024, 3, 1), row["ADD_DATE"]);
            Assert.Equal("ANN SMITH", row["FNAME"]);
            Assert.Equal("SMITH ANN", row["REV_FNAME"]);

            // Given a column name, QueryData returns that column's values instead of a DataTable.
            Assert.Equal(new[] { "Residential" }, DatabaseHelper.QueryData($"SELECT [DESC] FROM {DbCfg.RateCodesTbl} WHERE RATE_CODE = 'W1'", "DESC"));
            Assert.Equal(new[] { "S1", "W1" }, DatabaseHelper.QueryRates());
            Assert.True(DatabaseHelper.CheckExists($"SELECT RATE_CODE FROM {DbCfg.RateAmountsTbl} WHERE RATE_CODE = 'W1' AND RATENUM = '05'"));
            Assert.False(DatabaseHelper.CheckExists($"SELECT RATE_CODE FROM {DbCfg.RateAmountsTbl} WHERE RATE_CODE = 'W1' AND RATENUM = '06'"));
            // Inserting the account also recorded 000010 in the account-number registry.
            Assert.Equal(1, DatabaseHelper.QueryRowCount($"SELECT COUNT(*) FROM {DbCfg.AcctNoRegistryTbl} WHERE ACCT_NO = '000010'"));
        }

        [Fact]
        public void ExecuteQueryRunsWholeBatchOrNothing()
        {
            // Account, service and meter start unlinked, so each of the batch's three updates has
            // exactly one row to change.
            Account("000010", "SMITH", "ANN", null);
            Service("1995-0001", null, "1", "10", "MAIN ST");
            Water(1, "1995-0001", null, "M1", "ACTIVE", 6);

            // Account.ConnectServiceLocToAccount's batch
            Assert.Null(DatabaseHelper.ExecuteQuery($@"UPDATE {DbCfg.AccountsTbl} SET SERV_ID = '1995-0001' WHERE ACCT_NO = @param;
                UPDATE {DbCfg.ServiceTbl} SET ACCT_NO = @param WHERE SERV_ID = '1995-0001';
                UPDATE {DbCfg.UtilityTbl} SET ACCT_NO = @param WHERE SERV_ID = '1995-0001';", "000010"));
            // One row per table now carries the link: 1 + 1 + 1 = 3.
            Assert.Equal(3, DatabaseHelper.QueryRowCount($@"SELECT (SELECT COUNT(*) FROM {DbCfg.AccountsTbl} WHERE SERV_ID = '1995-0001')
                + (SELECT COUNT(*) FROM {DbCfg.ServiceTbl} WHERE ACCT_NO = '000010') + (SELECT COUNT(*) FROM {DbCfg.UtilityTbl} WHERE ACCT_NO = '000010')"));

            // The first statement clears SERV_ID, but the second fails on the missing table;
            // ExecuteQuery returns the exception instead of throwing it.
            Exception ex = DatabaseHelper.ExecuteQuery($@"UPDATE {DbCfg.AccountsTbl} SET SERV_ID = NULL WHERE ACCT_NO = @param;
                UPDATE NoSuchTable SET ACCT_NO = NULL WHERE ACCT_NO = @param;", "000010");
            Assert.Contains("NoSuchTable", ex.Message);
            // QueryAccountsTable(true) lists only accounts with a service ID, as the routes test
            // shows. The single row therefore proves the first UPDATE was rolled back along with
            // the failing one.
            Assert.Single(DatabaseHelper.QueryAccountsTable(true).Rows);
        }

        [Fact]
        public void ArchiveRowMovesTheRowAndKeepsTheAccountNumberUsed()
        {
            Account("000010", "SMITH", "ANN", null);
            Water(7, "1995-0001", null, "M1", "INACTIVE", null);

            // ArchiveRow takes the key column and its value as text, even for the integer UTIL_PK.
            Assert.True(DatabaseHelper.ArchiveRow(DbCfg.AccountsTbl, DbCfg.ArchivedAccountsTbl, "ACCT_NO", "000010"));
            Assert.True(DatabaseHelper.ArchiveRow(DbCfg.UtilityTbl, DbCfg.ArchivedUtilityTbl, "UTIL_PK", "7"));

            // The row is gone from the live table and the archive keeps its REV_FNAME. The
            // registry still holds 000010, which is why an archived account number is skipped when
            // numbering new accounts.
            Assert.Equal(0, DatabaseHelper.QueryRowCount($"SELECT COUNT(*) FROM {DbCfg.AccountsTbl}"));
            Assert.Equal(new[] { "SMITH ANN" }, DatabaseHelper.QueryData($"SELECT REV_FNAME FROM {DbCfg.ArchivedAccountsTbl}", "REV_FNAME"));
            Assert.Equal(new[] { "M1" }, DatabaseHelper.QueryData($"SELECT METER_NO FROM {DbCfg.ArchivedUtilityTbl} WHERE UTIL_PK = 7", "METER_NO"));
            Assert.Equal(1, DatabaseHelper.QueryRowCount($"SELECT COUNT(*) FROM {DbCfg.AcctNoRegistryTbl} WHERE ACCT_NO = '000010'"));
        }

        [Fact]
        public void BulkInsertWritesEveryMappedColumn()
        {
            // As BillCycle.PostUsageTable: the in-memory table's text columns, mapped by the database's column names
            var usage = new DataTable();
            // Readings and counts are text columns, as in BillCycle's usage table; only the three
            // dates are typed DateTime.
            foreach (string c in new[] { "UTILITY", "SERV_ID", "ACCT_NO", "RATE_CODE", "ACT_USAGE", "BILL_USAGE", "METER_NO",
                                         "PRIOR_READ", "CUR_READ", "FLAG", "REF_NO", "BILL_CYCLE" })
                usage.Columns.Add(c);
            foreach (string c in new[] { "TRAN_DATE", "PRIOR_DATE", "CUR_DATE" })
                usage.Columns.Add(c, typeof(DateTime));
            DateTime may = new DateTime(2025, 5, 1), june = new DateTime(2025, 6, 1);
            usage.Rows.Add("1WATER", "1995-0001", "000010", "W1", "2000", "2000", "M1", "1000", "3000", "PHYSICAL", "000010-0525", "3", may, may.AddMonths(-1), may);
            usage.Rows.Add("1WATER", "1995-0001", "000010", "W1", "1500", "1500", "M1", "3000", "4500", "ESTIMATE", "000010-0625", "4", june, may, june);

            var bulkCopy = new SqlBulkCopy(DbCfg.ConnectionString);
            // Each column of the usage history table is mapped to the in-memory column of the same
            // name.
            foreach (string column in DatabaseHelper.GetColumnNames(DbCfg.UsageHistoryTbl))
                bulkCopy.ColumnMappings.Add(column, column);
            // InsertIntoTable returns the number of rows copied.
            Assert.Equal(2, DatabaseHelper.InsertIntoTable(DbCfg.UsageHistoryTbl, usage, bulkCopy));

            DataTable recent = DatabaseHelper.QueryRecentUsage("000010", 36);
            // QueryRecentUsage returns the UsageCols columns in their configured order, newest
            // reading first. June's 4500 comes before May's 3000, and both come back as integers
            // although written as text.
            Assert.Equal(DbCfg.UsageCols.Split(',').Select(c => c.Trim()), recent.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { 4500, 3000 }, recent.AsEnumerable().Select(r => r["CUR_READ"]));
            Assert.Equal(june, recent.Rows[0]["CUR_DATE"]);
            // A one-month window keeps only one of the two readings.
            Assert.Single(DatabaseHelper.QueryRecentUsage("000010", 1).Rows);

            // An unknown table yields no column names rather than an error.
            Assert.Empty(DatabaseHelper.GetColumnNames("NoSuchTable"));
            var bad = new SqlBulkCopy(DbCfg.ConnectionString);
            bad.ColumnMappings.Add("NOT_A_COLUMN", "UTILITY");
            // Mapping from a column the source table lacks makes the copy fail, and
            // InsertIntoTable lets the InvalidOperationException through.
            Assert.Throws<InvalidOperationException>(() => DatabaseHelper.InsertIntoTable(DbCfg.UsageHistoryTbl, usage, bad));
        }

        [Fact]
        public void RoutesBillingRowsAndMeterDataForAFewAccounts()
        {
            // Three accounts have a service on route 2 or 10, and 000040 has none. Account
            // 000030's water is inactive, and utility 4 is an inactive sewer sharing meter M1.
            Account("000010", "SMITH", "ANN", "1995-0001");
            Account("000020", "JONES", "BOB", "1995-0002");
            Account("000030", "BROWN", "CY", "1995-0003");
            Account("000040", "GRAY", "DEE", null);
            Service("1995-0001", "000010", "2", "10", "MAIN ST");
            Service("1995-0002", "000020", "10", "12", "MAIN ST");
            Service("1995-0003", "000030", "2", "3", "OAK AVE");
            Water(1, "1995-0001", "000010", "M1", "ACTIVE", null);
            Water(2, "1995-0002", "000020", "M2", "ACTIVE", 4);
            Water(3, "1995-0003", "000030", "M3", "INACTIVE", 6);
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", 4), ("SERV_ID", "1995-0001"), ("UTILITY", "2SEWER"), ("SERV_STAT", "INACTIVE"), ("METER_NO", "M1"));
            // The 999999 ROLLOVER reading is dated between the two normal ones; 1500 on 05/01 is
            // the latest.
            Reading("1995-0001", "000010", "M1", 1500, new DateTime(2025, 5, 1), "000010-0525");
            Reading("1995-0001", "000010", "M1", 999999, new DateTime(2025, 4, 29), "ROLLOVER");
            Reading("1995-0001", "000010", "M1", 1200, new DateTime(2025, 4, 1), "000010-0425");

            // Routes come back in numeric order, 2 before 10, each listed once though route 2 has
            // two services.
            Assert.Equal(new[] { "2", "10" }, DatabaseHelper.GetRoutes());

            var meters = DatabaseHelper.QueryMeterData();
            // Each meter maps to its status, service ID, route and dial count. M1 has no dial
            // count stored and reports "6", and its active water row wins over the inactive sewer
            // on the same meter.
            Assert.Equal(("ACTIVE", "1995-0001", "2", "6"), meters["M1"]);
            Assert.Equal(("ACTIVE", "1995-0002", "10", "4"), meters["M2"]);
            Assert.Equal("INACTIVE", meters["M3"].status);

            DataTable billing = DatabaseHelper.QueryRoutesTable(new List<string> { "2" });
            // Of route 2's two accounts, only 000010 with active water is returned, carrying its
            // latest reading of 1500.
            DataRow row = Assert.Single(billing.AsEnumerable());
            Assert.Equal("000010", row["ACCT_NO"]);
            Assert.Equal("M1", row["METER_NO"]);
            Assert.Equal(1500, row["CUR_READ"]);
            Assert.Equal("SMITH ANN", row["REV_FNAME"]);
            // Asking for both routes adds 000020, for two rows.
            Assert.Equal(2, DatabaseHelper.QueryRoutesTable(new List<string> { "2", "10" }).Rows.Count);

            DataTable sheet = DatabaseHelper.QueryData($"SELECT * FROM {DbCfg.RouteSheetVw} WHERE ROUTE_NO = @route", new Dictionary<string, object> { { "@route", "2" } });
            // The route sheet view joins NUMBER and STREET with a space into ADDR; route 2 again
            // gives a single row.
            Assert.Equal("10 MAIN ST", Assert.Single(sheet.AsEnumerable())["ADDR"]);

            // true returns accounts linked to a service, and false the one without.
            Assert.Equal(new[] { "000010", "000020", "000030" }, DatabaseHelper.QueryAccountsTable(true).AsEnumerable().Select(r => r["ACCT_NO"]));
            Assert.Equal(new[] { "000040" }, DatabaseHelper.QueryAccountsTable(false).AsEnumerable().Select(r => r["ACCT_NO"]));
        }

        [Fact]
        public void BackupThenRestoreBringsBackTheEarlierData()
        {
            Account("000010", "SMITH", "ANN", null);
            string bak = Path.Combine(TestData.Folder, "test.bak");
            // BackupDatabase returns null on success.
            Assert.Null(DatabaseHelper.BackupDatabase(bak));

            Account("000020", "JONES", "BOB", null);
            Assert.True(DatabaseHelper.UpdateCell(DbCfg.AccountsTbl, "LAST", "SMYTHE", "ACCT_NO = '000010'"));
            // Restoring undoes both later changes: the JONES account and the SMYTHE rename.
            Assert.Null(DatabaseHelper.RestoreDatabase(bak));
            Assert.Equal(new[] { "SMITH" }, DatabaseHelper.QueryData($"SELECT LAST FROM {DbCfg.AccountsTbl}", "LAST"));

            string notBak = Path.Combine(TestData.Folder, "notes.bak");
            File.WriteAllText(notBak, "not a backup");
            // A text file and a missing path each return an error, and the restored single account
            // stays in place.
            Assert.NotNull(DatabaseHelper.RestoreDatabase(notBak));
            Assert.NotNull(DatabaseHelper.RestoreDatabase(Path.Combine(TestData.Folder, "missing.bak")));
            Assert.Single(DatabaseHelper.QueryAccountsInfo().Rows);
        }
    }
}
