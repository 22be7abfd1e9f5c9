/*
 * Collects three estimate options: how many years of history to use, a read date and a percentage
 * adjustment. It writes the read date and the converted adjustment into the Estimator passed to
 * the constructor, and saves the year limit and adjustment to user settings. Load fills the
 * controls from those settings and from the Estimator's detected date. When calcAll is false, Load
 * disables the read date and swaps the Calculate button for OK. A successful click closes the
 * form, and invalid input shows a warning and leaves it open.
 */
namespace DALNETEC
{
    using DALNETEC.Billing;
    using DALNETEC.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class FormEstimationSelection : Form
    {
        #region Fields

        private bool calcAll;
        private Estimator est;

        private IContainer components;

        private MenuStrip msEstimate;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ComboBox ddRange;
        /// <summary>
        /// Maps between dropdown index and stored year limit, because index 0 is "Last 4 years": a
        /// stored limit of 6 selects index 2, and index 1 saves as 5.
        /// </summary>
        private int dropdownOffset = 4;
        private Label lblDateRange;
        private TextBox txtStartDate;
        private TextBox txtEndDate;
        private Label lblHyphen;
        private Button btnCalculate;
        private MaskedTextBox txtReadDate;
        private Label lblReadDate;
        private Label lblAdjust;
        private TextBox txtAdjust;
        private Label lblPercentSign;
        private Button btnOkay;
        private ToolTip toolTip;
        #endregion

        #region Contructors

        public FormEstimationSelection(bool calcAll, Estimator est)
        {
            InitializeComponent();
            this.calcAll = calcAll;
            this.est = est;
        }

        #endregion

        #region FormEvents

        private void FormEstimationSelection_Load(object sender, EventArgs e)
        {
            ddRange.SelectedIndex = Properties.Settings.Default.EstimateYearLimit - dropdownOffset;
            // The detected date is plain text, so the masked box shows whatever DetectDate returns
            // in its 00/00/0000 slots.
            txtReadDate.Text = est.DetectDate();
            txtAdjust.Text = Properties.Settings.Default.EstimateAdjFactor.ToString();
            if (!calcAll)
            {
                txtReadDate.Enabled = false;
                // hide the calc button; show ok button
                btnCalculate.Visible = false;
                btnOkay.Visible = true;
            }

        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // Takes the first run of digits in the selected item, so "Last 5 years" gives 5.
            var nYears = int.Parse(Regex.Match(ddRange.Text, @"\d+").Value);
            DateTime readDate = DateTime.Now;
            // Needs an exact MM/dd/yyyy date with a year after 1995, so a partly filled mask such
            // as "03/1_/____" fails and reaches the warning.
            var hasReadDate = DateTime.TryParseExact(txtReadDate.Text, "MM/dd/yyyy", null, DateTimeStyles.None, out readDate) && readDate.Year > 1995;
            var adjRange = 50;
            var adjFactor = 0;

            if (!hasReadDate)
            {
                MessageBox.Show("Invalid Read Date!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Accepts whole numbers from -50 to 50 inclusive; anything else resets the box to 0
            // and keeps the form open for another try.
            if (!int.TryParse(txtAdjust.Text, out adjFactor) || adjFactor < -adjRange || adjFactor > adjRange)
            {
                MessageBox.Show("Invalid Factor Adjustment!\nPlease enter a whole number between -50% and 50%", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAdjust.Text = "0";
                return;
            }

            // persist options for next time
            SaveEstimatePrefs(ddRange.SelectedIndex + dropdownOffset, adjFactor);

            var floatConversion = Estimator.AdjustmentToFloat(adjFactor);
            est.ReadDate = readDate;
            est.Adjust = floatConversion;

            Close();
        }

        /// <summary>
        /// Used when calcAll is false: only the adjustment is checked and applied, so est.ReadDate
        /// keeps its previous value.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            var adjRange = 50;
            var adjFactor = 0;
            if (!int.TryParse(txtAdjust.Text, out adjFactor) || adjFactor < -adjRange || adjFactor > adjRange)
            {
                MessageBox.Show("Invalid Factor Adjustment!\nPlease enter a whole number between -50% and 50%", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAdjust.Text = "0";
                return;
            }
            var floatConversion = Estimator.AdjustmentToFloat(adjFactor);
            est.Adjust = floatConversion;
            SaveEstimatePrefs(ddRange.SelectedIndex + dropdownOffset, adjFactor);
            Close();
        }

        /// <summary>
        /// Saves both values to user settings so the next Load preselects the same range and
        /// adjustment.
        /// </summary>
        private void SaveEstimatePrefs(int yearLimit, int adjFactor)
        {
            Properties.Settings.Default.EstimateYearLimit = yearLimit;
            Properties.Settings.Default.EstimateAdjFactor = adjFactor;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.msEstimate = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ddRange = new System.Windows.Forms.ComboBox();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.txtEndDate = new System.Windows.Forms.TextBox();
            this.lblHyphen = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtReadDate = new System.Windows.Forms.MaskedTextBox();
            this.lblReadDate = new System.Windows.Forms.Label();
            this.lblAdjust = new System.Windows.Forms.Label();
            this.txtAdjust = new System.Windows.Forms.TextBox();
            this.lblPercentSign = new System.Windows.Forms.Label();
            this.btnOkay = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.msEstimate.SuspendLayout();
            this.SuspendLayout();
            // 
            // msEstimate
            // 
            this.msEstimate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.msEstimate.Location = new System.Drawing.Point(0, 0);
            this.msEstimate.Name = "msEstimate";
            this.msEstimate.Size = new System.Drawing.Size(313, 24);
            this.msEstimate.TabIndex = 4;
            this.msEstimate.Text = "menuStrip1";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Enabled = false;
            this.optionsToolStripMenuItem.Image = global::DALNETEC.Properties.Resources.icons8_settings_32;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // ddRange
            // 
            this.ddRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ddRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddRange.FormattingEnabled = true;
            this.ddRange.Items.AddRange(new object[] {
            "Last 4 years",
            "Last 5 years",
            "Last 6 years"});
            this.ddRange.Location = new System.Drawing.Point(54, 65);
            this.ddRange.Name = "ddRange";
            this.ddRange.Size = new System.Drawing.Size(207, 26);
            this.ddRange.TabIndex = 5;
            // 
            // lblDateRange
            // 
            this.lblDateRange.AutoSize = true;
            this.lblDateRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateRange.Location = new System.Drawing.Point(103, 39);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(109, 24);
            this.lblDateRange.TabIndex = 3;
            this.lblDateRange.Text = "Date Range";
            this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.lblDateRange, "How far back to look when calculating estimates");
            // 
            // txtStartDate
            // 
            this.txtStartDate.Enabled = false;
            this.txtStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStartDate.Location = new System.Drawing.Point(54, 97);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(90, 24);
            this.txtStartDate.TabIndex = 6;
            this.txtStartDate.Text = "01/01/2022";
            this.txtStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEndDate
            // 
            this.txtEndDate.Enabled = false;
            this.txtEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndDate.Location = new System.Drawing.Point(171, 97);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(90, 24);
            this.txtEndDate.TabIndex = 6;
            this.txtEndDate.Text = "01/01/2025";
            this.txtEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHyphen
            // 
            this.lblHyphen.AutoSize = true;
            this.lblHyphen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHyphen.Location = new System.Drawing.Point(150, 98);
            this.lblHyphen.Name = "lblHyphen";
            this.lblHyphen.Size = new System.Drawing.Size(16, 24);
            this.lblHyphen.TabIndex = 3;
            this.lblHyphen.Text = "-";
            // 
            // btnCalculate
            // 
            this.btnCalculate.BackColor = System.Drawing.SystemColors.Window;
            this.btnCalculate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalculate.Image = global::DALNETEC.Properties.Resources.icons8_calculator_32;
            this.btnCalculate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalculate.Location = new System.Drawing.Point(72, 317);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(179, 40);
            this.btnCalculate.TabIndex = 7;
            this.btnCalculate.Text = "Calculate Estimates";
            this.btnCalculate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnCalculate, "Preview the bills before sending invoices to QuickBooks");
            this.btnCalculate.UseVisualStyleBackColor = false;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // txtReadDate
            // 
            this.txtReadDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadDate.Location = new System.Drawing.Point(89, 180);
            this.txtReadDate.Mask = "00/00/0000";
            this.txtReadDate.Name = "txtReadDate";
            this.txtReadDate.Size = new System.Drawing.Size(144, 26);
            this.txtReadDate.TabIndex = 9;
            this.txtReadDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtReadDate.ValidatingType = typeof(System.DateTime);
            // 
            // lblReadDate
            // 
            this.lblReadDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReadDate.Location = new System.Drawing.Point(107, 154);
            this.lblReadDate.Name = "lblReadDate";
            this.lblReadDate.Size = new System.Drawing.Size(103, 23);
            this.lblReadDate.TabIndex = 10;
            this.lblReadDate.Text = "Read Date";
            this.lblReadDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.lblReadDate, "What date these estimates will show in usage history");
            // 
            // lblAdjust
            // 
            this.lblAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjust.Location = new System.Drawing.Point(50, 240);
            this.lblAdjust.Name = "lblAdjust";
            this.lblAdjust.Size = new System.Drawing.Size(211, 23);
            this.lblAdjust.TabIndex = 10;
            this.lblAdjust.Text = "Adjustment Factor";
            this.lblAdjust.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.lblAdjust, "Estimation buffering.\r\nIncrease estimations by X% or decreases by X% if negative " +
        "value entered");
            // 
            // txtAdjust
            // 
            this.txtAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdjust.Location = new System.Drawing.Point(107, 266);
            this.txtAdjust.Name = "txtAdjust";
            this.txtAdjust.Size = new System.Drawing.Size(103, 26);
            this.txtAdjust.TabIndex = 11;
            this.txtAdjust.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPercentSign
            // 
            this.lblPercentSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentSign.Location = new System.Drawing.Point(211, 268);
            this.lblPercentSign.Name = "lblPercentSign";
            this.lblPercentSign.Size = new System.Drawing.Size(40, 23);
            this.lblPercentSign.TabIndex = 10;
            this.lblPercentSign.Text = "%";
            // 
            // btnOkay
            // 
            this.btnOkay.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOkay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOkay.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOkay.Location = new System.Drawing.Point(138, 320);
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.Size = new System.Drawing.Size(59, 37);
            this.btnOkay.TabIndex = 7;
            this.btnOkay.Text = "OK";
            this.btnOkay.UseVisualStyleBackColor = false;
            this.btnOkay.Visible = false;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // FormEstimationSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 374);
            this.Controls.Add(this.txtAdjust);
            this.Controls.Add(this.lblPercentSign);
            this.Controls.Add(this.lblAdjust);
            this.Controls.Add(this.lblReadDate);
            this.Controls.Add(this.txtReadDate);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.txtEndDate);
            this.Controls.Add(this.txtStartDate);
            this.Controls.Add(this.ddRange);
            this.Controls.Add(this.lblHyphen);
            this.Controls.Add(this.lblDateRange);
            this.Controls.Add(this.msEstimate);
            this.Controls.Add(this.btnOkay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.msEstimate;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEstimationSelection";
            this.Text = "Estimate Options";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormEstimationSelection_Load);
            this.msEstimate.ResumeLayout(false);
            this.msEstimate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    public static class FormExtensions
    {
        #region Methods

        public static void Center(this Form form, Form owner)
        {
            // Returns without changes when owner is null; otherwise StartPosition becomes
            // CenterScreen, which only takes effect if set before the form is shown.
            if (owner == null) // not needed for our app
            {
                return;
            }
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion
    }
}
