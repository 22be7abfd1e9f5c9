using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DALNETEC.SubForms;
using Xunit;

namespace DALNETEC.Tests
{
    // Accounts page (FormAccounts, FormAccountInfo, FormMeterInfo, FormMeterChangeout) over a seeded database
    public class AccountsTests
    {
        public AccountsTests()
        {
            TestData.FreshDatabase();
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000010"), ("LAST", "DOE"), ("FIRST", "JOHN"), ("SERV_ID", "2001-0001"));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "2001-0001"), ("NUMBER", "12"), ("STREET", "OAK"), ("SUFFIX", "ST"), ("ROUTE_NO", "1"), ("ACCT_NO", "000010"));
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "2001-0009"), ("NUMBER", "99"), ("STREET", "MAPLE"), ("ROUTE_NO", "2"));
            string[] utils = { "1WATER", "2SEWER", "4IMPROVE", "5SEWIMP", "7OTHER" };
            for (int i = 0; i < utils.Length; i++)
                Insert(DbCfg.UtilityTbl, ("UTIL_PK", i + 1), ("SERV_ID", "2001-0001"), ("ACCT_NO", "000010"), ("UTILITY", utils[i]),
                    ("RATE_CODE", "W1"), ("SERV_STAT", "ACTIVE"), ("METER_NO", i == 0 ? "M1" : null), ("NO_OF_MIN", 1), ("NO_OF_DIAL", 6));
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", 9), ("SERV_ID", "2001-0009"), ("UTILITY", "1WATER"), ("SERV_STAT", "ACTIVE"));
            for (int m = 1; m <= 40; m++)
                Insert(DbCfg.UsageHistoryTbl, ("UTILITY", "1WATER"), ("SERV_ID", "2001-0001"), ("ACCT_NO", "000010"), ("METER_NO", "M1"),
                    ("PRIOR_READ", m * 100 - 100), ("CUR_READ", m * 100), ("REF_NO", m.ToString()), ("TRAN_DATE", new DateTime(2020, 1, 1).AddMonths(m)),
                    ("CUR_DATE", new DateTime(2020, 1, 1).AddMonths(m)), ("PRIOR_DATE", new DateTime(2020, 1, 1).AddMonths(m - 1)));
        }

        static void Insert(string table, params (string Col, object Val)[] vals) =>
            Assert.Null(DatabaseHelper.InsertRow(table, vals.ToDictionary(v => v.Col, v => v.Val)));

        static string Cell(string sql) => DatabaseHelper.QueryData(sql).Rows[0][0].ToString();

        static object Call(object obj, string method, params object[] args) =>
            obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);

        static Control Ctl(Form form, string name) => (Control)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        // The Accounts page over the given accounts, with its filter boxes, as its Load makes it (without the QuickBooks check)
        static FormAccounts AccountsPage(System.Data.DataTable accounts)
        {
            var form = new FormAccounts();
            _ = form.Handle;
            Call(form, "LoadTable", accounts, false);
            Call(form, "InitializeFilterBoxes");
            return form;
        }

        static string[] Shown(FormAccounts form) =>
            ((DataGridView)Ctl(form, "dgvAccounts")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ACCT_NO"].Value.ToString()).ToArray();

        // SaveChanges of the changeout, with the title of the message box it shows (closed at once), if any
        static (bool, string) SaveChangeout(FormMeterChangeout form)
        {
            string title = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    title ??= box.Text;
                    box.Close();
                }
            };
            timer.Start();
            try { return ((bool)Call(form, "SaveChanges"), title); }
            finally { timer.Stop(); }
        }

        [Fact]
        public void AccountsListActiveOnesWithTheirLocationAndInactiveOnesWithout()
        {
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000020"), ("LAST", "GONE"));
            Assert.Equal(new[] { "000010" }, DatabaseHelper.QueryAccountsTable(true).Rows.Cast<System.Data.DataRow>().Select(r => r["ACCT_NO"].ToString()));
            var inactive = DatabaseHelper.QueryAccountsTable(false);
            Assert.Equal(new[] { "000020" }, inactive.Rows.Cast<System.Data.DataRow>().Select(r => r["ACCT_NO"].ToString()));

            Account.ConnectServiceLocToAccount("2001-0009", "000020");      // while the inactive ones are shown
            Assert.Equal(2, DatabaseHelper.GetAccountsTable().Rows.Count); // then Show Active
        }

        [Fact]
        public void SelectedAccountShowsItsServiceUtilitiesAndThe36NewestUsages()
        {
            var acct = new Account("000010");
            Assert.Equal("12 OAK", acct.GetService().ServiceAddr);
            Assert.Equal("WATER", acct.GetUtilities().First().Name);
            Assert.NotNull(acct.GetUtilities().First().Icon);
            Assert.Equal(4000, acct.GetUtilities().First().CurRead);
            Assert.Equal(0, new Utility("000404", "1WATER").CurRead);   // no such account: no reads

            var history = DatabaseHelper.QueryRecentUsage("000010", 36);
            Assert.Equal(36, history.Rows.Count);
            Assert.Equal("40", history.Rows[0]["REF_NO"].ToString());

            var grid = new UsageGridView { DataSource = history };
            Call(grid, "UsageGridView_CellFormatting", grid, new DataGridViewCellFormattingEventArgs(0, -1, "Ref #", typeof(string), new DataGridViewCellStyle()));
        }

        // Show Inactive: each filter box that holds text narrows the accounts; clearing one (Esc) keeps the others
        [Fact]
        public void AccountsMatchEveryFilterBoxThatHoldsText()
        {
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000020"), ("LAST", "DOE"), ("FIRST", "JANE"));
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000030"), ("LAST", "SMITH"), ("FIRST", "JANE"));
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000040"), ("LAST", "DOE"), ("FIRST", "JOHN"));
            using var form = AccountsPage(DatabaseHelper.QueryAccountsTable(false));
            PlaceholderTextBox Box(string col) => (PlaceholderTextBox)form.Controls.Find("txtFilter_" + col, true).Single();
            Box("LAST").IsLocked = Box("FIRST").IsLocked = true;   // typed, but filtered here rather than after the typing pause
            Box("LAST").Text = "DOE";
            Box("FIRST").Text = "JANE";
            Call(form, "UpdateSearch", "FIRST");
            Assert.Equal(new[] { "000020" }, Shown(form));

            Call(form, "TxtFilter_KeyDown", Box("FIRST"), new KeyEventArgs(Keys.Escape));
            Assert.Equal(new[] { "000020", "000040" }, Shown(form));
            Box("FIRST").ShowPlaceholder();                             // the box then loses the focus
            Call(Box("FIRST"), "RemovePlaceholder", Box("FIRST"), EventArgs.Empty);   // and gets it back: empty for typing
            Assert.Equal("", Box("FIRST").Text);
        }

        [Fact]
        public void AccountsRestoreTheSavedColumnOrderAndCopyAnEmptyCell()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(FormAccounts).Assembly
                .GetType("DALNETEC.Properties.Settings").GetProperty("Default").GetValue(null);
            object saved = settings["ColumnOrder"];
            try
            {
                using var form = AccountsPage(DatabaseHelper.GetAccountsTable());
                var grid = (DataGridView)Ctl(form, "dgvAccounts");
                var order = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).Where(n => n != "PARCEL").ToList();
                order.Insert(6, "PARCEL");   // at a position no less than the length of its name
                settings["ColumnOrder"] = string.Join(",", order);
                Call(form, "RestoreColumnOrder");
                Assert.Equal(order, grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name));

                grid.CurrentCell = grid.Rows[0].Cells["MIDDLE"];   // empty
                Call(form, "copyToolStripMenuItem_Click", form, EventArgs.Empty);
            }
            finally { settings["ColumnOrder"] = saved; }
        }

        [Fact]
        public void AccountInfoKeepsTheSuffixAndSavesAccountAndLocation()
        {
            var acct = new Account("000010");
            var form = new FormAccountInfo(acct);
            Call(form, "InitForm");
            Ctl(form, "txtStreet").Text = "ELM";
            Ctl(form, "txtLast").Text = "DOE-SMITH";

            Assert.True(acct.UpdateAccount((Dictionary<string, object>)Call(form, "GetAccountFields")));
            Assert.True(acct.GetService().UpdateService((Dictionary<string, object>)Call(form, "GetServiceFields")));

            Assert.Equal("DOE-SMITH", Cell($"SELECT LAST FROM {DbCfg.AccountsTbl} WHERE ACCT_NO = '000010'"));
            Assert.Equal("ELM|ST", Cell($"SELECT STREET + '|' + SUFFIX FROM {DbCfg.ServiceTbl} WHERE SERV_ID = '2001-0001'"));
        }

        [Fact]
        public void AccountInfoKeepsTheRouteAfterRemoveAndAddOfALocationOnTheSameRoute()
        {
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "2001-0002"), ("NUMBER", "14"), ("STREET", "OAK"), ("ROUTE_NO", "1"));
            var acct = new Account("000010");
            var form = new FormAccountInfo(acct);
            Call(form, "InitForm");
            Call(form, "btnRemoveService_Click", form, EventArgs.Empty);
            Ctl(form, "txtLocationNo").Text = "2001-0002";
            Call(form, "btnAddService_Click", form, EventArgs.Empty);

            Assert.Equal("1", Ctl(form, "ddRoute").Text);
            Assert.True(acct.GetService().UpdateService((Dictionary<string, object>)Call(form, "GetServiceFields")));
            Assert.Equal("1", Cell($"SELECT ROUTE_NO FROM {DbCfg.ServiceTbl} WHERE SERV_ID = '2001-0002'"));
        }

        [Fact]
        public void AccountInfoSaveUpdatesTheQuickBooksCustomer()
        {
            string qb = Path.Combine(TestData.Folder, "company.xml");
            File.WriteAllText(qb, "<Company><Customer><ListID>80000001-1</ListID><EditSequence>1</EditSequence><Name>DOE JOHN 000010</Name>" +
                "<FirstName>JOHN</FirstName><LastName>DOE</LastName><AccountNumber>000010</AccountNumber><Balance>0.00</Balance></Customer></Company>");
            Environment.SetEnvironmentVariable("DALNETEC_QB", qb);
            try
            {
                var acct = new Account("000010");
                acct.UpdateAccount(new Dictionary<string, object> { { "LAST", "ROE" } });
                Assert.True((bool)Call(new FormAccountInfo(acct), "UpdateQbCustomer", acct, "80000001-1"));
                Assert.Equal("ROE", XDocument.Load(qb).Descendants("LastName").Single().Value);
            }
            finally { Environment.SetEnvironmentVariable("DALNETEC_QB", null); }
        }

        [Fact]
        public void NotesAreSavedOnTheAccount()
        {
            Assert.True(DatabaseHelper.UpdateCell(DbCfg.AccountsTbl, "CUSTNOTE", "dog in yard", "ACCT_NO = '000010'"));
            Assert.Equal("dog in yard", new Account("000010").Notes);
        }

        [Fact]
        public void ConnectTakesOnlyAFreeLocationAndDisconnectFreesIt()
        {
            Assert.False(Service.IsServiceLocAvailable("2001-0001"));   // in use
            Assert.False(Service.IsServiceLocAvailable("2001-0404"));   // no such location
            Assert.True(Service.IsServiceLocAvailable("2001-0009"));

            var acct = new Account("000010");
            acct.DisconnectServiceLoc();
            Assert.Null(acct.GetService());
            Assert.True(Service.IsServiceLocAvailable("2001-0001"));
            Assert.Equal("", Cell($"SELECT COALESCE(MAX(ACCT_NO), '') FROM {DbCfg.UtilityTbl} WHERE SERV_ID = '2001-0001'"));

            acct.ConnectServiceLoc("2001-0009");
            Assert.Equal("2001-0009", acct.GetService().ServiceId);
            Assert.Equal("000010", acct.GetUtilities().Single().Parent.AcctNo);
            Assert.Equal("2001-0009", Cell($"SELECT SERV_ID FROM {DbCfg.AccountsTbl} WHERE ACCT_NO = '000010'"));
        }

        [Fact]
        public void ArchiveMovesTheAccountAndFreesItsLocation()
        {
            Assert.True(new Account("000010").Archive());
            Assert.Equal("0", Cell($"SELECT COUNT(*) FROM {DbCfg.AccountsTbl}"));
            Assert.Equal("DOE|2001-0001", Cell($"SELECT LAST + '|' + SERV_ID FROM {DbCfg.ArchivedAccountsTbl} WHERE ACCT_NO = '000010'"));
            Assert.True(Service.IsServiceLocAvailable("2001-0001"));
        }

        [Fact]
        public void MeterInfoSavesTheUtilityAndEdusCopyToTheOtherUtilities()
        {
            var water = new Account("000010").GetUtilities().First();
            Assert.True(water.UpdateUtility(new Dictionary<string, object> { { "RATE_CODE", "W2" }, { "SERV_STAT", "INACTIVE" }, { "NO_OF_DIAL", 5 } }));
            foreach (Utility u in water.Parent.GetUtilities())
                Assert.True(u.UpdateUtility(new Dictionary<string, object> { { "NO_OF_MIN", 3 } }));

            var saved = new Utility("000010", "1WATER");
            Assert.Equal(("W2", "INACTIVE", 5, 3), (saved.RateCode, saved.Status, saved.Dials, saved.Edus));
            Assert.Equal("5", Cell($"SELECT COUNT(*) FROM {DbCfg.UtilityTbl} WHERE NO_OF_MIN = 3"));
        }

        [Fact]
        public void ChangeoutPostsTheOldMetersFinalUsageAndStartsTheNewMeter()
        {
            var water = new Account("000010").GetUtilities().First();
            var info = new FormMeterInfo(water);
            var form = new FormMeterChangeout(water, info);
            Call(form, "FormMeterChangeout_Load", form, EventArgs.Empty);
            Assert.Equal("4000", Ctl(form, "txtPrevRead").Text);
            Ctl(form, "txtCurrRead").Text = "5500";
            Ctl(form, "txtMeterNo").Text = "M2";

            Assert.True((bool)Call(form, "SaveChanges"));

            var rows = DatabaseHelper.QueryData($"SELECT METER_NO, PRIOR_READ, CUR_READ FROM {DbCfg.UsageHistoryTbl} WHERE REF_NO = 'CHANGEOUT' ORDER BY TRAN_DATE");
            Assert.Equal(new[] { "M1|4000|5500", "M2|0|-1500" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]}|{r[1]}|{r[2]}"));
            Assert.Equal("M2", new Utility("000010", "1WATER").MeterNo);
            Assert.Equal(1500, BillCycle.ChangeoutDict["M2"]);
            BillCycle.ChangeoutDict.Remove("M2");
        }

        [Fact]
        public void ChangeoutRefusesAReadingOrADateThatIsNone()
        {
            var water = new Account("000010").GetUtilities().First();
            var form = new FormMeterChangeout(water, new FormMeterInfo(water));
            Call(form, "FormMeterChangeout_Load", form, EventArgs.Empty);
            Ctl(form, "txtMeterNo").Text = "M2";
            Ctl(form, "txtCurrRead").Text = "";
            Assert.Equal((false, "Input Error"), SaveChangeout(form));

            Ctl(form, "txtCurrRead").Text = "5500";
            Ctl(form, "txtInstall").Text = "13/45/2025";
            Assert.Equal((false, "Input Error"), SaveChangeout(form));

            Assert.Equal("0", Cell($"SELECT COUNT(*) FROM {DbCfg.UsageHistoryTbl} WHERE REF_NO = 'CHANGEOUT'"));
            Assert.Equal("M1", new Utility("000010", "1WATER").MeterNo);
        }

        [Fact]
        public void ChangeoutOfAMeterWithoutReadingsPostsItsFinalRead()
        {
            Insert(DbCfg.AccountsTbl, ("ACCT_NO", "000020"), ("LAST", "ROE"));
            Account.ConnectServiceLocToAccount("2001-0009", "000020");
            var water = new Account("000020").GetUtilities().Single();
            var form = new FormMeterChangeout(water, new FormMeterInfo(water));
            Call(form, "FormMeterChangeout_Load", form, EventArgs.Empty);
            Assert.Equal("0", Ctl(form, "txtPrevRead").Text);
            Ctl(form, "txtCurrRead").Text = "150";
            Ctl(form, "txtMeterNo").Text = "M9";

            Assert.Equal((true, null), SaveChangeout(form));
            Assert.Equal("0|150", Cell($"SELECT PRIOR_READ + '|' + CUR_READ FROM {DbCfg.UsageHistoryTbl} WHERE REF_NO = 'CHANGEOUT' ORDER BY TRAN_DATE"));
            BillCycle.ChangeoutDict.Remove("M9");
        }

        [Fact]
        public void ServiceLocationEditSavesTheFields()
        {
            var form = new FormCreateService("2001-0009");
            Call(form, "FormCreateService_Load", form, EventArgs.Empty);
            Assert.Equal("MAPLE", Ctl(form, "txtStreet").Text);
            Ctl(form, "txtSuffix").Text = "CT";
            var serv = new Service("2001-0009");
            Assert.True(serv.UpdateService((Dictionary<string, object>)Call(form, "GetServiceFields")));
            Assert.Equal("99 MAPLE CT", Cell($"SELECT ADDR FROM {DbCfg.ServiceTbl} WHERE SERV_ID = '2001-0009'"));
        }
    }
}
