/*
 * Exercises the company-file helpers, FormQuickBooks and FormRemapCusts against an XML company
 * file written into TestData.Folder and named by the DALNETEC_QB environment variable. The
 * constructor rebuilds the database with three accounts on routes 1, 1 and 2, writes the file,
 * sets the variable and refreshes balances; Dispose clears the variable and refreshes again. Post
 * sends one-line invoices or credit memos and returns the parsed error, and LoadRemap builds the
 * remap form by reflection without its constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;
using DALNETEC.Settings;
using DALNETEC.SubForms;
using Xunit;

namespace DALNETEC.Tests
{
    // The QuickBooks window's jobs against the stand-in with the tests' own company file (DALNETEC_QB)
    public class QuickBooksTests : IDisposable
    {
        private readonly string company = Path.Combine(TestData.Folder, "company.xml");

        public QuickBooksTests()
        {
            TestData.FreshDatabase();
            // Each tuple yields a service row placing the account on its route and an account row
            // linked to it by SERV_ID, so 1001 and 1002 share route 1.
            foreach (var (acct, last, first, serv, route) in new[] {
                ("1001", "DOE", "JOHN", "S1", "1"), ("1002", "SMITH", "ANNA", "S2", "1"), ("1003", "BROWN", "BOB", "S3", "2") })
            {
                Assert.Null(DatabaseHelper.InsertRow(DbCfg.ServiceTbl, new Dictionary<string, object> { { "SERV_ID", serv }, { "ACCT_NO", acct }, { "ROUTE_NO", route } }));
                Assert.Null(DatabaseHelper.InsertRow(DbCfg.AccountsTbl, new Dictionary<string, object> { { "ACCT_NO", acct }, { "LAST", last }, { "FIRST", first }, { "SERV_ID", serv } }));
            }
            // Account 1001 has a customer with a 12.50 balance and 1002 has none. BROWN B OLD is
            // filed under account 77 but has the first and last name of database account 1003.
            WriteCompany(company, "<Customer><Name>DOE JOHN 1001</Name><FirstName>JOHN</FirstName><LastName>DOE</LastName><AccountNumber>1001</AccountNumber><Balance>12.50</Balance></Customer>" +
                                  "<Customer><Name>BROWN B OLD</Name><FirstName>BOB</FirstName><LastName>BROWN</LastName><AccountNumber>77</AccountNumber></Customer>");
            Environment.SetEnvironmentVariable("DALNETEC_QB", company);
            QuickBooksHelper.RefreshCustomerBalances();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DALNETEC_QB", null);
            QuickBooksHelper.RefreshCustomerBalances();
        }

        /// <summary>
        /// The file always lists one ItemService per QbCfg.QbItems entry and the configured
        /// template ahead of the given customers, so ValidateQuickBooksSetup finds nothing wrong
        /// until a test edits it; each call replaces the whole file.
        /// </summary>
        private static void WriteCompany(string path, string customers) =>
            File.WriteAllText(path, "<Company>" + string.Concat(QbCfg.QbItems.Select(i => $"<ItemService><Name>{i}</Name></ItemService>")) +
                $"<Template><Name>{QbCfg.InvoiceTemplate}</Name></Template>{customers}</Company>");

        /// <summary>
        /// Reads the file back keyed by AccountNumber text. A Customer without AccountNumber or
        /// Balance throws, through the null key or the decimal cast of a missing element, and so
        /// does a repeated account number.
        /// </summary>
        private Dictionary<string, (string Name, decimal Balance)> Customers() =>
            XDocument.Load(company).Root.Elements("Customer").ToDictionary(c => (string)c.Element("AccountNumber"), c => ((string)c.Element("Name"), (decimal)c.Element("Balance")));

        /// <summary>
        /// Posts one line of quantity 1 under reference R1; rs names the response element
        /// ParseAndGetError reads, and the tests take a null result as a posted document.
        /// </summary>
        private static string Post(string acctNo, string item, decimal amount, string rs)
        {
            var line = new List<(string, string, int, decimal)> { (item, item + " Starting Balance", 1, Math.Abs(amount)) };
            // The sign only picks the document: -4.25 goes out as a credit memo of 4.25, while
            // zero or more becomes an invoice due a month after today.
            string xml = amount < 0 ? QuickBooksHelper.BuildCreditMemoXml(new Customer(acctNo), "R1", line, DateTime.Today)
                : QuickBooksHelper.BuildInvoiceXml(new Customer(acctNo), "R1", line, DateTime.Today, DateTime.Today.AddMonths(1));
            return QuickBooksHelper.ParseAndGetError(QuickBooksHelper.SendToQuickBooks(xml), rs);
        }

        [Fact]
        public void TestConnectionAndValidateContents()
        {
            Assert.True(QuickBooksHelper.IsQuickBooksReady());
            Assert.Empty(FormQuickBooks.ValidateQuickBooksSetup());

            // Renaming the sewer usage item, and every occurrence of the template name, leaves two
            // problems, reported item first, then template.
            File.WriteAllText(company, File.ReadAllText(company).Replace($"<Name>{QbCfg.SewerUsageItem}</Name>", "<Name>Other</Name>").Replace(QbCfg.InvoiceTemplate, "Plain"));
            Assert.Equal(new[] { "Missing Item: " + QbCfg.SewerUsageItem, "Missing Template: " + QbCfg.InvoiceTemplate }, FormQuickBooks.ValidateQuickBooksSetup());
        }

        [Fact]
        public void WithoutCompanyFileQuickBooksIsNotOpen()
        {
            File.Delete(company);
            Assert.False(QuickBooksHelper.IsQuickBooksReady());
            Assert.Null(QuickBooksHelper.GetCustomerBalances());
            Assert.Null(QuickBooksHelper.GetCustomerListIds());
        }

        // Validate finds the routes' accounts missing in QuickBooks; Initialize (CreateSeparateCustomers) adds them, a used name fails
        [Fact]
        public void ValidateAndInitializeCreateTheMissingCustomersOfTheRoutes()
        {
            Assert.Empty(DatabaseHelper.QueryAllCustomersFromRoutes(new List<int>()));
            // Route 1 holds 1001 and 1002, and 1001 already has a customer, so only 1002 is
            // missing. Its name is LAST FIRST ACCT_NO.
            var missing = QuickBooksHelper.GetMissingCustomers(DatabaseHelper.QueryAllCustomersFromRoutes(new List<int> { 1 }));
            Assert.Equal(new[] { "SMITH ANNA 1002" }, missing.Select(c => c.FullName));
            Assert.Contains(new Customer("1002"), new HashSet<Customer>(missing));     // found by account number alone, hashed too

            // Only database rows whose account is in the missing list are sent, each as a customer
            // add that has to succeed.
            foreach (DataRow row in DatabaseHelper.QueryAccountsInfo().Rows)
                if (missing.Contains(new Customer(row["ACCT_NO"].ToString())))
                    Assert.True(QuickBooksHelper.TryAddSendingToQb(new Account(row).ToQbXml(), "CustomerAddRs"));
            Assert.Empty(QuickBooksHelper.GetMissingCustomers(DatabaseHelper.QueryAllCustomersFromRoutes(new List<int> { 1 })));
            Assert.Equal("SMITH ANNA 1002", Customers()["1002"].Name);

            // Adding the first account again reuses a name already in the file, so it fails with
            // error 3100 and the file keeps its three customers: 1001, 77 and the new 1002.
            DataRow doe = DatabaseHelper.QueryAccountsInfo().Rows[0];
            string error = QuickBooksHelper.ParseAndGetError(QuickBooksHelper.SendToQuickBooks(new Account(doe).ToQbXml()), "CustomerAddRs");
            Assert.StartsWith("QuickBooks error: 3100", error);
            Assert.Equal(3, Customers().Count);
        }

        // Export Balances writes what Import Balances posts into another company: invoices, credit memos where negative
        [Fact]
        public void ExportedBalancesImportIntoAnotherCompany()
        {
            // The credit memo gives account 77 a negative balance beside 1001's 12.50. The file's
            // two customers then give WriteBalancesCsv two rows, each under the water usage item.
            Assert.Null(Post("77", QbCfg.WaterUsageItem, -4.25m, "CreditMemoAddRs"));
            string csv = Path.Combine(TestData.Folder, "balances.csv");
            Assert.Equal(2, FormQuickBooks.WriteBalancesCsv(csv));
            Assert.Equal(new[] { "ACCT_NO,Charge Description,Balance", $"1001,{QbCfg.WaterUsageItem},12.50", $"77,{QbCfg.WaterUsageItem},-4.25" }, File.ReadAllLines(csv));

            // the other company file holds the same customers under other ListIDs
            WriteCompany(company, "<Customer><ListID>X1</ListID><Name>B</Name><AccountNumber>77</AccountNumber></Customer>" +
                                  "<Customer><ListID>X2</ListID><Name>D</Name><AccountNumber>1001</AccountNumber></Customer>");
            QuickBooksHelper.RefreshCustomerBalances();
            // After the header, each line is account, item and amount. Negative amounts go as
            // credit memos, so the new file's balances come back as 12.50 and -4.25.
            foreach (var split in File.ReadLines(csv).Skip(1).Select(l => l.Split(',')))
                Assert.Null(Post(split[0], split[1], decimal.Parse(split[2]), decimal.Parse(split[2]) < 0 ? "CreditMemoAddRs" : "InvoiceAddRs"));
            Assert.Equal(12.50m, Customers()["1001"].Balance);
            Assert.Equal(-4.25m, Customers()["77"].Balance);

            // An item the file lacks fails with error 3140 and leaves 1001's balance as it was.
            Assert.StartsWith("QuickBooks error: 3140", Post("1001", "No Such Item", 5m, "InvoiceAddRs"));
            Assert.Equal(12.50m, Customers()["1001"].Balance);
            Assert.Null(QuickBooksHelper.BuildInvoiceXml(new Customer("1002"), "R1", new List<(string, string, int, decimal)>(), DateTime.Today, DateTime.Today));
        }

        // A customer whose AccountNumber lists several accounts takes the invoices of each of them
        [Fact]
        public void InvoiceOfOneOfACustomersSeveralAccountsPosts()
        {
            // The only customer holds two account numbers in one element. Posting to 1003 lands on
            // that customer, which Customers() keys by the whole text.
            WriteCompany(company, "<Customer><Name>SMITH ANNA</Name><AccountNumber>1002,1003</AccountNumber></Customer>");
            QuickBooksHelper.RefreshCustomerBalances();
            Assert.Null(Post("1003", QbCfg.WaterUsageItem, 5m, "InvoiceAddRs"));
            Assert.Equal(5m, Customers()["1002,1003"].Balance);
        }

        // Remap matches accounts by account number, then by first and last name; renaming onto a used name fails
        [Fact]
        public void RemapMatchesByAccountThenNameAndRenameRefusesUsedName()
        {
            var form = LoadRemap();
            var table = (DataTable)Get(form, "table");
            // Maps each database account to the customer name linked to it. Missing marks an
            // account with no match, and that one row is the single error counted.
            var linked = table.AsEnumerable().ToDictionary(r => r["D_ACCT"].ToString(), r => r["C_NAME"].ToString());
            Assert.Equal(new Dictionary<string, string> { { "1001", "DOE JOHN 1001" }, { "1002", "Missing" }, { "1003", "BROWN B OLD" } }, linked);
            // Only 1003 is queued for update; it was matched by name to the customer filed under
            // account 77.
            Assert.Equal(new[] { "1003" }, ((List<DataRow>)Get(form, "toUpdate")).Select(r => r["D_ACCT"].ToString()));
            Assert.Equal("Errors: 1", ((Label)Get(form, "lblErrorCount")).Text);

            var (listId, editSeq) = QuickBooksHelper.GetCustomerIdentifiers("BROWN B OLD");
            Account doe = new Account(DatabaseHelper.QueryAccountsInfo().Rows[0]);   // named DOE JOHN 1001
            // Renaming that customer with the first account's data would reuse a taken name, so
            // error 3100 comes back and the customer keeps its old name.
            string error = QuickBooksHelper.ParseAndGetError(QuickBooksHelper.SendToQuickBooks(QuickBooksHelper.AccountToQbXmlUpdate(doe, listId, editSeq)), "CustomerModRs");
            Assert.StartsWith("QuickBooks error: 3100", error);
            Assert.Equal("BROWN B OLD", Customers()["77"].Name);
        }

        // Of QuickBooks customers without an account number, only the one matched by name leaves the unmapped list
        [Fact]
        public void RemapByNameLeavesOtherCustomersWithoutAccountNumberUnmapped()
        {
            // Neither customer has an AccountNumber. The second shares account 1003's first and
            // last name, though its Name differs, so it alone leaves the unmapped list.
            WriteCompany(company, "<Customer><Name>ZED ZACK</Name><FirstName>ZACK</FirstName><LastName>ZED</LastName></Customer>" +
                                  "<Customer><Name>Bob Brown</Name><FirstName>BOB</FirstName><LastName>BROWN</LastName></Customer>");
            Assert.Equal(new[] { "ZED ZACK" }, ((List<Customer>)Get(LoadRemap(), "customers")).Select(c => c.FullName));
        }

        // With no accounts the form still loads, its table empty
        [Fact]
        public void RemapLoadsWithNoAccounts()
        {
            TestData.FreshDatabase();
            Assert.Empty(((DataTable)Get(LoadRemap(), "table")).Rows);
        }

        // FormRemapCusts with its lists loaded as its constructor loads them
        private static FormRemapCusts LoadRemap()
        {
            // GetUninitializedObject runs no constructor or field initializer, so every field
            // keeps its default until it is set below.
            var form = (FormRemapCusts)FormatterServices.GetUninitializedObject(typeof(FormRemapCusts));
            GC.SuppressFinalize(form);   // its constructor asks a question in a MessageBox
            var table = new DataTable();
            foreach (var col in new[] { "D_ACCT", "D_LAST", "D_MIDDLE", "D_FIRST", "D_NAME", "C_NAME", "C_ACCT", "C_LAST", "C_MIDDLE", "C_FIRST" })
                table.Columns.Add(col);
            Set(form, "table", table);
            Set(form, "lblErrorCount", new Label());
            Set(form, "cbRenameFullNameOnly", new CheckBox());
            Call(form, "LoadDesiredCustomers");
            Call(form, "LoadCurrentCustomerNames");
            return form;
        }

        /// <summary>
        /// A misspelled name makes GetField or GetMethod return null, and the test then fails with
        /// a NullReferenceException rather than an assertion message.
        /// </summary>
        private static FieldInfo Field(string name) => typeof(FormRemapCusts).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        private static object Get(object o, string name) => Field(name).GetValue(o);
        private static void Set(object o, string name, object value) => Field(name).SetValue(o, value);
        private static void Call(object o, string name) => typeof(FormRemapCusts).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);
    }
}
