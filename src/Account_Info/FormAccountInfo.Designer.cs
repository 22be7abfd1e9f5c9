namespace DALNETEC
{
    partial class FormAccountInfo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccountInfo));
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.txtLast = new DALNETEC.ModernTextBox();
            this.txtMiddle = new DALNETEC.ModernTextBox();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.txtFirst = new DALNETEC.ModernTextBox();
            this.lblSpouse = new System.Windows.Forms.Label();
            this.txtCareOf = new DALNETEC.ModernTextBox();
            this.txtSpouse = new DALNETEC.ModernTextBox();
            this.lblCareOf = new System.Windows.Forms.Label();
            this.txtAddress2 = new DALNETEC.ModernTextBox();
            this.txtAddress1 = new DALNETEC.ModernTextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtZip = new DALNETEC.ModernTextBox();
            this.txtState = new DALNETEC.ModernTextBox();
            this.txtCity = new DALNETEC.ModernTextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblCustomerAddress = new System.Windows.Forms.Label();
            this.txtHomePhone = new DALNETEC.ModernTextBox();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtEmail = new DALNETEC.ModernTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtCellPhone = new DALNETEC.ModernTextBox();
            this.txtWorkPhone = new DALNETEC.ModernTextBox();
            this.lblCellPhone = new System.Windows.Forms.Label();
            this.lblWorkPhone = new System.Windows.Forms.Label();
            this.lblCustomerInfo = new System.Windows.Forms.Label();
            this.lblRoute = new System.Windows.Forms.Label();
            this.lblServiceNotes = new System.Windows.Forms.Label();
            this.txtStreet = new DALNETEC.ModernTextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.txtHouseNumber = new DALNETEC.ModernTextBox();
            this.lblHouseNumber = new System.Windows.Forms.Label();
            this.btnSave = new DALNETEC.ModernButton();
            this.btnAbort = new DALNETEC.ModernButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblRateCode = new System.Windows.Forms.Label();
            this.pnlUtilities = new DALNETEC.ModernPanel();
            this.pnlRow4 = new System.Windows.Forms.Panel();
            this.pbStatus4 = new System.Windows.Forms.PictureBox();
            this.pbService4 = new System.Windows.Forms.PictureBox();
            this.lblUtility4 = new System.Windows.Forms.Label();
            this.lblMeterNo4 = new System.Windows.Forms.Label();
            this.lblRate4 = new System.Windows.Forms.Label();
            this.pnlRow3 = new System.Windows.Forms.Panel();
            this.pbStatus3 = new System.Windows.Forms.PictureBox();
            this.pbService3 = new System.Windows.Forms.PictureBox();
            this.lblUtility3 = new System.Windows.Forms.Label();
            this.lblMeterNo3 = new System.Windows.Forms.Label();
            this.lblRate3 = new System.Windows.Forms.Label();
            this.pnlRow2 = new System.Windows.Forms.Panel();
            this.pbStatus2 = new System.Windows.Forms.PictureBox();
            this.pbService2 = new System.Windows.Forms.PictureBox();
            this.lblUtility2 = new System.Windows.Forms.Label();
            this.lblMeterNo2 = new System.Windows.Forms.Label();
            this.lblRate2 = new System.Windows.Forms.Label();
            this.pnlRow1 = new System.Windows.Forms.Panel();
            this.pbStatus1 = new System.Windows.Forms.PictureBox();
            this.pbService1 = new System.Windows.Forms.PictureBox();
            this.lblUtility1 = new System.Windows.Forms.Label();
            this.lblMeterNo1 = new System.Windows.Forms.Label();
            this.lblRate1 = new System.Windows.Forms.Label();
            this.lblUtility = new System.Windows.Forms.Label();
            this.lblMeterNumber = new System.Windows.Forms.Label();
            this.btnArchive = new DALNETEC.ModernButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblCategory = new System.Windows.Forms.Label();
            this.modernPanel1 = new DALNETEC.ModernPanel();
            this.modernPanel4 = new DALNETEC.ModernPanel();
            this.modernPanel3 = new DALNETEC.ModernPanel();
            this.modernPanel2 = new DALNETEC.ModernPanel();
            this.lblAccountInfo = new System.Windows.Forms.Label();
            this.lblAcctNo = new System.Windows.Forms.Label();
            this.ddCategory = new DALNETEC.ModernComboBox();
            this.modernPanel5 = new DALNETEC.ModernPanel();
            this.modernPanel6 = new DALNETEC.ModernPanel();
            this.ddRoute = new DALNETEC.ModernComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblServId = new System.Windows.Forms.Label();
            this.lblServiceInfo = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new DALNETEC.ModernTextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtServNotes = new DALNETEC.ModernRichTextBox();
            this.rtbNotes = new DALNETEC.ModernRichTextBox();
            this.modernPanel7 = new DALNETEC.ModernPanel();
            this.lblUtilities = new System.Windows.Forms.Label();
            this.btnRemoveService = new DALNETEC.ModernButton();
            this.btnAddService = new DALNETEC.ModernButton();
            this.txtLocationNo = new DALNETEC.ModernPlaceholderTextBox();
            this.lblAddDate = new System.Windows.Forms.Label();
            this.pnlUtilities.SuspendLayout();
            this.pnlRow4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService4)).BeginInit();
            this.pnlRow3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService3)).BeginInit();
            this.pnlRow2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService2)).BeginInit();
            this.pnlRow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService1)).BeginInit();
            this.modernPanel1.SuspendLayout();
            this.modernPanel4.SuspendLayout();
            this.modernPanel3.SuspendLayout();
            this.modernPanel2.SuspendLayout();
            this.modernPanel5.SuspendLayout();
            this.modernPanel6.SuspendLayout();
            this.modernPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblFirst.Location = new System.Drawing.Point(22, 98);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(86, 21);
            this.lblFirst.TabIndex = 0;
            this.lblFirst.Text = "First Name";
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblLast.Location = new System.Drawing.Point(22, 45);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(158, 21);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "Last Name / Business";
            // 
            // txtLast
            // 
            this.txtLast.BackColor = System.Drawing.Color.Transparent;
            this.txtLast.BackgroundColor = System.Drawing.Color.White;
            this.txtLast.BorderColor = System.Drawing.Color.LightGray;
            this.txtLast.BorderRadius = 6;
            this.txtLast.BorderThickness = 1.2F;
            this.txtLast.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtLast.ForegroundColor = System.Drawing.Color.Black;
            this.txtLast.Location = new System.Drawing.Point(25, 69);
            this.txtLast.Name = "txtLast";
            this.txtLast.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtLast.Size = new System.Drawing.Size(365, 25);
            this.txtLast.TabIndex = 0;
            this.txtLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLast.TextValue = "";
            this.txtLast.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtMiddle
            // 
            this.txtMiddle.BackColor = System.Drawing.Color.Transparent;
            this.txtMiddle.BackgroundColor = System.Drawing.Color.White;
            this.txtMiddle.BorderColor = System.Drawing.Color.LightGray;
            this.txtMiddle.BorderRadius = 6;
            this.txtMiddle.BorderThickness = 1.2F;
            this.txtMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtMiddle.ForegroundColor = System.Drawing.Color.Black;
            this.txtMiddle.Location = new System.Drawing.Point(265, 122);
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtMiddle.Size = new System.Drawing.Size(125, 25);
            this.txtMiddle.TabIndex = 3;
            this.txtMiddle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiddle.TextValue = "";
            this.txtMiddle.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMiddle.Location = new System.Drawing.Point(261, 98);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.Size = new System.Drawing.Size(104, 21);
            this.lblMiddle.TabIndex = 0;
            this.lblMiddle.Text = "Middle Name";
            // 
            // txtFirst
            // 
            this.txtFirst.BackColor = System.Drawing.Color.Transparent;
            this.txtFirst.BackgroundColor = System.Drawing.Color.White;
            this.txtFirst.BorderColor = System.Drawing.Color.LightGray;
            this.txtFirst.BorderRadius = 6;
            this.txtFirst.BorderThickness = 1.2F;
            this.txtFirst.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtFirst.ForegroundColor = System.Drawing.Color.Black;
            this.txtFirst.Location = new System.Drawing.Point(26, 122);
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtFirst.Size = new System.Drawing.Size(223, 25);
            this.txtFirst.TabIndex = 2;
            this.txtFirst.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFirst.TextValue = "";
            this.txtFirst.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblSpouse
            // 
            this.lblSpouse.AutoSize = true;
            this.lblSpouse.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSpouse.Location = new System.Drawing.Point(402, 45);
            this.lblSpouse.Name = "lblSpouse";
            this.lblSpouse.Size = new System.Drawing.Size(154, 21);
            this.lblSpouse.TabIndex = 0;
            this.lblSpouse.Text = "Joint Account Holder";
            // 
            // txtCareOf
            // 
            this.txtCareOf.BackColor = System.Drawing.Color.Transparent;
            this.txtCareOf.BackgroundColor = System.Drawing.Color.White;
            this.txtCareOf.BorderColor = System.Drawing.Color.LightGray;
            this.txtCareOf.BorderRadius = 6;
            this.txtCareOf.BorderThickness = 1.2F;
            this.txtCareOf.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCareOf.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtCareOf.ForegroundColor = System.Drawing.Color.Black;
            this.txtCareOf.Location = new System.Drawing.Point(406, 122);
            this.txtCareOf.Name = "txtCareOf";
            this.txtCareOf.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCareOf.Size = new System.Drawing.Size(202, 25);
            this.txtCareOf.TabIndex = 4;
            this.txtCareOf.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCareOf.TextValue = "";
            this.txtCareOf.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtSpouse
            // 
            this.txtSpouse.BackColor = System.Drawing.Color.Transparent;
            this.txtSpouse.BackgroundColor = System.Drawing.Color.White;
            this.txtSpouse.BorderColor = System.Drawing.Color.LightGray;
            this.txtSpouse.BorderRadius = 6;
            this.txtSpouse.BorderThickness = 1.2F;
            this.txtSpouse.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSpouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtSpouse.ForegroundColor = System.Drawing.Color.Black;
            this.txtSpouse.Location = new System.Drawing.Point(406, 69);
            this.txtSpouse.Name = "txtSpouse";
            this.txtSpouse.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtSpouse.Size = new System.Drawing.Size(202, 25);
            this.txtSpouse.TabIndex = 1;
            this.txtSpouse.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSpouse.TextValue = "";
            this.txtSpouse.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblCareOf
            // 
            this.lblCareOf.AutoSize = true;
            this.lblCareOf.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCareOf.Location = new System.Drawing.Point(402, 98);
            this.lblCareOf.Name = "lblCareOf";
            this.lblCareOf.Size = new System.Drawing.Size(63, 21);
            this.lblCareOf.TabIndex = 0;
            this.lblCareOf.Text = "Care Of";
            // 
            // txtAddress2
            // 
            this.txtAddress2.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress2.BackgroundColor = System.Drawing.Color.White;
            this.txtAddress2.BorderColor = System.Drawing.Color.LightGray;
            this.txtAddress2.BorderRadius = 6;
            this.txtAddress2.BorderThickness = 1.2F;
            this.txtAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtAddress2.ForegroundColor = System.Drawing.Color.Black;
            this.txtAddress2.Location = new System.Drawing.Point(326, 69);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtAddress2.Size = new System.Drawing.Size(282, 25);
            this.txtAddress2.TabIndex = 1;
            this.txtAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress2.TextValue = "";
            this.txtAddress2.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtAddress1
            // 
            this.txtAddress1.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress1.BackgroundColor = System.Drawing.Color.White;
            this.txtAddress1.BorderColor = System.Drawing.Color.LightGray;
            this.txtAddress1.BorderRadius = 6;
            this.txtAddress1.BorderThickness = 1.2F;
            this.txtAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtAddress1.ForegroundColor = System.Drawing.Color.Black;
            this.txtAddress1.Location = new System.Drawing.Point(25, 68);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtAddress1.Size = new System.Drawing.Size(285, 25);
            this.txtAddress1.TabIndex = 0;
            this.txtAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress1.TextValue = "";
            this.txtAddress1.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblAddress2.Location = new System.Drawing.Point(322, 45);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(79, 21);
            this.lblAddress2.TabIndex = 0;
            this.lblAddress2.Text = "Address 2";
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblAddress1.Location = new System.Drawing.Point(22, 44);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(79, 21);
            this.lblAddress1.TabIndex = 0;
            this.lblAddress1.Text = "Address 1";
            // 
            // txtZip
            // 
            this.txtZip.BackColor = System.Drawing.Color.Transparent;
            this.txtZip.BackgroundColor = System.Drawing.Color.White;
            this.txtZip.BorderColor = System.Drawing.Color.LightGray;
            this.txtZip.BorderRadius = 6;
            this.txtZip.BorderThickness = 1.2F;
            this.txtZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtZip.ForegroundColor = System.Drawing.Color.Black;
            this.txtZip.Location = new System.Drawing.Point(389, 121);
            this.txtZip.Name = "txtZip";
            this.txtZip.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtZip.Size = new System.Drawing.Size(69, 25);
            this.txtZip.TabIndex = 4;
            this.txtZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZip.TextValue = "";
            this.txtZip.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtState
            // 
            this.txtState.BackColor = System.Drawing.Color.Transparent;
            this.txtState.BackgroundColor = System.Drawing.Color.White;
            this.txtState.BorderColor = System.Drawing.Color.LightGray;
            this.txtState.BorderRadius = 6;
            this.txtState.BorderThickness = 1.2F;
            this.txtState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtState.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtState.ForegroundColor = System.Drawing.Color.Black;
            this.txtState.Location = new System.Drawing.Point(326, 121);
            this.txtState.Name = "txtState";
            this.txtState.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtState.Size = new System.Drawing.Size(46, 25);
            this.txtState.TabIndex = 3;
            this.txtState.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtState.TextValue = "";
            this.txtState.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtCity
            // 
            this.txtCity.BackColor = System.Drawing.Color.Transparent;
            this.txtCity.BackgroundColor = System.Drawing.Color.White;
            this.txtCity.BorderColor = System.Drawing.Color.LightGray;
            this.txtCity.BorderRadius = 6;
            this.txtCity.BorderThickness = 1.2F;
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtCity.ForegroundColor = System.Drawing.Color.Black;
            this.txtCity.Location = new System.Drawing.Point(25, 121);
            this.txtCity.Name = "txtCity";
            this.txtCity.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCity.Size = new System.Drawing.Size(285, 25);
            this.txtCity.TabIndex = 2;
            this.txtCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCity.TextValue = "";
            this.txtCity.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblZip.Location = new System.Drawing.Point(385, 97);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(32, 21);
            this.lblZip.TabIndex = 0;
            this.lblZip.Text = "Zip";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblState.Location = new System.Drawing.Point(322, 97);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(44, 21);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "State";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCity.Location = new System.Drawing.Point(22, 97);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(37, 21);
            this.lblCity.TabIndex = 0;
            this.lblCity.Text = "City";
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.AutoSize = true;
            this.lblCustomerAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomerAddress.Location = new System.Drawing.Point(21, 15);
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            this.lblCustomerAddress.Size = new System.Drawing.Size(80, 25);
            this.lblCustomerAddress.TabIndex = 0;
            this.lblCustomerAddress.Text = "Address";
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.BackColor = System.Drawing.Color.Transparent;
            this.txtHomePhone.BackgroundColor = System.Drawing.Color.White;
            this.txtHomePhone.BorderColor = System.Drawing.Color.LightGray;
            this.txtHomePhone.BorderRadius = 6;
            this.txtHomePhone.BorderThickness = 1.2F;
            this.txtHomePhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHomePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtHomePhone.ForegroundColor = System.Drawing.Color.Black;
            this.txtHomePhone.Location = new System.Drawing.Point(25, 124);
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtHomePhone.Size = new System.Drawing.Size(148, 25);
            this.txtHomePhone.TabIndex = 1;
            this.txtHomePhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtHomePhone.TextValue = "";
            this.txtHomePhone.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = true;
            this.lblHomePhone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblHomePhone.Location = new System.Drawing.Point(22, 100);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Size = new System.Drawing.Size(100, 21);
            this.lblHomePhone.TabIndex = 0;
            this.lblHomePhone.Text = "Home Phone";
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblContact.Location = new System.Drawing.Point(20, 18);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(79, 25);
            this.lblContact.TabIndex = 0;
            this.lblContact.Text = "Contact";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.BackgroundColor = System.Drawing.Color.White;
            this.txtEmail.BorderColor = System.Drawing.Color.LightGray;
            this.txtEmail.BorderRadius = 6;
            this.txtEmail.BorderThickness = 1.2F;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtEmail.ForegroundColor = System.Drawing.Color.Black;
            this.txtEmail.Location = new System.Drawing.Point(326, 71);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtEmail.Size = new System.Drawing.Size(282, 25);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEmail.TextValue = "";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblEmail.Location = new System.Drawing.Point(322, 47);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(48, 21);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtCellPhone.BackgroundColor = System.Drawing.Color.White;
            this.txtCellPhone.BorderColor = System.Drawing.Color.LightGray;
            this.txtCellPhone.BorderRadius = 6;
            this.txtCellPhone.BorderThickness = 1.2F;
            this.txtCellPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCellPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtCellPhone.ForegroundColor = System.Drawing.Color.Black;
            this.txtCellPhone.Location = new System.Drawing.Point(25, 72);
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCellPhone.Size = new System.Drawing.Size(148, 25);
            this.txtCellPhone.TabIndex = 0;
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCellPhone.TextValue = "";
            this.txtCellPhone.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // txtWorkPhone
            // 
            this.txtWorkPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtWorkPhone.BackgroundColor = System.Drawing.Color.White;
            this.txtWorkPhone.BorderColor = System.Drawing.Color.LightGray;
            this.txtWorkPhone.BorderRadius = 6;
            this.txtWorkPhone.BorderThickness = 1.2F;
            this.txtWorkPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWorkPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtWorkPhone.ForegroundColor = System.Drawing.Color.Black;
            this.txtWorkPhone.Location = new System.Drawing.Point(25, 176);
            this.txtWorkPhone.Name = "txtWorkPhone";
            this.txtWorkPhone.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtWorkPhone.Size = new System.Drawing.Size(148, 25);
            this.txtWorkPhone.TabIndex = 2;
            this.txtWorkPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWorkPhone.TextValue = "";
            this.txtWorkPhone.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblCellPhone
            // 
            this.lblCellPhone.AutoSize = true;
            this.lblCellPhone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCellPhone.Location = new System.Drawing.Point(21, 48);
            this.lblCellPhone.Name = "lblCellPhone";
            this.lblCellPhone.Size = new System.Drawing.Size(84, 21);
            this.lblCellPhone.TabIndex = 0;
            this.lblCellPhone.Text = "Cell Phone";
            // 
            // lblWorkPhone
            // 
            this.lblWorkPhone.AutoSize = true;
            this.lblWorkPhone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblWorkPhone.Location = new System.Drawing.Point(22, 152);
            this.lblWorkPhone.Name = "lblWorkPhone";
            this.lblWorkPhone.Size = new System.Drawing.Size(95, 21);
            this.lblWorkPhone.TabIndex = 0;
            this.lblWorkPhone.Text = "Work Phone";
            // 
            // lblCustomerInfo
            // 
            this.lblCustomerInfo.AutoSize = true;
            this.lblCustomerInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomerInfo.Location = new System.Drawing.Point(21, 16);
            this.lblCustomerInfo.Name = "lblCustomerInfo";
            this.lblCustomerInfo.Size = new System.Drawing.Size(135, 25);
            this.lblCustomerInfo.TabIndex = 0;
            this.lblCustomerInfo.Text = "Customer Info";
            // 
            // lblRoute
            // 
            this.lblRoute.AutoSize = true;
            this.lblRoute.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRoute.Location = new System.Drawing.Point(369, 99);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new System.Drawing.Size(51, 21);
            this.lblRoute.TabIndex = 0;
            this.lblRoute.Text = "Route";
            // 
            // lblServiceNotes
            // 
            this.lblServiceNotes.AutoSize = true;
            this.lblServiceNotes.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblServiceNotes.Location = new System.Drawing.Point(22, 98);
            this.lblServiceNotes.Name = "lblServiceNotes";
            this.lblServiceNotes.Size = new System.Drawing.Size(51, 21);
            this.lblServiceNotes.TabIndex = 0;
            this.lblServiceNotes.Text = "Notes";
            // 
            // txtStreet
            // 
            this.txtStreet.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet.BackgroundColor = System.Drawing.Color.White;
            this.txtStreet.BorderColor = System.Drawing.Color.LightGray;
            this.txtStreet.BorderRadius = 6;
            this.txtStreet.BorderThickness = 1.2F;
            this.txtStreet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtStreet.ForegroundColor = System.Drawing.Color.Black;
            this.txtStreet.Location = new System.Drawing.Point(265, 69);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtStreet.Size = new System.Drawing.Size(343, 25);
            this.txtStreet.TabIndex = 2;
            this.txtStreet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStreet.TextValue = "";
            this.txtStreet.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblStreet.Location = new System.Drawing.Point(261, 45);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(96, 21);
            this.lblStreet.TabIndex = 0;
            this.lblStreet.Text = "Street Name";
            // 
            // txtHouseNumber
            // 
            this.txtHouseNumber.BackColor = System.Drawing.Color.Transparent;
            this.txtHouseNumber.BackgroundColor = System.Drawing.Color.White;
            this.txtHouseNumber.BorderColor = System.Drawing.Color.LightGray;
            this.txtHouseNumber.BorderRadius = 6;
            this.txtHouseNumber.BorderThickness = 1.2F;
            this.txtHouseNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHouseNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtHouseNumber.ForegroundColor = System.Drawing.Color.Black;
            this.txtHouseNumber.Location = new System.Drawing.Point(137, 69);
            this.txtHouseNumber.Name = "txtHouseNumber";
            this.txtHouseNumber.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtHouseNumber.Size = new System.Drawing.Size(112, 25);
            this.txtHouseNumber.TabIndex = 1;
            this.txtHouseNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtHouseNumber.TextValue = "";
            this.txtHouseNumber.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblHouseNumber
            // 
            this.lblHouseNumber.AutoSize = true;
            this.lblHouseNumber.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblHouseNumber.Location = new System.Drawing.Point(133, 45);
            this.lblHouseNumber.Name = "lblHouseNumber";
            this.lblHouseNumber.Size = new System.Drawing.Size(116, 21);
            this.lblHouseNumber.TabIndex = 0;
            this.lblHouseNumber.Text = "House Number";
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
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImagePaddingRight = 4;
            this.btnSave.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSave.ImageTintColor = null;
            this.btnSave.Location = new System.Drawing.Point(1310, 725);
            this.btnSave.ModernTextColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 34);
            this.btnSave.TabIndex = 2;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.btnAbort.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnAbort.ForeColor = System.Drawing.Color.Black;
            this.btnAbort.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnAbort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbort.ImagePaddingRight = 4;
            this.btnAbort.ImageSize = new System.Drawing.Size(32, 32);
            this.btnAbort.ImageTintColor = null;
            this.btnAbort.Location = new System.Drawing.Point(1237, 725);
            this.btnAbort.ModernTextColor = System.Drawing.Color.Black;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(67, 34);
            this.btnAbort.TabIndex = 999;
            this.btnAbort.TabStop = false;
            this.btnAbort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblStatus.Location = new System.Drawing.Point(555, 46);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 21);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            // 
            // lblRateCode
            // 
            this.lblRateCode.AutoSize = true;
            this.lblRateCode.BackColor = System.Drawing.Color.Transparent;
            this.lblRateCode.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRateCode.Location = new System.Drawing.Point(203, 46);
            this.lblRateCode.Name = "lblRateCode";
            this.lblRateCode.Size = new System.Drawing.Size(81, 21);
            this.lblRateCode.TabIndex = 0;
            this.lblRateCode.Text = "Rate Code";
            // 
            // pnlUtilities
            // 
            this.pnlUtilities.BackColor = System.Drawing.Color.Transparent;
            this.pnlUtilities.BackgroundFill = System.Drawing.Color.White;
            this.pnlUtilities.BorderColor = System.Drawing.Color.LightGray;
            this.pnlUtilities.BorderRadius = 12;
            this.pnlUtilities.BorderThickness = 1.2F;
            this.pnlUtilities.Controls.Add(this.pnlRow4);
            this.pnlUtilities.Controls.Add(this.pnlRow3);
            this.pnlUtilities.Controls.Add(this.pnlRow2);
            this.pnlUtilities.Controls.Add(this.pnlRow1);
            this.pnlUtilities.Location = new System.Drawing.Point(26, 70);
            this.pnlUtilities.Name = "pnlUtilities";
            this.pnlUtilities.Size = new System.Drawing.Size(582, 137);
            this.pnlUtilities.TabIndex = 1;
            // 
            // pnlRow4
            // 
            this.pnlRow4.Controls.Add(this.pbStatus4);
            this.pnlRow4.Controls.Add(this.pbService4);
            this.pnlRow4.Controls.Add(this.lblUtility4);
            this.pnlRow4.Controls.Add(this.lblMeterNo4);
            this.pnlRow4.Controls.Add(this.lblRate4);
            this.pnlRow4.Location = new System.Drawing.Point(1, 103);
            this.pnlRow4.Name = "pnlRow4";
            this.pnlRow4.Size = new System.Drawing.Size(580, 26);
            this.pnlRow4.TabIndex = 2;
            this.pnlRow4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus4
            // 
            this.pbStatus4.BackColor = System.Drawing.Color.Transparent;
            this.pbStatus4.Image = global::DALNETEC.Properties.Resources.icons8_status_32;
            this.pbStatus4.Location = new System.Drawing.Point(553, 3);
            this.pbStatus4.Name = "pbStatus4";
            this.pbStatus4.Size = new System.Drawing.Size(20, 20);
            this.pbStatus4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStatus4.TabIndex = 1;
            this.pbStatus4.TabStop = false;
            this.pbStatus4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService4
            // 
            this.pbService4.BackColor = System.Drawing.Color.Transparent;
            this.pbService4.Image = global::DALNETEC.Properties.Resources.icons8_water_32;
            this.pbService4.Location = new System.Drawing.Point(9, 3);
            this.pbService4.Name = "pbService4";
            this.pbService4.Size = new System.Drawing.Size(20, 20);
            this.pbService4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbService4.TabIndex = 1;
            this.pbService4.TabStop = false;
            this.pbService4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility4
            // 
            this.lblUtility4.AutoSize = true;
            this.lblUtility4.BackColor = System.Drawing.Color.Transparent;
            this.lblUtility4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblUtility4.Location = new System.Drawing.Point(35, 3);
            this.lblUtility4.Name = "lblUtility4";
            this.lblUtility4.Size = new System.Drawing.Size(51, 21);
            this.lblUtility4.TabIndex = 0;
            this.lblUtility4.Text = "Water";
            this.lblUtility4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblMeterNo4
            // 
            this.lblMeterNo4.AutoSize = true;
            this.lblMeterNo4.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterNo4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMeterNo4.Location = new System.Drawing.Point(351, 3);
            this.lblMeterNo4.Name = "lblMeterNo4";
            this.lblMeterNo4.Size = new System.Drawing.Size(82, 21);
            this.lblMeterNo4.TabIndex = 0;
            this.lblMeterNo4.Text = "12345678";
            this.lblMeterNo4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblMeterNo4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate4
            // 
            this.lblRate4.AutoSize = true;
            this.lblRate4.BackColor = System.Drawing.Color.Transparent;
            this.lblRate4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRate4.Location = new System.Drawing.Point(203, 3);
            this.lblRate4.Name = "lblRate4";
            this.lblRate4.Size = new System.Drawing.Size(34, 21);
            this.lblRate4.TabIndex = 0;
            this.lblRate4.Text = "W1";
            this.lblRate4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pnlRow3
            // 
            this.pnlRow3.Controls.Add(this.pbStatus3);
            this.pnlRow3.Controls.Add(this.pbService3);
            this.pnlRow3.Controls.Add(this.lblUtility3);
            this.pnlRow3.Controls.Add(this.lblMeterNo3);
            this.pnlRow3.Controls.Add(this.lblRate3);
            this.pnlRow3.Location = new System.Drawing.Point(1, 71);
            this.pnlRow3.Name = "pnlRow3";
            this.pnlRow3.Size = new System.Drawing.Size(580, 26);
            this.pnlRow3.TabIndex = 2;
            this.pnlRow3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus3
            // 
            this.pbStatus3.BackColor = System.Drawing.Color.Transparent;
            this.pbStatus3.Image = global::DALNETEC.Properties.Resources.icons8_status_32;
            this.pbStatus3.Location = new System.Drawing.Point(553, 3);
            this.pbStatus3.Name = "pbStatus3";
            this.pbStatus3.Size = new System.Drawing.Size(20, 20);
            this.pbStatus3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStatus3.TabIndex = 1;
            this.pbStatus3.TabStop = false;
            this.pbStatus3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService3
            // 
            this.pbService3.BackColor = System.Drawing.Color.Transparent;
            this.pbService3.Image = global::DALNETEC.Properties.Resources.icons8_water_32;
            this.pbService3.Location = new System.Drawing.Point(9, 3);
            this.pbService3.Name = "pbService3";
            this.pbService3.Size = new System.Drawing.Size(20, 20);
            this.pbService3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbService3.TabIndex = 1;
            this.pbService3.TabStop = false;
            this.pbService3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility3
            // 
            this.lblUtility3.AutoSize = true;
            this.lblUtility3.BackColor = System.Drawing.Color.Transparent;
            this.lblUtility3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblUtility3.Location = new System.Drawing.Point(35, 3);
            this.lblUtility3.Name = "lblUtility3";
            this.lblUtility3.Size = new System.Drawing.Size(51, 21);
            this.lblUtility3.TabIndex = 0;
            this.lblUtility3.Text = "Water";
            this.lblUtility3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblMeterNo3
            // 
            this.lblMeterNo3.AutoSize = true;
            this.lblMeterNo3.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterNo3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMeterNo3.Location = new System.Drawing.Point(351, 3);
            this.lblMeterNo3.Name = "lblMeterNo3";
            this.lblMeterNo3.Size = new System.Drawing.Size(82, 21);
            this.lblMeterNo3.TabIndex = 0;
            this.lblMeterNo3.Text = "12345678";
            this.lblMeterNo3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblMeterNo3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate3
            // 
            this.lblRate3.AutoSize = true;
            this.lblRate3.BackColor = System.Drawing.Color.Transparent;
            this.lblRate3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRate3.Location = new System.Drawing.Point(203, 3);
            this.lblRate3.Name = "lblRate3";
            this.lblRate3.Size = new System.Drawing.Size(34, 21);
            this.lblRate3.TabIndex = 0;
            this.lblRate3.Text = "W1";
            this.lblRate3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pnlRow2
            // 
            this.pnlRow2.Controls.Add(this.pbStatus2);
            this.pnlRow2.Controls.Add(this.pbService2);
            this.pnlRow2.Controls.Add(this.lblUtility2);
            this.pnlRow2.Controls.Add(this.lblMeterNo2);
            this.pnlRow2.Controls.Add(this.lblRate2);
            this.pnlRow2.Location = new System.Drawing.Point(1, 39);
            this.pnlRow2.Name = "pnlRow2";
            this.pnlRow2.Size = new System.Drawing.Size(580, 26);
            this.pnlRow2.TabIndex = 2;
            this.pnlRow2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus2
            // 
            this.pbStatus2.BackColor = System.Drawing.Color.Transparent;
            this.pbStatus2.Image = global::DALNETEC.Properties.Resources.icons8_status_32;
            this.pbStatus2.Location = new System.Drawing.Point(553, 3);
            this.pbStatus2.Name = "pbStatus2";
            this.pbStatus2.Size = new System.Drawing.Size(20, 20);
            this.pbStatus2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStatus2.TabIndex = 1;
            this.pbStatus2.TabStop = false;
            this.pbStatus2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService2
            // 
            this.pbService2.BackColor = System.Drawing.Color.Transparent;
            this.pbService2.Image = global::DALNETEC.Properties.Resources.icons8_water_32;
            this.pbService2.Location = new System.Drawing.Point(9, 3);
            this.pbService2.Name = "pbService2";
            this.pbService2.Size = new System.Drawing.Size(20, 20);
            this.pbService2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbService2.TabIndex = 1;
            this.pbService2.TabStop = false;
            this.pbService2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility2
            // 
            this.lblUtility2.AutoSize = true;
            this.lblUtility2.BackColor = System.Drawing.Color.Transparent;
            this.lblUtility2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblUtility2.Location = new System.Drawing.Point(35, 3);
            this.lblUtility2.Name = "lblUtility2";
            this.lblUtility2.Size = new System.Drawing.Size(51, 21);
            this.lblUtility2.TabIndex = 0;
            this.lblUtility2.Text = "Water";
            this.lblUtility2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblMeterNo2
            // 
            this.lblMeterNo2.AutoSize = true;
            this.lblMeterNo2.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterNo2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMeterNo2.Location = new System.Drawing.Point(351, 3);
            this.lblMeterNo2.Name = "lblMeterNo2";
            this.lblMeterNo2.Size = new System.Drawing.Size(82, 21);
            this.lblMeterNo2.TabIndex = 0;
            this.lblMeterNo2.Text = "12345678";
            this.lblMeterNo2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblMeterNo2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate2
            // 
            this.lblRate2.AutoSize = true;
            this.lblRate2.BackColor = System.Drawing.Color.Transparent;
            this.lblRate2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRate2.Location = new System.Drawing.Point(203, 3);
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.Size = new System.Drawing.Size(34, 21);
            this.lblRate2.TabIndex = 0;
            this.lblRate2.Text = "W1";
            this.lblRate2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pnlRow1
            // 
            this.pnlRow1.Controls.Add(this.pbStatus1);
            this.pnlRow1.Controls.Add(this.pbService1);
            this.pnlRow1.Controls.Add(this.lblUtility1);
            this.pnlRow1.Controls.Add(this.lblMeterNo1);
            this.pnlRow1.Controls.Add(this.lblRate1);
            this.pnlRow1.Location = new System.Drawing.Point(1, 7);
            this.pnlRow1.Name = "pnlRow1";
            this.pnlRow1.Size = new System.Drawing.Size(580, 26);
            this.pnlRow1.TabIndex = 2;
            this.pnlRow1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus1
            // 
            this.pbStatus1.BackColor = System.Drawing.Color.Transparent;
            this.pbStatus1.Image = global::DALNETEC.Properties.Resources.icons8_status_32;
            this.pbStatus1.Location = new System.Drawing.Point(553, 3);
            this.pbStatus1.Name = "pbStatus1";
            this.pbStatus1.Size = new System.Drawing.Size(20, 20);
            this.pbStatus1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStatus1.TabIndex = 1;
            this.pbStatus1.TabStop = false;
            this.pbStatus1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService1
            // 
            this.pbService1.BackColor = System.Drawing.Color.Transparent;
            this.pbService1.Image = global::DALNETEC.Properties.Resources.icons8_water_32;
            this.pbService1.Location = new System.Drawing.Point(9, 3);
            this.pbService1.Name = "pbService1";
            this.pbService1.Size = new System.Drawing.Size(20, 20);
            this.pbService1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbService1.TabIndex = 1;
            this.pbService1.TabStop = false;
            this.pbService1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility1
            // 
            this.lblUtility1.AutoSize = true;
            this.lblUtility1.BackColor = System.Drawing.Color.Transparent;
            this.lblUtility1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblUtility1.Location = new System.Drawing.Point(35, 3);
            this.lblUtility1.Name = "lblUtility1";
            this.lblUtility1.Size = new System.Drawing.Size(51, 21);
            this.lblUtility1.TabIndex = 0;
            this.lblUtility1.Text = "Water";
            this.lblUtility1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblMeterNo1
            // 
            this.lblMeterNo1.AutoSize = true;
            this.lblMeterNo1.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterNo1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMeterNo1.Location = new System.Drawing.Point(351, 3);
            this.lblMeterNo1.Name = "lblMeterNo1";
            this.lblMeterNo1.Size = new System.Drawing.Size(82, 21);
            this.lblMeterNo1.TabIndex = 0;
            this.lblMeterNo1.Text = "12345678";
            this.lblMeterNo1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblMeterNo1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate1
            // 
            this.lblRate1.AutoSize = true;
            this.lblRate1.BackColor = System.Drawing.Color.Transparent;
            this.lblRate1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRate1.Location = new System.Drawing.Point(203, 3);
            this.lblRate1.Name = "lblRate1";
            this.lblRate1.Size = new System.Drawing.Size(34, 21);
            this.lblRate1.TabIndex = 0;
            this.lblRate1.Text = "W1";
            this.lblRate1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility
            // 
            this.lblUtility.AutoSize = true;
            this.lblUtility.BackColor = System.Drawing.Color.Transparent;
            this.lblUtility.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblUtility.Location = new System.Drawing.Point(22, 46);
            this.lblUtility.Name = "lblUtility";
            this.lblUtility.Size = new System.Drawing.Size(51, 21);
            this.lblUtility.TabIndex = 0;
            this.lblUtility.Text = "Utility";
            // 
            // lblMeterNumber
            // 
            this.lblMeterNumber.AutoSize = true;
            this.lblMeterNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterNumber.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMeterNumber.Location = new System.Drawing.Point(378, 46);
            this.lblMeterNumber.Name = "lblMeterNumber";
            this.lblMeterNumber.Size = new System.Drawing.Size(64, 21);
            this.lblMeterNumber.TabIndex = 0;
            this.lblMeterNumber.Text = "Meter #";
            // 
            // btnArchive
            // 
            this.btnArchive.BackColor = System.Drawing.Color.Transparent;
            this.btnArchive.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnArchive.BorderRadius = 6;
            this.btnArchive.BorderThickness = 1.2F;
            this.btnArchive.ButtonImage = global::DALNETEC.Properties.Resources.icons8_trash_32;
            this.btnArchive.ButtonText = "Archive Account";
            this.btnArchive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArchive.DefaultColor = System.Drawing.Color.White;
            this.btnArchive.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnArchive.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnArchive.ForeColor = System.Drawing.Color.Black;
            this.btnArchive.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnArchive.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnArchive.ImagePaddingRight = 4;
            this.btnArchive.ImageSize = new System.Drawing.Size(32, 32);
            this.btnArchive.ImageTintColor = null;
            this.btnArchive.Location = new System.Drawing.Point(258, 716);
            this.btnArchive.ModernTextColor = System.Drawing.Color.Black;
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(167, 34);
            this.btnArchive.TabIndex = 999;
            this.btnArchive.TabStop = false;
            this.btnArchive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnArchive, "Removes the account but keeps all of its data for future recovery");
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCategory.Location = new System.Drawing.Point(322, 98);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(73, 21);
            this.lblCategory.TabIndex = 16;
            this.lblCategory.Text = "Category";
            // 
            // modernPanel1
            // 
            this.modernPanel1.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel1.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel1.BorderColor = System.Drawing.Color.LightGray;
            this.modernPanel1.BorderRadius = 12;
            this.modernPanel1.BorderThickness = 1.2F;
            this.modernPanel1.Controls.Add(this.lblAcctNo);
            this.modernPanel1.Controls.Add(this.lblAccountInfo);
            this.modernPanel1.Controls.Add(this.modernPanel4);
            this.modernPanel1.Controls.Add(this.modernPanel3);
            this.modernPanel1.Controls.Add(this.modernPanel2);
            this.modernPanel1.Location = new System.Drawing.Point(12, 12);
            this.modernPanel1.Name = "modernPanel1";
            this.modernPanel1.Size = new System.Drawing.Size(667, 698);
            this.modernPanel1.TabIndex = 0;
            // 
            // modernPanel4
            // 
            this.modernPanel4.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel4.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel4.BorderColor = System.Drawing.Color.Gainsboro;
            this.modernPanel4.BorderRadius = 12;
            this.modernPanel4.BorderThickness = 1.2F;
            this.modernPanel4.Controls.Add(this.lblNotes);
            this.modernPanel4.Controls.Add(this.ddCategory);
            this.modernPanel4.Controls.Add(this.rtbNotes);
            this.modernPanel4.Controls.Add(this.txtEmail);
            this.modernPanel4.Controls.Add(this.lblCategory);
            this.modernPanel4.Controls.Add(this.lblEmail);
            this.modernPanel4.Controls.Add(this.lblContact);
            this.modernPanel4.Controls.Add(this.lblHomePhone);
            this.modernPanel4.Controls.Add(this.txtCellPhone);
            this.modernPanel4.Controls.Add(this.lblWorkPhone);
            this.modernPanel4.Controls.Add(this.txtWorkPhone);
            this.modernPanel4.Controls.Add(this.txtHomePhone);
            this.modernPanel4.Controls.Add(this.lblCellPhone);
            this.modernPanel4.Location = new System.Drawing.Point(19, 434);
            this.modernPanel4.Name = "modernPanel4";
            this.modernPanel4.Size = new System.Drawing.Size(631, 244);
            this.modernPanel4.TabIndex = 2;
            // 
            // modernPanel3
            // 
            this.modernPanel3.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel3.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel3.BorderColor = System.Drawing.Color.Gainsboro;
            this.modernPanel3.BorderRadius = 12;
            this.modernPanel3.BorderThickness = 1.2F;
            this.modernPanel3.Controls.Add(this.txtZip);
            this.modernPanel3.Controls.Add(this.txtAddress1);
            this.modernPanel3.Controls.Add(this.txtState);
            this.modernPanel3.Controls.Add(this.lblCity);
            this.modernPanel3.Controls.Add(this.lblAddress2);
            this.modernPanel3.Controls.Add(this.lblAddress1);
            this.modernPanel3.Controls.Add(this.txtCity);
            this.modernPanel3.Controls.Add(this.lblCustomerAddress);
            this.modernPanel3.Controls.Add(this.txtAddress2);
            this.modernPanel3.Controls.Add(this.lblZip);
            this.modernPanel3.Controls.Add(this.lblState);
            this.modernPanel3.Location = new System.Drawing.Point(19, 249);
            this.modernPanel3.Name = "modernPanel3";
            this.modernPanel3.Size = new System.Drawing.Size(629, 169);
            this.modernPanel3.TabIndex = 1;
            // 
            // modernPanel2
            // 
            this.modernPanel2.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel2.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel2.BorderColor = System.Drawing.Color.Gainsboro;
            this.modernPanel2.BorderRadius = 12;
            this.modernPanel2.BorderThickness = 1.2F;
            this.modernPanel2.Controls.Add(this.txtSpouse);
            this.modernPanel2.Controls.Add(this.lblCustomerInfo);
            this.modernPanel2.Controls.Add(this.lblMiddle);
            this.modernPanel2.Controls.Add(this.txtFirst);
            this.modernPanel2.Controls.Add(this.lblFirst);
            this.modernPanel2.Controls.Add(this.txtLast);
            this.modernPanel2.Controls.Add(this.lblCareOf);
            this.modernPanel2.Controls.Add(this.txtMiddle);
            this.modernPanel2.Controls.Add(this.lblSpouse);
            this.modernPanel2.Controls.Add(this.lblLast);
            this.modernPanel2.Controls.Add(this.txtCareOf);
            this.modernPanel2.Location = new System.Drawing.Point(19, 64);
            this.modernPanel2.Name = "modernPanel2";
            this.modernPanel2.Size = new System.Drawing.Size(629, 169);
            this.modernPanel2.TabIndex = 0;
            // 
            // lblAccountInfo
            // 
            this.lblAccountInfo.AutoSize = true;
            this.lblAccountInfo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblAccountInfo.Location = new System.Drawing.Point(14, 14);
            this.lblAccountInfo.Name = "lblAccountInfo";
            this.lblAccountInfo.Size = new System.Drawing.Size(220, 30);
            this.lblAccountInfo.TabIndex = 3;
            this.lblAccountInfo.Text = "Account Information";
            // 
            // lblAcctNo
            // 
            this.lblAcctNo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblAcctNo.Location = new System.Drawing.Point(425, 13);
            this.lblAcctNo.Name = "lblAcctNo";
            this.lblAcctNo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblAcctNo.Size = new System.Drawing.Size(223, 30);
            this.lblAcctNo.TabIndex = 4;
            this.lblAcctNo.Text = "009900";
            this.toolTip.SetToolTip(this.lblAcctNo, "Account number");
            // 
            // ddCategory
            // 
            this.ddCategory.BackColor = System.Drawing.Color.Transparent;
            this.ddCategory.BackgroundFill = System.Drawing.Color.White;
            this.ddCategory.BorderColor = System.Drawing.Color.LightGray;
            this.ddCategory.BorderRadius = 6;
            this.ddCategory.BorderThickness = 1.2F;
            this.ddCategory.DataSource = null;
            this.ddCategory.DisplayMember = "";
            this.ddCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddCategory.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddCategory.Location = new System.Drawing.Point(326, 122);
            this.ddCategory.Name = "ddCategory";
            this.ddCategory.Padding = new System.Windows.Forms.Padding(1);
            this.ddCategory.PlaceholderText = "Select an option";
            this.ddCategory.SelectedIndex = -1;
            this.ddCategory.SelectedItem = null;
            this.ddCategory.Size = new System.Drawing.Size(282, 27);
            this.ddCategory.TabIndex = 4;
            this.ddCategory.ValueMember = "";
            this.ddCategory.TextChanged += new System.EventHandler(this.ddCategory_TextChanged);
            // 
            // modernPanel5
            // 
            this.modernPanel5.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel5.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel5.BorderColor = System.Drawing.Color.LightGray;
            this.modernPanel5.BorderRadius = 12;
            this.modernPanel5.BorderThickness = 1.2F;
            this.modernPanel5.Controls.Add(this.txtLocationNo);
            this.modernPanel5.Controls.Add(this.btnAddService);
            this.modernPanel5.Controls.Add(this.btnRemoveService);
            this.modernPanel5.Controls.Add(this.modernPanel7);
            this.modernPanel5.Controls.Add(this.modernPanel6);
            this.modernPanel5.Controls.Add(this.lblServId);
            this.modernPanel5.Controls.Add(this.lblServiceInfo);
            this.modernPanel5.Location = new System.Drawing.Point(704, 12);
            this.modernPanel5.Name = "modernPanel5";
            this.modernPanel5.Size = new System.Drawing.Size(673, 698);
            this.modernPanel5.TabIndex = 1;
            // 
            // modernPanel6
            // 
            this.modernPanel6.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel6.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel6.BorderColor = System.Drawing.Color.Gainsboro;
            this.modernPanel6.BorderRadius = 12;
            this.modernPanel6.BorderThickness = 1.2F;
            this.modernPanel6.Controls.Add(this.txtServNotes);
            this.modernPanel6.Controls.Add(this.ddRoute);
            this.modernPanel6.Controls.Add(this.lblStreet);
            this.modernPanel6.Controls.Add(this.lblServiceNotes);
            this.modernPanel6.Controls.Add(this.txtStreet);
            this.modernPanel6.Controls.Add(this.lblHouseNumber);
            this.modernPanel6.Controls.Add(this.lblRoute);
            this.modernPanel6.Controls.Add(this.txtHouseNumber);
            this.modernPanel6.Controls.Add(this.lblSuffix);
            this.modernPanel6.Controls.Add(this.txtSuffix);
            this.modernPanel6.Controls.Add(this.lblLocation);
            this.modernPanel6.Location = new System.Drawing.Point(22, 57);
            this.modernPanel6.Name = "modernPanel6";
            this.modernPanel6.Size = new System.Drawing.Size(629, 193);
            this.modernPanel6.TabIndex = 0;
            // 
            // ddRoute
            // 
            this.ddRoute.BackColor = System.Drawing.Color.Transparent;
            this.ddRoute.BackgroundFill = System.Drawing.Color.White;
            this.ddRoute.BorderColor = System.Drawing.Color.LightGray;
            this.ddRoute.BorderRadius = 6;
            this.ddRoute.BorderThickness = 1.2F;
            this.ddRoute.DataSource = null;
            this.ddRoute.DisplayMember = "";
            this.ddRoute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddRoute.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddRoute.Location = new System.Drawing.Point(373, 121);
            this.ddRoute.Name = "ddRoute";
            this.ddRoute.Padding = new System.Windows.Forms.Padding(1);
            this.ddRoute.PlaceholderText = "Select an option";
            this.ddRoute.SelectedIndex = -1;
            this.ddRoute.SelectedItem = null;
            this.ddRoute.Size = new System.Drawing.Size(95, 27);
            this.ddRoute.TabIndex = 3;
            this.ddRoute.ValueMember = "";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblLocation.Location = new System.Drawing.Point(21, 16);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(85, 25);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Location";
            // 
            // lblServId
            // 
            this.lblServId.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblServId.Location = new System.Drawing.Point(428, 14);
            this.lblServId.Name = "lblServId";
            this.lblServId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblServId.Size = new System.Drawing.Size(223, 30);
            this.lblServId.TabIndex = 6;
            this.lblServId.Text = "1995-990";
            this.toolTip.SetToolTip(this.lblServId, "Service Location");
            // 
            // lblServiceInfo
            // 
            this.lblServiceInfo.AutoSize = true;
            this.lblServiceInfo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblServiceInfo.Location = new System.Drawing.Point(17, 15);
            this.lblServiceInfo.Name = "lblServiceInfo";
            this.lblServiceInfo.Size = new System.Drawing.Size(208, 30);
            this.lblServiceInfo.TabIndex = 5;
            this.lblServiceInfo.Text = "Service Information";
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSuffix.Location = new System.Drawing.Point(22, 45);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(49, 21);
            this.lblSuffix.TabIndex = 20;
            this.lblSuffix.Text = "Suffix";
            // 
            // txtSuffix
            // 
            this.txtSuffix.BackColor = System.Drawing.Color.Transparent;
            this.txtSuffix.BackgroundColor = System.Drawing.Color.White;
            this.txtSuffix.BorderColor = System.Drawing.Color.LightGray;
            this.txtSuffix.BorderRadius = 6;
            this.txtSuffix.BorderThickness = 1.2F;
            this.txtSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtSuffix.ForegroundColor = System.Drawing.Color.Black;
            this.txtSuffix.Location = new System.Drawing.Point(26, 69);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtSuffix.Size = new System.Drawing.Size(95, 25);
            this.txtSuffix.TabIndex = 0;
            this.txtSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSuffix.TextValue = "";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblNotes.Location = new System.Drawing.Point(322, 152);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(51, 21);
            this.lblNotes.TabIndex = 23;
            this.lblNotes.Text = "Notes";
            // 
            // txtServNotes
            // 
            this.txtServNotes.BackColor = System.Drawing.Color.Transparent;
            this.txtServNotes.BackgroundColor = System.Drawing.Color.White;
            this.txtServNotes.BorderColor = System.Drawing.Color.LightGray;
            this.txtServNotes.BorderRadius = 6;
            this.txtServNotes.BorderThickness = 1.2F;
            this.txtServNotes.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtServNotes.ForegroundColor = System.Drawing.Color.Black;
            this.txtServNotes.Location = new System.Drawing.Point(26, 121);
            this.txtServNotes.Name = "txtServNotes";
            this.txtServNotes.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.txtServNotes.ReadOnly = false;
            this.txtServNotes.Size = new System.Drawing.Size(331, 52);
            this.txtServNotes.TabIndex = 1003;
            this.txtServNotes.Text = "Line1\nLine2";
            this.txtServNotes.TextValue = "Line1\nLine2";
            this.txtServNotes.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // rtbNotes
            // 
            this.rtbNotes.BackColor = System.Drawing.Color.Transparent;
            this.rtbNotes.BackgroundColor = System.Drawing.Color.White;
            this.rtbNotes.BorderColor = System.Drawing.Color.LightGray;
            this.rtbNotes.BorderRadius = 6;
            this.rtbNotes.BorderThickness = 1.2F;
            this.rtbNotes.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.rtbNotes.ForegroundColor = System.Drawing.Color.Black;
            this.rtbNotes.Location = new System.Drawing.Point(326, 176);
            this.rtbNotes.Name = "rtbNotes";
            this.rtbNotes.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.rtbNotes.ReadOnly = false;
            this.rtbNotes.Size = new System.Drawing.Size(282, 52);
            this.rtbNotes.TabIndex = 5;
            this.rtbNotes.Text = "Line1\nLine2";
            this.rtbNotes.TextValue = "Line1\nLine2";
            this.rtbNotes.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // modernPanel7
            // 
            this.modernPanel7.BackColor = System.Drawing.Color.Transparent;
            this.modernPanel7.BackgroundFill = System.Drawing.Color.White;
            this.modernPanel7.BorderColor = System.Drawing.Color.Gainsboro;
            this.modernPanel7.BorderRadius = 12;
            this.modernPanel7.BorderThickness = 1.2F;
            this.modernPanel7.Controls.Add(this.lblMeterNumber);
            this.modernPanel7.Controls.Add(this.lblUtility);
            this.modernPanel7.Controls.Add(this.pnlUtilities);
            this.modernPanel7.Controls.Add(this.lblStatus);
            this.modernPanel7.Controls.Add(this.lblUtilities);
            this.modernPanel7.Controls.Add(this.lblRateCode);
            this.modernPanel7.Location = new System.Drawing.Point(22, 447);
            this.modernPanel7.Name = "modernPanel7";
            this.modernPanel7.Size = new System.Drawing.Size(629, 231);
            this.modernPanel7.TabIndex = 8;
            // 
            // lblUtilities
            // 
            this.lblUtilities.AutoSize = true;
            this.lblUtilities.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblUtilities.Location = new System.Drawing.Point(21, 16);
            this.lblUtilities.Name = "lblUtilities";
            this.lblUtilities.Size = new System.Drawing.Size(77, 25);
            this.lblUtilities.TabIndex = 0;
            this.lblUtilities.Text = "Utilities";
            // 
            // btnRemoveService
            // 
            this.btnRemoveService.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveService.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnRemoveService.BorderRadius = 6;
            this.btnRemoveService.BorderThickness = 1.2F;
            this.btnRemoveService.ButtonImage = null;
            this.btnRemoveService.ButtonText = "Remove Service";
            this.btnRemoveService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveService.DefaultColor = System.Drawing.Color.White;
            this.btnRemoveService.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnRemoveService.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.btnRemoveService.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveService.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnRemoveService.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveService.ImagePaddingRight = 4;
            this.btnRemoveService.ImageSize = new System.Drawing.Size(32, 32);
            this.btnRemoveService.ImageTintColor = null;
            this.btnRemoveService.Location = new System.Drawing.Point(262, 258);
            this.btnRemoveService.ModernTextColor = System.Drawing.Color.Black;
            this.btnRemoveService.Name = "btnRemoveService";
            this.btnRemoveService.Size = new System.Drawing.Size(170, 34);
            this.btnRemoveService.TabIndex = 1000;
            this.btnRemoveService.TabStop = false;
            this.btnRemoveService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveService.Click += new System.EventHandler(this.btnRemoveService_Click);
            // 
            // btnAddService
            // 
            this.btnAddService.BackColor = System.Drawing.Color.Transparent;
            this.btnAddService.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnAddService.BorderRadius = 6;
            this.btnAddService.BorderThickness = 1.2F;
            this.btnAddService.ButtonImage = null;
            this.btnAddService.ButtonText = "Add Service";
            this.btnAddService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddService.DefaultColor = System.Drawing.Color.DodgerBlue;
            this.btnAddService.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnAddService.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnAddService.ForeColor = System.Drawing.Color.Black;
            this.btnAddService.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnAddService.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddService.ImagePaddingRight = 4;
            this.btnAddService.ImageSize = new System.Drawing.Size(32, 32);
            this.btnAddService.ImageTintColor = null;
            this.btnAddService.Location = new System.Drawing.Point(262, 258);
            this.btnAddService.ModernTextColor = System.Drawing.Color.White;
            this.btnAddService.Name = "btnAddService";
            this.btnAddService.Size = new System.Drawing.Size(170, 34);
            this.btnAddService.TabIndex = 1001;
            this.btnAddService.TabStop = false;
            this.btnAddService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnAddService, "Pairs account with Service Location");
            this.btnAddService.Click += new System.EventHandler(this.btnAddService_Click);
            // 
            // txtLocationNo
            // 
            this.txtLocationNo.BackColor = System.Drawing.Color.Transparent;
            this.txtLocationNo.BackgroundColor = System.Drawing.Color.White;
            this.txtLocationNo.BorderColor = System.Drawing.Color.LightGray;
            this.txtLocationNo.BorderRadius = 6;
            this.txtLocationNo.BorderThickness = 1.2F;
            this.txtLocationNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtLocationNo.ForegroundColor = System.Drawing.SystemColors.WindowText;
            this.txtLocationNo.Location = new System.Drawing.Point(262, 298);
            this.txtLocationNo.Name = "txtLocationNo";
            this.txtLocationNo.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtLocationNo.Placeholder = "Enter Service ID";
            this.txtLocationNo.PlaceholderColor = System.Drawing.SystemColors.GrayText;
            this.txtLocationNo.Size = new System.Drawing.Size(170, 27);
            this.txtLocationNo.TabIndex = 1002;
            this.txtLocationNo.TabStop = false;
            this.txtLocationNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLocationNo.TextValue = "";
            this.txtLocationNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLocationNo_KeyDown);
            // 
            // lblAddDate
            // 
            this.lblAddDate.AutoSize = true;
            this.lblAddDate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblAddDate.Location = new System.Drawing.Point(33, 713);
            this.lblAddDate.Name = "lblAddDate";
            this.lblAddDate.Size = new System.Drawing.Size(103, 15);
            this.lblAddDate.TabIndex = 24;
            this.lblAddDate.Text = "Added 01/01/2001";
            this.toolTip.SetToolTip(this.lblAddDate, "Date account was created");
            // 
            // FormAccountInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1392, 771);
            this.Controls.Add(this.lblAddDate);
            this.Controls.Add(this.modernPanel5);
            this.Controls.Add(this.modernPanel1);
            this.Controls.Add(this.btnArchive);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormAccountInfo";
            this.Text = "009900 Account Info";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountInfo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAccountInfo_FormClosed);
            this.Load += new System.EventHandler(this.FormAccountInfo_Load);
            this.pnlUtilities.ResumeLayout(false);
            this.pnlRow4.ResumeLayout(false);
            this.pnlRow4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService4)).EndInit();
            this.pnlRow3.ResumeLayout(false);
            this.pnlRow3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService3)).EndInit();
            this.pnlRow2.ResumeLayout(false);
            this.pnlRow2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService2)).EndInit();
            this.pnlRow1.ResumeLayout(false);
            this.pnlRow1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService1)).EndInit();
            this.modernPanel1.ResumeLayout(false);
            this.modernPanel1.PerformLayout();
            this.modernPanel4.ResumeLayout(false);
            this.modernPanel4.PerformLayout();
            this.modernPanel3.ResumeLayout(false);
            this.modernPanel3.PerformLayout();
            this.modernPanel2.ResumeLayout(false);
            this.modernPanel2.PerformLayout();
            this.modernPanel5.ResumeLayout(false);
            this.modernPanel5.PerformLayout();
            this.modernPanel6.ResumeLayout(false);
            this.modernPanel6.PerformLayout();
            this.modernPanel7.ResumeLayout(false);
            this.modernPanel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.Label lblLast;
        private ModernTextBox txtLast;
        private ModernTextBox txtMiddle;
        private System.Windows.Forms.Label lblMiddle;
        private ModernTextBox txtFirst;
        private System.Windows.Forms.Label lblSpouse;
        private ModernTextBox txtCareOf;
        private ModernTextBox txtSpouse;
        private System.Windows.Forms.Label lblCareOf;
        private ModernTextBox txtAddress2;
        private ModernTextBox txtAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblAddress1;
        private ModernTextBox txtZip;
        private ModernTextBox txtState;
        private ModernTextBox txtCity;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblCustomerAddress;
        private ModernTextBox txtHomePhone;
        private System.Windows.Forms.Label lblHomePhone;
        private System.Windows.Forms.Label lblContact;
        private ModernTextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private ModernTextBox txtCellPhone;
        private ModernTextBox txtWorkPhone;
        private System.Windows.Forms.Label lblCellPhone;
        private System.Windows.Forms.Label lblWorkPhone;
        private System.Windows.Forms.Label lblCustomerInfo;
        private System.Windows.Forms.Label lblRoute;
        private System.Windows.Forms.Label lblServiceNotes;
        private ModernTextBox txtStreet;
        private System.Windows.Forms.Label lblStreet;
        private ModernTextBox txtHouseNumber;
        private System.Windows.Forms.Label lblHouseNumber;
        private ModernButton btnSave;
        private ModernButton btnAbort;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRateCode;
        private ModernPanel pnlUtilities;
        private System.Windows.Forms.Panel pnlRow4;
        private System.Windows.Forms.PictureBox pbStatus4;
        private System.Windows.Forms.PictureBox pbService4;
        private System.Windows.Forms.Label lblUtility4;
        private System.Windows.Forms.Label lblRate4;
        private System.Windows.Forms.Panel pnlRow3;
        private System.Windows.Forms.PictureBox pbStatus3;
        private System.Windows.Forms.PictureBox pbService3;
        private System.Windows.Forms.Label lblUtility3;
        private System.Windows.Forms.Label lblRate3;
        private System.Windows.Forms.Panel pnlRow2;
        private System.Windows.Forms.PictureBox pbStatus2;
        private System.Windows.Forms.PictureBox pbService2;
        private System.Windows.Forms.Label lblUtility2;
        private System.Windows.Forms.Label lblRate2;
        private System.Windows.Forms.Panel pnlRow1;
        private System.Windows.Forms.PictureBox pbStatus1;
        private System.Windows.Forms.PictureBox pbService1;
        private System.Windows.Forms.Label lblUtility1;
        private System.Windows.Forms.Label lblRate1;
        private System.Windows.Forms.Label lblUtility;
        private System.Windows.Forms.Label lblMeterNumber;
        private System.Windows.Forms.Label lblMeterNo1;
        private System.Windows.Forms.Label lblMeterNo4;
        private System.Windows.Forms.Label lblMeterNo3;
        private System.Windows.Forms.Label lblMeterNo2;
        private ModernButton btnArchive;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblCategory;
        private ModernPanel modernPanel1;
        private ModernPanel modernPanel4;
        private ModernPanel modernPanel3;
        private ModernPanel modernPanel2;
        private System.Windows.Forms.Label lblAccountInfo;
        private System.Windows.Forms.Label lblAcctNo;
        private ModernComboBox ddCategory;
        private ModernPanel modernPanel5;
        private ModernPanel modernPanel6;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblServId;
        private System.Windows.Forms.Label lblServiceInfo;
        private System.Windows.Forms.Label lblSuffix;
        private ModernTextBox txtSuffix;
        private ModernRichTextBox rtbNotes;
        private System.Windows.Forms.Label lblNotes;
        private ModernPanel modernPanel7;
        private System.Windows.Forms.Label lblUtilities;
        private ModernButton btnRemoveService;
        private ModernComboBox ddRoute;
        private ModernButton btnAddService;
        private ModernPlaceholderTextBox txtLocationNo;
        private System.Windows.Forms.Label lblAddDate;
        private ModernRichTextBox txtServNotes;
    }
}
