/*
 * Connects route-selected customers from the database to a QuickBooks company and moves customer
 * balances between a company file and a CSV. Button handlers first pass
 * QuickBooksHelper.ShowIsQuickBooksReady and, where routes matter, the route panel check, then
 * call private workers. Long workers show a FormProgressUpdate that shares a
 * CancellationTokenSource with the loop, which checks it once per item. Failures are collected and
 * reported in one message box listing at most 16 names. Export writes "ACCT_NO,Charge
 * Description,Balance" rows, and import reads that layout back, posting one invoice or credit memo
 * per account.
 */
using DALNETEC.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public class FormQuickBooks : Form
    {
        /// <summary>
        /// Owns the tooltip, so Dispose releases it through this container.
        /// </summary>
        private IContainer components;
        private Label lblSelectRoutes;
        private Label lblValidate;
        private ToolTip toolTip;
        /// <summary>
        /// Supplies the selected routes; ErrorIfEmpty returning true makes a handler stop before
        /// any query.
        /// </summary>
        private RouteSelectionPanel pnlRoutes;
        private ModernPanel modernPanel1;
        private ModernButton btnInit;
        private ModernButton btnVerify;
        private ModernButton btnValidateContent;
        private ModernButton btnTestConnection;
        private ModernButton btnExportBalances;
        private ModernButton btnImportBalances;
        private ModernButton btnRemapCusts;

        public FormQuickBooks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The route panel is filled on Load, before any button handler can read its selection.
        /// </summary>
        private void FormQuickBooks_Load(object sender, EventArgs e)
        {
            pnlRoutes.ShowAndSetup();
        }

        /// <summary>
        /// Asks the helper which of the given customers have no QuickBooks account. At most 16
        /// names are listed and "..." marks the rest, so 20 missing gives 16 names plus "..." under
        /// a header saying 20. Answering Yes passes only the missing ones to
        /// CreateSeparateCustomers.
        /// </summary>
        private void ValidateCustomers(List<Customer> customers)
        {
            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return;

            // Check for folks customers without an account
            List<Customer> missingCust = QuickBooksHelper.GetMissingCustomers(customers);

            if (missingCust.Count > 0)
            {
                string contents = "";
                foreach (var item in missingCust.Take(16))
                    contents += item.FullName + "\n";

                if (missingCust.Count > 16)
                    contents += "...\n";

                DialogResult result = MessageBox.Show(
                    $"Failed to find {missingCust.Count} accounts:\n{contents}\n" +
                    "Would you like to insert these missing accounts into QuickBooks?",
                    "Missing Accounts", MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                if (result == DialogResult.Yes)
                    CreateSeparateCustomers(missingCust);
            }
            else
            {
                MessageBox.Show($"Successfully found all {customers.Count} accounts!", "Success", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Walks every row of DatabaseHelper.QueryAccountsInfo rather than the list itself. Each
        /// row becomes a Customer built from its name parts and ACCT_NO. A row is sent only when
        /// createCusts contains that Customer, by Customer's own equality, and its account number
        /// is not yet in QuickBooks. The row itself then feeds Account to build the qbXML.
        /// </summary>
        private void CreateSeparateCustomers(List<Customer> createCusts)
        {
            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return;

            // Use a token to support cancelling progress
            var cancellationTokenSource = new CancellationTokenSource();

            // ItemCount is the requested count, while CurrentIndex is set from pCount before the
            // increment, so the bar tracks rows attempted so far.
            FormProgressUpdate pForm = new FormProgressUpdate("QuickBooks Customer Creation Progress", cancellationTokenSource);
            pForm.ItemCount = createCusts.Count;
            pForm.Show(this);

            // Account numbers for already created accounts
            var alreadyMade = QuickBooksHelper.GetAllQbCustomers().Select(c => c.AcctNo).ToList();

            // Track error customers to report
            List<string> errorCustomers = new List<string>();

            int pCount = 0;
            DataTable accountsData = DatabaseHelper.QueryAccountsInfo();
            foreach (DataRow row in accountsData.Rows)
            {
                // Checked once per row before any work; accounts already added stay in QuickBooks
                // after a cancel.
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    MessageBox.Show("Action cancelled by user");
                    break;
                }

                Customer testCust = new Customer(
                    row["FIRST"].ToString(),
                    row["MIDDLE"].ToString(),
                    row["LAST"].ToString(),
                    row["ACCT_NO"].ToString(),
                    null);

                // Check if this account is in the createCusts list, and not already created
                if (createCusts.Contains(testCust) &&
                    !alreadyMade.Contains(testCust.AcctNo))
                {
                    // Update progress form
                    pForm.Status = "Creating account for " + testCust.FullName;
                    pForm.CurrentIndex = pCount;

                    // Create account object
                    Account account = new Account(row);

                    // Build QBXML request
                    string qbxml = account.ToQbXml(testCust.FullName);

                    // Add to QuickBooks!
                    if (!QuickBooksHelper.TryAddSendingToQb(qbxml, "CustomerAddRs"))
                    {
                        // Failures are recorded by full name and still count toward pCount.
                        errorCustomers.Add(testCust.FullName);
                    }
                    else
                    {
                        // Appending the new number keeps a second row with the same ACCT_NO from
                        // being sent again in this run.
                        alreadyMade.Add(testCust.AcctNo);

                        // Add a delay to prevent QuickBooks from freezing to load the window
                        // Reference: https://quickbooks.developer.intuit.com/blog/2142-how-to-avoid-the-quickbooks-is-busy-framework-crash/
                        Thread.Sleep(50);
                    }

                    // pCount counts every attempted row, so after a cancel with no failures the
                    // success message shows the number sent so far.
                    pCount++;
                }
            }

            // Close progress form
            pForm.Close();

            // Report accounts that failed to export
            if (errorCustomers.Count > 0)
            {
                // Same truncation as the missing-account list: 16 names, then "...".
                string contents = "";
                foreach (var item in errorCustomers.Take(16))
                    contents += item + "\n";

                if (errorCustomers.Count > 16)
                    contents += "...\n";

                MessageBox.Show(
                    $"Failed to create {errorCustomers.Count} accounts for:\n{contents}\n" +
                    $"Validate customers in settings",
                    "Creation Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show($"Successfully created all {pCount} accounts!");
            }
        }

        /// <summary>
        /// Needs QuickBooks ready, then asks for a save path named with today's date as yyyyMMdd
        /// and hands it to WriteBalancesCsv.
        /// </summary>
        private void ExportBalances()
        {
            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return;

            string filePath = null;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Save Balance Export File";
                saveFileDialog.Filter = "CSV Files (*.csv)|*.csv";
                saveFileDialog.FileName = $"Balances_{DateTime.Today:yyyyMMdd}.csv";

                // create directories if not found first
                var dir = Path.GetFullPath("..\\..\\..\\Backups");
                // The Backups folder resolves against the process working directory, three levels
                // up. CreateDirectory does nothing when it already exists, so the dialog always
                // opens in an existing folder.
                Directory.CreateDirectory(dir);

                saveFileDialog.InitialDirectory = dir;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = saveFileDialog.FileName;
                }
            }
            // A cancelled dialog leaves filePath null, so nothing is written.
            if (string.IsNullOrEmpty(filePath))
                return;

            MessageBox.Show($"Successfully exported {WriteBalancesCsv(filePath)} balances to CSV!");
        }

        // Writes the open company's customer balances in the format ImportBalances reads
        public static int WriteBalancesCsv(string path)
        {
            // Refreshed first so the balances read below come from the company file open now.
            QuickBooksHelper.RefreshCustomerBalances();
            // The header row is what ImportBalances skips with Skip(1).
            var lines = new List<string> { "ACCT_NO,Charge Description,Balance" };
            foreach (var kvp in QuickBooksHelper.GetCustomerBalances())
            {
                // Rows with an empty account number or a zero balance are dropped. Every row uses
                // QbCfg.WaterUsageItem as its description, so each account's whole balance is
                // posted back as one line of that item.
                if (kvp.Key != "" && kvp.Value != 0)
                    lines.Add($"{kvp.Key},{QbCfg.WaterUsageItem},{kvp.Value}");
            }
            File.WriteAllLines(path, lines);
            // Returns data rows only; three nonzero balances give four lines and a return of 3.
            return lines.Count - 1;
        }

        private void ImportBalances(string path)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show("CSV file not found.");
                return;
            }

            // Maps each account number to its rows, so several CSV rows for one account become
            // line items of a single document.
            Dictionary<string, List<(string ServiceName, decimal Balance)>> customerBalances = new Dictionary<string, List<(string ServiceName, decimal Balance)>>();

            // Load and group balances by customer
            // Format: ACCT_NO,Charge Description,Balance
            foreach (var line in File.ReadLines(path).Skip(1))
            {
                // Plain comma split with no quoting. Rows with fewer than three fields, or whose
                // balance fails decimal.TryParse, are skipped without being reported.
                var split = line.Split(',');
                if (split.Length < 3) continue;

                string acctNo = split[0].Trim();
                string serviceName = split[1].Trim();
                if (!decimal.TryParse(split[2], out decimal balance)) continue;

                if (!customerBalances.ContainsKey(acctNo))
                    customerBalances[acctNo] = new List<(string, decimal)>();

                customerBalances[acctNo].Add((serviceName, balance));
            }

            // The customers of the company file open now
            QuickBooksHelper.RefreshCustomerBalances();

            // Use a token to support cancelling progress
            var cancellationTokenSource = new CancellationTokenSource();

            FormProgressUpdate pForm = new FormProgressUpdate("QuickBooks Customer Balance Import Progress", cancellationTokenSource);
            // One progress step per distinct account, not per CSV row.
            pForm.ItemCount = customerBalances.Count;
            pForm.Show(this);

            // Track error customers to report
            List<string> errorCustomers = new List<string>();

            int pCount = 0;

            // Push each balance to QuickBooks
            foreach (var kvp in customerBalances)
            {
                // Checked once per account before anything is built or sent.
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    MessageBox.Show("Action cancelled by user");
                    break;
                }

                string acctNo = kvp.Key;
                var lineItems = kvp.Value;

                // Skip customers that have no ListID in QuickBooks
                if (!QuickBooksHelper.GetCustomerListIds().ContainsKey(acctNo))
                {
                    // Accounts unknown to the open company are reported as failures and still
                    // advance pCount.
                    Console.WriteLine($"Skipping {acctNo} — no ListID.");
                    errorCustomers.Add(acctNo);
                    pCount++;
                    continue;
                }

                // Create customer object
                Customer customer = new Customer(acctNo);

                // Map the lineItems tuples to invoice-friendly format
                var invoiceLineItems = lineItems.Select(b =>
                {
                    // Each row becomes one line with quantity 1 and rate equal to its balance. For
                    // example, rows "00123,Water,40.50" and "00123,Sewer,-10" give two lines
                    // totalling 30.50, which is posted as an invoice.
                    string desc = b.ServiceName + " Starting Balance";
                    return (ItemFullName: b.ServiceName, Desc: desc, Qty: 1, Rate: b.Balance);
                }).ToList();

                // Dated today and due one month later, with a reference number from the account
                // number and this date.
                DateTime invoiceDate = DateTime.Today;
                DateTime dueDate = invoiceDate.AddMonths(1);
                string refNumber = FormatRefNumber(acctNo, invoiceDate);

                // Determine if this should be a credit memo instead
                string qbxml;

                // A negative net total turns the whole account into a credit memo, and every rate
                // is negated, including positive ones. Lines of 5 and -20 total -15, so the memo
                // carries -5 and 20.
                if (invoiceLineItems.Sum(li => li.Rate) < 0)
                {
                    // Flip signs for credits
                    var creditLineItems = invoiceLineItems
                        .Select(li => (li.ItemFullName, li.Desc, li.Qty, Rate: -li.Rate))
                        .ToList();

                    qbxml = QuickBooksHelper.BuildCreditMemoXml(customer, refNumber, creditLineItems, invoiceDate);
                }
                else
                {
                    qbxml = QuickBooksHelper.BuildInvoiceXml(customer, refNumber, invoiceLineItems
                        , invoiceDate
                        , dueDate);
                }

                // A null build result is reported as a failure without updating progress or
                // pCount.
                if (qbxml == null)
                {
                    Console.WriteLine($"Build failed for {acctNo}.");
                    errorCustomers.Add(acctNo);
                    continue;
                }

                // Update progress form
                pForm.Status = "Importing balance for " + acctNo;
                // The index is the count of accounts handled before this one.
                pForm.CurrentIndex = pCount;

                // Send the request to QuickBooks
                if (!QuickBooksHelper.TryAddSendingToQb(qbxml, invoiceLineItems.Sum(li => li.Rate) < 0 ? "CreditMemoAddRs" : "InvoiceAddRs"))
                {
                    // The expected response tag is chosen by the same net-total sign test, so it
                    // matches the request type built above.
                    errorCustomers.Add(acctNo);
                }
                else
                {
                    // Add a delay to prevent QuickBooks from freezing to load the window
                    // Reference: https://quickbooks.developer.intuit.com/blog/2142-how-to-avoid-the-quickbooks-is-busy-framework-crash/
                    Thread.Sleep(50);
                }
                    // Counts every account that reached the send step, whether it succeeded or
                    // failed.
                    pCount++;
            }

            // Close progress form
            pForm.Close();

            // Report accounts that failed to export
            if (errorCustomers.Count > 0)
            {
                string contents = "";
                foreach (var item in errorCustomers.Take(16))
                    contents += item + "\n";

                if (errorCustomers.Count > 16)
                    contents += "...\n";

                MessageBox.Show(
                    $"Failed to import {errorCustomers.Count} balances for:\n{contents}\n" +
                    $"Validate rows in CSV file",
                    "Import Balance Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Shown only when no account failed.
                MessageBox.Show($"Successfully imported all {pCount} balances from CSV!");
            }
        }

        /// <summary>
        /// Strips at most one leading zero, keeps letters and digits, and keeps the last six
        /// characters before appending "-MMyy", giving at most 11 characters. "0012-3456" becomes
        /// "012-3456", then "0123456", then "123456", followed by the month and year.
        /// </summary>
        private string FormatRefNumber(string rawAcctNo, DateTime postDate)
        {
            // Strip leading zero if present
            if (rawAcctNo.StartsWith("0"))
                rawAcctNo = rawAcctNo.Substring(1);

            // Keep only alphanumeric characters (letters and digits only)
            string cleanAcct = new string(rawAcctNo.Where(char.IsLetterOrDigit).ToArray());

            // Truncate if necessary (most systems limit RefNumbers to 11 chars max)
            if (cleanAcct.Length > 6)
                cleanAcct = cleanAcct.Substring(cleanAcct.Length - 6); // keep the last 6

            return $"{cleanAcct}-{postDate:MMyy}"; // e.g., "123456-0925"
        }


        /// <summary>
        /// Loads every customer on the selected routes and checks each against QuickBooks.
        /// </summary>
        private void btnValidateCustomers_Click(object sender, EventArgs e)
        {
            if (pnlRoutes.ErrorIfEmpty()) return;

            // Get all customers from route selection box
            List<Customer> custs = DatabaseHelper.QueryAllCustomersFromRoutes(pnlRoutes.GetSelectedRoutes());
            ValidateCustomers(custs);
        }

        /// <summary>
        /// Order: QuickBooks readiness, route selection, the separate-accounts notice, then a count
        /// confirmation. The database is queried only after the notice is accepted.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return;

            if (pnlRoutes.ErrorIfEmpty())
                return;

            var result = MessageBox.Show(
                "For customers with multiple MMDMS accounts, their accounts will stay separted in QuickBooks.\n\nCustomers will have a QuickBooks account for each MMDMS account. Account numbers will be included into QuickBooks name.", 
                "Account Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            List<Customer> custs;
            if (result == DialogResult.OK) custs = DatabaseHelper.QueryAllCustomersFromRoutes(pnlRoutes.GetSelectedRoutes());
            else return;

            // The count shown is every customer on the routes, including ones already in
            // QuickBooks. CreateSeparateCustomers skips those already there.
            if (MessageBox.Show($"Found {custs.Count} QuickBooks customers to create.\nContinue?", "QuickBooks Customers", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            CreateSeparateCustomers(custs);
        }

        /// <summary>
        /// Only success is reported here; the not-ready case is left to ShowIsQuickBooksReady.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            if (QuickBooksHelper.ShowIsQuickBooksReady())
                MessageBox.Show("Successful QuickBooks connection!");
        }

        /// <summary>
        /// Null means QuickBooks was not ready, while an empty list means every required reference
        /// exists.
        /// </summary>
        private void btnValidateContents_Click(object sender, EventArgs e)
        {
            // Validate QuickBooks is running and ready for use
            var missingList = ValidateQuickBooksSetup();
            if (missingList == null)
                return;

            string output = "";
            foreach (var item in missingList) output += item + "\n";

            if (missingList.Count > 0)
            {
                MessageBox.Show($"Found {missingList.Count} missing QuickBooks references:\n\n{output}", "QuickBooks Validation Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("QuickBooks has all required references!");
            }
        }

        /// <summary>
        /// Returns null when QuickBooks is not ready. Otherwise it returns one readable entry for
        /// each name in QbCfg.QbItems missing from the item list, plus one entry if the invoice
        /// template is absent. Public and static, so it can be called without this form.
        /// </summary>
        public static List<string> ValidateQuickBooksSetup()
        {
            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return null;

            var missing = new List<string>();

            var items = QuickBooksHelper.GetItemNames();
            var templates = QuickBooksHelper.GetTemplateNames();

            // Validate target QuickBooks contains all required resources to write data
            foreach (var req in QbCfg.QbItems)
            {
                if (!items.Contains(req)) missing.Add("Missing Item: " + req);
            }

            if (!templates.Contains(QbCfg.InvoiceTemplate))
                missing.Add("Missing Template: " + QbCfg.InvoiceTemplate);

            return missing;
        }

        /// <summary>
        /// Export reads whichever company file is open, so the user is asked to open the right one
        /// first.
        /// </summary>
        private void btnExportBalances_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(
                "Please open the QuickBooks company file that you would like to use to export the balances to a CSV, then press OK.",
                "QuickBooks Balance Export", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
                ExportBalances();
        }

        /// <summary>
        /// Checks readiness before the file dialog; ImportBalances itself does no readiness check.
        /// It posts into whichever company file is open.
        /// </summary>
        private void btnImportBalances_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(
                "Please open the QuickBooks company file that you would like to import the balances to from the CSV, then press OK.",
                "QuickBooks Balance Import", MessageBoxButtons.OKCancel);
            if (result != DialogResult.OK)
                return;

            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return;

            string filePath = null;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Select Balance Import File";
                openFileDialog.Filter = "Text/CSV Files (*.txt;*.csv)|*.txt;*.csv";

                // create directories if not found first
                var dir = Path.GetFullPath("..\\..\\..\\Backups");
                Directory.CreateDirectory(dir);

                openFileDialog.InitialDirectory = dir;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog.FileName;
                }
            }
            if (string.IsNullOrEmpty(filePath))
                return;

            ImportBalances(filePath);
        }

        /// <summary>
        /// Opens the remap form as a modeless window owned by this one, after QuickBooks passes the
        /// readiness check. The form is shown only if it is not disposed after Center.
        /// </summary>
        private void btnRemapCusts_Click(object sender, EventArgs e)
        {
            // Validate QuickBooks is running and ready for use
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
                return;

            var form = new DALNETEC.Settings.FormRemapCusts();
            form.Center(this);
            if (!form.IsDisposed)
                form.Show(this);
        }

        /// <summary>
        /// components holds the tooltip, so disposing it here releases the tooltip with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each button's Click and the form's Load. btnVerify is wired
        /// to btnValidateCustomers_Click and btnValidateContent to btnValidateContents_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormQuickBooks));
            this.lblSelectRoutes = new Label();
            this.pnlRoutes = new RouteSelectionPanel();
            this.lblValidate = new Label();
            this.toolTip = new ToolTip(this.components);
            this.btnInit = new ModernButton();
            this.btnVerify = new ModernButton();
            this.btnImportBalances = new ModernButton();
            this.btnExportBalances = new ModernButton();
            this.btnTestConnection = new ModernButton();
            this.btnValidateContent = new ModernButton();
            this.modernPanel1 = new ModernPanel();
            this.btnRemapCusts = new ModernButton();
            this.modernPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectRoutes
            // 
            this.lblSelectRoutes.AutoSize = true;
            this.lblSelectRoutes.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectRoutes.Location = new Point(3, 3);
            this.lblSelectRoutes.Name = "lblSelectRoutes";
            this.lblSelectRoutes.Size = new Size(103, 21);
            this.lblSelectRoutes.TabIndex = 5;
            this.lblSelectRoutes.Text = "Select Routes";
            // 
            // pnlRoutes
            // 
            this.pnlRoutes.Location = new Point(7, 29);
            this.pnlRoutes.Name = "pnlRoutes";
            this.pnlRoutes.Size = new Size(118, 177);
            this.pnlRoutes.TabIndex = 7;
            // 
            // lblValidate
            // 
            this.lblValidate.AutoSize = true;
            this.lblValidate.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblValidate.Location = new Point(12, 11);
            this.lblValidate.Name = "lblValidate";
            this.lblValidate.Size = new Size(177, 25);
            this.lblValidate.TabIndex = 5;
            this.lblValidate.Text = "Validate Customers";
            // 
            // btnInit
            // 
            this.btnInit.BackColor = Color.Transparent;
            this.btnInit.BorderColor = Color.Gainsboro;
            this.btnInit.BorderRadius = 6;
            this.btnInit.BorderThickness = 1.2F;
            this.btnInit.ButtonImage = null;
            this.btnInit.ButtonText = "Initialize";
            this.btnInit.Cursor = Cursors.Hand;
            this.btnInit.DefaultColor = Color.White;
            this.btnInit.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnInit.Font = new Font("Segoe UI", 11F);
            this.btnInit.HoverColor = Color.WhiteSmoke;
            this.btnInit.ImageAlign = ContentAlignment.MiddleRight;
            this.btnInit.ImagePaddingRight = 4;
            this.btnInit.ImageSize = new Size(32, 32);
            this.btnInit.ImageTintColor = null;
            this.btnInit.Location = new Point(7, 252);
            this.btnInit.ModernTextColor = Color.Black;
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new Size(118, 34);
            this.btnInit.TabIndex = 11;
            this.btnInit.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnInit, "Create all customers for route inside of QucikBooks");
            this.btnInit.Click += new EventHandler(this.btnInit_Click);
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = SystemColors.Window;
            this.btnVerify.BorderColor = Color.Gainsboro;
            this.btnVerify.BorderRadius = 6;
            this.btnVerify.BorderThickness = 1.2F;
            this.btnVerify.ButtonImage = null;
            this.btnVerify.ButtonText = "Validate";
            this.btnVerify.Cursor = Cursors.Hand;
            this.btnVerify.DefaultColor = Color.DodgerBlue;
            this.btnVerify.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            this.btnVerify.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.ForeColor = Color.Black;
            this.btnVerify.HoverColor = Color.FromArgb(40, 72, 255);
            this.btnVerify.ImageAlign = ContentAlignment.MiddleRight;
            this.btnVerify.ImagePaddingRight = 4;
            this.btnVerify.ImageSize = new Size(32, 32);
            this.btnVerify.ImageTintColor = null;
            this.btnVerify.Location = new Point(7, 212);
            this.btnVerify.ModernTextColor = Color.White;
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new Size(118, 34);
            this.btnVerify.TabIndex = 1005;
            this.btnVerify.TabStop = false;
            this.btnVerify.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnVerify, "Verify all customers in route are found in QuickBooks");
            this.btnVerify.Click += new EventHandler(this.btnValidateCustomers_Click);
            // 
            // btnImportBalances
            // 
            this.btnImportBalances.BackColor = Color.Transparent;
            this.btnImportBalances.BorderColor = Color.Gainsboro;
            this.btnImportBalances.BorderRadius = 6;
            this.btnImportBalances.BorderThickness = 1.2F;
            this.btnImportBalances.ButtonImage = Resources.icons8_import_32;
            this.btnImportBalances.ButtonText = "Import Balances";
            this.btnImportBalances.Cursor = Cursors.Hand;
            this.btnImportBalances.DefaultColor = Color.White;
            this.btnImportBalances.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnImportBalances.Font = new Font("Segoe UI", 11F);
            this.btnImportBalances.HoverColor = Color.WhiteSmoke;
            this.btnImportBalances.ImageAlign = ContentAlignment.MiddleRight;
            this.btnImportBalances.ImagePaddingRight = 4;
            this.btnImportBalances.ImageSize = new Size(16, 16);
            this.btnImportBalances.ImageTintColor = null;
            this.btnImportBalances.Location = new Point(229, 108);
            this.btnImportBalances.ModernTextColor = Color.Black;
            this.btnImportBalances.Name = "btnImportBalances";
            this.btnImportBalances.Size = new Size(169, 34);
            this.btnImportBalances.TabIndex = 13;
            this.btnImportBalances.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnImportBalances, "Import balances from a CSV file into a QuickBooks company");
            this.btnImportBalances.Click += new EventHandler(this.btnImportBalances_Click);
            // 
            // btnExportBalances
            // 
            this.btnExportBalances.BackColor = Color.Transparent;
            this.btnExportBalances.BorderColor = Color.Gainsboro;
            this.btnExportBalances.BorderRadius = 6;
            this.btnExportBalances.BorderThickness = 1.2F;
            this.btnExportBalances.ButtonImage = Resources.icons8_export_32;
            this.btnExportBalances.ButtonText = "Export Balances";
            this.btnExportBalances.Cursor = Cursors.Hand;
            this.btnExportBalances.DefaultColor = Color.White;
            this.btnExportBalances.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnExportBalances.Font = new Font("Segoe UI", 11F);
            this.btnExportBalances.HoverColor = Color.WhiteSmoke;
            this.btnExportBalances.ImageAlign = ContentAlignment.MiddleRight;
            this.btnExportBalances.ImagePaddingRight = 4;
            this.btnExportBalances.ImageSize = new Size(16, 16);
            this.btnExportBalances.ImageTintColor = null;
            this.btnExportBalances.Location = new Point(229, 68);
            this.btnExportBalances.ModernTextColor = Color.Black;
            this.btnExportBalances.Name = "btnExportBalances";
            this.btnExportBalances.Size = new Size(169, 34);
            this.btnExportBalances.TabIndex = 12;
            this.btnExportBalances.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnExportBalances, "Export QuickBooks balance from a company file to a CSV file");
            this.btnExportBalances.Click += new EventHandler(this.btnExportBalances_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.BackColor = Color.Transparent;
            this.btnTestConnection.BorderColor = Color.Gainsboro;
            this.btnTestConnection.BorderRadius = 6;
            this.btnTestConnection.BorderThickness = 1.2F;
            this.btnTestConnection.ButtonImage = Resources.icons8_connection_32;
            this.btnTestConnection.ButtonText = "Test Connection";
            this.btnTestConnection.Cursor = Cursors.Hand;
            this.btnTestConnection.DefaultColor = Color.DodgerBlue;
            this.btnTestConnection.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            this.btnTestConnection.Font = new Font("Segoe UI", 11F);
            this.btnTestConnection.HoverColor = Color.FromArgb(40, 72, 255);
            this.btnTestConnection.ImageAlign = ContentAlignment.MiddleRight;
            this.btnTestConnection.ImagePaddingRight = 4;
            this.btnTestConnection.ImageSize = new Size(24, 24);
            this.btnTestConnection.ImageTintColor = Color.White;
            this.btnTestConnection.Location = new Point(229, 251);
            this.btnTestConnection.ModernTextColor = Color.White;
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new Size(169, 34);
            this.btnTestConnection.TabIndex = 11;
            this.btnTestConnection.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnTestConnection, "Test software connection to QuickBooks");
            this.btnTestConnection.Click += new EventHandler(this.btnTestConnection_Click);
            // 
            // btnValidateContent
            // 
            this.btnValidateContent.BackColor = Color.Transparent;
            this.btnValidateContent.BorderColor = Color.Gainsboro;
            this.btnValidateContent.BorderRadius = 6;
            this.btnValidateContent.BorderThickness = 1.2F;
            this.btnValidateContent.ButtonImage = Resources.icons8_cubes_32;
            this.btnValidateContent.ButtonText = "Validate Contents";
            this.btnValidateContent.Cursor = Cursors.Hand;
            this.btnValidateContent.DefaultColor = Color.White;
            this.btnValidateContent.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnValidateContent.Font = new Font("Segoe UI", 11F);
            this.btnValidateContent.HoverColor = Color.WhiteSmoke;
            this.btnValidateContent.ImageAlign = ContentAlignment.MiddleRight;
            this.btnValidateContent.ImagePaddingRight = 4;
            this.btnValidateContent.ImageSize = new Size(24, 24);
            this.btnValidateContent.ImageTintColor = null;
            this.btnValidateContent.Location = new Point(229, 178);
            this.btnValidateContent.ModernTextColor = Color.Black;
            this.btnValidateContent.Name = "btnValidateContent";
            this.btnValidateContent.Size = new Size(169, 34);
            this.btnValidateContent.TabIndex = 10;
            this.btnValidateContent.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnValidateContent, "Verify that required QuickBooks items installed.\r\nI.e. Invoice Templates, Items, Accounts");
            this.btnValidateContent.Click += new EventHandler(this.btnValidateContents_Click);
            // 
            // modernPanel1
            // 
            this.modernPanel1.BackColor = Color.Transparent;
            this.modernPanel1.BackgroundFill = Color.White;
            this.modernPanel1.BorderColor = Color.LightGray;
            this.modernPanel1.BorderRadius = 12;
            this.modernPanel1.BorderThickness = 1.2F;
            this.modernPanel1.Controls.Add(this.btnVerify);
            this.modernPanel1.Controls.Add(this.btnInit);
            this.modernPanel1.Controls.Add(this.pnlRoutes);
            this.modernPanel1.Controls.Add(this.lblSelectRoutes);
            this.modernPanel1.Location = new Point(12, 39);
            this.modernPanel1.Name = "modernPanel1";
            this.modernPanel1.Size = new Size(132, 295);
            this.modernPanel1.TabIndex = 9;
            // 
            // btnRemapCusts
            // 
            this.btnRemapCusts.BackColor = Color.Transparent;
            this.btnRemapCusts.BorderColor = Color.Gainsboro;
            this.btnRemapCusts.BorderRadius = 6;
            this.btnRemapCusts.BorderThickness = 1.2F;
            this.btnRemapCusts.ButtonImage = Resources.icons8_refresh_32;
            this.btnRemapCusts.ButtonText = "Remap Customers";
            this.btnRemapCusts.Cursor = Cursors.Hand;
            this.btnRemapCusts.DefaultColor = Color.White;
            this.btnRemapCusts.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnRemapCusts.Font = new Font("Segoe UI", 11F);
            this.btnRemapCusts.HoverColor = Color.WhiteSmoke;
            this.btnRemapCusts.ImageAlign = ContentAlignment.MiddleRight;
            this.btnRemapCusts.ImagePaddingRight = 4;
            this.btnRemapCusts.ImageSize = new Size(20, 20);
            this.btnRemapCusts.ImageTintColor = Color.Black;
            this.btnRemapCusts.Location = new Point(229, 12);
            this.btnRemapCusts.ModernTextColor = Color.Black;
            this.btnRemapCusts.Name = "btnRemapCusts";
            this.btnRemapCusts.Size = new Size(169, 34);
            this.btnRemapCusts.TabIndex = 14;
            this.btnRemapCusts.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnRemapCusts, "Export QuickBooks balance from a company file to a CSV file");
            this.btnRemapCusts.Click += new EventHandler(this.btnRemapCusts_Click);
            // 
            // FormQuickBooks
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(448, 343);
            this.Controls.Add(this.btnRemapCusts);
            this.Controls.Add(this.btnImportBalances);
            this.Controls.Add(this.btnExportBalances);
            this.Controls.Add(this.btnTestConnection);
            this.Controls.Add(this.btnValidateContent);
            this.Controls.Add(this.modernPanel1);
            this.Controls.Add(this.lblValidate);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormQuickBooks";
            this.Text = "QuickBooks Options";
            this.Load += new EventHandler(this.FormQuickBooks_Load);
            this.modernPanel1.ResumeLayout(false);
            this.modernPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
