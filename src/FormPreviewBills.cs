/*
 * Shows the invoice table for a bill cycle in a read-only grid, lets the user inspect each
 * account's pending transactions, and posts everything through BillCycle and QuickBooksHelper. The
 * constructor stores the table and three dates. Load binds the table to dgvBills, and the binding
 * handler gives that same table to BillCycle.InvoiceTable so posting can read it. Selecting a row
 * fills the lower panel from BillCycle.GetAccountTrans. Posting checks that QuickBooks is ready,
 * checks for missing customers, sends the invoices, drops the failures, posts the usage and
 * transaction tables, tells an open FormBilling about the results, and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DALNETEC
{
    public partial class FormPreviewBills : Form
    {
        /// <summary>
        /// Bound to dgvBills and shared with BillCycle.InvoiceTable. The constructor takes it by
        /// ref but never reassigns it, so only the shared object matters.
        /// </summary>
        DataTable table;
        /// <summary>
        /// Read as [0] transaction date, [1] post date and [2] due date, so it must hold at least
        /// three entries before any row is selected.
        /// </summary>
        DateTime[] dates;
        /// <summary>
        /// When true, FormatDgv hides the posting and history buttons and some columns, and
        /// selection skips the notes, name and reference labels.
        /// </summary>
        bool isDemo;
        /// <summary>
        /// Last selected account number; btnHistory does nothing while it is still empty.
        /// </summary>
        string selectAcctNo = "";
        public FormPreviewBills(ref DataTable table, DateTime[] dates, bool isDemo = false)
        {
            InitializeComponent();
            this.table = table;
            this.dates = dates;
            this.isDemo = isDemo;
            // Must follow InitializeComponent because it touches the controls; it blanks the
            // placeholder texts set in the designer.
            ClearFields();
        }

        private void FormPreviewBills_Load(object sender, EventArgs e)
        {
            UIConstants.SetDoubleBuffered(dgvBills);
            // Runs alongside dgvTransactions_CellFormatting, which the designer already attached.
            dgvTransactions.CellFormatting += UIConstants.dgv_CellFormatting;
            // Binding raises DataBindingComplete, whose handler hands this table to BillCycle
            // before any posting can happen.
            dgvBills.DataSource = table;
            // FormatDgv returns early when there are no rows, so an empty table keeps its default
            // columns.
            FormatDgv();
            lblCount.Text = table.Rows.Count.ToString() + " Invoices to Send";
        }
        private void dgvBills_SelectionChanged(object sender, EventArgs e)
        {
            // Selection can be empty while the grid rebinds or sorts.
            if (dgvBills.SelectedRows.Count <= 0) { return; }
            DataGridViewRow selectedRow = dgvBills.SelectedRows[0];
            if(selectedRow.IsNewRow) { return; }
            DataRowView selectedDataRow = selectedRow.DataBoundItem as DataRowView;
            if (selectedDataRow != null)
            {
                string acctNo = selectedDataRow["ACCT_NO"].ToString();
                selectAcctNo = acctNo;
                // With no transactions for the account, the lower panel is blanked instead of
                // showing the previous account's data.
                List<DataRow> rows = BillCycle.GetAccountTrans(acctNo);
                if (rows.Count <= 0)
                {
                    ClearFields();
                    return;
                }
                // Clone copies only the schema, so dt starts empty with the same columns as the
                // source rows.
                DataTable dt = rows[0].Table.Clone();
                // Every selection rewrites the three date columns on all rows of the shared
                // BillCycle.TransTable, not just this account's rows, and this happens before the
                // copies below are taken.
                foreach(DataRow row in BillCycle.TransTable.Rows)
                {
                    row["TRAN_DATE"] = dates[0].ToString();
                    row["POST_DATE"] = dates[1].ToString();
                    row["DUE_DATE"] = dates[2].ToString();
                }
                foreach (DataRow row in rows)
                {
                    // ImportRow adds a copy, so the grid never edits the shared rows.
                    dt.ImportRow(row);
                }
                dgvTransactions.DataSource = dt;
                // Must run after binding because it removes and resizes the generated columns.
                FormatTransDgv();
                lblAcctNo.Text = acctNo;
                lblServId.Text = selectedDataRow["SERV_ID"].ToString();
                decimal total;
                // A value that fails to parse leaves total at 0. Example: CHARGE "12.5" shows
                // "Total    $12.50", and a blank value shows "Total    $0.00".
                decimal.TryParse(selectedDataRow["CHARGE"].ToString(), out total);
                lblTotal.Text = "Total    $" + total.ToString("F2");
                txtPostDate.Text = dates[1].ToString("MM/dd/yyyy");
                txtDueDate.Text = dates[2].ToString("MM/dd/yyyy");
                // In demo mode these labels keep the text set by ClearFields, and rtbNotes keeps
                // "Demo Bills".
                if (!isDemo)
                {
                    rtbNotes.Text = selectedDataRow["CUSTNOTE"].ToString();
                    lblName.Text = selectedDataRow["REV_FNAME"].ToString();
                    lblRefNo.Text = selectedDataRow["REF_NO"].ToString();
                }
            }
        }
        private void btnHistory_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(selectAcctNo)) { return; }
            Account account = new Account(selectAcctNo);
            FormAcctHistory formHistory = new FormAcctHistory(account);
            formHistory.Center(this);
            
            // Opened non-modally with this form as owner, so the preview stays usable.
            formHistory.Show(this);
        }
        private void btnPost_Click(object sender, EventArgs e)
        {
            // Checked first so nothing is validated or sent while QuickBooks is unavailable.
            if (!QuickBooksHelper.IsQuickBooksReady())
            {
                MessageBox.Show("QuickBooks must be open and ready to proceed!", 
                    "QuickBooks Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<Customer> missingCust = CheckValidation();
            // Null means the user chose not to continue; an empty list means every customer was
            // found.
            if (missingCust == null) { return; }
            BillCycle.MissingInvoices = missingCust.Select(c => c.FullName).ToList();
            List<string> failed = BillCycle.SendInvoicesToQuickBooks();
            // Null aborts without posting or clearing anything here.
            if (failed == null) { return; }
            // Failed accounts are removed before the usage and transaction tables are posted, so
            // only sent invoices are recorded.
            BillCycle.RemoveFailedFromTables(failed);
            BillCycle.PostUsageTable();
            BillCycle.PostTransTable();
            // Tables are cleared only when every invoice succeeded; otherwise the remaining data
            // is kept for another attempt.
            if (failed.Count <= 0)
            {
                BillCycle.ClearTables();
            }
            // Looked up by form name; when the billing form is not open, this step is skipped.
            if (Application.OpenForms["FormBilling"] is FormBilling formBilling)
            {
                formBilling.RemoveSuccessfulFromTable(failed);
            }
            // Closing raises FormClosing, which refreshes the billing form's progress bar.
            this.Close();
        }
        /// <summary>
        /// Blanks the account panel and unbinds the transaction grid; used at construction and for
        /// accounts with no transactions.
        /// </summary>
        private void ClearFields()
        {
            lblAcctNo.Text = "";
            lblServId.Text = "";
            rtbNotes.Text = "";
            lblTotal.Text = "";
            lblName.Text = "";
            lblRefNo.Text = "";
            txtPostDate.Text = "";
            txtDueDate.Text = "";
            dgvTransactions.DataSource = null;
        }
        /// <summary>
        /// Gives BillCycle the same table shown here, which CheckValidation and
        /// SendInvoicesToQuickBooks then read.
        /// </summary>
        private void DraftInvoices()
        {
            BillCycle.InvoiceTable = table;
        }
        /// <summary>
        /// Builds one Customer per invoice row and asks QuickBooksHelper which ones are missing.
        /// The dialog lists at most 16 of them. Example: with 20 missing, 16 lines are shown, then
        /// "...", and the header says 20.
        /// </summary>
        private List<Customer> CheckValidation()
        {
            List<Customer> missingCustomers = QuickBooksHelper.GetMissingCustomers(TableToCustomers(BillCycle.InvoiceTable));
            if (missingCustomers.Count > 0)
            {
                string missing = "";
                foreach (var c in missingCustomers.Take(16))
                {
                    missing += c.FullName + " - " + c.AcctNo + "\n";
                }
                if (missingCustomers.Count > 16) { missing += "...\n"; }
                DialogResult result = MessageBox.Show($"Failed to find {missingCustomers.Count} accounts:\n" +
                    $"{missing}\n" +
                    $"Please validate customers in settings.\n" +
                    $"Would you like to continue anyway?",
                    "Missing Accounts", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (result == DialogResult.No)
                {
                    return null;
                }
            }
            return missingCustomers;
        }
        /// <summary>
        /// Every row must have FIRST, MIDDLE, LAST and ACCT_NO columns; the fifth constructor
        /// argument is always null.
        /// </summary>
        private List<Customer> TableToCustomers(DataTable table)
        {
            List<Customer> list = new List<Customer>();
            foreach (DataRow row in table.Rows) {
                list.Add(new Customer(
                    row["FIRST"].ToString(),
                    row["MIDDLE"].ToString(),
                    row["LAST"].ToString(),
                    row["ACCT_NO"].ToString(),
                    null));
                }
            return list;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FormatDgv()
        {
            if (dgvBills == null || dgvBills.Rows.Count <= 0) { return; }
            // Runs alongside dgvBills_CellFormatting from the designer.
            dgvBills.CellFormatting += UIConstants.dgv_CellFormatting;
            dgvBills.Columns["CHARGE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBills.Columns["CHARGE"].DefaultCellStyle.Format = "N2";
            UIConstants.FormatHeaderCells(ref dgvBills);
            if (isDemo)
            {
                dgvBills.Columns["SERV_ID"].Visible = false;
                dgvBills.Columns["BALANCE"].Visible = false;
                dgvBills.Columns["PREV_BALANCE"].Visible = false;
                dgvBills.Columns["FLAG"].DefaultCellStyle.BackColor = Color.LightGoldenrodYellow;

                rtbNotes.Text = "Demo Bills";
                btnPost.Visible = false;
                btnHistory.Visible = false;
            }
            else
            {
                // Every name here must exist as a column, because the string indexer returns null
                // for an unknown name and setting Visible on it would throw.
                List<string> hideCols = new List<string>
                {
                    "READ_SEQ",
                    "RowNum",
                    "FIRST",
                    "LAST",
                    "MIDDLE",
                    "ADDR1",
                    "ADDR2",
                    "CITY",
                    "STATE",
                    "ZIP",
                    "H_PHONE",
                    "W_PHONE",
                    "C_PHONE",
                    "CUSTNOTE",
                    "PREDICTED",
                    "DEMO",
                    "REF_NO",
                    "hasPenalty",
                    "STREET",
                    "NUMBER",
                };
                foreach (var col in hideCols)
                {
                    dgvBills.Columns[col].Visible = false;
                }
                dgvBills.Columns["REV_FNAME"].Width = 180;
                dgvBills.Columns["RATE_CODE"].Width = 50;
                dgvBills.Columns["ROUTE_NO"].Width = 50;
                dgvBills.Columns["CUR_READ"].Width = 75;
                dgvBills.Columns["CUR_DATE"].Width = 75;
                dgvBills.Columns["READING"].Width = 75;
                dgvBills.Columns["DATE"].Width = 75;
                dgvBills.Columns["METER_NO"].Width = 75;
                dgvBills.Columns["FLAG"].Width = 75;
                dgvBills.Columns["ACCT_NO"].Width = 85;
                dgvBills.Columns["DIFF"].Width = 50;
                dgvBills.Columns["PREV_BALANCE"].Width = 75;
                dgvBills.Columns["CHARGE"].Width = 75;
                dgvBills.Columns["BALANCE"].Width = 75;

                dgvBills.Columns["REV_FNAME"].DisplayIndex = 0;
                // Swaps the display positions of the current reading and its date.
                int temp = dgvBills.Columns["CUR_READ"].DisplayIndex;
                dgvBills.Columns["CUR_READ"].DisplayIndex = dgvBills.Columns["CUR_DATE"].DisplayIndex;
                dgvBills.Columns["CUR_DATE"].DisplayIndex = temp;
                // Moves the money columns to the last three positions. Example: with 30 columns
                // they take 27, 28 and 29.
                dgvBills.Columns["PREV_BALANCE"].DisplayIndex = dgvBills.ColumnCount - 3;
                dgvBills.Columns["CHARGE"].DisplayIndex = dgvBills.ColumnCount - 2;
                dgvBills.Columns["BALANCE"].DisplayIndex = dgvBills.ColumnCount - 1;

                dgvBills.Columns["READING"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvBills.Columns["CUR_DATE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvBills.Columns["PREV_BALANCE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvBills.Columns["BALANCE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvBills.Columns["PREV_BALANCE"].DefaultCellStyle.Format = "N2";
                dgvBills.Columns["BALANCE"].DefaultCellStyle.Format = "N2";
                dgvBills.Columns["CUR_DATE"].DefaultCellStyle.Format = "MM/dd/yyyy";

                // Sorting by the hidden READ_SEQ column keeps rows in reading order even though
                // that column is not shown.
                dgvBills.Sort(dgvBills.Columns["READ_SEQ"], ListSortDirection.Ascending);
            }
        }
        private void FormatTransDgv()
        {
            UIConstants.FormatHeaderCells(ref dgvTransactions);
            dgvTransactions.Columns["AMOUNT"].DefaultCellStyle.Format = "N2";
            dgvTransactions.Columns["AMOUNT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvTransactions.Columns["AMOUNT"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            var cols = new List<string>();
            cols.Add("POST_DATE");
            cols.Add("TRAN_DATE");
            cols.Add("DUE_DATE");
            cols.Add("SERV_ID");
            cols.Add("ACCT_NO");
            cols.Add("PAYTYPE");
            cols.Add("REF_NO");
            cols.Add("ROUTE_NO");
            cols.Add("BILL_CYCLE");
            foreach (var col in cols)
            {
                // Each of these columns must be present in the bound table.
                dgvTransactions.Columns.Remove(col);
            }
            // Integer division splits the grid width evenly. Example: 833 wide with 6 columns left
            // gives 833 / 6 = 138, minus 3 = 135.
            int colWidth = dgvTransactions.Width / dgvTransactions.Columns.Count - 3;
            foreach (var col in dgvTransactions.Columns)
            {
                ((DataGridViewColumn)col).Width = colWidth;
            }
            ((DataTable)dgvTransactions.DataSource).DefaultView.Sort = "UTILITY ASC, DESC ASC";
            // Leaves no transaction row highlighted when the panel first fills.
            dgvTransactions.ClearSelection();
        }
        /// <summary>
        /// Can fire again after sorts or rebinds; each time it reassigns the same table.
        /// </summary>
        private void dgvBills_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DraftInvoices();
        }
        /// <summary>
        /// Both Cancel and Post close through here, so the billing form's progress bar is refreshed
        /// either way.
        /// </summary>
        private void FormPreviewBills_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Application.OpenForms["FormBilling"] is FormBilling formBilling)
            {
                formBilling.LoadRouteProgressBar();
            }
        }
        private void dgvBills_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = dgvBills.Rows[e.RowIndex];
            string colName = dgvBills.Columns[e.ColumnIndex].Name;
            Color? backColor = null;

            // The penalty color is applied to every cell of the row. The Contains check skips this
            // when the column is absent.
            if (dgvBills.Columns.Contains("hasPenalty") && Convert.ToBoolean(row.Cells["hasPenalty"].Value))
            {
                backColor = UIConstants.PreviewPenalty;
            }

            // Apply the color if one was determined
            if (backColor.HasValue)
            {
                e.CellStyle.BackColor = backColor.Value;
            }
            string flag = row.Cells["FLAG"].Value?.ToString();
            // Checked after the penalty color, so an estimate or modified color on the FLAG cell
            // overrides it.
            if (colName == "FLAG")
            {
                if (flag == "ESTIMATE")
                {
                    e.CellStyle.BackColor = UIConstants.ColorEstimated;
                }
                else if (flag == "MODIFIED")
                {
                    e.CellStyle.BackColor = UIConstants.ColorModified;
                }
            }
        }
        private void dgvTransactions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = dgvTransactions.Rows[e.RowIndex];
            Color? backColor = null;

            // A FLT description wins over everything else. MIN is colored by utility. The PC
            // transaction code is checked only when the description is neither. Example: DESC
            // "MIN" with UTILITY "SEWER" gets the sewer color.
            string description = row.Cells["DESC"].Value?.ToString();
            if (description == "FLT")
            {
                backColor = UIConstants.PreviewImps;
            }
            else if (description == "MIN")
            {
                if (row.Cells["UTILITY"].Value.ToString().Contains("WATER"))
                {
                    backColor = UIConstants.PreviewWater;
                }
                else if (row.Cells["UTILITY"].Value.ToString().Contains("SEWER"))
                {
                    backColor = UIConstants.PreviewSewer;
                }
                else
                {
                    backColor = UIConstants.PreviewImps;
                }
            }
            else if (row.Cells["TRAN_CODE"].Value?.ToString() == "PC")
            {
                backColor = UIConstants.PreviewPenalty;
            }
            // Apply the color if one was determined
            if (backColor.HasValue)
            {
                e.CellStyle.BackColor = backColor.Value;
            }
        }
    }
}
