/*
 * Exercises billing end to end against a freshly seeded database. The constructor loads rate rows.
 * Invoices are computed either from a meter-reading edit table through
 * FormCalcBills.CalculateBills or directly through Invoice. The results collect in the static
 * BillCycle.TransTable and UsageTable until PostUsageTable and PostTransTable write them to the
 * database. Those tables and ConfigManager.Config are static, so each test starts from nulled
 * tables, and any config flag a test changes is restored in a finally block. The rates give each
 * utility a minimum for the first 2000 gallons and tiers priced per 1000 gallons above it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALNETEC;
using DALNETEC.Helpers;
using Xunit;

namespace DALNETEC.Tests
{
    public class BillingTests : IDisposable
    {
        /// <summary>
        /// These dates are handed to every invoice built here; the penalty test's grace-period
        /// reasoning is measured against the first one, 07/20.
        /// </summary>
        private static readonly DateTime[] Dates = { new DateTime(2025, 7, 20, 10, 0, 0), new DateTime(2025, 8, 1), new DateTime(2025, 8, 25) };

        public BillingTests()
        {
            // Each test gets a new database, and the static BillCycle tables are cleared so rows
            // from an earlier test cannot leak into counts or posts.
            TestData.FreshDatabase();
            BillCycle.TransTable = null;
            BillCycle.UsageTable = null;
            BillCycle.ChangeoutDict = null;

            // Replaces the seeded rates. "01" is the minimum for 0–2000 gallons and "02" the
            // minimum for a 3/4" meter. "001" and "002" charge per 1000 gallons within their
            // ranges, so 100 gallons in W1's 2000–5000 tier cost 5 × 0.1 = 0.50. IMP has only a
            // flat amount, which is multiplied by the EDU count.
            DatabaseHelper.ClearTable(DbCfg.RateAmountsTbl);
            Insert(DbCfg.RateAmountsTbl, Rate("W1", "01", 20m, 0, 2000));
            Insert(DbCfg.RateAmountsTbl, Rate("W1", "02", 25m, 0, 2000));      // 3/4" meter
            Insert(DbCfg.RateAmountsTbl, Rate("W1", "001", 5m, 2000, 5000));
            Insert(DbCfg.RateAmountsTbl, Rate("W1", "002", 7m, 5000, 100000));
            Insert(DbCfg.RateAmountsTbl, Rate("S1", "01", 15m, 0, 2000));
            Insert(DbCfg.RateAmountsTbl, Rate("S1", "001", 4m, 2000, 100000));
            Insert(DbCfg.RateAmountsTbl, Rate("IMP", "01", 10m, 0, 0));
            // Called once all rows are in; the preview test calls it again after adding its own
            // sizes.
            DatabaseHelper.RefreshRateTable();
        }

        /// <summary>
        /// Leaves the static tables empty for whatever runs next; ChangeoutDict is reset only by
        /// the constructor.
        /// </summary>
        public void Dispose()
        {
            BillCycle.TransTable = null;
            BillCycle.UsageTable = null;
        }

        [Fact]
        public void CalculateBillsThenPostWritesCompressedRowsAndCatchesDuplicates()
        {
            // Utilities 1–3 are active and billed; the inactive 5SEWER IMP never shows up among
            // the posted rows. Improvements carry 2 EDUs through NO_OF_MIN.
            Insert(DbCfg.UtilityTbl, Util(1, "1WATER", "W1", "ACTIVE", 1));
            Insert(DbCfg.UtilityTbl, Util(2, "2SEWER", "S1", "ACTIVE", 1));
            Insert(DbCfg.UtilityTbl, Util(3, "4IMPROVEMENTS", "IMP", "ACTIVE", 2));
            Insert(DbCfg.UtilityTbl, Util(4, "5SEWER IMP", "IMP", "INACTIVE", 1));

            DataTable edit = new DataTable();
            foreach (string c in new[] { "SERV_ID", "ACCT_NO", "NUMBER", "STREET", "SUFFIX", "ROUTE_NO", "METER_NO", "CUR_READ", "CUR_DATE", "READING", "DATE", "DIFF", "FLAG" })
                edit.Columns.Add(c);
            // One estimated reading from 1000 to 4000 over 06/20–07/19: 3000 gallons, which is
            // 1000 past each minimum.
            edit.Rows.Add("2025-0001", "0123400", "10", "MAIN", "ST", "3", "M1", "1000", "06/20/2025", "4000", "07/19/2025", "3000", "ESTIMATE");

            // The dictionary gives account 0123400 a prior balance of 12.50.
            DataTable bills = FormCalcBills.CalculateBills(edit, Dates, new Dictionary<string, decimal> { { "0123400", 12.5m } });

            // water 20 + 1000 gal x 5, sewer 15 + 1000 gal x 4, improvements 2 EDUs x 10,
            // 10% penalty on the 12.50 owed from before (no invoice posted lately)
            DataRow bill = bills.Rows[0];
            // Sums: 25 + 19 + 20 + 1.25 = 65.25 charged, then 12.50 + 65.25 = 77.75 owed.
            Assert.Equal(65.25m, Convert.ToDecimal(bill["CHARGE"]));
            Assert.Equal(12.5m, bill["PREV_BALANCE"]);
            Assert.Equal(77.75m, bill["BALANCE"]);
            Assert.Equal("1", bill["REF_NO"]);
            Assert.True((bool)bill["hasPenalty"]);
            // CalculateBills adds its result columns to the returned table, not to the edit table
            // passed in.
            Assert.False(edit.Columns.Contains("CHARGE"));

            // The usage row keeps readings as text but turns the edit table's MM/dd/yyyy strings
            // into DateTime values.
            DataRow usage = BillCycle.UsageTable.Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "1WATER", "1000", "4000", "3000", "ESTIMATE", "1", new DateTime(2025, 6, 20), new DateTime(2025, 7, 19) },
                new[] { usage["UTILITY"], usage["PRIOR_READ"], usage["CUR_READ"], usage["BILL_USAGE"], usage["FLAG"], usage["REF_NO"], usage["PRIOR_DATE"], usage["CUR_DATE"] });
            // Six charge rows are held in memory: water minimum and tier, sewer minimum and tier,
            // improvements, and penalty. The post below writes one row per utility with summed
            // amounts, e.g. water 20 + 5 = 25.00.
            Assert.Equal(6, BillCycle.TransTable.Rows.Count);

            BillCycle.PostUsageTable();
            BillCycle.PostTransTable();

            DataTable posted = DatabaseHelper.QueryData($"SELECT UTILITY, AMOUNT, REF_NO FROM {DbCfg.TransTbl} ORDER BY UTILITY");
            Assert.Equal(new[] { "1WATER:25.00:1", "2SEWER:19.00:1", "4IMPROVEMENTS:20.00:1", "7PENALTY:1.25:1" },
                posted.Rows.Cast<DataRow>().Select(r => $"{r["UTILITY"]}:{Convert.ToDecimal(r["AMOUNT"]):F2}:{r["REF_NO"]}"));
            // After posting, GetDupes reports the account for the same edit table.
            Assert.Contains("0123400", BillCycle.GetDupes(edit));

            // the next invoice continues the numbering
            BillCycle.TransTable = null;
            BillCycle.UsageTable = null;
            Assert.Equal("2", FormCalcBills.CalculateBills(edit, Dates, null).Rows[0]["REF_NO"]);
        }

        /// <summary>
        /// xUnit attribute arguments cannot be decimal constants, so totals arrive as double and
        /// are cast. The base 45 is water 20 + sewer 15 + one improvements EDU at 10. At 5000
        /// gallons both first tiers are full: 3000 × 5/1000 = 15 and 3000 × 4/1000 = 12, so 45 + 27
        /// = 72.
        /// </summary>
        [Theory]
        [InlineData(0, 45)]
        [InlineData(2000, 45)]        // all within the minimum
        [InlineData(2100, 45.9)]      // 100 gal into tier 1: water 0.50, sewer 0.40
        [InlineData(5000, 72)]        // tier 1 full
        [InlineData(5100, 73.1)]      // 100 gal into water tier 2: 0.70, sewer 0.40
        public void MinimumAndEachTierBoundary(int usage, double total)
        {
            Assert.Equal((decimal)total, Bill(usage).Amount);
        }

        [Fact]
        public void SizeRatesFlatChargesAndEdus()
        {
            // A 3/4 meter takes W1's "02" minimum of 25. Sewer and improvements have no size and
            // keep their usual rates, and 3 EDUs × 10 = 30 is billed as a flat FLT charge.
            Invoice inv = Bill(0, "3/4", edus: 3);
            Assert.Equal(new[] { "1WATER:MIN:25", "2SEWER:MIN:15", "4IMPROVEMENTS:FLT:30" },
                inv.Transactions.Select(t => $"{t.Utility.Code}:{t.Desc}:{t.Amount:0.##}"));
            Assert.Equal(20m, Bill(0, "3").Transactions[0].Amount);     // a size not in Billing.MeterSizes

            // AddToBillCycle writes the invoice into BillCycle.TransTable, storing the EDU count
            // in NO_OF_MIN.
            inv.AddToBillCycle();
            DataRow imp = BillCycle.TransTable.Rows.Cast<DataRow>().Single(r => (string)r["UTILITY"] == "4IMPROVEMENTS");
            Assert.Equal(3, imp["NO_OF_MIN"]);
        }

        [Fact]
        public void PenaltyOnPastDueBalanceAndNoneWithinGracePeriod()
        {
            // billed 40.00 on 07/01: due about 07/25, so still within its grace period on 07/20
            Insert(DbCfg.TransTbl, new Dictionary<string, object>
            {
                { "SERV_ID", "2025-0001" }, { "ACCT_NO", "0123400" }, { "UTILITY", "1WATER" }, { "POST_DATE", new DateTime(2025, 7, 1) },
                { "REF_NO", "7" }, { "BILL_CYCLE", 0 }, { "AMOUNT", 40m },
            });

            // The 100.00 balance less the 40.00 still in its grace period leaves 60.00 past due.
            // The 10% penalty of 6.00 joins the 45.00 of charges, giving 51.00.
            Invoice late = Bill(0, balance: 100m);
            Transaction penalty = late.Transactions.Single(t => t.TranCode == "PC");
            Assert.Equal(("7PENALTY", 6m), (penalty.Utility.Code, penalty.Amount));  // 10% of the 60.00 past due
            Assert.True(late.HasPenalty);
            Assert.Equal(51m, late.Amount);

            // A 40.00 balance is all within the grace period, and a zero balance has nothing past
            // due, so neither draws a penalty.
            Assert.False(Bill(0, balance: 40m).HasPenalty);
            Assert.False(Bill(0, balance: 0m).HasPenalty);

            // a flat 5.00 penalty broken down over the utilities' charges (water 20, sewer 15, improvements 10)
            var qb = ConfigManager.Config.QuickBooks;
            // The flat 5.00 is split in proportion to each charge over the 45.00 total: 5 × 20/45
            // = 2.22, 5 × 15/45 = 1.67 and 5 × 10/45 = 1.11, which sum to 5.00. The finally block
            // resets the shared flags even if an assertion fails.
            qb.FlatRatePenalty = qb.BreakdownPenalty = true;
            try
            {
                Assert.Equal(new[] { "1WATER:2.22", "2SEWER:1.67", "4IMPROVEMENTS:1.11" },
                    Bill(0, balance: 100m).Transactions.Where(t => t.TranCode == "PC").Select(t => $"{t.Utility.Code}:{t.Amount:F2}"));
            }
            finally { qb.FlatRatePenalty = qb.BreakdownPenalty = false; }
        }

        [Fact]
        public void TestAllRatesPreviewsDemoBillsForEverySizeAndUsageWithoutPost()
        {
            // Adds W1 minimums under rate numbers 03 to 05 alongside the constructor's 01 and 02;
            // the rate table is refreshed again to include them.
            foreach (string num in new[] { "03", "04", "05" })
                Insert(DbCfg.RateAmountsTbl, Rate("W1", num, 30m, 0, 2000));
            DatabaseHelper.RefreshRateTable();

            using (FormSettings settings = new FormSettings())
            {
                // Button.PerformClick raises Click only when the button can be selected, which
                // needs its form to be shown.
                settings.Show();
                ((Button)settings.Controls.Find("btnTestRates", true).Single()).PerformClick();

                // The test-rates button opens a FormPreviewBills, which is found among the
                // application's open forms.
                FormPreviewBills preview = Application.OpenForms.OfType<FormPreviewBills>().Single();
                DataTable bills = (DataTable)((DataGridView)preview.Controls.Find("dgvBills", true).Single()).DataSource;
                Assert.Equal(7 * 13, bills.Rows.Count);     // W1 for 7 sizes and 13 usages
                // With the Post button hidden, the demo bills can only be previewed.
                Assert.False(preview.Controls.Find("btnPost", true).Single().Visible);

                // 3/4" at 5100 gal: water 25 + 15 + 0.70, sewer 15 + 12.40 (no 3/4" sewer rate), improvements 10
                Assert.Equal(78.1m, Convert.ToDecimal(bills.Select("ACCT_NO = 'DEMO002000'").Single()["CHARGE"]));
                // While the preview is open, the demo bills' charges sit in BillCycle.TransTable.
                Assert.NotEmpty(BillCycle.GetAccountTrans("DEMO002000"));

                // Closing the preview empties TransTable, so nothing from the demo run is left to
                // post.
                preview.Close();
                Assert.Empty(BillCycle.TransTable.Rows);
            }
        }

        [Fact]
        public void PostFindsCustomersAddedToQuickBooksSinceTheLastLookup()
        {
            // GetCustomerListIds reflects the XML file named by DALNETEC_QB. The template fills
            // the same account number into the customer's name and AccountNumber.
            string company = Path.Combine(TestData.Folder, "company.xml");
            string customer = "<Customer><Name>BROWN CARL {0}</Name><AccountNumber>{0}</AccountNumber></Customer>";
            File.WriteAllText(company, $"<Company>{string.Format(customer, "0100100")}</Company>");
            Environment.SetEnvironmentVariable("DALNETEC_QB", company);
            try
            {
                QuickBooksHelper.RefreshCustomerBalances();
                // The first refresh reads a file holding only 0100100, so 0100300 is not yet
                // known.
                Assert.False(QuickBooksHelper.GetCustomerListIds().ContainsKey("0100300"));

                // validated (added) after the first post; each post refreshes the balances
                File.WriteAllText(company, $"<Company>{string.Format(customer, "0100100")}{string.Format(customer, "0100300")}</Company>");
                // After the file gains 0100300, a second refresh makes it appear in the lookup.
                QuickBooksHelper.RefreshCustomerBalances();
                Assert.True(QuickBooksHelper.GetCustomerListIds().ContainsKey("0100300"));
            }
            finally { Environment.SetEnvironmentVariable("DALNETEC_QB", null); }
        }

        /// <summary>
        /// Builds an invoice for the fixed service and account, with water at the given meter size,
        /// sewer, and improvements at the given EDUs. At zero usage it comes to 45.00.
        /// </summary>
        private static Invoice Bill(int usage, string size = "5/8", decimal? balance = null, int edus = 1) =>
            new Invoice("2025-0001", "0123400", "AC", "3", Dates, new List<Utility>
            {
                new Utility("1WATER", "W1", size),
                new Utility("2SEWER", "S1", ""),
                new Utility("4IMPROVEMENTS", "IMP", "") { Edus = edus },
            }, null, balance, usage);

        /// <summary>
        /// InsertRow returns null on success, so any error stops the test during setup.
        /// </summary>
        private static void Insert(string table, Dictionary<string, object> values) =>
            Assert.Null(DatabaseHelper.InsertRow(table, values));

        private static Dictionary<string, object> Rate(string code, string num, decimal amount, int beg, int end) =>
            new Dictionary<string, object> { { "RATE_CODE", code }, { "RATENUM", num }, { "RATEAMT", amount }, { "BEG_RANGE", beg }, { "END_RANGE", end } };

        /// <summary>
        /// Every utility belongs to the same service and account. Only utility 1 gets meter M1, and
        /// the edus argument is stored in NO_OF_MIN.
        /// </summary>
        private static Dictionary<string, object> Util(int pk, string utility, string rate, string status, int edus) =>
            new Dictionary<string, object>
            {
                { "UTIL_PK", pk }, { "SERV_ID", "2025-0001" }, { "ACCT_NO", "0123400" }, { "UTILITY", utility }, { "RATE_CODE", rate },
                { "SERV_STAT", status }, { "METER_NO", pk == 1 ? "M1" : "" }, { "SIZE", "5/8" }, { "NO_OF_MIN", edus },
            };
    }
}
