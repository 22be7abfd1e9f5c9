namespace DALNETEC
{
    partial class FormMeterInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMeterInfo));
            this.lblEdus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.lblBilling = new System.Windows.Forms.Label();
            this.lblPrevDate = new System.Windows.Forms.Label();
            this.lblPrevRead = new System.Windows.Forms.Label();
            this.lblCurrDate = new System.Windows.Forms.Label();
            this.lblCurrRead = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblRateCode = new System.Windows.Forms.Label();
            this.pnlMeterInfo = new DALNETEC.ModernPanel();
            this.btnMeterChangeout = new DALNETEC.ModernButton();
            this.ddMeterSize = new DALNETEC.ModernComboBox();
            this.txtNotes = new DALNETEC.ModernTextBox();
            this.txtDial = new DALNETEC.ModernTextBox();
            this.txtUnit = new DALNETEC.ModernTextBox();
            this.txtReadSeq = new DALNETEC.ModernTextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtInstall = new DALNETEC.ModernMaskedTextBox();
            this.lblInstall = new System.Windows.Forms.Label();
            this.lblDial = new System.Windows.Forms.Label();
            this.lblReadSeq = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.txtMeterNo = new DALNETEC.ModernTextBox();
            this.lblMeter = new System.Windows.Forms.Label();
            this.btnAbort = new DALNETEC.ModernButton();
            this.btnSave = new DALNETEC.ModernButton();
            this.pnlBilling = new DALNETEC.ModernPanel();
            this.txtEdus = new DALNETEC.ModernTextBox();
            this.txtPrevRead = new DALNETEC.ModernTextBox();
            this.txtCurrRead = new DALNETEC.ModernTextBox();
            this.txtDesc = new DALNETEC.ModernTextBox();
            this.ddRateCode = new DALNETEC.ModernComboBox();
            this.pnlMeterInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBilling.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEdus
            // 
            this.lblEdus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEdus.Location = new System.Drawing.Point(31, 210);
            this.lblEdus.Name = "lblEdus";
            this.lblEdus.Size = new System.Drawing.Size(93, 20);
            this.lblEdus.TabIndex = 3;
            this.lblEdus.Text = "# of EDUs";
            this.lblEdus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbStatus
            // 
            this.cbStatus.AutoSize = true;
            this.cbStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStatus.Location = new System.Drawing.Point(252, 13);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(71, 25);
            this.cbStatus.TabIndex = 0;
            this.cbStatus.Text = "Active";
            this.cbStatus.UseVisualStyleBackColor = true;
            this.cbStatus.CheckedChanged += new System.EventHandler(this.cbAny_CheckedChanged);
            // 
            // lblBilling
            // 
            this.lblBilling.AutoSize = true;
            this.lblBilling.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBilling.Location = new System.Drawing.Point(16, 10);
            this.lblBilling.Name = "lblBilling";
            this.lblBilling.Size = new System.Drawing.Size(105, 25);
            this.lblBilling.TabIndex = 1;
            this.lblBilling.Text = "Billing Info";
            // 
            // lblPrevDate
            // 
            this.lblPrevDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrevDate.Location = new System.Drawing.Point(238, 111);
            this.lblPrevDate.Name = "lblPrevDate";
            this.lblPrevDate.Size = new System.Drawing.Size(94, 20);
            this.lblPrevDate.TabIndex = 1;
            this.lblPrevDate.Text = "01/01/2001";
            // 
            // lblPrevRead
            // 
            this.lblPrevRead.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrevRead.Location = new System.Drawing.Point(4, 111);
            this.lblPrevRead.Name = "lblPrevRead";
            this.lblPrevRead.Size = new System.Drawing.Size(120, 20);
            this.lblPrevRead.TabIndex = 1;
            this.lblPrevRead.Text = "Prior Read";
            this.lblPrevRead.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCurrDate
            // 
            this.lblCurrDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrDate.Location = new System.Drawing.Point(238, 144);
            this.lblCurrDate.Name = "lblCurrDate";
            this.lblCurrDate.Size = new System.Drawing.Size(94, 20);
            this.lblCurrDate.TabIndex = 1;
            this.lblCurrDate.Text = "01/01/2001";
            // 
            // lblCurrRead
            // 
            this.lblCurrRead.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrRead.Location = new System.Drawing.Point(4, 144);
            this.lblCurrRead.Name = "lblCurrRead";
            this.lblCurrRead.Size = new System.Drawing.Size(120, 20);
            this.lblCurrRead.TabIndex = 1;
            this.lblCurrRead.Text = "Current Read";
            this.lblCurrRead.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDesc
            // 
            this.lblDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(4, 72);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(93, 20);
            this.lblDesc.TabIndex = 1;
            this.lblDesc.Text = "Description";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRateCode
            // 
            this.lblRateCode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRateCode.Location = new System.Drawing.Point(4, 39);
            this.lblRateCode.Name = "lblRateCode";
            this.lblRateCode.Size = new System.Drawing.Size(93, 20);
            this.lblRateCode.TabIndex = 1;
            this.lblRateCode.Text = "Rate Code";
            this.lblRateCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlMeterInfo
            // 
            this.pnlMeterInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlMeterInfo.BackgroundFill = System.Drawing.Color.White;
            this.pnlMeterInfo.BorderColor = System.Drawing.Color.LightGray;
            this.pnlMeterInfo.BorderRadius = 12;
            this.pnlMeterInfo.BorderThickness = 1.2F;
            this.pnlMeterInfo.Controls.Add(this.btnMeterChangeout);
            this.pnlMeterInfo.Controls.Add(this.ddMeterSize);
            this.pnlMeterInfo.Controls.Add(this.txtNotes);
            this.pnlMeterInfo.Controls.Add(this.txtDial);
            this.pnlMeterInfo.Controls.Add(this.txtUnit);
            this.pnlMeterInfo.Controls.Add(this.txtReadSeq);
            this.pnlMeterInfo.Controls.Add(this.lblNotes);
            this.pnlMeterInfo.Controls.Add(this.panel1);
            this.pnlMeterInfo.Controls.Add(this.lblDial);
            this.pnlMeterInfo.Controls.Add(this.lblReadSeq);
            this.pnlMeterInfo.Controls.Add(this.lblUnit);
            this.pnlMeterInfo.Controls.Add(this.lblSize);
            this.pnlMeterInfo.Controls.Add(this.panel2);
            this.pnlMeterInfo.Location = new System.Drawing.Point(354, 37);
            this.pnlMeterInfo.Name = "pnlMeterInfo";
            this.pnlMeterInfo.Size = new System.Drawing.Size(246, 295);
            this.pnlMeterInfo.TabIndex = 1;
            // 
            // btnMeterChangeout
            // 
            this.btnMeterChangeout.BackColor = System.Drawing.Color.Transparent;
            this.btnMeterChangeout.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnMeterChangeout.BorderRadius = 6;
            this.btnMeterChangeout.BorderThickness = 1.2F;
            this.btnMeterChangeout.ButtonImage = null;
            this.btnMeterChangeout.ButtonText = "Meter Changeout";
            this.btnMeterChangeout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMeterChangeout.DefaultColor = System.Drawing.Color.White;
            this.btnMeterChangeout.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnMeterChangeout.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnMeterChangeout.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnMeterChangeout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMeterChangeout.ImagePaddingRight = 4;
            this.btnMeterChangeout.ImageSize = new System.Drawing.Size(32, 32);
            this.btnMeterChangeout.ImageTintColor = null;
            this.btnMeterChangeout.Location = new System.Drawing.Point(49, 252);
            this.btnMeterChangeout.ModernTextColor = System.Drawing.Color.Black;
            this.btnMeterChangeout.Name = "btnMeterChangeout";
            this.btnMeterChangeout.Size = new System.Drawing.Size(149, 34);
            this.btnMeterChangeout.TabIndex = 1006;
            this.btnMeterChangeout.TabStop = false;
            this.btnMeterChangeout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMeterChangeout.Click += new System.EventHandler(this.btnMeterChangeout_Click);
            // 
            // ddMeterSize
            // 
            this.ddMeterSize.BackColor = System.Drawing.Color.Transparent;
            this.ddMeterSize.BackgroundFill = System.Drawing.Color.White;
            this.ddMeterSize.BorderColor = System.Drawing.Color.LightGray;
            this.ddMeterSize.BorderRadius = 6;
            this.ddMeterSize.BorderThickness = 1.2F;
            this.ddMeterSize.DataSource = null;
            this.ddMeterSize.DisplayMember = "";
            this.ddMeterSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddMeterSize.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddMeterSize.Location = new System.Drawing.Point(114, 79);
            this.ddMeterSize.Name = "ddMeterSize";
            this.ddMeterSize.Padding = new System.Windows.Forms.Padding(1);
            this.ddMeterSize.PlaceholderText = "Size";
            this.ddMeterSize.SelectedIndex = -1;
            this.ddMeterSize.SelectedItem = null;
            this.ddMeterSize.Size = new System.Drawing.Size(119, 27);
            this.ddMeterSize.TabIndex = 2;
            this.ddMeterSize.ValueMember = "";
            this.ddMeterSize.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.Transparent;
            this.txtNotes.BackgroundColor = System.Drawing.Color.White;
            this.txtNotes.BorderColor = System.Drawing.Color.LightGray;
            this.txtNotes.BorderRadius = 6;
            this.txtNotes.BorderThickness = 1.2F;
            this.txtNotes.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtNotes.ForegroundColor = System.Drawing.Color.Black;
            this.txtNotes.Location = new System.Drawing.Point(114, 211);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtNotes.Size = new System.Drawing.Size(119, 27);
            this.txtNotes.TabIndex = 6;
            this.txtNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNotes.TextValue = "Note";
            this.txtNotes.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtDial
            // 
            this.txtDial.BackColor = System.Drawing.Color.Transparent;
            this.txtDial.BackgroundColor = System.Drawing.Color.White;
            this.txtDial.BorderColor = System.Drawing.Color.LightGray;
            this.txtDial.BorderRadius = 6;
            this.txtDial.BorderThickness = 1.2F;
            this.txtDial.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtDial.ForegroundColor = System.Drawing.Color.Black;
            this.txtDial.Location = new System.Drawing.Point(114, 145);
            this.txtDial.Name = "txtDial";
            this.txtDial.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtDial.Size = new System.Drawing.Size(119, 27);
            this.txtDial.TabIndex = 4;
            this.txtDial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDial.TextValue = "3";
            this.txtDial.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtUnit
            // 
            this.txtUnit.BackColor = System.Drawing.Color.Transparent;
            this.txtUnit.BackgroundColor = System.Drawing.Color.White;
            this.txtUnit.BorderColor = System.Drawing.Color.LightGray;
            this.txtUnit.BorderRadius = 6;
            this.txtUnit.BorderThickness = 1.2F;
            this.txtUnit.Enabled = false;
            this.txtUnit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtUnit.ForegroundColor = System.Drawing.Color.Black;
            this.txtUnit.Location = new System.Drawing.Point(114, 112);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtUnit.Size = new System.Drawing.Size(119, 27);
            this.txtUnit.TabIndex = 3;
            this.txtUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUnit.TextValue = "Liters";
            this.txtUnit.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtReadSeq
            // 
            this.txtReadSeq.BackColor = System.Drawing.Color.Transparent;
            this.txtReadSeq.BackgroundColor = System.Drawing.Color.White;
            this.txtReadSeq.BorderColor = System.Drawing.Color.LightGray;
            this.txtReadSeq.BorderRadius = 6;
            this.txtReadSeq.BorderThickness = 1.2F;
            this.txtReadSeq.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtReadSeq.ForegroundColor = System.Drawing.Color.Black;
            this.txtReadSeq.Location = new System.Drawing.Point(114, 46);
            this.txtReadSeq.Name = "txtReadSeq";
            this.txtReadSeq.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtReadSeq.Size = new System.Drawing.Size(119, 27);
            this.txtReadSeq.TabIndex = 1;
            this.txtReadSeq.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtReadSeq.TextValue = "00123";
            this.txtReadSeq.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.Location = new System.Drawing.Point(8, 211);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(100, 20);
            this.lblNotes.TabIndex = 1;
            this.lblNotes.Text = "Notes";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.txtInstall);
            this.panel1.Controls.Add(this.lblInstall);
            this.panel1.Location = new System.Drawing.Point(0, 175);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(246, 33);
            this.panel1.TabIndex = 5;
            // 
            // txtInstall
            // 
            this.txtInstall.BackColor = System.Drawing.Color.Transparent;
            this.txtInstall.BackgroundColor = System.Drawing.Color.White;
            this.txtInstall.BorderColor = System.Drawing.Color.LightGray;
            this.txtInstall.BorderRadius = 6;
            this.txtInstall.BorderThickness = 1.2F;
            this.txtInstall.Enabled = false;
            this.txtInstall.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtInstall.ForegroundColor = System.Drawing.Color.Black;
            this.txtInstall.Location = new System.Drawing.Point(114, 3);
            this.txtInstall.Mask = "00/00/0000";
            this.txtInstall.Name = "txtInstall";
            this.txtInstall.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtInstall.PromptChar = '_';
            this.txtInstall.Size = new System.Drawing.Size(119, 27);
            this.txtInstall.TabIndex = 0;
            this.txtInstall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInstall.TextValue = "  /  /";
            // 
            // lblInstall
            // 
            this.lblInstall.BackColor = System.Drawing.Color.Transparent;
            this.lblInstall.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstall.Location = new System.Drawing.Point(8, 3);
            this.lblInstall.Name = "lblInstall";
            this.lblInstall.Size = new System.Drawing.Size(100, 20);
            this.lblInstall.TabIndex = 1;
            this.lblInstall.Text = "Install Date";
            this.lblInstall.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDial
            // 
            this.lblDial.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDial.Location = new System.Drawing.Point(8, 145);
            this.lblDial.Name = "lblDial";
            this.lblDial.Size = new System.Drawing.Size(100, 20);
            this.lblDial.TabIndex = 1;
            this.lblDial.Text = "Dials #";
            this.lblDial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblReadSeq
            // 
            this.lblReadSeq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReadSeq.Location = new System.Drawing.Point(8, 46);
            this.lblReadSeq.Name = "lblReadSeq";
            this.lblReadSeq.Size = new System.Drawing.Size(100, 20);
            this.lblReadSeq.TabIndex = 1;
            this.lblReadSeq.Text = "Read Seq";
            this.lblReadSeq.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(8, 112);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(100, 20);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "Units";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSize
            // 
            this.lblSize.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.Location = new System.Drawing.Point(11, 79);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(100, 20);
            this.lblSize.TabIndex = 1;
            this.lblSize.Text = "Meter Size";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblMeterNo);
            this.panel2.Controls.Add(this.txtMeterNo);
            this.panel2.Location = new System.Drawing.Point(1, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 33);
            this.panel2.TabIndex = 0;
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterNo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeterNo.Location = new System.Drawing.Point(10, 3);
            this.lblMeterNo.Name = "lblMeterNo";
            this.lblMeterNo.Size = new System.Drawing.Size(100, 20);
            this.lblMeterNo.TabIndex = 1;
            this.lblMeterNo.Text = "Meter #";
            this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.BackColor = System.Drawing.Color.Transparent;
            this.txtMeterNo.BackgroundColor = System.Drawing.Color.White;
            this.txtMeterNo.BorderColor = System.Drawing.Color.LightGray;
            this.txtMeterNo.BorderRadius = 6;
            this.txtMeterNo.BorderThickness = 1.2F;
            this.txtMeterNo.Enabled = false;
            this.txtMeterNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtMeterNo.ForegroundColor = System.Drawing.Color.Black;
            this.txtMeterNo.Location = new System.Drawing.Point(113, 3);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtMeterNo.Size = new System.Drawing.Size(119, 27);
            this.txtMeterNo.TabIndex = 0;
            this.txtMeterNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMeterNo.TextValue = "12345678";
            // 
            // lblMeter
            // 
            this.lblMeter.AutoSize = true;
            this.lblMeter.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeter.Location = new System.Drawing.Point(361, 9);
            this.lblMeter.Name = "lblMeter";
            this.lblMeter.Size = new System.Drawing.Size(104, 25);
            this.lblMeter.TabIndex = 1004;
            this.lblMeter.Text = "Meter Info";
            // 
            // btnAbort
            // 
            this.btnAbort.BackColor = System.Drawing.SystemColors.Window;
            this.btnAbort.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnAbort.BorderRadius = 6;
            this.btnAbort.BorderThickness = 1.2F;
            this.btnAbort.ButtonImage = null;
            this.btnAbort.ButtonText = "Abort";
            this.btnAbort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbort.DefaultColor = System.Drawing.Color.White;
            this.btnAbort.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnAbort.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbort.ForeColor = System.Drawing.Color.Black;
            this.btnAbort.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnAbort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbort.ImagePaddingRight = 4;
            this.btnAbort.ImageSize = new System.Drawing.Size(32, 32);
            this.btnAbort.ImageTintColor = null;
            this.btnAbort.Location = new System.Drawing.Point(460, 346);
            this.btnAbort.ModernTextColor = System.Drawing.Color.Black;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(67, 34);
            this.btnAbort.TabIndex = 1007;
            this.btnAbort.TabStop = false;
            this.btnAbort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Window;
            this.btnSave.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSave.BorderRadius = 6;
            this.btnSave.BorderThickness = 1.2F;
            this.btnSave.ButtonImage = null;
            this.btnSave.ButtonText = "Save";
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.DefaultColor = System.Drawing.Color.DodgerBlue;
            this.btnSave.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImagePaddingRight = 4;
            this.btnSave.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSave.ImageTintColor = null;
            this.btnSave.Location = new System.Drawing.Point(533, 346);
            this.btnSave.ModernTextColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 34);
            this.btnSave.TabIndex = 2;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlBilling
            // 
            this.pnlBilling.BackColor = System.Drawing.Color.Transparent;
            this.pnlBilling.BackgroundFill = System.Drawing.Color.White;
            this.pnlBilling.BorderColor = System.Drawing.Color.LightGray;
            this.pnlBilling.BorderRadius = 12;
            this.pnlBilling.BorderThickness = 1.2F;
            this.pnlBilling.Controls.Add(this.txtEdus);
            this.pnlBilling.Controls.Add(this.txtPrevRead);
            this.pnlBilling.Controls.Add(this.txtCurrRead);
            this.pnlBilling.Controls.Add(this.txtDesc);
            this.pnlBilling.Controls.Add(this.ddRateCode);
            this.pnlBilling.Controls.Add(this.lblRateCode);
            this.pnlBilling.Controls.Add(this.lblEdus);
            this.pnlBilling.Controls.Add(this.lblDesc);
            this.pnlBilling.Controls.Add(this.lblCurrRead);
            this.pnlBilling.Controls.Add(this.lblPrevDate);
            this.pnlBilling.Controls.Add(this.lblCurrDate);
            this.pnlBilling.Controls.Add(this.lblPrevRead);
            this.pnlBilling.Location = new System.Drawing.Point(12, 38);
            this.pnlBilling.Name = "pnlBilling";
            this.pnlBilling.Size = new System.Drawing.Size(336, 294);
            this.pnlBilling.TabIndex = 0;
            // 
            // txtEdus
            // 
            this.txtEdus.BackColor = System.Drawing.Color.Transparent;
            this.txtEdus.BackgroundColor = System.Drawing.Color.White;
            this.txtEdus.BorderColor = System.Drawing.Color.LightGray;
            this.txtEdus.BorderRadius = 6;
            this.txtEdus.BorderThickness = 1.2F;
            this.txtEdus.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtEdus.ForegroundColor = System.Drawing.Color.Black;
            this.txtEdus.Location = new System.Drawing.Point(130, 210);
            this.txtEdus.Name = "txtEdus";
            this.txtEdus.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtEdus.Size = new System.Drawing.Size(102, 27);
            this.txtEdus.TabIndex = 4;
            this.txtEdus.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEdus.TextValue = "123";
            this.txtEdus.TextChanged += new System.EventHandler(this.txtEdus_TextChanged);
            this.txtEdus.Leave += new System.EventHandler(this.txtEdus_Leave);
            // 
            // txtPrevRead
            // 
            this.txtPrevRead.BackColor = System.Drawing.Color.Transparent;
            this.txtPrevRead.BackgroundColor = System.Drawing.Color.White;
            this.txtPrevRead.BorderColor = System.Drawing.Color.LightGray;
            this.txtPrevRead.BorderRadius = 6;
            this.txtPrevRead.BorderThickness = 1.2F;
            this.txtPrevRead.Enabled = false;
            this.txtPrevRead.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPrevRead.ForegroundColor = System.Drawing.Color.Black;
            this.txtPrevRead.Location = new System.Drawing.Point(130, 111);
            this.txtPrevRead.Name = "txtPrevRead";
            this.txtPrevRead.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtPrevRead.Size = new System.Drawing.Size(102, 27);
            this.txtPrevRead.TabIndex = 2;
            this.txtPrevRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPrevRead.TextValue = "400000";
            // 
            // txtCurrRead
            // 
            this.txtCurrRead.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrRead.BackgroundColor = System.Drawing.Color.White;
            this.txtCurrRead.BorderColor = System.Drawing.Color.LightGray;
            this.txtCurrRead.BorderRadius = 6;
            this.txtCurrRead.BorderThickness = 1.2F;
            this.txtCurrRead.Enabled = false;
            this.txtCurrRead.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCurrRead.ForegroundColor = System.Drawing.Color.Black;
            this.txtCurrRead.Location = new System.Drawing.Point(130, 144);
            this.txtCurrRead.Name = "txtCurrRead";
            this.txtCurrRead.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCurrRead.Size = new System.Drawing.Size(102, 27);
            this.txtCurrRead.TabIndex = 3;
            this.txtCurrRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCurrRead.TextValue = "500000";
            // 
            // txtDesc
            // 
            this.txtDesc.BackColor = System.Drawing.Color.Transparent;
            this.txtDesc.BackgroundColor = System.Drawing.Color.White;
            this.txtDesc.BorderColor = System.Drawing.Color.LightGray;
            this.txtDesc.BorderRadius = 6;
            this.txtDesc.BorderThickness = 1.2F;
            this.txtDesc.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtDesc.ForegroundColor = System.Drawing.Color.Black;
            this.txtDesc.Location = new System.Drawing.Point(103, 72);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtDesc.Size = new System.Drawing.Size(156, 27);
            this.txtDesc.TabIndex = 1;
            this.txtDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDesc.TextValue = "";
            // 
            // ddRateCode
            // 
            this.ddRateCode.BackColor = System.Drawing.Color.Transparent;
            this.ddRateCode.BackgroundFill = System.Drawing.Color.White;
            this.ddRateCode.BorderColor = System.Drawing.Color.LightGray;
            this.ddRateCode.BorderRadius = 6;
            this.ddRateCode.BorderThickness = 1.2F;
            this.ddRateCode.DataSource = null;
            this.ddRateCode.DisplayMember = "";
            this.ddRateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddRateCode.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddRateCode.Location = new System.Drawing.Point(103, 39);
            this.ddRateCode.Name = "ddRateCode";
            this.ddRateCode.Padding = new System.Windows.Forms.Padding(1);
            this.ddRateCode.PlaceholderText = "Select rate";
            this.ddRateCode.SelectedIndex = -1;
            this.ddRateCode.SelectedItem = null;
            this.ddRateCode.Size = new System.Drawing.Size(81, 27);
            this.ddRateCode.TabIndex = 0;
            this.ddRateCode.ValueMember = "";
            this.ddRateCode.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // FormMeterInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(612, 392);
            this.Controls.Add(this.pnlBilling);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlMeterInfo);
            this.Controls.Add(this.lblBilling);
            this.Controls.Add(this.lblMeter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMeterInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Info";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMeterInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormMeterInfo_Load);
            this.pnlMeterInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBilling.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBilling;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblRateCode;
        private System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Label lblCurrRead;
        private System.Windows.Forms.Label lblPrevDate;
        private System.Windows.Forms.Label lblPrevRead;
        private System.Windows.Forms.Label lblCurrDate;
        private System.Windows.Forms.Label lblEdus;
        private ModernPanel pnlMeterInfo;
        private ModernComboBox ddMeterSize;
        private ModernTextBox txtNotes;
        private ModernTextBox txtDial;
        private ModernTextBox txtUnit;
        private ModernTextBox txtReadSeq;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Panel panel1;
        private ModernMaskedTextBox txtInstall;
        private System.Windows.Forms.Label lblInstall;
        private System.Windows.Forms.Label lblDial;
        private System.Windows.Forms.Label lblReadSeq;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblMeter;
        private ModernButton btnMeterChangeout;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblMeterNo;
        private ModernTextBox txtMeterNo;
        private ModernButton btnAbort;
        private ModernButton btnSave;
        private ModernPanel pnlBilling;
        private ModernTextBox txtCurrRead;
        private ModernTextBox txtDesc;
        private ModernComboBox ddRateCode;
        private ModernTextBox txtEdus;
        private ModernTextBox txtPrevRead;
    }
}
