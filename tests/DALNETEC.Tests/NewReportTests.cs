/*
 * Checks FormNewReport.RunQuery on a fresh database: the returned DataTable's columns follow the
 * query's select list and hold its rows, and a query naming an unknown column throws SqlException.
 */
extern alias app;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALNETEC.Settings;
using Xunit;
using SqlException = app::System.Data.SqlClient.SqlException;

namespace DALNETEC.Tests
{
    public class NewReportTests
    {
        public NewReportTests()
        {
            TestData.FreshDatabase();
        }

        // New report: its query's columns are the sort options offered; a query that can't run fails (the form shows why)
        [Fact]
        public void QueryColumnsAreTheSortOptionsAndABadQueryFails()
        {
            Assert.Null(DatabaseHelper.InsertRow(DbCfg.AccountsTbl, new Dictionary<string, object> { { "ACCT_NO", "000020" }, { "LAST", "DOE" } }));

            DataTable table = FormNewReport.RunQuery($"SELECT ACCT_NO, LAST FROM {DbCfg.AccountsTbl}");
            Assert.Equal(new[] { "ACCT_NO", "LAST" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("DOE", Assert.Single(table.Rows.Cast<DataRow>())["LAST"]);

            // Assert.Throws matches the exact type only, so SqlException is named through the app
            // alias, the assembly RunQuery itself uses.
            Assert.Throws<SqlException>(() => FormNewReport.RunQuery($"SELECT NO_SUCH_COLUMN FROM {DbCfg.AccountsTbl}"));
        }
    }
}
