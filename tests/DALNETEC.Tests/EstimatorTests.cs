/*
 * Checks how a route's readings are estimated from usage history.
 * Estimator.CreateEstimateAllMeterData takes route numbers, a target date, a year limit and an
 * adjustment. It returns an import-style table of meter number, padded reading and date for each
 * active meter on those routes. The Meter helper creates a linked account, service and water
 * utility, plus one June usage row that also carries the prior reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALNETEC.Billing;
using Xunit;

namespace DALNETEC.Tests
{
    public class EstimatorTests
    {
        public EstimatorTests()
        {
            TestData.FreshDatabase();
        }

        static void Insert(string table, params (string Col, object Val)[] vals) =>
            Assert.Null(DatabaseHelper.InsertRow(table, vals.ToDictionary(v => v.Col, v => v.Val)));

        static void Meter(int pk, string acctNo, string route, string meterNo, string status, object dials, int priorRead, int lastUsage)
        {
            // The service ID is "S" plus the account number, so Usage rows for an account link to
            // the same service.
            string servId = "S" + acctNo;
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", acctNo), ("LAST", "L" + acctNo), ("SERV_ID", servId));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", servId), ("ACCT_NO", acctNo), ("ROUTE_NO", route));
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", pk), ("SERV_ID", servId), ("ACCT_NO", acctNo), ("UTILITY", "1WATER"),
                ("SERV_STAT", status), ("METER_NO", meterNo), ("NO_OF_DIAL", dials));
            // The 06/15/2025 row carries lastUsage and, as CUR_READ, the prior reading the
            // estimate adds to.
            Usage(acctNo, "1WATER", lastUsage, new DateTime(2025, 6, 15), "0625", priorRead);
        }

        static void Usage(string acctNo, string utility, int usage, DateTime date, string refNo, int curRead = 0) =>
            Insert(DbCfg.UsageHistoryTbl, ("UTILITY", utility), ("SERV_ID", "S" + acctNo), ("ACCT_NO", acctNo), ("ACT_USAGE", usage),
                ("CUR_READ", curRead), ("REF_NO", refNo), ("TRAN_DATE", date), ("CUR_DATE", date));

        // An estimated route: each active meter's prior reading plus its average usage around the same time of year
        // within the year limit (else over the whole limit), scaled by the adjustment and padded to the dials
        [Fact]
        public void EstimateRouteFromSameSeasonHistoryScaledAndPadded()
        {
            // For M1, July 2024 (3000) and July 2023 (5000) average 4000. The January, ROLLOVER,
            // sewer, 2019 and June 2025 rows are left out. 4000 × 1.1 = 4400, and adding 12000
            // gives 016400.
            Meter(1, "001", "1", "M1", "ACTIVE", 6, 12000, 800);
            Usage("001", "1WATER", 3000, new DateTime(2024, 7, 10), "0724");
            Usage("001", "1WATER", 5000, new DateTime(2023, 7, 12), "0723");
            Usage("001", "1WATER", 100, new DateTime(2024, 1, 10), "0124");     // another season
            Usage("001", "1WATER", 0, new DateTime(2024, 7, 12), "ROLLOVER");
            Usage("001", "2SEWER", 9999, new DateTime(2024, 7, 10), "0724");
            Usage("001", "1WATER", 90000, new DateTime(2019, 7, 10), "0719");   // past the year limit
            // M2 has only its June row, so the fallback averages 1500 over the whole limit. 1500 ×
            // 1.1 = 1650, plus 500 is 2150, padded to six digits though no dial count is stored.
            Meter(2, "002", "1", "M2", "ACTIVE", DBNull.Value, 500, 1500);     // no same-season history
            // M3 is inactive and M4 is on route 2, so neither appears.
            Meter(3, "003", "1", "M3", "INACTIVE", 6, 100, 100);
            Meter(4, "004", "2", "M4", "ACTIVE", 6, 100, 100);

            // 5 is the year limit: counting back from 07/15/2025, it takes in 2023 but not 2019.
            DataTable table = Estimator.CreateEstimateAllMeterData(new List<int> { 1 }, new DateTime(2025, 7, 15), 5,
                Estimator.AdjustmentToFloat(10));

            Assert.Equal(new[] { FileCfg.ImportMeterNoHeader, FileCfg.ImportReadingHeader, FileCfg.ImportDateHeader },
                table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Rows are sorted before comparing, so the table's row order is not checked; the date
            // is written as MM/dd/yyyy.
            Assert.Equal(new[] { "M1|016400|07/15/2025", "M2|002150|07/15/2025" },
                table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(s => s));
        }
    }
}
