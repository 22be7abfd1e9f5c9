/*
 * Renders each PrintableDoc report into a per-instance folder holding copies of the built .rdlc
 * definitions. It then reads the PDF's drawn strings back with PdfSharp and checks them as one
 * '|'-joined text. The constructor builds three accounts, two with a service, route and water
 * meter and one with none, plus four usage rows. Doc points a PrintableDoc at the folder through
 * its private projectFolder, and Dispose deletes the folder and everything in it.
 */
extern alias app;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using SqlException = app::System.Data.SqlClient.SqlException;

namespace DALNETEC.Tests
{
    // Each report through PrintableDoc on a small data set: the PDF holds the rows of its query (empty cells draw no text).
    public class ReportTests : IDisposable
    {
        private readonly string folder = Path.Combine(TestData.Folder, "reports-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            TestData.FreshDatabase();
            Directory.CreateDirectory(Path.Combine(folder, "Reporting"));
            // The definitions are copied so a test can delete one, as the last test does with
            // Accounts.rdlc, without touching the build output.
            foreach (string rdlc in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reporting"), "*.rdlc"))
                File.Copy(rdlc, Path.Combine(folder, "Reporting", Path.GetFileName(rdlc)));

            // 1001 and 1002 on routes "01" and "2" with a water meter each; 1003 has no service (inactive)
            Account("1001", "SMITH", "S1", "01", "M1", "5/8");
            Account("1002", "ADAMS", "S2", "2", "M2", "1");
            // With no service ID, the account row gets DBNull and no service or utility row; the
            // reports list this account as Inactive.
            Account("1003", "BROWN", null, null, null, null);
            Usage("S1", "1001", 1500, new DateTime(2026, 10, 31, 9, 0, 0));
            Usage("S1", "1001", 1200, new DateTime(2026, 11, 30, 14, 0, 0));   // last day of November, after midnight
            Usage("S2", "1002", 3400, new DateTime(2026, 11, 1));
            Usage("S2", "1002", 2000, new DateTime(2026, 12, 1));
        }

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void RouteSheetHoldsTheChosenRoutesMetersWithTheirLatestReading()
        {
            using (var panel = new RouteSelectionPanel())
            {
                panel.ShowAndSetup();
                ((CheckBox)panel.Controls.Find("cbRoute01", true).Single()).Checked = true;   // route "01" is route 1
                Doc().GenerateRouteSheet(panel.GetSelectedRoutes());
            }
            string text = Text("RouteSheet.pdf");
            Assert.Contains("RoutesDataSet (1 rows)", text);
            // The row shows route 01, read sequence 10, the name as LAST FIRST, the address from
            // account 1001's street number 1, and the later of M1's two readings: 1200, not 1500.
            Assert.Contains("|01|10|S1|1001|SMITH JOHN|1 MAIN ST|M1|1200|11/30/2026|", text);

            // A route with no services still renders a report, with an empty data set.
            Doc().GenerateRouteSheet(new List<int> { 7 });
            Assert.Contains("RoutesDataSet (0 rows)", Text("RouteSheet.pdf"));
        }

        [Theory]
        [InlineData("Accounts", "Any", "1002|ADAMS JOHN|2 MAIN ST|S2|2|Active|1003|BROWN JOHN|Inactive|1001|SMITH JOHN|1 MAIN ST|S1|01|Active|")]
        [InlineData("Accounts", "Inactive", "(1 rows)|ACCT_NO|REV_FNAME|ADDR|SERV_ID|ROUTE_NO|STATUS|1003|BROWN JOHN|Inactive|")]
        [InlineData("AccountContacts", "Active", "(2 rows)|ACCT_NO|REV_FNAME|ADDR1|ADDR2|CITY|STATE|ZIP|H_PHONE|W_PHONE|C_PHONE|EMAIL|STATUS|"
            + "1002|ADAMS JOHN|PO BOX 1002|Dalnetec|PA|15000|555-1002|1002@x.org|Active|1001|SMITH JOHN|")]
        public void AccountReportsAreSortedByNameAndFilteredByStatus(string report, string filter, string rows)
        {
            var doc = Doc();
            // Both reports sort by REV_FNAME, so ADAMS comes before BROWN and BROWN before SMITH.
            // Empty cells such as 1003's address draw nothing, so its name is followed directly by
            // its status.
            if (report == "Accounts") doc.GenerateAccountsReport("REV_FNAME", filter);
            else doc.GenerateAccountContactsReport("REV_FNAME", filter);
            Assert.Contains(rows, Text(report + "Report.pdf"));
        }

        // The month's readings by utility and meter size, the last day's whole; then the accounts and services read
        [Theory]
        [InlineData(false, "UsageSummaryReport.pdf", "|1WATER|W1|Water|1|1|3,400|3,400|1WATER|W1|Water|5/8|1|1,200|1,200|")]
        [InlineData(true, "UsageSummaryBySizeReport.pdf", "|1WATER|1|W1|Water|1|3,400|3,400|1WATER|5/8|W1|Water|1|1,200|1,200|")]
        public void UsageReportsSumTheMonthsReadings(bool bySize, string pdf, string rows)
        {
            var doc = Doc();
            // Month 11 takes 1002's reading from the month's first day and 1001's afternoon
            // reading on its last day, the 3400 and 1200 rows; the other two readings fall in
            // other months.
            if (bySize) doc.GenerateUsageBySizeReport(11, 2026);
            else doc.GenerateUsageSummaryReport(11, 2026);
            string text = Text(pdf);
            Assert.Contains("MonthYear: November 2026|UsageSummaryDataSet (2 rows)", text);
            Assert.Contains(rows, text);
            Assert.Contains("AcctServCountsDataSet (1 rows)|UTILITY|ACCOUNTS|SERVICES|1WATER|2|2|", text);
        }

        [Fact]
        public void DepWaterUsageHasOneRowPerMonthOfTheYear()
        {
            // The range covers twelve months. A month without readings prints zeros, and month 11
            // sums its two readings: 3400 + 1200 = 4600.
            Doc().GenerateDEPWaterUsageReport(new DateTime(2026, 1, 1), new DateTime(2027, 1, 1));
            string text = Text("DEP_WaterUsageReport.pdf");
            Assert.Contains("DEPWaterUsageDataSet (12 rows)", text);
            Assert.Contains("|September 2026|0|0|0|October 2026|1|1,500|1,500|November 2026|2|4,600|4,600|December 2026|1|2,000|2,000|", text);
        }

        [Fact]
        public void OpenBalanceListsTheCustomersGiven()
        {
            // The customers are used as given rather than queried, and balances print as currency.
            Doc().GenerateOpenBalanceReport(new List<Customer> { new Customer("SMITH JOHN", "1001", 12.5m), new Customer("ADAMS JOHN", "1002", 3m) }, "FullName");
            Assert.Contains("CustomerDataSet (2 rows)|FullName|AcctNo|Balance|SMITH JOHN|1001|$12.50|ADAMS JOHN|1002|$3.00|", Text("OpenBalanceReport.pdf"));
        }

        // A saved template is read back as Settings' Reports menu reads it and prints its query's rows, cell by cell
        [Fact]
        public void SavedTemplateIsListedAndPrintsItsQuery()
        {
            // The templates file sits in the build output's Reporting folder, not the per-test
            // copy, so it is deleted before the test and again in finally.
            string templates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reporting", "Templates.json");
            File.Delete(templates);
            try
            {
                // The saved file lists Old then Meters in the order saved, and SortOptions survive
                // the JSON round trip.
                new ReportTemplate("Old", "SELECT 1", new List<string> { "A" }).SaveTemplate();
                new ReportTemplate("Meters", "SELECT ACCT_NO, METER_NO FROM Utilities WHERE UTILITY = '1WATER' ORDER BY ACCT_NO",
                    new List<string> { "ACCT_NO", "METER_NO" }).SaveTemplate();

                var saved = JsonSerializer.Deserialize<List<ReportTemplate>>(File.ReadAllText(templates));
                Assert.Equal(new[] { "Old", "Meters" }, saved.Select(t => t.Name));
                Assert.Equal(new[] { "ACCT_NO", "METER_NO" }, saved[1].SortOptions);

                // The generic data set has one row per cell: two accounts times two columns gives
                // 4 rows of row index, column name and value.
                Doc().GenerateReport(saved[1], "METER_NO");
                Assert.Contains("ReportName: Meters|UniversalDataSet (4 rows)|RowIndex|ColumnName|Value|1|ACCT_NO|1001|1|METER_NO|M1|2|ACCT_NO|1002|2|METER_NO|M2|",
                    Text("Meters.pdf"));
            }
            finally { File.Delete(templates); }
        }

        // A generic report's rows follow the sort chosen in FormReportSort, numbers as numbers
        [Fact]
        public void GenericReportRowsFollowTheChosenSort()
        {
            foreach (var (num, amt) in new[] { ("01", 15m), ("02", 4m), ("03", 5m) })
                Assert.Null(DatabaseHelper.InsertRow(DbCfg.RateAmountsTbl, new Dictionary<string, object> { { "RATE_CODE", "X1" }, { "RATENUM", num }, { "RATEAMT", amt } }));
            var template = new ReportTemplate("Rates", "SELECT RATEAMT, RATENUM FROM Rates WHERE RATE_CODE = 'X1' ORDER BY RATENUM DESC", new List<string> { "RATEAMT", "RATENUM" });

            IEnumerable<string> Printed(string sort)
            {
                Doc().GenerateReport(template, sort);
                // Each cell prints its column name and then its value, so the digits after
                // RATENUM| are each row's number, in print order.
                return Regex.Matches(Text("Rates.pdf"), @"RATENUM\|(\d+)").Cast<Match>().Select(m => m.Groups[1].Value);
            }
            // Sorting by RATEAMT orders the amounts 4, 5, 15, giving 02, 03, 01, where a text sort
            // would put 15 first. The chosen sort wins over the query's own DESC order.
            Assert.Equal(new[] { "02", "03", "01" }, Printed("RATEAMT"));
            Assert.Equal(new[] { "01", "02", "03" }, Printed("RATENUM"));
        }

        // A generic report whose query can't run fails before any PDF; without a report definition none is rendered
        [Fact]
        public void BadQueryOrMissingDefinitionFails()
        {
            // The query fails while the data is fetched, so no Bad.pdf is written.
            Assert.Throws<SqlException>(() => Doc().GenerateReport(new ReportTemplate("Bad", "SELECT NO_SUCH FROM Accounts", new List<string>()), "ACCT_NO"));
            Assert.False(File.Exists(Path.Combine(folder, "Reporting", "Bad.pdf")));

            File.Delete(Path.Combine(folder, "Reporting", "Accounts.rdlc"));
            // With Accounts.rdlc gone from the folder's copies, rendering throws
            // FileNotFoundException and writes no PDF.
            Assert.Throws<FileNotFoundException>(() => Doc().GenerateAccountsReport("ACCT_NO", "Any"));
            Assert.False(File.Exists(Path.Combine(folder, "Reporting", "AccountsReport.pdf")));
        }

        private PrintableDoc Doc()
        {
            var doc = new PrintableDoc();
            // projectFolder is private, so reflection points the report's .rdlc lookup and PDF
            // output at this instance's folder.
            typeof(PrintableDoc).GetField("projectFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(doc, folder);
            return doc;
        }

        // The text the PDF draws, in order, each string followed by '|'
        private string Text(string pdf)
        {
            var text = new StringBuilder();
            using (PdfDocument document = PdfReader.Open(Path.Combine(folder, "Reporting", pdf), PdfDocumentOpenMode.Modify))
                foreach (PdfPage page in document.Pages)
                {
                    // CreateSingleContent joins the page's content streams, and UnfilteredValue
                    // gives their decoded bytes, read as Windows-1252 text.
                    string content = Encoding.GetEncoding(1252).GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue);
                    // Matches each literal string drawn with the Tj operator, allowing backslash
                    // escapes inside it. The replace then drops each escaping backslash, so \(
                    // becomes (.
                    foreach (Match m in Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\) Tj"))
                        text.Append(Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")).Append('|');
                }
            return text.ToString();
        }

        private static void Account(string acctNo, string last, string servId, string route, string meter, string size)
        {
            Assert.Null(DatabaseHelper.InsertRow(DbCfg.AccountsTbl, new Dictionary<string, object> { { "ACCT_NO", acctNo }, { "LAST", last }, { "FIRST", "JOHN" },
                { "ADDR1", "PO BOX " + acctNo }, { "CITY", "Dalnetec" }, { "STATE", "PA" }, { "ZIP", "15000" }, { "H_PHONE", "555-" + acctNo },
                { "EMAIL", acctNo + "@x.org" }, { "SERV_ID", (object)servId ?? DBNull.Value } }));
            if (servId == null) return;
            // NUMBER is the account after its first three characters, so 1001 gives street number
            // 1; UTIL_PK below is the account parsed as an int.
            Assert.Null(DatabaseHelper.InsertRow(DbCfg.ServiceTbl, new Dictionary<string, object> { { "SERV_ID", servId }, { "NUMBER", acctNo.Substring(3) },
                { "STREET", "MAIN" }, { "SUFFIX", "ST" }, { "ROUTE_NO", route }, { "ACCT_NO", acctNo } }));
            Assert.Null(DatabaseHelper.InsertRow(DbCfg.UtilityTbl, new Dictionary<string, object> { { "UTIL_PK", int.Parse(acctNo) }, { "SERV_ID", servId },
                { "ACCT_NO", acctNo }, { "UTILITY", "1WATER" }, { "RATE_CODE", "W1" }, { "SERV_STAT", "ACTIVE" }, { "METER_NO", meter }, { "READ_SEQ", "10" }, { "SIZE", size } }));
        }

        private static void Usage(string servId, string acctNo, int usage, DateTime date)
        {
            // The meter follows the service, M1 for S1 and M2 otherwise, and the usage is also
            // stored as billed usage and as the current reading.
            Assert.Null(DatabaseHelper.InsertRow(DbCfg.UsageHistoryTbl, new Dictionary<string, object> { { "UTILITY", "1WATER" }, { "SERV_ID", servId },
                { "ACCT_NO", acctNo }, { "RATE_CODE", "W1" }, { "ACT_USAGE", usage }, { "BILL_USAGE", usage }, { "METER_NO", servId == "S1" ? "M1" : "M2" },
                { "CUR_READ", usage }, { "TRAN_DATE", date }, { "CUR_DATE", date } }));
        }
    }
}
