
namespace DALNETEC.SubForms
{
    partial class FormMeterChangeout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMeterChangeout));
            this.lblMeter = new System.Windows.Forms.Label();
            this.lblReading = new System.Windows.Forms.Label();
            this.modernPanel1 = new ModernPanel();
            this.ddMeterSize = new ModernComboBox();
            this.txtNotes = new ModernTextBox();
            this.txtDial = new ModernTextBox();
            this.txtUnit = new ModernTextBox();
            this.txtReadSeq = new ModernTextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtInstall = new ModernMaskedTextBox();
            this.lblInstall = new System.Windows.Forms.Label();
            this.lblDial = new System.Windows.Forms.Label();
            this.lblReadSeq = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.txtMeterNo = new ModernTextBox();
            this.pnlBilling = new ModernPanel();
            this.txtPrevDate = new ModernMaskedTextBox();
            this.txtCurrDate = new ModernMaskedTextBox();
            this.txtNewDate = new ModernMaskedTextBox();
            this.txtPrevRead = new ModernTextBox();
            this.txtCurrRead = new ModernTextBox();
            this.txtNewRead = new ModernTextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblCurrRead = new System.Windows.Forms.Label();
            this.lblPrevRead = new System.Windows.Forms.Label();
            this.lblNewRead = new System.Windows.Forms.Label();
            this.btnAbort = new ModernButton();
            this.btnSave = new ModernButton();
            this.modernPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBilling.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMeter
            // 
            this.lblMeter.AutoSize = true;
            this.lblMeter.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeter.Location = new System.Drawing.Point(361, 9);
            this.lblMeter.Name = "lblMeter";
            this.lblMeter.Size = new System.Drawing.Size(104, 25);
            this.lblMeter.TabIndex = 1;
            this.lblMeter.Text = "Meter Info";
            // 
            // lblReading
            // 
            this.lblReading.AutoSize = true;
            this.lblReading.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReading.Location = new System.Drawing.Point(16, 9);
            this.lblReading.Name = "lblReading";
            this.lblReading.Size = new System.Drawing.Size(186, 25);
            this.lblReading.TabIndex = 1;
            this.lblReading.Text = "Reading Adjustment";
            // 
            // modernPanel1
            // 
            this.modernPanel1.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel1.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel1.BorderColor = System.Drawing.Color.LightGray;
            this.modernPanel1.BorderRadius = 12;
            this.modernPanel1.BorderThickness = 1.2F;
            this.modernPanel1.Controls.Add(this.ddMeterSize);
            this.modernPanel1.Controls.Add(this.txtNotes);
            this.modernPanel1.Controls.Add(this.txtDial);
            this.modernPanel1.Controls.Add(this.txtUnit);
            this.modernPanel1.Controls.Add(this.txtReadSeq);
            this.modernPanel1.Controls.Add(this.lblNotes);
            this.modernPanel1.Controls.Add(this.panel1);
            this.modernPanel1.Controls.Add(this.lblDial);
            this.modernPanel1.Controls.Add(this.lblReadSeq);
            this.modernPanel1.Controls.Add(this.lblUnit);
            this.modernPanel1.Controls.Add(this.lblSize);
            this.modernPanel1.Controls.Add(this.panel2);
            this.modernPanel1.Location = new System.Drawing.Point(354, 37);
            this.modernPanel1.Name = "modernPanel1";
            this.modernPanel1.Size = new System.Drawing.Size(246, 248);
            this.modernPanel1.TabIndex = 1;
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
            this.panel1.BackColor = System.Drawing.Color.LightBlue;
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
            this.txtInstall.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblInstall
            // 
            this.lblInstall.BackColor = System.Drawing.Color.LightBlue;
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
            this.panel2.BackColor = System.Drawing.Color.LightBlue;
            this.panel2.Controls.Add(this.lblMeterNo);
            this.panel2.Controls.Add(this.txtMeterNo);
            this.panel2.Location = new System.Drawing.Point(1, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 33);
            this.panel2.TabIndex = 0;
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.BackColor = System.Drawing.Color.LightBlue;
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
            this.txtMeterNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtMeterNo.ForegroundColor = System.Drawing.Color.Black;
            this.txtMeterNo.Location = new System.Drawing.Point(113, 3);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtMeterNo.Size = new System.Drawing.Size(119, 27);
            this.txtMeterNo.TabIndex = 0;
            this.txtMeterNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMeterNo.TextValue = "12345678";
            this.txtMeterNo.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // pnlBilling
            // 
            this.pnlBilling.BackColor = System.Drawing.Color.Transparent;
            this.pnlBilling.BackgroundFill = System.Drawing.Color.White;
            this.pnlBilling.BorderColor = System.Drawing.Color.LightGray;
            this.pnlBilling.BorderRadius = 12;
            this.pnlBilling.BorderThickness = 1.2F;
            this.pnlBilling.Controls.Add(this.txtPrevDate);
            this.pnlBilling.Controls.Add(this.txtCurrDate);
            this.pnlBilling.Controls.Add(this.txtNewDate);
            this.pnlBilling.Controls.Add(this.txtPrevRead);
            this.pnlBilling.Controls.Add(this.txtCurrRead);
            this.pnlBilling.Controls.Add(this.txtNewRead);
            this.pnlBilling.Controls.Add(this.lblTip);
            this.pnlBilling.Controls.Add(this.lblCurrRead);
            this.pnlBilling.Controls.Add(this.lblPrevRead);
            this.pnlBilling.Controls.Add(this.lblNewRead);
            this.pnlBilling.Location = new System.Drawing.Point(12, 37);
            this.pnlBilling.Name = "pnlBilling";
            this.pnlBilling.Size = new System.Drawing.Size(336, 248);
            this.pnlBilling.TabIndex = 0;
            // 
            // txtPrevDate
            // 
            this.txtPrevDate.BackColor = System.Drawing.Color.Transparent;
            this.txtPrevDate.BackgroundColor = System.Drawing.Color.White;
            this.txtPrevDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtPrevDate.BorderRadius = 6;
            this.txtPrevDate.BorderThickness = 1.2F;
            this.txtPrevDate.Enabled = false;
            this.txtPrevDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPrevDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtPrevDate.Location = new System.Drawing.Point(210, 25);
            this.txtPrevDate.Mask = "00/00/0000";
            this.txtPrevDate.Name = "txtPrevDate";
            this.txtPrevDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtPrevDate.PromptChar = '_';
            this.txtPrevDate.Size = new System.Drawing.Size(102, 27);
            this.txtPrevDate.TabIndex = 1;
            this.txtPrevDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrevDate.TextValue = "  /  /";
            // 
            // txtCurrDate
            // 
            this.txtCurrDate.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrDate.BackgroundColor = System.Drawing.Color.White;
            this.txtCurrDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtCurrDate.BorderRadius = 6;
            this.txtCurrDate.BorderThickness = 1.2F;
            this.txtCurrDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCurrDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtCurrDate.Location = new System.Drawing.Point(210, 58);
            this.txtCurrDate.Mask = "00/00/0000";
            this.txtCurrDate.Name = "txtCurrDate";
            this.txtCurrDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCurrDate.PromptChar = '_';
            this.txtCurrDate.Size = new System.Drawing.Size(102, 27);
            this.txtCurrDate.TabIndex = 3;
            this.txtCurrDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrDate.TextValue = "  /  /";
            this.txtCurrDate.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtNewDate
            // 
            this.txtNewDate.BackColor = System.Drawing.Color.Transparent;
            this.txtNewDate.BackgroundColor = System.Drawing.Color.White;
            this.txtNewDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtNewDate.BorderRadius = 6;
            this.txtNewDate.BorderThickness = 1.2F;
            this.txtNewDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtNewDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtNewDate.Location = new System.Drawing.Point(210, 113);
            this.txtNewDate.Mask = "00/00/0000";
            this.txtNewDate.Name = "txtNewDate";
            this.txtNewDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtNewDate.PromptChar = '_';
            this.txtNewDate.Size = new System.Drawing.Size(102, 27);
            this.txtNewDate.TabIndex = 5;
            this.txtNewDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNewDate.TextValue = "  /  /";
            this.txtNewDate.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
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
            this.txtPrevRead.Location = new System.Drawing.Point(120, 25);
            this.txtPrevRead.Name = "txtPrevRead";
            this.txtPrevRead.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtPrevRead.Size = new System.Drawing.Size(84, 27);
            this.txtPrevRead.TabIndex = 0;
            this.txtPrevRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrevRead.TextValue = "900000";
            // 
            // txtCurrRead
            // 
            this.txtCurrRead.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrRead.BackgroundColor = System.Drawing.Color.White;
            this.txtCurrRead.BorderColor = System.Drawing.Color.LightGray;
            this.txtCurrRead.BorderRadius = 6;
            this.txtCurrRead.BorderThickness = 1.2F;
            this.txtCurrRead.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCurrRead.ForegroundColor = System.Drawing.Color.Black;
            this.txtCurrRead.Location = new System.Drawing.Point(120, 58);
            this.txtCurrRead.Name = "txtCurrRead";
            this.txtCurrRead.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCurrRead.Size = new System.Drawing.Size(84, 27);
            this.txtCurrRead.TabIndex = 2;
            this.txtCurrRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrRead.TextValue = "950000";
            this.txtCurrRead.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtNewRead
            // 
            this.txtNewRead.BackColor = System.Drawing.Color.Transparent;
            this.txtNewRead.BackgroundColor = System.Drawing.Color.White;
            this.txtNewRead.BorderColor = System.Drawing.Color.LightGray;
            this.txtNewRead.BorderRadius = 6;
            this.txtNewRead.BorderThickness = 1.2F;
            this.txtNewRead.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtNewRead.ForegroundColor = System.Drawing.Color.Black;
            this.txtNewRead.Location = new System.Drawing.Point(120, 113);
            this.txtNewRead.Name = "txtNewRead";
            this.txtNewRead.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtNewRead.Size = new System.Drawing.Size(84, 27);
            this.txtNewRead.TabIndex = 4;
            this.txtNewRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNewRead.TextValue = "5000";
            this.txtNewRead.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblTip
            // 
            this.lblTip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.Location = new System.Drawing.Point(15, 192);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(307, 48);
            this.lblTip.TabIndex = 14;
            this.lblTip.Text = "Final Read usage difference will be added to the next bill automatically.";
            // 
            // lblCurrRead
            // 
            this.lblCurrRead.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrRead.Location = new System.Drawing.Point(25, 62);
            this.lblCurrRead.Name = "lblCurrRead";
            this.lblCurrRead.Size = new System.Drawing.Size(89, 20);
            this.lblCurrRead.TabIndex = 1;
            this.lblCurrRead.Text = "Final Read";
            this.lblCurrRead.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrevRead
            // 
            this.lblPrevRead.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrevRead.Location = new System.Drawing.Point(25, 30);
            this.lblPrevRead.Name = "lblPrevRead";
            this.lblPrevRead.Size = new System.Drawing.Size(89, 20);
            this.lblPrevRead.TabIndex = 1;
            this.lblPrevRead.Text = "Prior Read";
            this.lblPrevRead.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNewRead
            // 
            this.lblNewRead.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewRead.Location = new System.Drawing.Point(29, 116);
            this.lblNewRead.Name = "lblNewRead";
            this.lblNewRead.Size = new System.Drawing.Size(85, 20);
            this.lblNewRead.TabIndex = 4;
            this.lblNewRead.Text = "New Read";
            this.lblNewRead.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.btnAbort.Location = new System.Drawing.Point(461, 298);
            this.btnAbort.ModernTextColor = System.Drawing.Color.Black;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(67, 34);
            this.btnAbort.TabIndex = 1001;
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
            this.btnSave.Location = new System.Drawing.Point(534, 298);
            this.btnSave.ModernTextColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 34);
            this.btnSave.TabIndex = 2;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormMeterChangeout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(612, 344);
            this.Controls.Add(this.modernPanel1);
            this.Controls.Add(this.pnlBilling);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblMeter);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblReading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMeterChangeout";
            this.Text = "Meter Changeout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMeterChangeout_FormClosing);
            this.Load += new System.EventHandler(this.FormMeterChangeout_Load);
            this.modernPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBilling.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMeter;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblInstall;
        private System.Windows.Forms.Label lblDial;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblReadSeq;
        private System.Windows.Forms.Label lblMeterNo;
        private System.Windows.Forms.Label lblReading;
        private System.Windows.Forms.Label lblPrevRead;
        private System.Windows.Forms.Label lblCurrRead;
        private System.Windows.Forms.Label lblNewRead;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTip;
        private ModernButton btnAbort;
        private ModernButton btnSave;
        private ModernPanel pnlBilling;
        private ModernTextBox txtNewRead;
        private ModernMaskedTextBox txtPrevDate;
        private ModernMaskedTextBox txtCurrDate;
        private ModernMaskedTextBox txtNewDate;
        private ModernTextBox txtPrevRead;
        private ModernTextBox txtCurrRead;
        private ModernPanel modernPanel1;
        private ModernTextBox txtMeterNo;
        private ModernTextBox txtReadSeq;
        private ModernTextBox txtNotes;
        private ModernTextBox txtDial;
        private ModernTextBox txtUnit;
        private ModernMaskedTextBox txtInstall;
        private ModernComboBox ddMeterSize;
    }
}
