/*
 * Turns data into PDF reports with the local report engine and shows them. Each Generate method
 * loads its rows and binds them to an .rdlc template in the Reporting folder under the program's
 * start folder. It then sets the report parameters, renders to PDF and overwrites a fixed file
 * there, except GenerateReport, which names the file after its template. That path is kept in
 * outputPath, so the instance Preview shows whatever was generated last on the same object and
 * must be called after a Generate method. The static Preview opens any PDF path either in the
 * default program or in a modal viewer window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace DALNETEC
{
    public class PrintableDoc
    {
        /// <summary>
        /// Report templates and output files are found relative to the folder of the running
        /// executable.
        /// </summary>
        string projectFolder = Application.StartupPath;
        /// <summary>
        /// Empty until a Generate method runs, and Preview on an empty path returns without showing
        /// anything.
        /// </summary>
        string outputPath = "";

        public void Preview(bool browser = false, bool landscape = false)
        {
            Preview(this.outputPath, browser, landscape);
        }

        public static void Preview(string filePath, bool browser = false, bool landscape = false)
        {
            // Open in default browser
            if (browser && !string.IsNullOrEmpty(filePath))
            {
                // With browser set, the shell opens the file in whatever program is registered for
                // it, and the method returns without waiting for that program.
                Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                });
                return;
            }


            // Otherwise, preview inside WinForms
            if (string.IsNullOrEmpty(filePath))
                return;

            // Load the PDF from the file
            using (var document = PdfiumViewer.PdfDocument.Load(filePath))
            {
                // Create a form to host the viewer
                using var form = new Form
                {
                    Text = "PDF Preview",
                    Width = 760,
                    Height = 960
                };
                // Landscape swaps the 760 by 960 window to 960 by 760.
                if (landscape)
                {
                    form.Width = 960;
                    form.Height = 760;
                }

                // The form is disposed before the document, because its using ends first at the
                // close of this block, so the viewer keeps a loaded document while it is on
                // screen.
                var viewer = new PdfiumViewer.PdfViewer
                {
                    Document = document,
                    Dock = DockStyle.Fill
                };

                form.Controls.Add(viewer);
                form.StartPosition = FormStartPosition.CenterScreen;

                // Show the form as a dialog to block until closed
                form.ShowDialog();
            }
        }

        public void GenerateRouteSheet(List<int> routes)
        {
            outputPath = Path.Combine(projectFolder, @"Reporting\RouteSheet.pdf");

            // Every bill row is loaded and the route filter is applied in memory afterwards. With
            // constraints off, rows that break the typed dataset's keys or relations are kept
            // rather than raising an exception.
            var ds = new v2_MDMSDBDataSet();
            ds.EnforceConstraints = false;
            var billsAdapter = new v2_MDMSDBDataSetTableAdapters.BillsTableAdapter();
            billsAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            billsAdapter.Fill(ds.Bills);

            // Filter by routes manually
            var filtered = ds.Bills.AsEnumerable()
                             .Where(row => int.TryParse(row.Field<string>("ROUTE_NO"), out int route)
                                           && routes.Contains(route)); // the panel's routes are numbers ("01" is route 1)


            // Routes stored as text are parsed first, so "1" and "01" both match route 1, and a
            // blank or non-numeric route matches nothing. CopyToDataTable throws on an empty
            // sequence, so no matches fall back to an empty copy of the Bills columns and the
            // report still renders.
            var filteredTable = filtered.Any()
                                ? filtered.CopyToDataTable()
                                : ds.Bills.Clone(); // empty structure if no match

            // Create LocalReport
            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\RouteSheet.rdlc");

            // Bind filtered table
            report.DataSources.Clear();
            // This name must match the dataset name declared in the .rdlc for the report to
            // receive these rows, just as each parameter set below must be declared there.
            report.DataSources.Add(new ReportDataSource("RoutesDataSet", filteredTable));

            // Pass Company parameter
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));

            // Render PDF
            byte[] bytes = report.Render("PDF");
            // WriteAllBytes replaces any earlier file of the same name, so each run overwrites the
            // last route sheet.
            File.WriteAllBytes(outputPath, bytes);
        }

        // Generates a report based on a given template
        public void GenerateReport(ReportTemplate template, string sort)
        {
            // Assume template.Query is the SELECT statement to generate data.
            using (var conn = new SqlConnection(DbCfg.ConnectionString))
            using (var cmd = new SqlCommand(template.Query, conn))
            using (var adapter = new SqlDataAdapter(cmd))
            {
                // The template's query runs as written, with no parameters; Fill opens and closes
                // the connection on its own.
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                // Sorting happens only when sort names a column of the result; a DataView then
                // orders the rows ascending and ToTable copies them in that order. The brackets
                // keep a column name with spaces valid in the sort expression. A null, empty or
                // unknown name leaves the query's own order.
                if (dataTable.Columns.Contains(sort ?? ""))
                    dataTable = new DataView(dataTable, "", $"[{sort}]", DataViewRowState.CurrentRows).ToTable();

                // Flatten the table explicitly to the universal schema
                List<ReportTemplate.UniversalRow> records = FlattenTable(dataTable);

                // Set output path
                outputPath = Path.Combine(projectFolder, @"Reporting\" + template.Name + ".pdf");

                // Create LocalReport
                var report = new LocalReport();
                // The file name comes from template.Name, while every template uses the one
                // GenericReport layout, which reads the flattened cells instead of fixed columns.
                report.ReportPath = Path.Combine(projectFolder, @"Reporting\GenericReport.rdlc");

                // Bind flattened records, not the raw DataTable
                report.DataSources.Clear();
                report.DataSources.Add(new ReportDataSource("UniversalDataSet", records));

                // Pass parameters
                report.SetParameters(new ReportParameter("Company", CoCfg.Name));
                // The Sort parameter carries the name as given, even when it matched no column and
                // the rows kept their order.
                report.SetParameters(new ReportParameter("Sort", sort));
                report.SetParameters(new ReportParameter("ReportName", template.Name));

                // Render to PDF
                byte[] bytes = report.Render("PDF");
                File.WriteAllBytes(outputPath, bytes);
            }
        }
        /// <summary>
        /// Turns a table into one record per cell, row by row and in column order within each row.
        /// A table with 2 rows and 3 columns gives 6 records with RowIndex 1, 1, 1, 2, 2, 2, so
        /// indexes start at 1. A database NULL cell holds DBNull, whose ToString is an empty
        /// string, so it becomes ""; an empty table gives an empty list.
        /// </summary>
        public static List<ReportTemplate.UniversalRow> FlattenTable(DataTable table)
        {
            var result = new List<ReportTemplate.UniversalRow>();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                foreach (DataColumn col in table.Columns)
                {
                    result.Add(new ReportTemplate.UniversalRow
                    {
                        RowIndex = i + 1,
                        ColumnName = col.ColumnName,
                        Value = table.Rows[i][col]?.ToString()
                    });
                }
            }

            return result;
        }

        // Generates an Open Balance Report from a list of Customers
        public void GenerateOpenBalanceReport(List<Customer> customers, string sort)
        {
            // No database access happens here: the caller's customer objects are bound as they
            // are, so their public properties are the report's fields, and sort only reaches the
            // report as a parameter and is not applied to the list.
            outputPath = Path.Combine(projectFolder, @"Reporting\OpenBalanceReport.pdf");

            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\OpenBalance.rdlc");

            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("CustomerDataSet", customers));

            // Pass parameter
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));
            report.SetParameters(new ReportParameter("Sort", sort));

            byte[] bytes = report.Render("PDF");
            File.WriteAllBytes(outputPath, bytes);
        }

        public void GenerateUsageSummaryReport(int month, int year)
        {
            // The range runs from the first to the last day of the month, taken from DaysInMonth,
            // which counts leap years, so February of a leap year ends on day 29. Both ends are
            // passed as text in the current culture's date format, and a month outside 1 to 12
            // throws from the DateTime constructor.
            DateTime firstday = new DateTime(year, month, 1);
            outputPath = Path.Combine(projectFolder, @"Reporting\UsageSummaryReport.pdf");
            var ds = new v2_MDMSDBDataSet();
            ds.EnforceConstraints = false;
            var usageDataAdapter= new v2_MDMSDBDataSetTableAdapters.UsageSummaryTableAdapter();
            usageDataAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            usageDataAdapter.Fill(ds.UsageSummary, firstday.ToString(), new DateTime(year, month, DateTime.DaysInMonth(year, month)).ToString());
            
            var countsAdapter = new v2_MDMSDBDataSetTableAdapters.AcctServCountsTableAdapter();
            countsAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            countsAdapter.Fill(ds.AcctServCounts, firstday.ToString(), new DateTime(year, month, DateTime.DaysInMonth(year, month)).ToString());
            
            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\UsageSummary.rdlc");

            

            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("UsageSummaryDataSet", ds.UsageSummary));
            report.DataSources.Add(new ReportDataSource("AcctServCountsDataSet", ds.AcctServCounts));

            // Pass company as parameter
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));
            // Sort is fixed to Name here; GenerateUsageBySizeReport loads the same two tables and
            // differs only in its template and a Sort of Size.
            report.SetParameters(new ReportParameter("Sort", "Name"));
            // "MMMM" gives the full month name in the current culture, so March shows as "March"
            // followed by a space and the year.
            report.SetParameters(new ReportParameter("MonthYear", firstday.ToString("MMMM")+" "+ year.ToString()));
            byte[] bytes = report.Render("PDF");
            File.WriteAllBytes(outputPath, bytes);
        }

        public void GenerateDEPWaterUsageReport(DateTime start, DateTime end)
        {
            
            outputPath = Path.Combine(projectFolder, @"Reporting\DEP_WaterUsageReport.pdf");
            var ds = new v2_MDMSDBDataSet();
            ds.EnforceConstraints = false;
            var usageDataAdapter = new v2_MDMSDBDataSetTableAdapters.DEPWaterUsageTableAdapter();
            usageDataAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            // The start and end values go to the query and to the report parameters as text in the
            // current culture's format, with their time of day unchanged.
            usageDataAdapter.Fill(ds.DEPWaterUsage, start.ToString(), end.ToString());
            
            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\DEPWaterUsage.rdlc");



            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("DEPWaterUsageDataSet", ds.DEPWaterUsage));

            // Pass company as parameter
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));
            report.SetParameters(new ReportParameter("StartDate", start.ToString()));
            report.SetParameters(new ReportParameter("EndDate", end.ToString()));
            byte[] bytes = report.Render("PDF");
            File.WriteAllBytes(outputPath, bytes);
        }

        public void GenerateUsageBySizeReport(int month, int year)
        {
            DateTime firstday = new DateTime(year, month, 1);
            outputPath = Path.Combine(projectFolder, @"Reporting\UsageSummaryBySizeReport.pdf");
            var ds = new v2_MDMSDBDataSet();
            ds.EnforceConstraints = false;
            var usageDataAdapter = new v2_MDMSDBDataSetTableAdapters.UsageSummaryTableAdapter();
            usageDataAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            usageDataAdapter.Fill(ds.UsageSummary, firstday.ToString(), new DateTime(year, month, DateTime.DaysInMonth(year, month)).ToString());

            var countsAdapter = new v2_MDMSDBDataSetTableAdapters.AcctServCountsTableAdapter();
            countsAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            countsAdapter.Fill(ds.AcctServCounts, firstday.ToString(), new DateTime(year, month, DateTime.DaysInMonth(year, month)).ToString());

            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\UsageByMeterSize.rdlc");



            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("UsageSummaryDataSet", ds.UsageSummary));
            report.DataSources.Add(new ReportDataSource("AcctServCountsDataSet", ds.AcctServCounts));

            // Pass company as parameter
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));
            report.SetParameters(new ReportParameter("Sort", "Size"));
            report.SetParameters(new ReportParameter("MonthYear", firstday.ToString("MMMM") + " " + year.ToString()));
            byte[] bytes = report.Render("PDF");
            File.WriteAllBytes(outputPath, bytes);
        }

        public void GenerateAccountsReport(string sort, string filter)
        {
            outputPath = Path.Combine(projectFolder, @"Reporting\AccountsReport.pdf");
            var ds = new v2_MDMSDBDataSet();
            ds.EnforceConstraints = false;
            var accountsAdapter = new v2_MDMSDBDataSetTableAdapters.AccountsTableAdapter();
            accountsAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            // All accounts are loaded; sort and filter are not applied here and only reach the
            // report as parameters, the same way GenerateAccountContactsReport passes them to its
            // own template.
            accountsAdapter.Fill(ds.Accounts);

            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\Accounts.rdlc");



            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("AccountsDataSet", ds.Accounts));

            // Pass company as parameter
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));
            report.SetParameters(new ReportParameter("Sort", sort));
            report.SetParameters(new ReportParameter("Filter", filter));
            byte[] bytes = report.Render("PDF");
            File.WriteAllBytes(outputPath, bytes);
        }

        public void GenerateAccountContactsReport(string sort, string filter)
        {
            outputPath = Path.Combine(projectFolder, @"Reporting\AccountContactsReport.pdf");
            var ds = new v2_MDMSDBDataSet();
            ds.EnforceConstraints = false;
            var accountsAdapter = new v2_MDMSDBDataSetTableAdapters.AccountsTableAdapter();
            accountsAdapter.Connection.ConnectionString = DbCfg.ConnectionString;
            accountsAdapter.Fill(ds.Accounts);



            var report = new LocalReport();
            report.ReportPath = Path.Combine(projectFolder, @"Reporting\AccountContacts.rdlc");



            report.DataSources.Clear();
            report.DataSources.Add(new ReportDataSource("AccountsDataSet", ds.Accounts));
            report.SetParameters(new ReportParameter("Company", CoCfg.Name));
            report.SetParameters(new ReportParameter("Sort", sort));
            report.SetParameters(new ReportParameter("Filter", filter));

            
            byte[] bytes = report.Render("PDF");
            File.WriteAllBytes(outputPath, bytes);
        }
    }
}
