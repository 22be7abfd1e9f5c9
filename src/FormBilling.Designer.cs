namespace DALNETEC
{
    partial class FormBilling
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBilling));
            this.rbtnEstimate = new System.Windows.Forms.RadioButton();
            this.lblReadingType = new System.Windows.Forms.Label();
            this.rbtnPhysical = new System.Windows.Forms.RadioButton();
            this.dgvUpload = new System.Windows.Forms.DataGridView();
            this.cmsTableFunctions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rolloverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.lblErrorCount = new System.Windows.Forms.Label();
            this.lblRoute = new System.Windows.Forms.Label();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.lblBillCycle = new System.Windows.Forms.Label();
            this.btnEstimateAllMissing = new ModernButton();
            this.btnViewProgress = new ModernButton();
            this.btnCloseBillCycle = new ModernButton();
            this.btnLegend = new ModernButton();
            this.btnClear = new ModernButton();
            this.btnCalcBills = new ModernButton();
            this.btnDisposeErrors = new ModernButton();
            this.btnManualEntry = new ModernButton();
            this.btnVerifyEdit = new ModernButton();
            this.btnManualUpload = new ModernButton();
            this.btnEstimateAll = new ModernButton();
            this.btnUpload = new ModernButton();
            this.btnClose = new ModernButton();
            this.dgvVerify = new System.Windows.Forms.DataGridView();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.pbDisplay = new System.Windows.Forms.PictureBox();
            this.btnPrintRoutes = new ModernButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpload)).BeginInit();
            this.cmsTableFunctions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVerify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // rbtnEstimate
            // 
            this.rbtnEstimate.AutoSize = true;
            this.rbtnEstimate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnEstimate.Location = new System.Drawing.Point(208, 272);
            this.rbtnEstimate.Name = "rbtnEstimate";
            this.rbtnEstimate.Size = new System.Drawing.Size(87, 25);
            this.rbtnEstimate.TabIndex = 2;
            this.rbtnEstimate.Text = "Estimate";
            this.tooltip.SetToolTip(this.rbtnEstimate, "Estimate usage for this cycle");
            this.rbtnEstimate.UseVisualStyleBackColor = true;
            this.rbtnEstimate.CheckedChanged += new System.EventHandler(this.rbtnEstimate_CheckedChanged);
            // 
            // lblReadingType
            // 
            this.lblReadingType.AutoSize = true;
            this.lblReadingType.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReadingType.Location = new System.Drawing.Point(125, 238);
            this.lblReadingType.Name = "lblReadingType";
            this.lblReadingType.Size = new System.Drawing.Size(126, 25);
            this.lblReadingType.TabIndex = 999;
            this.lblReadingType.Text = "Reading Type";
            this.tooltip.SetToolTip(this.lblReadingType, "The type of input for the account usages of this cycle");
            // 
            // rbtnPhysical
            // 
            this.rbtnPhysical.AutoSize = true;
            this.rbtnPhysical.Checked = true;
            this.rbtnPhysical.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnPhysical.Location = new System.Drawing.Point(92, 272);
            this.rbtnPhysical.Name = "rbtnPhysical";
            this.rbtnPhysical.Size = new System.Drawing.Size(84, 25);
            this.rbtnPhysical.TabIndex = 1;
            this.rbtnPhysical.TabStop = true;
            this.rbtnPhysical.Text = "Physical";
            this.tooltip.SetToolTip(this.rbtnPhysical, "Physical meter readings from a probe");
            this.rbtnPhysical.UseVisualStyleBackColor = true;
            this.rbtnPhysical.CheckedChanged += new System.EventHandler(this.rbtnPhysical_CheckedChanged);
            // 
            // dgvUpload
            // 
            this.dgvUpload.AllowUserToAddRows = false;
            this.dgvUpload.AllowUserToDeleteRows = false;
            this.dgvUpload.AllowUserToResizeRows = false;
            this.dgvUpload.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvUpload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvUpload.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUpload.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvUpload.Location = new System.Drawing.Point(451, 53);
            this.dgvUpload.Name = "dgvUpload";
            this.dgvUpload.Size = new System.Drawing.Size(1265, 846);
            this.dgvUpload.TabIndex = 4;
            this.dgvUpload.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvAny_DataBindingComplete);
            this.dgvUpload.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvAny_RowPostPaint);
            // 
            // cmsTableFunctions
            // 
            this.cmsTableFunctions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeRowToolStripMenuItem,
            this.rolloverToolStripMenuItem});
            this.cmsTableFunctions.Name = "cmsTableFunctions";
            this.cmsTableFunctions.Size = new System.Drawing.Size(144, 48);
            // 
            // removeRowToolStripMenuItem
            // 
            this.removeRowToolStripMenuItem.Name = "removeRowToolStripMenuItem";
            this.removeRowToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.removeRowToolStripMenuItem.Text = "Remove Row";
            this.removeRowToolStripMenuItem.Click += new System.EventHandler(this.removeRowToolStripMenuItem_Click);
            // 
            // rolloverToolStripMenuItem
            // 
            this.rolloverToolStripMenuItem.Name = "rolloverToolStripMenuItem";
            this.rolloverToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.rolloverToolStripMenuItem.Text = "Rollover";
            this.rolloverToolStripMenuItem.Click += new System.EventHandler(this.rolloverToolStripMenuItem_Click);
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplay.Location = new System.Drawing.Point(477, 26);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(158, 25);
            this.lblDisplay.TabIndex = 999;
            this.lblDisplay.Text = "View CSV Upload";
            // 
            // lblErrorCount
            // 
            this.lblErrorCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorCount.Location = new System.Drawing.Point(1575, 901);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.Size = new System.Drawing.Size(141, 18);
            this.lblErrorCount.TabIndex = 999;
            this.lblErrorCount.Text = "Error Count: 0";
            this.lblErrorCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.tooltip.SetToolTip(this.lblErrorCount, "Errors are highlighted in red");
            // 
            // lblRoute
            // 
            this.lblRoute.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoute.Location = new System.Drawing.Point(909, 32);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new System.Drawing.Size(447, 18);
            this.lblRoute.TabIndex = 999;
            this.lblRoute.Text = "Route: 1";
            this.lblRoute.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tooltip.SetToolTip(this.lblRoute, "Detected route numbers from data");
            // 
            // lblBillCycle
            // 
            this.lblBillCycle.AutoSize = true;
            this.lblBillCycle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillCycle.Location = new System.Drawing.Point(12, 34);
            this.lblBillCycle.Name = "lblBillCycle";
            this.lblBillCycle.Size = new System.Drawing.Size(17, 13);
            this.lblBillCycle.TabIndex = 1003;
            this.lblBillCycle.Text = "-1";
            this.tooltip.SetToolTip(this.lblBillCycle, "Bill Cycle");
            // 
            // btnEstimateAllMissing
            // 
            this.btnEstimateAllMissing.BackColor = System.Drawing.Color.Transparent;
            this.btnEstimateAllMissing.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnEstimateAllMissing.BorderRadius = 6;
            this.btnEstimateAllMissing.BorderThickness = 1.2F;
            this.btnEstimateAllMissing.ButtonImage = global::DALNETEC.Properties.Resources.icons8_calculator_blue_32;
            this.btnEstimateAllMissing.ButtonText = "Estimate All Missing";
            this.btnEstimateAllMissing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEstimateAllMissing.DefaultColor = System.Drawing.Color.White;
            this.btnEstimateAllMissing.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnEstimateAllMissing.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimateAllMissing.ForeColor = System.Drawing.Color.Black;
            this.btnEstimateAllMissing.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnEstimateAllMissing.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEstimateAllMissing.ImagePaddingRight = 4;
            this.btnEstimateAllMissing.ImageSize = new System.Drawing.Size(32, 32);
            this.btnEstimateAllMissing.ImageTintColor = null;
            this.btnEstimateAllMissing.Location = new System.Drawing.Point(451, 905);
            this.btnEstimateAllMissing.ModernTextColor = System.Drawing.Color.Black;
            this.btnEstimateAllMissing.Name = "btnEstimateAllMissing";
            this.btnEstimateAllMissing.Size = new System.Drawing.Size(195, 38);
            this.btnEstimateAllMissing.TabIndex = 999;
            this.btnEstimateAllMissing.TabStop = false;
            this.btnEstimateAllMissing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnEstimateAllMissing, "Estimate only missing data");
            this.btnEstimateAllMissing.Click += new System.EventHandler(this.btnEstimateAllMissing_Click);
            // 
            // btnViewProgress
            // 
            this.btnViewProgress.BackColor = System.Drawing.Color.Transparent;
            this.btnViewProgress.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnViewProgress.BorderRadius = 6;
            this.btnViewProgress.BorderThickness = 1.2F;
            this.btnViewProgress.ButtonImage = global::DALNETEC.Properties.Resources.icons8_history_32;
            this.btnViewProgress.ButtonText = "View Bill Cycle";
            this.btnViewProgress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewProgress.DefaultColor = System.Drawing.Color.White;
            this.btnViewProgress.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnViewProgress.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewProgress.ForeColor = System.Drawing.Color.Black;
            this.btnViewProgress.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnViewProgress.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnViewProgress.ImagePaddingRight = 4;
            this.btnViewProgress.ImageSize = new System.Drawing.Size(32, 32);
            this.btnViewProgress.ImageTintColor = null;
            this.btnViewProgress.Location = new System.Drawing.Point(112, 817);
            this.btnViewProgress.ModernTextColor = System.Drawing.Color.Black;
            this.btnViewProgress.Name = "btnViewProgress";
            this.btnViewProgress.Size = new System.Drawing.Size(167, 38);
            this.btnViewProgress.TabIndex = 1001;
            this.btnViewProgress.TabStop = false;
            this.btnViewProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnViewProgress, "View all bills that have been sent to QuickBooks\r\nin the current Bill Cycle.\r\nAlso shows a list of customers missing bills.");
            this.btnViewProgress.Click += new System.EventHandler(this.btnViewProgress_Click);
            // 
            // btnCloseBillCycle
            // 
            this.btnCloseBillCycle.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseBillCycle.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCloseBillCycle.BorderRadius = 6;
            this.btnCloseBillCycle.BorderThickness = 1.2F;
            this.btnCloseBillCycle.ButtonImage = global::DALNETEC.Properties.Resources.icons8_status_32;
            this.btnCloseBillCycle.ButtonText = "Close Bill Cycle";
            this.btnCloseBillCycle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseBillCycle.DefaultColor = System.Drawing.Color.White;
            this.btnCloseBillCycle.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnCloseBillCycle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseBillCycle.ForeColor = System.Drawing.Color.Black;
            this.btnCloseBillCycle.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnCloseBillCycle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCloseBillCycle.ImagePaddingRight = 4;
            this.btnCloseBillCycle.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCloseBillCycle.ImageTintColor = null;
            this.btnCloseBillCycle.Location = new System.Drawing.Point(112, 861);
            this.btnCloseBillCycle.ModernTextColor = System.Drawing.Color.Black;
            this.btnCloseBillCycle.Name = "btnCloseBillCycle";
            this.btnCloseBillCycle.Size = new System.Drawing.Size(167, 38);
            this.btnCloseBillCycle.TabIndex = 1000;
            this.btnCloseBillCycle.TabStop = false;
            this.btnCloseBillCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnCloseBillCycle, "Use this to close the Bill Cycle after all\r\nbills have been sent to QuickBooks");
            this.btnCloseBillCycle.Click += new System.EventHandler(this.btnCloseBillCycle_Click);
            // 
            // btnLegend
            // 
            this.btnLegend.BackColor = System.Drawing.Color.Transparent;
            this.btnLegend.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnLegend.BorderRadius = 6;
            this.btnLegend.BorderThickness = 1.2F;
            this.btnLegend.ButtonImage = null;
            this.btnLegend.ButtonText = "Legend";
            this.btnLegend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLegend.DefaultColor = System.Drawing.Color.White;
            this.btnLegend.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnLegend.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLegend.ForeColor = System.Drawing.Color.Black;
            this.btnLegend.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnLegend.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLegend.ImagePaddingRight = 4;
            this.btnLegend.ImageSize = new System.Drawing.Size(32, 32);
            this.btnLegend.ImageTintColor = null;
            this.btnLegend.Location = new System.Drawing.Point(1631, 26);
            this.btnLegend.ModernTextColor = System.Drawing.Color.Black;
            this.btnLegend.Name = "btnLegend";
            this.btnLegend.Size = new System.Drawing.Size(85, 26);
            this.btnLegend.TabIndex = 999;
            this.btnLegend.TabStop = false;
            this.btnLegend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tooltip.SetToolTip(this.btnLegend, "View or change color codes");
            this.btnLegend.Click += new System.EventHandler(this.btnLegend_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnClear.BorderRadius = 6;
            this.btnClear.BorderThickness = 1.2F;
            this.btnClear.ButtonImage = global::DALNETEC.Properties.Resources.icons8_trash_32;
            this.btnClear.ButtonText = "Clear All";
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.DefaultColor = System.Drawing.Color.White;
            this.btnClear.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClear.ImagePaddingRight = 4;
            this.btnClear.ImageSize = new System.Drawing.Size(32, 32);
            this.btnClear.ImageTintColor = null;
            this.btnClear.Location = new System.Drawing.Point(1086, 905);
            this.btnClear.ModernTextColor = System.Drawing.Color.Black;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(116, 38);
            this.btnClear.TabIndex = 999;
            this.btnClear.TabStop = false;
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnClear, "Reset this progress");
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCalcBills
            // 
            this.btnCalcBills.BackColor = System.Drawing.Color.Transparent;
            this.btnCalcBills.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCalcBills.BorderRadius = 6;
            this.btnCalcBills.BorderThickness = 1.2F;
            this.btnCalcBills.ButtonImage = global::DALNETEC.Properties.Resources.icons8_calculator_32;
            this.btnCalcBills.ButtonText = "Calculate Bills";
            this.btnCalcBills.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalcBills.DefaultColor = System.Drawing.Color.White;
            this.btnCalcBills.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnCalcBills.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalcBills.ForeColor = System.Drawing.Color.Black;
            this.btnCalcBills.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnCalcBills.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalcBills.ImagePaddingRight = 4;
            this.btnCalcBills.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCalcBills.ImageTintColor = null;
            this.btnCalcBills.Location = new System.Drawing.Point(112, 571);
            this.btnCalcBills.ModernTextColor = System.Drawing.Color.Black;
            this.btnCalcBills.Name = "btnCalcBills";
            this.btnCalcBills.Size = new System.Drawing.Size(167, 38);
            this.btnCalcBills.TabIndex = 6;
            this.btnCalcBills.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnCalcBills, "Calculate the charge for each account and send to QuickBooks");
            this.btnCalcBills.Click += new System.EventHandler(this.btnCalcBills_Click);
            // 
            // btnDisposeErrors
            // 
            this.btnDisposeErrors.BackColor = System.Drawing.Color.Transparent;
            this.btnDisposeErrors.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnDisposeErrors.BorderRadius = 6;
            this.btnDisposeErrors.BorderThickness = 1.2F;
            this.btnDisposeErrors.ButtonImage = global::DALNETEC.Properties.Resources.icons8_x_32;
            this.btnDisposeErrors.ButtonText = "Dispose Errors";
            this.btnDisposeErrors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisposeErrors.DefaultColor = System.Drawing.Color.White;
            this.btnDisposeErrors.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnDisposeErrors.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisposeErrors.ForeColor = System.Drawing.Color.Black;
            this.btnDisposeErrors.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnDisposeErrors.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDisposeErrors.ImagePaddingRight = 4;
            this.btnDisposeErrors.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisposeErrors.ImageTintColor = null;
            this.btnDisposeErrors.Location = new System.Drawing.Point(112, 439);
            this.btnDisposeErrors.ModernTextColor = System.Drawing.Color.Black;
            this.btnDisposeErrors.Name = "btnDisposeErrors";
            this.btnDisposeErrors.Size = new System.Drawing.Size(167, 38);
            this.btnDisposeErrors.TabIndex = 4;
            this.btnDisposeErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnDisposeErrors, "Remove errors from upload");
            this.btnDisposeErrors.Click += new System.EventHandler(this.btnDisposeErrors_Click);
            // 
            // btnManualEntry
            // 
            this.btnManualEntry.BackColor = System.Drawing.Color.Transparent;
            this.btnManualEntry.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnManualEntry.BorderRadius = 6;
            this.btnManualEntry.BorderThickness = 1.2F;
            this.btnManualEntry.ButtonImage = global::DALNETEC.Properties.Resources.icons8_keyboard_32;
            this.btnManualEntry.ButtonText = "Add Manual Entry";
            this.btnManualEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManualEntry.DefaultColor = System.Drawing.Color.White;
            this.btnManualEntry.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnManualEntry.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManualEntry.ForeColor = System.Drawing.Color.Black;
            this.btnManualEntry.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnManualEntry.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnManualEntry.ImagePaddingRight = 4;
            this.btnManualEntry.ImageSize = new System.Drawing.Size(32, 32);
            this.btnManualEntry.ImageTintColor = null;
            this.btnManualEntry.Location = new System.Drawing.Point(901, 905);
            this.btnManualEntry.ModernTextColor = System.Drawing.Color.Black;
            this.btnManualEntry.Name = "btnManualEntry";
            this.btnManualEntry.Size = new System.Drawing.Size(179, 38);
            this.btnManualEntry.TabIndex = 999;
            this.btnManualEntry.TabStop = false;
            this.btnManualEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnManualEntry, "Enter manually read data into Upload");
            this.btnManualEntry.Click += new System.EventHandler(this.btnManualEntry_Click);
            // 
            // btnVerifyEdit
            // 
            this.btnVerifyEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnVerifyEdit.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnVerifyEdit.BorderRadius = 6;
            this.btnVerifyEdit.BorderThickness = 1.2F;
            this.btnVerifyEdit.ButtonImage = global::DALNETEC.Properties.Resources.icons8_edit_32;
            this.btnVerifyEdit.ButtonText = "Verify && Edit";
            this.btnVerifyEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerifyEdit.DefaultColor = System.Drawing.Color.White;
            this.btnVerifyEdit.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnVerifyEdit.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerifyEdit.ForeColor = System.Drawing.Color.Black;
            this.btnVerifyEdit.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnVerifyEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVerifyEdit.ImagePaddingRight = 4;
            this.btnVerifyEdit.ImageSize = new System.Drawing.Size(32, 32);
            this.btnVerifyEdit.ImageTintColor = null;
            this.btnVerifyEdit.Location = new System.Drawing.Point(112, 483);
            this.btnVerifyEdit.ModernTextColor = System.Drawing.Color.Black;
            this.btnVerifyEdit.Name = "btnVerifyEdit";
            this.btnVerifyEdit.Size = new System.Drawing.Size(167, 38);
            this.btnVerifyEdit.TabIndex = 5;
            this.btnVerifyEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnVerifyEdit, "Preview the data before calculating bills");
            this.btnVerifyEdit.Click += new System.EventHandler(this.btnVerifyEdit_Click);
            // 
            // btnManualUpload
            // 
            this.btnManualUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnManualUpload.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnManualUpload.BorderRadius = 6;
            this.btnManualUpload.BorderThickness = 1.2F;
            this.btnManualUpload.ButtonImage = global::DALNETEC.Properties.Resources.icons8_keyboard_32;
            this.btnManualUpload.ButtonText = "Manual Entries";
            this.btnManualUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManualUpload.DefaultColor = System.Drawing.Color.White;
            this.btnManualUpload.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnManualUpload.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManualUpload.ForeColor = System.Drawing.Color.Black;
            this.btnManualUpload.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnManualUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnManualUpload.ImagePaddingRight = 4;
            this.btnManualUpload.ImageSize = new System.Drawing.Size(32, 32);
            this.btnManualUpload.ImageTintColor = null;
            this.btnManualUpload.Location = new System.Drawing.Point(112, 351);
            this.btnManualUpload.ModernTextColor = System.Drawing.Color.Black;
            this.btnManualUpload.Name = "btnManualUpload";
            this.btnManualUpload.Size = new System.Drawing.Size(167, 38);
            this.btnManualUpload.TabIndex = 3;
            this.btnManualUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnManualUpload, "Manually enter meter reading values");
            this.btnManualUpload.Click += new System.EventHandler(this.btnManualUpload_Click);
            // 
            // btnEstimateAll
            // 
            this.btnEstimateAll.BackColor = System.Drawing.Color.Transparent;
            this.btnEstimateAll.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnEstimateAll.BorderRadius = 6;
            this.btnEstimateAll.BorderThickness = 1.2F;
            this.btnEstimateAll.ButtonImage = global::DALNETEC.Properties.Resources.icons8_calculator_blue_32;
            this.btnEstimateAll.ButtonText = "Estimate Route";
            this.btnEstimateAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEstimateAll.DefaultColor = System.Drawing.Color.White;
            this.btnEstimateAll.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnEstimateAll.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimateAll.ForeColor = System.Drawing.Color.Black;
            this.btnEstimateAll.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnEstimateAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEstimateAll.ImagePaddingRight = 4;
            this.btnEstimateAll.ImageSize = new System.Drawing.Size(32, 32);
            this.btnEstimateAll.ImageTintColor = null;
            this.btnEstimateAll.Location = new System.Drawing.Point(112, 395);
            this.btnEstimateAll.ModernTextColor = System.Drawing.Color.Black;
            this.btnEstimateAll.Name = "btnEstimateAll";
            this.btnEstimateAll.Size = new System.Drawing.Size(167, 38);
            this.btnEstimateAll.TabIndex = 3;
            this.btnEstimateAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnEstimateAll, "Estimate usage for all selected routes");
            this.btnEstimateAll.Click += new System.EventHandler(this.btnEstimateAll_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnUpload.BorderRadius = 6;
            this.btnUpload.BorderThickness = 1.2F;
            this.btnUpload.ButtonImage = global::DALNETEC.Properties.Resources.icons8_upload_file_32;
            this.btnUpload.ButtonText = "Upload CSV";
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.DefaultColor = System.Drawing.Color.White;
            this.btnUpload.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnUpload.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.ImagePaddingRight = 4;
            this.btnUpload.ImageSize = new System.Drawing.Size(32, 32);
            this.btnUpload.ImageTintColor = null;
            this.btnUpload.Location = new System.Drawing.Point(112, 395);
            this.btnUpload.ModernTextColor = System.Drawing.Color.Black;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(167, 38);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tooltip.SetToolTip(this.btnUpload, "Upload physical meter readings from probe");
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BorderRadius = 6;
            this.btnClose.BorderThickness = 1.2F;
            this.btnClose.ButtonImage = null;
            this.btnClose.ButtonText = "Close";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DefaultColor = System.Drawing.Color.White;
            this.btnClose.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.ImagePaddingRight = 4;
            this.btnClose.ImageSize = new System.Drawing.Size(32, 32);
            this.btnClose.ImageTintColor = null;
            this.btnClose.Location = new System.Drawing.Point(1640, 922);
            this.btnClose.ModernTextColor = System.Drawing.Color.Black;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.TabIndex = 999;
            this.btnClose.TabStop = false;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tooltip.SetToolTip(this.btnClose, "Closes the software and saves user preferences");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvVerify
            // 
            this.dgvVerify.AllowUserToAddRows = false;
            this.dgvVerify.AllowUserToDeleteRows = false;
            this.dgvVerify.AllowUserToResizeRows = false;
            this.dgvVerify.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvVerify.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvVerify.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVerify.ContextMenuStrip = this.cmsTableFunctions;
            this.dgvVerify.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvVerify.Location = new System.Drawing.Point(451, 53);
            this.dgvVerify.Name = "dgvVerify";
            this.dgvVerify.ReadOnly = true;
            this.dgvVerify.Size = new System.Drawing.Size(1265, 846);
            this.dgvVerify.TabIndex = 8;
            this.dgvVerify.TabStop = false;
            this.dgvVerify.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVerify_CellDoubleClick);
            this.dgvVerify.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvAny_DataBindingComplete);
            this.dgvVerify.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvAny_RowPostPaint);
            this.dgvVerify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvVerify_MouseDown);
            // 
            // pnlLegend
            // 
            this.pnlLegend.Location = new System.Drawing.Point(1611, 30);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(20, 20);
            this.pnlLegend.TabIndex = 999;
            // 
            // pbDisplay
            // 
            this.pbDisplay.BackColor = System.Drawing.Color.Transparent;
            this.pbDisplay.Image = global::DALNETEC.Properties.Resources.icons8_upload_file_32;
            this.pbDisplay.Location = new System.Drawing.Point(451, 26);
            this.pbDisplay.Name = "pbDisplay";
            this.pbDisplay.Size = new System.Drawing.Size(24, 24);
            this.pbDisplay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDisplay.TabIndex = 5;
            this.pbDisplay.TabStop = false;
            // 
            // btnPrintRoutes
            // 
            this.btnPrintRoutes.BackColor = System.Drawing.Color.White;
            this.btnPrintRoutes.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPrintRoutes.BorderRadius = 6;
            this.btnPrintRoutes.BorderThickness = 1.2F;
            this.btnPrintRoutes.ButtonImage = global::DALNETEC.Properties.Resources.icons8_pages_32;
            this.btnPrintRoutes.ButtonText = "Route Sheets";
            this.btnPrintRoutes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintRoutes.DefaultColor = System.Drawing.Color.White;
            this.btnPrintRoutes.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnPrintRoutes.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintRoutes.ForeColor = System.Drawing.Color.Black;
            this.btnPrintRoutes.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrintRoutes.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintRoutes.ImagePaddingRight = 4;
            this.btnPrintRoutes.ImageSize = new System.Drawing.Size(32, 32);
            this.btnPrintRoutes.ImageTintColor = null;
            this.btnPrintRoutes.Location = new System.Drawing.Point(112, 94);
            this.btnPrintRoutes.ModernTextColor = System.Drawing.Color.Black;
            this.btnPrintRoutes.Name = "btnPrintRoutes";
            this.btnPrintRoutes.Size = new System.Drawing.Size(167, 38);
            this.btnPrintRoutes.TabIndex = 0;
            this.btnPrintRoutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintRoutes.Click += new System.EventHandler(this.btnPrintRoutes_Click);
            // 
            // FormBilling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1728, 951);
            this.Controls.Add(this.btnEstimateAllMissing);
            this.Controls.Add(this.lblBillCycle);
            this.Controls.Add(this.btnViewProgress);
            this.Controls.Add(this.btnCloseBillCycle);
            this.Controls.Add(this.pnlLegend);
            this.Controls.Add(this.btnLegend);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.dgvVerify);
            this.Controls.Add(this.pbDisplay);
            this.Controls.Add(this.dgvUpload);
            this.Controls.Add(this.btnPrintRoutes);
            this.Controls.Add(this.btnCalcBills);
            this.Controls.Add(this.btnDisposeErrors);
            this.Controls.Add(this.btnManualEntry);
            this.Controls.Add(this.btnVerifyEdit);
            this.Controls.Add(this.btnManualUpload);
            this.Controls.Add(this.btnEstimateAll);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRoute);
            this.Controls.Add(this.lblErrorCount);
            this.Controls.Add(this.lblDisplay);
            this.Controls.Add(this.lblReadingType);
            this.Controls.Add(this.rbtnPhysical);
            this.Controls.Add(this.rbtnEstimate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBilling";
            this.Text = "Billing";
            this.Load += new System.EventHandler(this.Billing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpload)).EndInit();
            this.cmsTableFunctions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVerify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDisplay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnEstimate;
        private System.Windows.Forms.Label lblReadingType;
        private System.Windows.Forms.RadioButton rbtnPhysical;
        private ModernButton btnClose;
        private ModernButton btnUpload;
        private ModernButton btnPrintRoutes;
        private ModernButton btnVerifyEdit;
        private ModernButton btnCalcBills;
        private System.Windows.Forms.DataGridView dgvUpload;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Label lblErrorCount;
        private System.Windows.Forms.Label lblRoute;
        private System.Windows.Forms.PictureBox pbDisplay;
        private ModernButton btnEstimateAllMissing;
        private System.Windows.Forms.ToolTip tooltip;
        private ModernButton btnEstimateAll;
        private System.Windows.Forms.DataGridView dgvVerify;
        private ModernButton btnDisposeErrors;
        private ModernButton btnManualEntry;
        private System.Windows.Forms.ContextMenuStrip cmsTableFunctions;
        private System.Windows.Forms.ToolStripMenuItem removeRowToolStripMenuItem;
        private ModernButton btnClear;
        private ModernButton btnLegend;
        private System.Windows.Forms.Panel pnlLegend;
        private ModernButton btnManualUpload;
        private ModernButton btnCloseBillCycle;
        private ModernButton btnViewProgress;
        private System.Windows.Forms.Label lblBillCycle;
        private System.Windows.Forms.ToolStripMenuItem rolloverToolStripMenuItem;
    }
}
