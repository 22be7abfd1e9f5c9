/*
 * Collects the transaction, post and due dates for a batch of verified readings, refreshes
 * QuickBooks balances and turns every row into a bill, then opens the bill preview and closes
 * itself. CalculateBills clears the bill cycle's transaction and usage tables, copies the rows,
 * looks up each account's active utilities and passes all of it to FormSettings.CalculateBills.
 * The dates travel as one array ordered transaction, post, due, which Invoice reads by position.
 */
namespace DALNETEC
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    public class FormCalcBills : Form
    {
        #region Fields

        /// <summary>
        /// The Verify &amp; Edit rows handed in; this form only counts them and passes them on to
        /// be copied.
        /// </summary>
        private DataTable editTable;

        private IContainer components;

        private Label lblCount;
        private Label lblTranDate;
        private Label lblPostDate;
        private Label lblDueDate;
        private ModernMaskedTextBox txtTranDate;
        private ModernMaskedTextBox txtPostDate;
        private ModernMaskedTextBox txtDueDate;
        private ModernButton btnCalculate;
        private ModernButton btnCancel;
        private ToolTip toolTip;
        #endregion

        #region Contructors

        public FormCalcBills(DataTable editTable)
        {
            InitializeComponent();
            this.editTable = editTable;
        }

        #endregion

        #region FormEvents

        private void FormCalcBills_Load(object sender, EventArgs e)
        {
            // Offer the dates Test All Rates bills with: today, the 1st and the 25th of next month
            DateTime now = DateTime.Now;
            // Only the year and month of this value are used, so in December the post and due
            // dates fall in January of the next year.
            DateTime next = now.AddMonths(1);
            txtTranDate.Text = now.ToString("MM/dd/yyyy");
            txtPostDate.Text = new DateTime(next.Year, next.Month, 1).ToString("MM/dd/yyyy");
            txtDueDate.Text = new DateTime(next.Year, next.Month, 25).ToString("MM/dd/yyyy");

            lblCount.Text = $"{editTable.Rows.Count} Bills to Calculate";
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // All three boxes must parse as MM/dd/yyyy; a box with any prompt characters left
            // fails, and nothing is calculated.
            if (!DateTime.TryParseExact(txtTranDate.Text, "MM/dd/yyyy", null, DateTimeStyles.None, out DateTime tranDate)
                || !DateTime.TryParseExact(txtPostDate.Text, "MM/dd/yyyy", null, DateTimeStyles.None, out DateTime postDate)
                || !DateTime.TryParseExact(txtDueDate.Text, "MM/dd/yyyy", null, DateTimeStyles.None, out DateTime dueDate))
            {
                MessageBox.Show("Invalid Date!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Balances come from QuickBooks
            if (!QuickBooksHelper.ShowIsQuickBooksReady())
            {
                return;
            }

            // The transaction date keeps the time of day, so this reading sorts after the
            // changeout and rollover rows posted earlier the same day
            DateTime[] dates = new DateTime[] { tranDate.Date + DateTime.Now.TimeOfDay, postDate, dueDate };

            Cursor = Cursors.WaitCursor;
            // Refreshing first lets the balances read on the next line, which drive the penalties,
            // reflect QuickBooks as it is now.
            QuickBooksHelper.RefreshCustomerBalances();
            DataTable bills = CalculateBills(editTable, dates, QuickBooksHelper.GetCustomerBalances());
            Cursor = Cursors.Default;

            FormPreviewBills previewBills = new FormPreviewBills(ref bills, dates);
            previewBills.Center(this);
            // The preview is shown under this form's owner, so it stays open after this form
            // closes.
            previewBills.Show(Owner);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Computes an invoice for every row of the Verify &amp; Edit table into the bill cycle and
        /// returns the table the preview and the post read: a copy of the rows with CHARGE,
        /// PREV_BALANCE, BALANCE, REF_NO and hasPenalty.
        /// </summary>
        /// <param name="balances">QuickBooks balances by account number</param>
        public static DataTable CalculateBills(DataTable editTable, DateTime[] dates, Dictionary<string, decimal> balances)
        {
            // Start this cycle's transactions afresh; meter changeouts stay
            BillCycle.TransTable = null;
            BillCycle.UsageTable = null;

            // Working on a copy leaves the Verify & Edit table untouched by whatever the bill
            // calculation writes into the rows.
            DataTable table = editTable.Copy();
            return FormSettings.CalculateBills(table, dates, GetAccountUtilities(table), balances ?? new Dictionary<string, decimal>());
        }

        /// <summary>
        /// The active utilities of each account's service location.
        /// </summary>
        private static Dictionary<string, List<Utility>> GetAccountUtilities(DataTable table)
        {
            var acctUtils = new Dictionary<string, List<Utility>>();
            foreach (DataRow row in table.Rows)
            {
                string acctNo = row["ACCT_NO"].ToString();
                // Each account is looked up once: when two rows share an account, the first row's
                // service location supplies the utility list for both.
                if (acctUtils.ContainsKey(acctNo))
                    continue;

                Service service = new Service(row["SERV_ID"].ToString(), row["NUMBER"].ToString(), row["STREET"].ToString(), row["SUFFIX"].ToString())
                {
                    AcctNo = acctNo,
                    RouteNo = row["ROUTE_NO"].ToString()
                };
                // The status is compared ignoring case, so "Active" and "ACTIVE" both count.
                acctUtils[acctNo] = service.GetUtilities()
                    .Where(u => u.Status.Equals("ACTIVE", StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }
            return acctUtils;
        }
        #endregion

        #region Designer

        /// <summary>
        /// The container disposes the tooltip, which was created with it.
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
        /// The date boxes take digits only through the 00/00/0000 mask, which matches the
        /// MM/dd/yyyy format the load handler writes and the Calculate handler parses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblTranDate = new System.Windows.Forms.Label();
            this.lblPostDate = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.txtTranDate = new DALNETEC.ModernMaskedTextBox();
            this.txtPostDate = new DALNETEC.ModernMaskedTextBox();
            this.txtDueDate = new DALNETEC.ModernMaskedTextBox();
            this.btnCalculate = new DALNETEC.ModernButton();
            this.btnCancel = new DALNETEC.ModernButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblCount.Location = new System.Drawing.Point(12, 12);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(276, 25);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "0 Bills to Calculate";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTranDate
            // 
            this.lblTranDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblTranDate.Location = new System.Drawing.Point(12, 55);
            this.lblTranDate.Name = "lblTranDate";
            this.lblTranDate.Size = new System.Drawing.Size(140, 27);
            this.lblTranDate.TabIndex = 1;
            this.lblTranDate.Text = "Transaction Date";
            this.lblTranDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lblTranDate, "Date of the charges and of the readings in usage history");
            // 
            // txtTranDate
            // 
            this.txtTranDate.BackColor = System.Drawing.Color.Transparent;
            this.txtTranDate.BackgroundColor = System.Drawing.Color.White;
            this.txtTranDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtTranDate.BorderRadius = 6;
            this.txtTranDate.BorderThickness = 1.2F;
            this.txtTranDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtTranDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtTranDate.Location = new System.Drawing.Point(162, 55);
            this.txtTranDate.Mask = "00/00/0000";
            this.txtTranDate.Name = "txtTranDate";
            this.txtTranDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtTranDate.PromptChar = '_';
            this.txtTranDate.Size = new System.Drawing.Size(110, 27);
            this.txtTranDate.TabIndex = 2;
            this.txtTranDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTranDate.TextValue = "  /  /";
            // 
            // lblPostDate
            // 
            this.lblPostDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblPostDate.Location = new System.Drawing.Point(12, 92);
            this.lblPostDate.Name = "lblPostDate";
            this.lblPostDate.Size = new System.Drawing.Size(140, 27);
            this.lblPostDate.TabIndex = 3;
            this.lblPostDate.Text = "Post Date";
            this.lblPostDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lblPostDate, "Date of the invoices in QuickBooks");
            // 
            // txtPostDate
            // 
            this.txtPostDate.BackColor = System.Drawing.Color.Transparent;
            this.txtPostDate.BackgroundColor = System.Drawing.Color.White;
            this.txtPostDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtPostDate.BorderRadius = 6;
            this.txtPostDate.BorderThickness = 1.2F;
            this.txtPostDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPostDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtPostDate.Location = new System.Drawing.Point(162, 92);
            this.txtPostDate.Mask = "00/00/0000";
            this.txtPostDate.Name = "txtPostDate";
            this.txtPostDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtPostDate.PromptChar = '_';
            this.txtPostDate.Size = new System.Drawing.Size(110, 27);
            this.txtPostDate.TabIndex = 4;
            this.txtPostDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPostDate.TextValue = "  /  /";
            // 
            // lblDueDate
            // 
            this.lblDueDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblDueDate.Location = new System.Drawing.Point(12, 129);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(140, 27);
            this.lblDueDate.TabIndex = 5;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lblDueDate, "Date the invoices are due");
            // 
            // txtDueDate
            // 
            this.txtDueDate.BackColor = System.Drawing.Color.Transparent;
            this.txtDueDate.BackgroundColor = System.Drawing.Color.White;
            this.txtDueDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtDueDate.BorderRadius = 6;
            this.txtDueDate.BorderThickness = 1.2F;
            this.txtDueDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtDueDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtDueDate.Location = new System.Drawing.Point(162, 129);
            this.txtDueDate.Mask = "00/00/0000";
            this.txtDueDate.Name = "txtDueDate";
            this.txtDueDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtDueDate.PromptChar = '_';
            this.txtDueDate.Size = new System.Drawing.Size(110, 27);
            this.txtDueDate.TabIndex = 6;
            this.txtDueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDueDate.TextValue = "  /  /";
            // 
            // btnCalculate
            // 
            this.btnCalculate.BackColor = System.Drawing.Color.Transparent;
            this.btnCalculate.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCalculate.BorderRadius = 6;
            this.btnCalculate.BorderThickness = 1.2F;
            this.btnCalculate.ButtonImage = global::DALNETEC.Properties.Resources.icons8_calculator_32;
            this.btnCalculate.ButtonText = "Calculate";
            this.btnCalculate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalculate.DefaultColor = System.Drawing.Color.White;
            this.btnCalculate.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnCalculate.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalculate.ForeColor = System.Drawing.Color.Black;
            this.btnCalculate.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnCalculate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalculate.ImagePaddingRight = 4;
            this.btnCalculate.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCalculate.ImageTintColor = null;
            this.btnCalculate.Location = new System.Drawing.Point(50, 180);
            this.btnCalculate.ModernTextColor = System.Drawing.Color.Black;
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(120, 36);
            this.btnCalculate.TabIndex = 7;
            this.btnCalculate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnCalculate, "Preview the bills before sending invoices to QuickBooks");
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCancel.BorderRadius = 6;
            this.btnCancel.BorderThickness = 1.2F;
            this.btnCancel.ButtonImage = null;
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DefaultColor = System.Drawing.Color.White;
            this.btnCancel.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImagePaddingRight = 4;
            this.btnCancel.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCancel.ImageTintColor = null;
            this.btnCancel.Location = new System.Drawing.Point(180, 180);
            this.btnCancel.ModernTextColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 36);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnCancel, "Go back to verify and edit");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormCalcBills
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 232);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.txtDueDate);
            this.Controls.Add(this.lblDueDate);
            this.Controls.Add(this.txtPostDate);
            this.Controls.Add(this.lblPostDate);
            this.Controls.Add(this.txtTranDate);
            this.Controls.Add(this.lblTranDate);
            this.Controls.Add(this.lblCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalcBills";
            this.Text = "Calculate Bills";
            this.Load += new System.EventHandler(this.FormCalcBills_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
