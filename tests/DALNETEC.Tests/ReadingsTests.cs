/*
 * Drives FormBilling's readings work through its private handlers and fields by reflection. The
 * database holds four water meters, three on route 1 with one of them inactive and one on route 2,
 * each with one earlier usage row. The bill cycle setting is 3, and the static
 * FormViewBillCycle.BilledCustomers is cleared before and after each test. Upload and Manual set
 * up a MeterTable as the form would before the user acts. Later tests press Verify & Edit to build
 * the EditTable that the usage, rollover and estimate checks work on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALNETEC.Billing;
using DALNETEC.SubForms;
using Xunit;

namespace DALNETEC.Tests
{
    // The Billing page's readings: CSV upload, manual entry, Verify & Edit, rollover, estimates, the bill cycle
    public class ReadingsTests : IDisposable
    {
        readonly string dir = Path.Combine(TestData.Folder, Guid.NewGuid().ToString("N"));

        public ReadingsTests()
        {
            TestData.FreshDatabase();
            Directory.CreateDirectory(dir);
            // Cycle 3 is the cycle the rollover and billed-usage rows below are tagged with, and
            // closing it makes the next Billing page show 4.
            Setting("BillCycle", 3);
            // BilledCustomers is static and outlives every form; it is cleared here and in Dispose
            // so one test's value can't reach the next.
            FormViewBillCycle.BilledCustomers = null;
            // route 1: two active meters with history, one inactive; route 2: one active meter
            Meter(1, "001", "1", "M1", "ACTIVE", 6, 1200, new DateTime(2025, 6, 15));
            Meter(2, "002", "1", "M2", "ACTIVE", 4, 500, new DateTime(2025, 6, 15));
            Meter(3, "003", "1", "M3", "INACTIVE", 6, 100, new DateTime(2025, 6, 15));
            Meter(4, "004", "2", "M4", "ACTIVE", 6, 100, new DateTime(2025, 6, 15));
        }

        public void Dispose() => FormViewBillCycle.BilledCustomers = null;

        static void Insert(string table, params (string Col, object Val)[] vals) =>
            Assert.Null(DatabaseHelper.InsertRow(table, vals.ToDictionary(v => v.Col, v => v.Val)));

        /// <summary>
        /// Builds one account's chain: the account, a service on the route, a water utility row
        /// with the meter, and a usage row of 400 whose current reading is the given one. The
        /// service ID is S plus the account, so 001 gives S001.
        /// </summary>
        static void Meter(int pk, string acctNo, string route, string meterNo, string status, int dials, int read, DateTime date)
        {
            string servId = "S" + acctNo;
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", acctNo), ("LAST", "L" + acctNo), ("SERV_ID", servId));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", servId), ("ACCT_NO", acctNo), ("ROUTE_NO", route), ("NUMBER", "1"), ("STREET", "MAIN"));
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", pk), ("SERV_ID", servId), ("ACCT_NO", acctNo), ("UTILITY", "1WATER"), ("RATE_CODE", "W1"),
                ("SERV_STAT", status), ("METER_NO", meterNo), ("NO_OF_DIAL", dials));
            Usage(acctNo, 400, read, date, "0625");
        }

        /// <summary>
        /// A null cycle is written as DBNull, leaving the usage in no bill cycle. Rows given a
        /// cycle count as billed in it, which the Verify &amp; Edit and progress tests depend on.
        /// </summary>
        static void Usage(string acctNo, int usage, int read, DateTime date, string refNo, int? cycle = null) =>
            Insert(DbCfg.UsageHistoryTbl, ("UTILITY", "1WATER"), ("SERV_ID", "S" + acctNo), ("ACCT_NO", acctNo), ("ACT_USAGE", usage),
                ("CUR_READ", read), ("REF_NO", refNo), ("TRAN_DATE", date), ("CUR_DATE", date), ("BILL_CYCLE", (object)cycle ?? DBNull.Value));

        // Account 002's July usage of the two years before, with the estimate's year limit and no adjustment
        static void JulyHistory(int yearLimit)
        {
            // Usages of 800 and 1200 have a mean of 1000, the estimate asserted later before any
            // adjustment. A zero adjustment factor leaves it unscaled.
            Usage("002", 800, 0, new DateTime(2024, 7, 10), "0724");
            Usage("002", 1200, 0, new DateTime(2023, 7, 20), "0723");
            Setting("EstimateYearLimit", yearLimit);
            Setting("EstimateAdjFactor", 0);
        }

        // Properties.Settings is internal to the program
        static void Setting(string name, int value)
        {
            // Settings.Default is one shared instance. Setting through the indexer changes the
            // value in memory for the rest of the run without saving it.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(FormBilling).Assembly
                .GetType("DALNETEC.Properties.Settings").GetProperty("Default").GetValue(null);
            settings[name] = value;
        }

        /// <summary>
        /// GetMethod looks up by name alone, so an overloaded name throws AmbiguousMatchException;
        /// Invoke on a void method returns null.
        /// </summary>
        static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        static FormBilling Billing()
        {
            // Show raises Load, so the form's loading has run before a test touches it.
            var form = new FormBilling();
            form.Show();
            return form;
        }

        // What PromptUploadCsv does once a file is chosen
        static MeterTable Upload(FormBilling form, string csv)
        {
            var dgv = Field<DataGridView>(form, "dgvUpload");
            var meters = new MeterTable(ref dgv, MeterTable.InputType.Upload);
            form.MeterData = meters;
            // The parsed table is stored first, then the grid is loaded from it, then the readings
            // are padded.
            meters.Table = (DataTable)Call(meters, "CsvToTable", csv);
            DataTable table = meters.Table;
            Call(meters, "LoadDgvFromMeterData", table);
            Call(meters, "PadReadings");
            return meters;
        }

        // What Manual Entries does before its entry window opens
        static void Manual(FormBilling form)
        {
            var dgv = Field<DataGridView>(form, "dgvUpload");
            form.MeterData = new MeterTable(ref dgv, MeterTable.InputType.Manual);
            form.MeterData.Load();
        }

        string Csv(params string[] lines)
        {
            string path = Path.Combine(dir, "readings.csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        // Upload: only the configured columns are kept (a quoted field may hold a comma), each row is checked
        // against the database and padded with leading zeros to its meter's dials; Dispose Errors leaves the good rows
        [Fact]
        public void UploadCsvChecksRowsPadsAndDisposesErrors()
        {
            using var form = Billing();
            // The quoted first field holds a comma, M1 appears twice, M9 is unknown, M3's meter is
            // inactive, and the last row has no meter number.
            MeterTable meters = Upload(form, Csv("NAME,METER_NO,READING,DATE", "\"DOE, A\",M1,0013,07/15/2025", "b,M2,04,07/15/2025",
                "c,M1,0014,07/15/2025", "d,M9,1,07/15/2025", "e,M3,0002,07/15/2025", "f,,5,07/15/2025"));

            Assert.Equal(new[] { "METER_NO", "READING", "DATE", "SERV_ID", "ROUTE_NO", "NO_OF_DIAL", "ERROR" },
                meters.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Readings are padded to the meter's dial count: 0013 on six-dial M1 becomes 000013
            // and 04 on four-dial M2 becomes 0004. Rows without a known meter keep their text, and
            // only the second M1 counts as a duplicate.
            Assert.Equal(new[] { "M1:000013:S001:", "M2:0004:S002:", "M1:000014:S001:DUPLICATE", "M9:1::METER NOT FOUND",
                "M3:000002:S003:INACTIVE ACCOUNT", ":5::MISSING INFO" },
                meters.Table.Rows.Cast<DataRow>().Select(r => $"{r["METER_NO"]}:{r["READING"]}:{r["SERV_ID"]}:{r["ERROR"]}"));
            Assert.Equal(4, meters.ErrorCount);
            Assert.Equal(("Meter Number", true, "Error"), (meters.Dgv.Columns["METER_NO"].HeaderText, meters.Dgv.Columns["METER_NO"].ReadOnly,
                meters.Dgv.Columns["ERROR"].HeaderText));

            // Disposing drops the four error rows and keeps the first M1 and M2, bringing the
            // error count to 0.
            meters.DisposeErrors();
            Assert.Equal(new[] { "M1", "M2" }, meters.Table.Rows.Cast<DataRow>().Select(r => r["METER_NO"]));
            Assert.Equal(0, meters.ErrorCount);
        }

        // Manual entry: a route's service IDs not yet entered; a submitted reading joins the table; previous/next load the account
        [Fact]
        public void ManualEntrySubmitsReadingsOfARoute()
        {
            using var form = Billing();
            Manual(form);

            using var entry = new FormManualEntry(form.MeterData);
            Call(entry, "FormManualEntry_Load", null, EventArgs.Empty);
            var route = Field<ComboBox>(entry, "ddRoute");
            // Route 1 lists only its active meters: S003 is inactive and S004 is on route 2.
            route.SelectedItem = "1";
            var servIds = Field<ComboBox>(entry, "ddServId");
            Assert.Equal(new[] { "S001", "S002" }, servIds.Items.Cast<string>());

            // Submit takes the reading for the selected S001 and returns true once the reading
            // joins the table.
            Field<Control>(entry, "txtReading").Text = "1350";
            Field<Control>(entry, "txtDate").Text = "07/15/2025";
            Assert.True((bool)Call(entry, "Submit"));
            // Next moves to S002 and shows 500, its last reading from the constructor's usage row;
            // Prev returns to S001.
            Call(entry, "Next");
            Assert.Equal(("S002", "500"), (servIds.Text, Field<Control>(entry, "txtPriorReading").Text));
            Call(entry, "Prev");
            Assert.Equal("S001", servIds.Text);

            // The stored row keeps the reading as typed, without padding, followed by the service
            // ID, route 1 and an empty error.
            Assert.Equal(new object[] { "M1", "1350", "07/15/2025", "S001", "1", "" },
                form.MeterData.Table.Rows[0].ItemArray.Take(5).Append(form.MeterData.Table.Rows[0]["ERROR"].ToString()));
        }

        // Add Manual Entry adds to the readings already in the grid, even fewer than three
        [Fact]
        public void AddManualEntryKeepsTheReadingsAlreadyEntered()
        {
            using var form = Billing();
            Manual(form);
            form.MeterData.Table.Rows.Add("M1", "1350", "07/15/2025");
            form.MeterData.Table.Rows.Add("M2", "0600", "07/15/2025");

            // The click handler doesn't return while the entry window is open. This timer ticks
            // inside that window's message loop after 200 ms, fills in route 2's one meter and
            // closes the window.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var entry = Application.OpenForms.OfType<FormManualEntry>().Single();
                Field<ComboBox>(entry, "ddRoute").SelectedItem = "2";
                Field<Control>(entry, "txtReading").Text = "150";
                Field<Control>(entry, "txtDate").Text = "07/15/2025";
                Assert.True((bool)Call(entry, "Submit"));
                entry.Close();
            };
            timer.Start();
            Call(form, "btnManualEntry_Click", form, EventArgs.Empty);

            Assert.Equal(new[] { "M1", "M2", "M4" }, form.MeterData.Table.Rows.Cast<DataRow>().Select(r => r["METER_NO"]));
        }

        // Verify & Edit: readings matched to the routes' accounts with usage and flags; an edited usage gives the
        // reading; a lower reading is an error that a rollover clears, posting the two ROLLOVER rows
        [Fact]
        public void VerifyEditShowsUsageEditsAndRollsOver()
        {
            using var form = Billing();
            Upload(form, Csv("METER_NO,READING,DATE", "M1,001300,07/15/2025", "M2,0400,07/15/2025"));

            // DIFF is the reading minus the last one: 1300 − 1200 = 100 is PHYSICAL and 400 − 500
            // = −100 is ERROR. The uploaded rows also land in a file under Exports.
            Call(form, "btnVerifyEdit_Click", null, EventArgs.Empty);
            EditTable edit = form.EditData;
            DataGridView dgv = edit.Dgv;
            Assert.Equal(new[] { "001:100:PHYSICAL", "002:-100:ERROR" },
                dgv.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells["ACCT_NO"].Value}:{r.Cells["DIFF"].Value}:{r.Cells["FLAG"].Value}"));
            Assert.Equal(1, edit.ErrorCount);
            Assert.Contains(Directory.GetFiles(Path.Combine(Application.StartupPath, "Exports")), f => File.ReadAllText(f).Contains("M2,0400,07/15/2025,S002,1,4,"));

            // Setting DIFF works backwards: 1200 + 250 = 1450 becomes the reading, and the row is
            // flagged MODIFIED.
            dgv.Rows[0].Cells["DIFF"].Value = "250";
            Assert.Equal("1450", dgv.Rows[0].Cells["READING"].Value.ToString());
            Assert.Equal("MODIFIED", dgv.Rows[0].Cells["FLAG"].Value);

            // The rollover acts on the current row, account 002. It posts two ROLLOVER rows in
            // cycle 3 and clears the error, and the difference becomes 10000 − 500 + 400 = 9900
            // for the four dials.
            dgv.CurrentCell = dgv.Rows[1].Cells["ACCT_NO"];
            Call(form, "rolloverToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("PHYSICAL", dgv.Rows[1].Cells["FLAG"].Value);
            Assert.Equal(0, edit.ErrorCount);
            Assert.Equal(new[] { "500:9999", "0:-9500" }, DatabaseHelper.QueryData(
                $"SELECT PRIOR_READ, CUR_READ FROM {DbCfg.UsageHistoryTbl} WHERE REF_NO = 'ROLLOVER' AND BILL_CYCLE = 3 ORDER BY TRAN_DATE")
                .Rows.Cast<DataRow>().Select(r => $"{r[0]}:{r[1]}"));
            Assert.Equal("9900", dgv.Rows[1].Cells["DIFF"].Value.ToString());

            // an edit that leaves a reading below the last is an error again, counted until its row is removed
            dgv.Rows[0].Cells["READING"].Value = "001000";
            Assert.Equal(("ERROR", 1), (dgv.Rows[0].Cells["FLAG"].Value, edit.ErrorCount));
            dgv.CurrentCell = dgv.Rows[0].Cells["ACCT_NO"];
            // Removing the current row drops account 001 and its error with it.
            Call(form, "removeRowToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "002" }, edit.Table.Rows.Cast<DataRow>().Select(r => r["ACCT_NO"]));
            Assert.Equal(0, edit.ErrorCount);
        }

        // Verify & Edit leaves out the route's accounts already billed this cycle that have no reading
        [Fact]
        public void VerifyEditLeavesOutAccountsBilledWithoutReading()
        {
            // 002 has a cycle-3 usage row and no uploaded reading, so it is neither listed nor
            // left among the unread rows.
            Usage("002", 0, 500, new DateTime(2025, 6, 20), "7", 3);
            using var form = Billing();
            Upload(form, Csv("METER_NO,READING,DATE", "M1,001300,07/15/2025"));

            Call(form, "btnVerifyEdit_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "001" }, form.EditData.Table.Rows.Cast<DataRow>().Select(r => r["ACCT_NO"]));
            Assert.Empty(form.EditData.UnreadRows);
        }

        // Estimates: an unread row gets its prior reading plus its history's usage, scaled and padded, flagged ESTIMATE
        [Fact]
        public void EstimateMissingReadingFromHistory()
        {
            JulyHistory(3);
            using var form = Billing();
            Upload(form, Csv("METER_NO,READING,DATE", "M1,001300,07/15/2025", "M2,0600,07/15/2025"));

            Call(form, "btnVerifyEdit_Click", null, EventArgs.Empty);
            // Clearing the reading turns the row UNREAD. DetectDate then reports the upload's
            // date, and the history gives 002 an estimate of 1000.
            form.EditData.Dgv.Rows[1].Cells["READING"].Value = "";     // reading cleared: unread row
            DataGridViewRow unread = form.EditData.UnreadRows.Single();
            Assert.Equal("UNREAD", unread.Cells["FLAG"].Value);
            Assert.Equal("07/15/2025", form.UsageEstimator.DetectDate());
            Assert.Equal(1000, form.UsageEstimator.GetEstimate("002"));
            // A -20 adjustment scales 1000 to 800, which is added to the prior 500 for a reading
            // of 1300, already four digits for the four dials.
            form.UsageEstimator.Adjust = Estimator.AdjustmentToFloat(-20);

            form.UsageEstimator.EstimateAllMissing();
            Assert.Equal(new[] { "1300", "800", "ESTIMATE" }, new[] { "READING", "DIFF", "FLAG" }.Select(c => unread.Cells[c].Value.ToString()));
            Assert.Empty(form.EditData.UnreadRows);
        }

        // View Bill Cycle: a square for every route, however many there are
        [Fact]
        public void BillCycleProgressShowsEveryRoute()
        {
            // Routes 3 to 10 exist only as service rows, so together with routes 1 and 2 the bar
            // has 10 squares. Each square must sit inside the bar, and its first child's text
            // labels the failure.
            for (int route = 3; route <= 10; route++)
                Insert(DbCfg.ServiceTbl, ("SERV_ID", "R" + route), ("ROUTE_NO", route.ToString()));
            using (var form = new FormViewBillCycle())
            {
                form.Show();
                var bar = form.Controls.Find("pnlRouteProgressBar", false).Single();
                Assert.Equal(10, bar.Controls.Count);
                Assert.All(bar.Controls.Cast<Control>(), square => Assert.True(bar.ClientRectangle.Contains(square.Bounds), square.Controls[0].Text));
            }
        }

        // Estimate Options' Calculate gives the read date and adjustment to the estimator
        [Fact]
        public void EstimateOptionsCalculateGivesReadDateAndAdjustment()
        {
            // With a four-year limit the same two usages count, and the 10 typed as the adjustment
            // gives 1000 × 1.1 = 1100.
            JulyHistory(4);
            using var form = Billing();
            var est = new Estimator(form);

            using var options = new FormEstimationSelection(true, est);
            Call(options, "FormEstimationSelection_Load", null, EventArgs.Empty);
            Field<MaskedTextBox>(options, "txtReadDate").Text = "07/15/2025";
            Field<TextBox>(options, "txtAdjust").Text = "10";
            Call(options, "btnCalculate_Click", null, EventArgs.Empty);
            Assert.Equal(1100, est.GetEstimate("002"));
        }

        // The route progress bar and a closed cycle: the Billing page opened with none open starts the next
        [Fact]
        public void CloseBillCycleThenBillingPageStartsTheNext()
        {
            // Billing 001 in cycle 3 leaves route 1 partly done and route 2 untouched. 002 and 004
            // are the two active accounts still unbilled, since 003 is inactive.
            Usage("001", 100, 1300, new DateTime(2025, 7, 15), "7", 3);
            using (var form = Billing())
            {
                var bar = form.Controls.Find("pnlRouteProgressBar", false).Single();
                Assert.Equal(new[] { UIConstants.RouteIncomplete, UIConstants.RouteNotStarted }, bar.Controls.Cast<Control>().Select(c => c.BackColor));
                Assert.Equal(2, BillCycle.QueryMissingCount());
            }

            // Closing leaves no open cycle, which GetCycle reports as -1; the next Billing page
            // then opens cycle 4.
            BillCycle.CloseBillCycle();
            Assert.Equal(-1, BillCycle.GetCycle());
            using (var form = Billing())
                Assert.Equal("4", Field<Label>(form, "lblBillCycle").Text);
        }
    }
}
