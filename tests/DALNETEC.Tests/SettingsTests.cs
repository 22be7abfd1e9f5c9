/*
 * Drives the Settings, database-validation, table-view and Create Utility forms against a freshly
 * built database, then checks both what the forms show and which rows end up stored. Each form is
 * really shown. Its controls are found by name through a recursive search, and its private
 * handlers are invoked through reflection, much as its buttons would call them. Stored results are
 * read back with raw SQL once the form is disposed. A save or add method returning null means it
 * succeeded, and a non-null result signals a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALNETEC.Helpers;
using DALNETEC.SubForms;
using Xunit;

namespace DALNETEC.Tests
{
    // The Settings page's jobs: rates and size rates, validating the database, raw tables, Create New > Utility
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. The rate cache
        /// is refreshed after the file is deleted, so it reads the rebuilt database and not rows
        /// left by the previous test.
        /// </summary>
        public SettingsTests()
        {
            TestData.FreshDatabase();
            DatabaseHelper.RefreshRateTable();
        }

        /// <summary>
        /// ToDictionary throws if a column is named twice. InsertRow returns null on success, so
        /// any error it reports fails the test at the insert rather than at a later assertion.
        /// </summary>
        static void Insert(string table, params (string Col, object Val)[] vals) =>
            Assert.Null(DatabaseHelper.InsertRow(table, vals.ToDictionary(v => v.Col, v => v.Val)));

        // the forms' own handlers and steps, as their buttons call them (the buttons' message boxes left out)
        static object Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Passing true searches nested panels too. Single throws when a name is missing or appears
        /// twice, so renaming a control breaks these tests immediately.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Both values are spliced into the SQL text as strings, so "01" and "001" are different
        /// tiers. SingleOrDefault gives null when no such row exists, and indexing that result then
        /// throws.
        /// </summary>
        static DataRow Rate(string code, string num) =>
            DatabaseHelper.QueryData($"SELECT * FROM {DbCfg.RateAmountsTbl} WHERE RATE_CODE = '{code}' AND RATENUM = '{num}'").Rows.Cast<DataRow>().SingleOrDefault();

        [Fact]
        public void RateCodeShowsItsTiersAndSavesThemUpdatingOrInserting()
        {
            using (var settings = new FormSettings())
            {
                settings.Show();
                var ddRate = Find<ComboBox>(settings, "ddRate");
                ddRate.SelectedItem = "W1";
                Assert.Equal("Water", Find<ModernTextBox>(settings, "txtRateDesc").Text);
                // The seeded W1 code starts with a first tier of 0.00 covering 0 through 2000.
                Assert.Equal(new[] { "0.00", "0", "2000" }, new[] { "txtRate01", "txtBeg01", "txtEnd01" }.Select(n => Find<ModernTextBox>(settings, n).Text));

                ddRate.SelectedIndex = -1;     // as removing the chosen code does under Mono: nothing chosen, nothing shown
                Assert.Equal("", Find<ModernTextBox>(settings, "txtRate01").Text);

                // W1 is selected again so the boxes refill before they are edited.
                ddRate.SelectedItem = "W1";
                Find<ModernTextBox>(settings, "txtRate01").Text = "12.50";
                // The "001" tier is filled in on top of the existing "01" one, so a single save
                // has to both update a row and insert one.
                foreach (var (box, text) in new[] { ("txtRate001", "4.25"), ("txtBeg001", "2001"), ("txtEnd001", "10000") })
                    Find<ModernTextBox>(settings, box).Text = text;
                Assert.Null(Call(settings, "SaveRateChanges"));
            }
            // Checked after disposal, straight from the table. RATEAMT reads back as a decimal and
            // the range columns as ints.
            Assert.Equal(12.50m, Rate("W1", "01")["RATEAMT"]);
            DataRow tier = Rate("W1", "001");
            Assert.Equal(new object[] { 4.25m, 2001, 10000 }, new[] { tier["RATEAMT"], tier["BEG_RANGE"], tier["END_RANGE"] });
        }

        [Fact]
        public void SavingRatesReportsAFailedDescriptionThoughALaterTierSaves()
        {
            using (var settings = new FormSettings())
            {
                settings.Show();
                Find<ComboBox>(settings, "ddRate").SelectedItem = "W1";
                // Removing the code's row leaves the description update with nothing to change,
                // while the amount rows stay in place.
                Assert.Null(DatabaseHelper.ExecuteQuery($"DELETE FROM {DbCfg.RateCodesTbl} WHERE RATE_CODE = @param", "W1"));     // its description has nowhere to go
                Find<ModernTextBox>(settings, "txtRate01").Text = "12.50";
                // Non-null because the description failed, yet the tier below it was still
                // written, so the save carries on past an earlier failure.
                Assert.NotNull(Call(settings, "SaveRateChanges"));
            }
            Assert.Equal(12.50m, Rate("W1", "01")["RATEAMT"]);
        }

        [Theory]
        [InlineData("W3", true, "01", "True")]
        [InlineData("S3", false, "02", "False")]
        [InlineData("W1", true, null, null)]
        public void AddRateCodeMakesAWaterOrSewerCodeAndRefusesAnExistingOne(string code, bool water, string applies, string metered)
        {
            using (var settings = new FormSettings())
            {
                settings.Show();
                Find<PlaceholderTextBox>(settings, "txtNewRateCode").Text = code;
                Find<RadioButton>(settings, water ? "rbWater" : "rbSewer").Checked = true;
                // The typed code is also passed in directly. The checked radio button decides
                // water or sewer, and the method returns an exception rather than throwing.
                var ex = (Exception)Call(settings, "AddNewRate", code);

                if (applies == null)
                {
                    Assert.Equal("Rate code already exists.", ex.Message);
                    // Refusing the duplicate leaves W1's existing description untouched.
                    Assert.Equal(new[] { "Water" }, DatabaseHelper.QueryData($"SELECT [DESC] FROM {DbCfg.RateCodesTbl} WHERE RATE_CODE = '{code}'", "DESC"));
                    return;
                }
                Assert.Null(ex);
            }
            DataRow desc = DatabaseHelper.QueryData($"SELECT * FROM {DbCfg.RateCodesTbl} WHERE RATE_CODE = '{code}'").Rows[0];
            // Water gives APPLIES "01" with METERED "True", and sewer gives "02" with "False".
            Assert.Equal((applies, metered), (desc["APPLIES"], desc["METERED"]));
            // A new code starts with a first tier at zero.
            Assert.Equal(0m, Rate(code, "01")["RATEAMT"]);
        }

        [Theory]
        [InlineData("rbWaterSize", "W1")]
        [InlineData("rbSewerSize", "S1")]
        public void SizeRatesSaveForTheChosenWaterOrSewerCode(string radio, string code)
        {
            // The size-rate boxes are tied to this configured extra charge, so checking it first
            // makes a configuration change fail here, where the cause is plain.
            Assert.Equal("SizedService", BillCfg.ExtraCharges);
            using (var settings = new FormSettings())
            {
                settings.Show();
                Find<RadioButton>(settings, radio).Checked = true;
                Find<ModernTextBox>(settings, "txtSizeRateAmount03").Text = "8.75";     // 1" meters
                Assert.Null(Call(settings, "SaveSizeRateChanges"));
            }
            Assert.Equal(8.75m, Rate(code, "03")["RATEAMT"]);
            // The other code's 1" row stays at zero, so the radio button alone picks which code
            // the amounts are written to.
            Assert.Equal(0m, Rate(code == "W1" ? "S1" : "W1", "03")["RATEAMT"]);
        }

        [Fact]
        public void SavingRatesThenSizeRatesKeepsTheMinimumTheyShare()
        {
            using (var settings = new FormSettings())
            {
                settings.Show();
                object Save(string button, string method)     // as the Save button does: hidden, then the save
                {
                    Find<Control>(settings, button).Visible = false;
                    return Call(settings, method);
                }
                Find<ComboBox>(settings, "ddRate").SelectedItem = "W1";
                Find<ModernTextBox>(settings, "txtRate01").Text = "12.50";
                Assert.Null(Save("btnSaveRate", "SaveRateChanges"));
                // Saving the rate page also refreshes the size page, because tier 01 and the first
                // size are one stored row.
                Assert.Equal("12.50", Find<ModernTextBox>(settings, "txtSizeRateAmount01").Text);     // 5/8" meters: the same row

                Find<ModernTextBox>(settings, "txtSizeRateAmount03").Text = "9.25";
                Assert.Null(Save("btnSaveSizeRate", "SaveSizeRateChanges"));
                // Here the shared row is changed from the size side after the rate page has
                // already shown 12.50.
                Find<ModernTextBox>(settings, "txtSizeRateAmount01").Text = "13.00";
                Assert.Null(Save("btnSaveSizeRate", "SaveSizeRateChanges"));
                // Only the description changes before this save. The final 13.00 proves the rate
                // page reloaded the shared amount after the size save; otherwise it would write
                // 12.50 back.
                Find<ModernTextBox>(settings, "txtRateDesc").Text = "Residential";
                Assert.Null(Save("btnSaveRate", "SaveRateChanges"));
            }
            Assert.Equal((13.00m, 9.25m), (Rate("W1", "01")["RATEAMT"], Rate("W1", "03")["RATEAMT"]));
        }

        [Fact]
        public void SavingSizeRatesReportsAnEarlierSizesFailureThoughALaterOneSaves()
        {
            // Sewer's first row is set to 8.75 so that the index below rejects that amount
            // anywhere else.
            Assert.True(DatabaseHelper.UpdateCell(DbCfg.RateAmountsTbl, "RATEAMT", "8.75", "RATE_CODE = 'S1' AND RATENUM = '01'"));
            // The partial index ignores zero amounts, so the many seeded zero rows do not collide.
            Assert.Null(DatabaseHelper.ExecuteQuery($"CREATE UNIQUE INDEX OneAmountEach ON {DbCfg.RateAmountsTbl} (RATEAMT) WHERE RATEAMT > 0", null));     // no two rates of one amount
            using (var settings = new FormSettings())
            {
                settings.Show();
                Find<ModernTextBox>(settings, "txtSizeRateAmount01").Text = "8.75";     // 5/8" meters: refused, sewer has that amount
                Find<ModernTextBox>(settings, "txtSizeRateAmount03").Text = "9.25";
                // Non-null because the 5/8" row was refused, yet the 1" row after it was still
                // saved.
                Assert.NotNull(Call(settings, "SaveSizeRateChanges"));
            }
            // The refused row keeps its seeded zero.
            Assert.Equal((0m, 9.25m), (Rate("W1", "01")["RATEAMT"], Rate("W1", "03")["RATEAMT"]));
        }

        [Fact]
        public void SizeRatesShowASizeWithNoRateYetAsZero()
        {
            Assert.Null(DatabaseHelper.ExecuteQuery($"DELETE FROM {DbCfg.RateAmountsTbl} WHERE RATENUM = @param", "03"));     // no 1" rate, water or sewer
            // The rate cache is reloaded so the form sees the missing rows and not the state
            // cached in the constructor.
            DatabaseHelper.RefreshRateTable();
            using (var settings = new FormSettings())
            {
                settings.Show();
                // A size with no stored row shows 0.00 instead of staying blank, for water and
                // then for sewer.
                Assert.Equal("0.00", Find<ModernTextBox>(settings, "txtSizeRateAmount03").Text);
                Find<RadioButton>(settings, "rbSewerSize").Checked = true;
                Assert.Equal("0.00", Find<ModernTextBox>(settings, "txtSizeRateAmount03").Text);
            }
        }

        [Fact]
        public void ValidateShowsEachChecksCountAndTheTotalOfErrors()
        {
            // Both accounts name the same service location, but that location's own ACCT_NO points
            // only at the first.
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000010"), ("LAST", "SMITH"), ("SERV_ID", "1995-0001"));
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000020"), ("LAST", "JONES"), ("SERV_ID", "1995-0001"));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0001"), ("ACCT_NO", "000010"));

            using (var validate = new FormDatabaseValidate())
            {
                validate.Show();
                var tests = Find<TableLayoutPanel>(validate, "tblTests");
                // Row 0 is taken as the header. Column 0 holds each check's name, column 1 its
                // count and column 2 its status image.
                string Row(int row, int col) => tests.GetControlFromPosition(col, row).Text;

                Assert.Equal(("Account:Service Loc Relations", "1"), (Row(1, 0), Row(1, 1)));     // two accounts on one location
                Assert.Equal(("Account:Utilities Relations < 1", "2"), (Row(6, 0), Row(6, 1)));   // neither has a utility
                Assert.Equal(("Unused Accounts", "1"), (Row(11, 0), Row(11, 1)));
                Assert.Equal(("Unused Rate Codes", "2"), (Row(14, 0), Row(14, 1)));
                // Fourteen checks, each of which must show a status image whatever its count.
                Assert.All(Enumerable.Range(1, 14), r => Assert.NotNull(((PictureBox)tests.GetControlFromPosition(2, r)).Image));
                // The total is asserted on its own: it is not the sum of the counts checked above
                // (1 + 2 + 1 + 2 = 6).
                Assert.Equal("Total Errors: 3", Find<Label>(validate, "lblTotalErrors").Text);
            }
        }

        [Fact]
        public void ViewTableFiltersByColumnAndArchivesAServiceLocation()
        {
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000010"), ("LAST", "SMITH"), ("SERV_ID", "1995-0001"));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0001"), ("ACCT_NO", "000010"), ("STREET", "MAIN ST"));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0002"), ("STREET", "OAK AVE"));
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", 1), ("SERV_ID", "1995-0001"), ("ACCT_NO", "000010"), ("UTILITY", "1WATER"));

            // The arguments are the table to show, its key column and the table that archived rows
            // move to.
            using (var view = new FormViewTable(DbCfg.ServiceTbl, "SERV_ID", DbCfg.ArchivedServiceTbl))
            {
                view.Show();
                var filter = Find<PlaceholderTextBox>(view, "txtFilter");
                Call(view, "ApplyFilter", "STREET", filter.Text);     // empty box: its placeholder, no filter
                Assert.Equal("2", Find<Label>(view, "lblRecords").Text);
                Call(view, "ApplyFilter", "STREET", "oak");
                Assert.Equal("1", Find<Label>(view, "lblRecords").Text);
                // Clearing the filter shows both rows again before one is archived.
                Call(view, "ApplyFilter", "", "");

                var grid = Find<DataGridView>(view, "dgvTable");
                // The first row is 1995-0001, as the assertion after the archive confirms.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // These are static settings. Turning them off keeps Archive from stopping on a
                // message box, and the finally restores them for the tests that follow.
                TemporaryPreferences.ShowArchiveMsg = TemporaryPreferences.ShowSaveMsg = false;
                try { Call(view, "Archive"); }
                finally { TemporaryPreferences.ShowArchiveMsg = TemporaryPreferences.ShowSaveMsg = true; }
                Assert.Equal(new object[] { "1995-0002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SERV_ID"].Value));
            }
            // The location leaves the live table, and its street goes with it into the archive
            // table.
            Assert.Equal(new[] { "1995-0002" }, DatabaseHelper.QueryData($"SELECT SERV_ID FROM {DbCfg.ServiceTbl}", "SERV_ID"));
            Assert.Equal(new[] { "MAIN ST" }, DatabaseHelper.QueryData($"SELECT STREET FROM {DbCfg.ArchivedServiceTbl} WHERE SERV_ID = '1995-0001'", "STREET"));
            // Archiving also cleared SERV_ID on the account and the utility that pointed at the
            // location; the sum is zero only if both were cleared.
            Assert.Equal(0, DatabaseHelper.QueryRowCount($"SELECT COUNT(*) FROM {DbCfg.AccountsTbl} WHERE SERV_ID IS NOT NULL")
                + DatabaseHelper.QueryRowCount($"SELECT COUNT(*) FROM {DbCfg.UtilityTbl} WHERE SERV_ID IS NOT NULL"));
        }

        // the filter box's text is matched as typed, brackets and wildcards included
        [Fact]
        public void ViewTableFilterMatchesBracketsAndWildcardsAsTyped()
        {
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0001"), ("STREET", "OAK AVE [REAR]"));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0002"), ("STREET", "OAK AVE"));

            using (var view = new FormViewTable(DbCfg.ServiceTbl, "SERV_ID", DbCfg.ArchivedServiceTbl))
            {
                view.Show();
                // Only the street that actually contains "[REAR]" matches, so the brackets are not
                // read as a character class.
                Call(view, "ApplyFilter", "STREET", "[REAR]");
                Assert.Equal("1", Find<Label>(view, "lblRecords").Text);
                // No street contains a percent sign, so nothing matches; the "%" is not treated as
                // "match anything".
                Call(view, "ApplyFilter", "STREET", "%");
                Assert.Equal("0", Find<Label>(view, "lblRecords").Text);
            }
        }

        // a non-water utility leaves out the reading; choosing water again takes one
        [Fact]
        public void CreateUtilityTakesAReadingAgainWhenWaterIsChosenBack()
        {
            using (var create = new FormCreateUtility())
            {
                create.Show();
                // Turns on the metered fields, including the reading box.
                Call(create, "btnHasMeter_Click", create, EventArgs.Empty);
                var utility = Find<ComboBox>(create, "ddUtility");
                utility.SelectedItem = "SEWER";
                // Choosing sewer turns the reading box off.
                Assert.False(Find<TextBox>(create, "txtReading").Enabled);
                utility.SelectedItem = "WATER";
                Assert.True(Find<TextBox>(create, "txtReading").Enabled);
            }
        }

        [Fact]
        public void CreateUtilityLooksUpTheServiceAndAddsAMeteredUtilityWithItsFirstReading()
        {
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0001"), ("ACCT_NO", "000010"), ("ROUTE_NO", "3"));
            // The existing utility holds key 4, so the new one is expected to get 5.
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", 4), ("SERV_ID", "1995-0001"), ("ACCT_NO", "000010"), ("UTILITY", "2SEWER"));
            var installed = new DateTime(2025, 6, 2);

            using (var create = new FormCreateUtility())
            {
                create.Show();
                Find<TextBox>(create, "txtServId").Text = "1995-0001";
                Call(create, "ctrlAny_MouseClick", create, null);     // leaving the service ID looks it up
                Assert.Equal("000010", Find<TextBox>(create, "txtAcctNo").Text);

                Call(create, "btnHasMeter_Click", create, EventArgs.Empty);
                foreach (var (box, text) in new[] { ("txtMeterNo", "M9"), ("txtDial", "6"), ("txtReading", "1234") })
                    Find<TextBox>(create, box).Text = text;
                // It is entered with the inch mark and stored as "3/4".
                Find<ComboBox>(create, "ddMeterSize").Text = "3/4\"";
                // Fills in the service's details, such as ROUTE_NO "3", for the insert that
                // follows.
                Call(create, "AssignServicePoint");
                Assert.Null(Call(create, "InsertUtility", 1, installed));
                Assert.Null(Call(create, "InsertFirstUsage", 1234, installed));
            }
            DataRow util = DatabaseHelper.QueryData($"SELECT * FROM {DbCfg.UtilityTbl} WHERE METER_NO = 'M9'").Rows[0];
            // The chosen water utility is stored as "1WATER" with rate code W1 and status ACTIVE,
            // and the dial count reads back as an int.
            Assert.Equal(new object[] { 5, "000010", "1WATER", "W1", "3", "3/4", 6, "ACTIVE", installed },
                new[] { "UTIL_PK", "ACCT_NO", "UTILITY", "RATE_CODE", "ROUTE_NO", "SIZE", "NO_OF_DIAL", "SERV_STAT", "INSTALL_DA" }.Select(c => util[c]));
            DataRow usage = DatabaseHelper.QueryRecentUsage("000010", 36).Rows[0];
            // The first usage row carries the starting reading and the install date.
            Assert.Equal(new object[] { 1234, installed }, new[] { usage["CUR_READ"], usage["CUR_DATE"] });
        }
    }
}
