/*
 * Lets the user create an account for a service location that has no account yet, and connects
 * that location to the new account. Load fills the category list and the free-location list while
 * writingFields is set, so those writes are not counted as user edits. Choosing a location shows
 * its address and the account number Account.GenerateAcctNo gives for it. Create checks the input,
 * calls CreateAccount, reloads the FormAccounts grid if that form is open, and then closes.
 * Closing asks for confirmation only when changesMade is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    // Creates an account for a free service location (one with no account connected); the account number is
    // generated from the location's service ID.
    public class FormCreateAccount : Form
    {
        /// <summary>
        /// Rows are read in the same order their SERV_IDs are added to ddServId, so a dropdown
        /// index is also a row index here.
        /// </summary>
        private DataTable freeServiceLocs;  // Service locations with no account connected
        private string servId;              // Service location the account is made for
        private bool changesMade;           // If anything has been entered
        /// <summary>
        /// txtAny_TextChanged checks this flag, so text the code writes itself does not set
        /// changesMade.
        /// </summary>
        private bool writingFields;         // If the form is currently writing to fields

        private IContainer components = null;
        private ModernPanel pnlAccount;
        private Label lblAccountInfo;
        private Label lblAcctNo;
        private ModernPanel pnlCustomer;
        private Label lblCustomerInfo;
        private ModernPanel pnlAddress;
        private Label lblCustomerAddress;
        private ModernPanel pnlService;
        private Label lblServiceInfo;
        private ModernPanel pnlLocation;
        private Label lblLocation;
        private ModernComboBox ddServId;
        private Label lblServAddr;
        private ModernPanel pnlContact;
        private Label lblContact;
        private Label lblCategory;
        private ModernComboBox ddCategory;
        private Label lblNotes;
        private ModernRichTextBox rtbNotes;
        private ModernButton btnCreate;
        private ModernButton btnAbort;
        private Label lblLast;
        private ModernTextBox txtLast;
        private Label lblSpouse;
        private ModernTextBox txtSpouse;
        private Label lblFirst;
        private ModernTextBox txtFirst;
        private Label lblMiddle;
        private ModernTextBox txtMiddle;
        private Label lblCareOf;
        private ModernTextBox txtCareOf;
        private Label lblAddress1;
        private ModernTextBox txtAddress1;
        private Label lblAddress2;
        private ModernTextBox txtAddress2;
        private Label lblCity;
        private ModernTextBox txtCity;
        private Label lblState;
        private ModernTextBox txtState;
        private Label lblZip;
        private ModernTextBox txtZip;
        private Label lblCellPhone;
        private ModernTextBox txtCellPhone;
        private Label lblHomePhone;
        private ModernTextBox txtHomePhone;
        private Label lblWorkPhone;
        private ModernTextBox txtWorkPhone;
        private Label lblEmail;
        private ModernTextBox txtEmail;

        #region Form Construction and Event Handling
        public FormCreateAccount()
        {
            InitializeComponent();
        }

        private void FormCreateAccount_Load(object sender, EventArgs e)
        {
            writingFields = true;
            UIConstants.LoadCategoryDropdown(ddCategory);
            LoadFreeServiceLocs();
            lblAcctNo.Text = "";
            writingFields = false;
            changesMade = false;
        }

        // Lists the service locations no account is connected to
        private void LoadFreeServiceLocs()
        {
            // ORDER BY SERV_ID sets the dropdown order; the address lookup in
            // ddServId_SelectedIndexChanged depends on that alignment.
            freeServiceLocs = DatabaseHelper.QueryData($"SELECT SERV_ID, ADDR FROM {DbCfg.ServiceTbl} " +
                                                       "WHERE ACCT_NO IS NULL OR ACCT_NO = '' ORDER BY SERV_ID;");
            foreach (DataRow row in freeServiceLocs.Rows)
            {
                ddServId.Items.Add(row["SERV_ID"].ToString());
            }
            // With no free location the list stays empty, servId stays null, and btnCreate_Click
            // refuses to create.
            lblServAddr.Text = ddServId.Items.Count > 0 ? "" : "No free service location!";
        }

        // Shows the chosen location's address and the account number it gives
        private void ddServId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so there is no row to read.
            if (ddServId.SelectedIndex < 0)
                return;

            servId = ddServId.SelectedItem.ToString();
            lblServAddr.Text = freeServiceLocs.Rows[ddServId.SelectedIndex]["ADDR"].ToString();
            // CreateAccount computes the number again from the same servId, so this label shows
            // the number that will be saved.
            lblAcctNo.Text = Account.GenerateAcctNo(servId);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The location is checked again here because the list was loaded when the form opened
            // and may now be out of date.
            if (string.IsNullOrEmpty(servId) || !Service.IsServiceLocAvailable(servId))
            {
                MessageBox.Show("Select a free service location for the account.", "Service Location Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Last name or business is the only required field; every other field may be saved as
            // an empty string.
            if (string.IsNullOrWhiteSpace(txtLast.Text))
            {
                MessageBox.Show("Last name / business is required.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Exception ex = CreateAccount(servId, GetAccountFields(), out string acctNo);
            if (ex != null)
            {
                MessageBox.Show($"Failed to create account:\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Clearing the flag before Close stops FormClosing from asking about unsaved changes
            // after a successful save.
            changesMade = false;
            (Application.OpenForms["FormAccounts"] as FormAccounts)?.ReloadTable();
            MessageBox.Show($"Successfully created account {acctNo}!");
            Close();
        }

        // Inserts the account under the number generated for the service location, then connects the location
        // and its utilities to it. Returns null on success, else the error.
        public static Exception CreateAccount(string servId, Dictionary<string, object> fields, out string acctNo)
        {
            // acctNo is set before the insert, so the caller gets the number even when the insert
            // fails.
            acctNo = Account.GenerateAcctNo(servId);

            // The collection initializer calls Add, so if fields already contains ACCT_NO or
            // ADD_DATE this throws instead of overwriting the value.
            Dictionary<string, object> columnValues = new Dictionary<string, object>(fields)
            {
                { "ACCT_NO", acctNo },
                { "ADD_DATE", DateTime.Today }
            };
            Exception ex = DatabaseHelper.InsertRow(DbCfg.AccountsTbl, columnValues);
            // The returned exception covers only the insert; the location is connected only when
            // the insert reports no error.
            if (ex == null)
            {
                Account.ConnectServiceLocToAccount(servId, acctNo);
            }
            return ex;
        }

        // Gets account fields from form.
        private Dictionary<string, object> GetAccountFields()
        {
            // Keys are the Accounts column names. CATEGORY uses ddCategory.Text, and because that
            // box is a DropDown, a typed value is kept as well as a listed one.
            return new Dictionary<string, object>
            {
                { "LAST", txtLast.Text },
                { "MIDDLE", txtMiddle.Text },
                { "FIRST", txtFirst.Text },
                { "SPOUSE", txtSpouse.Text },
                { "CARE_OF", txtCareOf.Text },
                { "ADDR1", txtAddress1.Text },
                { "ADDR2", txtAddress2.Text },
                { "CITY", txtCity.Text },
                { "STATE", txtState.Text },
                { "ZIP", txtZip.Text },
                { "H_PHONE", txtHomePhone.Text },
                { "W_PHONE", txtWorkPhone.Text },
                { "C_PHONE", txtCellPhone.Text },
                { "EMAIL", txtEmail.Text },
                { "CUSTNOTE", rtbNotes.Text },
                { "CATEGORY", ddCategory.Text }
            };
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// All entry fields, the notes box and the category box share this one handler.
        /// </summary>
        private void txtAny_TextChanged(object sender, EventArgs e)
        {
            if (!writingFields)
                changesMade = true;
        }

        private void FormCreateAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Abort button and the window's close box both end up here; answering No cancels
            // the close and keeps what was entered.
            if (!changesMade)
                return;

            var result = MessageBox.Show("Are you sure you would like to abort unsaved changes?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// ddServId uses DropDownList, so only a listed free location can be chosen. Every entry
        /// control's TextChanged is wired to txtAny_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAccount = new DALNETEC.ModernPanel();
            this.lblAccountInfo = new System.Windows.Forms.Label();
            this.lblAcctNo = new System.Windows.Forms.Label();
            this.pnlCustomer = new DALNETEC.ModernPanel();
            this.lblCustomerInfo = new System.Windows.Forms.Label();
            this.pnlAddress = new DALNETEC.ModernPanel();
            this.lblCustomerAddress = new System.Windows.Forms.Label();
            this.pnlService = new DALNETEC.ModernPanel();
            this.lblServiceInfo = new System.Windows.Forms.Label();
            this.pnlLocation = new DALNETEC.ModernPanel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.ddServId = new DALNETEC.ModernComboBox();
            this.lblServAddr = new System.Windows.Forms.Label();
            this.pnlContact = new DALNETEC.ModernPanel();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.ddCategory = new DALNETEC.ModernComboBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.rtbNotes = new DALNETEC.ModernRichTextBox();
            this.btnCreate = new DALNETEC.ModernButton();
            this.btnAbort = new DALNETEC.ModernButton();
            this.lblLast = new System.Windows.Forms.Label();
            this.txtLast = new DALNETEC.ModernTextBox();
            this.lblSpouse = new System.Windows.Forms.Label();
            this.txtSpouse = new DALNETEC.ModernTextBox();
            this.lblFirst = new System.Windows.Forms.Label();
            this.txtFirst = new DALNETEC.ModernTextBox();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.txtMiddle = new DALNETEC.ModernTextBox();
            this.lblCareOf = new System.Windows.Forms.Label();
            this.txtCareOf = new DALNETEC.ModernTextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new DALNETEC.ModernTextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new DALNETEC.ModernTextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new DALNETEC.ModernTextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new DALNETEC.ModernTextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtZip = new DALNETEC.ModernTextBox();
            this.lblCellPhone = new System.Windows.Forms.Label();
            this.txtCellPhone = new DALNETEC.ModernTextBox();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.txtHomePhone = new DALNETEC.ModernTextBox();
            this.lblWorkPhone = new System.Windows.Forms.Label();
            this.txtWorkPhone = new DALNETEC.ModernTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new DALNETEC.ModernTextBox();
            this.pnlAccount.SuspendLayout();
            this.pnlCustomer.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlService.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.pnlContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAccount
            // 
            this.pnlAccount.BackColor = System.Drawing.Color.Transparent;
            this.pnlAccount.BackgroundFill = System.Drawing.Color.White;
            this.pnlAccount.BorderColor = System.Drawing.Color.LightGray;
            this.pnlAccount.BorderRadius = 12;
            this.pnlAccount.BorderThickness = 1.2F;
            this.pnlAccount.Controls.Add(this.lblAcctNo);
            this.pnlAccount.Controls.Add(this.lblAccountInfo);
            this.pnlAccount.Controls.Add(this.pnlAddress);
            this.pnlAccount.Controls.Add(this.pnlCustomer);
            this.pnlAccount.Location = new System.Drawing.Point(12, 12);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(667, 440);
            this.pnlAccount.TabIndex = 1;
            // 
            // lblAccountInfo
            // 
            this.lblAccountInfo.AutoSize = true;
            this.lblAccountInfo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblAccountInfo.Location = new System.Drawing.Point(14, 14);
            this.lblAccountInfo.Name = "lblAccountInfo";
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
            // 
            // pnlCustomer
            // 
            this.pnlCustomer.BackColor = System.Drawing.Color.Transparent;
            this.pnlCustomer.BackgroundFill = System.Drawing.Color.White;
            this.pnlCustomer.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlCustomer.BorderRadius = 12;
            this.pnlCustomer.BorderThickness = 1.2F;
            this.pnlCustomer.Controls.Add(this.lblCustomerInfo);
            this.pnlCustomer.Controls.Add(this.lblLast);
            this.pnlCustomer.Controls.Add(this.txtLast);
            this.pnlCustomer.Controls.Add(this.lblSpouse);
            this.pnlCustomer.Controls.Add(this.txtSpouse);
            this.pnlCustomer.Controls.Add(this.lblFirst);
            this.pnlCustomer.Controls.Add(this.txtFirst);
            this.pnlCustomer.Controls.Add(this.lblMiddle);
            this.pnlCustomer.Controls.Add(this.txtMiddle);
            this.pnlCustomer.Controls.Add(this.lblCareOf);
            this.pnlCustomer.Controls.Add(this.txtCareOf);
            this.pnlCustomer.Location = new System.Drawing.Point(19, 64);
            this.pnlCustomer.Name = "pnlCustomer";
            this.pnlCustomer.Size = new System.Drawing.Size(629, 169);
            this.pnlCustomer.TabIndex = 0;
            // 
            // lblCustomerInfo
            // 
            this.lblCustomerInfo.AutoSize = true;
            this.lblCustomerInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomerInfo.Location = new System.Drawing.Point(21, 16);
            this.lblCustomerInfo.Name = "lblCustomerInfo";
            this.lblCustomerInfo.TabIndex = 0;
            this.lblCustomerInfo.Text = "Customer Info";
            // 
            // pnlAddress
            // 
            this.pnlAddress.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddress.BackgroundFill = System.Drawing.Color.White;
            this.pnlAddress.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlAddress.BorderRadius = 12;
            this.pnlAddress.BorderThickness = 1.2F;
            this.pnlAddress.Controls.Add(this.lblCustomerAddress);
            this.pnlAddress.Controls.Add(this.lblAddress1);
            this.pnlAddress.Controls.Add(this.txtAddress1);
            this.pnlAddress.Controls.Add(this.lblAddress2);
            this.pnlAddress.Controls.Add(this.txtAddress2);
            this.pnlAddress.Controls.Add(this.lblCity);
            this.pnlAddress.Controls.Add(this.txtCity);
            this.pnlAddress.Controls.Add(this.lblState);
            this.pnlAddress.Controls.Add(this.txtState);
            this.pnlAddress.Controls.Add(this.lblZip);
            this.pnlAddress.Controls.Add(this.txtZip);
            this.pnlAddress.Location = new System.Drawing.Point(19, 249);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(629, 169);
            this.pnlAddress.TabIndex = 1;
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.AutoSize = true;
            this.lblCustomerAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCustomerAddress.Location = new System.Drawing.Point(21, 15);
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            this.lblCustomerAddress.TabIndex = 0;
            this.lblCustomerAddress.Text = "Address";
            // 
            // pnlService
            // 
            this.pnlService.BackColor = System.Drawing.Color.Transparent;
            this.pnlService.BackgroundFill = System.Drawing.Color.White;
            this.pnlService.BorderColor = System.Drawing.Color.LightGray;
            this.pnlService.BorderRadius = 12;
            this.pnlService.BorderThickness = 1.2F;
            this.pnlService.Controls.Add(this.pnlContact);
            this.pnlService.Controls.Add(this.pnlLocation);
            this.pnlService.Controls.Add(this.lblServiceInfo);
            this.pnlService.Location = new System.Drawing.Point(691, 12);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(667, 440);
            this.pnlService.TabIndex = 0;
            // 
            // lblServiceInfo
            // 
            this.lblServiceInfo.AutoSize = true;
            this.lblServiceInfo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblServiceInfo.Location = new System.Drawing.Point(17, 15);
            this.lblServiceInfo.Name = "lblServiceInfo";
            this.lblServiceInfo.TabIndex = 5;
            this.lblServiceInfo.Text = "Service Location";
            // 
            // pnlLocation
            // 
            this.pnlLocation.BackColor = System.Drawing.Color.Transparent;
            this.pnlLocation.BackgroundFill = System.Drawing.Color.White;
            this.pnlLocation.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlLocation.BorderRadius = 12;
            this.pnlLocation.BorderThickness = 1.2F;
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Controls.Add(this.ddServId);
            this.pnlLocation.Controls.Add(this.lblServAddr);
            this.pnlLocation.Location = new System.Drawing.Point(19, 64);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(629, 100);
            this.pnlLocation.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblLocation.Location = new System.Drawing.Point(21, 16);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Free Location";
            // 
            // ddServId
            // 
            this.ddServId.BackColor = System.Drawing.Color.Transparent;
            this.ddServId.BackgroundFill = System.Drawing.Color.White;
            this.ddServId.BorderColor = System.Drawing.Color.LightGray;
            this.ddServId.BorderRadius = 6;
            this.ddServId.BorderThickness = 1.2F;
            this.ddServId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddServId.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddServId.Location = new System.Drawing.Point(26, 52);
            this.ddServId.Name = "ddServId";
            this.ddServId.Padding = new System.Windows.Forms.Padding(1);
            this.ddServId.PlaceholderText = "Select an option";
            this.ddServId.Size = new System.Drawing.Size(160, 27);
            this.ddServId.TabIndex = 1;
            this.ddServId.SelectedIndexChanged += new System.EventHandler(this.ddServId_SelectedIndexChanged);
            // 
            // lblServAddr
            // 
            this.lblServAddr.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblServAddr.Location = new System.Drawing.Point(200, 54);
            this.lblServAddr.Name = "lblServAddr";
            this.lblServAddr.Size = new System.Drawing.Size(408, 23);
            this.lblServAddr.TabIndex = 0;
            this.lblServAddr.Text = "100 MAIN ST";
            // 
            // pnlContact
            // 
            this.pnlContact.BackColor = System.Drawing.Color.Transparent;
            this.pnlContact.BackgroundFill = System.Drawing.Color.White;
            this.pnlContact.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlContact.BorderRadius = 12;
            this.pnlContact.BorderThickness = 1.2F;
            this.pnlContact.Controls.Add(this.lblContact);
            this.pnlContact.Controls.Add(this.lblCellPhone);
            this.pnlContact.Controls.Add(this.txtCellPhone);
            this.pnlContact.Controls.Add(this.lblHomePhone);
            this.pnlContact.Controls.Add(this.txtHomePhone);
            this.pnlContact.Controls.Add(this.lblWorkPhone);
            this.pnlContact.Controls.Add(this.txtWorkPhone);
            this.pnlContact.Controls.Add(this.lblEmail);
            this.pnlContact.Controls.Add(this.txtEmail);
            this.pnlContact.Controls.Add(this.lblCategory);
            this.pnlContact.Controls.Add(this.ddCategory);
            this.pnlContact.Controls.Add(this.lblNotes);
            this.pnlContact.Controls.Add(this.rtbNotes);
            this.pnlContact.Location = new System.Drawing.Point(19, 180);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(629, 244);
            this.pnlContact.TabIndex = 1;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblContact.Location = new System.Drawing.Point(20, 18);
            this.lblContact.Name = "lblContact";
            this.lblContact.TabIndex = 0;
            this.lblContact.Text = "Contact";
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblLast.Location = new System.Drawing.Point(22, 45);
            this.lblLast.Name = "lblLast";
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
            // lblSpouse
            // 
            this.lblSpouse.AutoSize = true;
            this.lblSpouse.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSpouse.Location = new System.Drawing.Point(402, 45);
            this.lblSpouse.Name = "lblSpouse";
            this.lblSpouse.TabIndex = 0;
            this.lblSpouse.Text = "Spouse";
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
            this.txtSpouse.TabIndex = 3;
            this.txtSpouse.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSpouse.TextValue = "";
            this.txtSpouse.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblFirst.Location = new System.Drawing.Point(22, 98);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.TabIndex = 0;
            this.lblFirst.Text = "First Name";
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
            this.txtFirst.TabIndex = 1;
            this.txtFirst.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFirst.TextValue = "";
            this.txtFirst.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblMiddle.Location = new System.Drawing.Point(261, 98);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.TabIndex = 0;
            this.lblMiddle.Text = "Middle";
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
            this.txtMiddle.TabIndex = 2;
            this.txtMiddle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMiddle.TextValue = "";
            this.txtMiddle.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblCareOf
            // 
            this.lblCareOf.AutoSize = true;
            this.lblCareOf.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCareOf.Location = new System.Drawing.Point(402, 98);
            this.lblCareOf.Name = "lblCareOf";
            this.lblCareOf.TabIndex = 0;
            this.lblCareOf.Text = "Care Of";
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
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblAddress1.Location = new System.Drawing.Point(22, 44);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.TabIndex = 0;
            this.lblAddress1.Text = "Address 1";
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
            this.lblAddress2.TabIndex = 0;
            this.lblAddress2.Text = "Address 2";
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
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCity.Location = new System.Drawing.Point(22, 97);
            this.lblCity.Name = "lblCity";
            this.lblCity.TabIndex = 0;
            this.lblCity.Text = "City";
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
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblState.Location = new System.Drawing.Point(322, 97);
            this.lblState.Name = "lblState";
            this.lblState.TabIndex = 0;
            this.lblState.Text = "State";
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
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblZip.Location = new System.Drawing.Point(385, 97);
            this.lblZip.Name = "lblZip";
            this.lblZip.TabIndex = 0;
            this.lblZip.Text = "Zip";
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
            // lblCellPhone
            // 
            this.lblCellPhone.AutoSize = true;
            this.lblCellPhone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCellPhone.Location = new System.Drawing.Point(21, 48);
            this.lblCellPhone.Name = "lblCellPhone";
            this.lblCellPhone.TabIndex = 0;
            this.lblCellPhone.Text = "Cell Phone";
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
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = true;
            this.lblHomePhone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblHomePhone.Location = new System.Drawing.Point(22, 100);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.TabIndex = 0;
            this.lblHomePhone.Text = "Home Phone";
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
            // lblWorkPhone
            // 
            this.lblWorkPhone.AutoSize = true;
            this.lblWorkPhone.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblWorkPhone.Location = new System.Drawing.Point(22, 152);
            this.lblWorkPhone.Name = "lblWorkPhone";
            this.lblWorkPhone.TabIndex = 0;
            this.lblWorkPhone.Text = "Work Phone";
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
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblEmail.Location = new System.Drawing.Point(322, 47);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email";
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
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCategory.Location = new System.Drawing.Point(322, 98);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Category";
            // 
            // ddCategory
            // 
            this.ddCategory.BackColor = System.Drawing.Color.Transparent;
            this.ddCategory.BackgroundFill = System.Drawing.Color.White;
            this.ddCategory.BorderColor = System.Drawing.Color.LightGray;
            this.ddCategory.BorderRadius = 6;
            this.ddCategory.BorderThickness = 1.2F;
            this.ddCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddCategory.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddCategory.Location = new System.Drawing.Point(326, 122);
            this.ddCategory.Name = "ddCategory";
            this.ddCategory.Padding = new System.Windows.Forms.Padding(1);
            this.ddCategory.PlaceholderText = "Select an option";
            this.ddCategory.Size = new System.Drawing.Size(282, 27);
            this.ddCategory.TabIndex = 4;
            this.ddCategory.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblNotes.Location = new System.Drawing.Point(322, 152);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.TabIndex = 0;
            this.lblNotes.Text = "Notes";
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
            this.rtbNotes.Text = "";
            this.rtbNotes.TextValue = "";
            this.rtbNotes.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.SystemColors.Window;
            this.btnCreate.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCreate.BorderRadius = 6;
            this.btnCreate.BorderThickness = 1.2F;
            this.btnCreate.ButtonImage = null;
            this.btnCreate.ButtonText = "Create";
            this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreate.DefaultColor = System.Drawing.Color.DodgerBlue;
            this.btnCreate.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnCreate.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnCreate.ForeColor = System.Drawing.Color.Black;
            this.btnCreate.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreate.ImagePaddingRight = 4;
            this.btnCreate.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCreate.ImageTintColor = null;
            this.btnCreate.Location = new System.Drawing.Point(1281, 464);
            this.btnCreate.ModernTextColor = System.Drawing.Color.White;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(77, 34);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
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
            this.btnAbort.HoverColor = System.Drawing.Color.Gainsboro;
            this.btnAbort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbort.ImagePaddingRight = 4;
            this.btnAbort.ImageSize = new System.Drawing.Size(32, 32);
            this.btnAbort.ImageTintColor = null;
            this.btnAbort.Location = new System.Drawing.Point(1198, 464);
            this.btnAbort.ModernTextColor = System.Drawing.Color.Black;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(77, 34);
            this.btnAbort.TabIndex = 3;
            this.btnAbort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // FormCreateAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 510);
            this.Controls.Add(this.pnlService);
            this.Controls.Add(this.pnlAccount);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCreateAccount";
            this.Text = "Create Account";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCreateAccount_FormClosing);
            this.Load += new System.EventHandler(this.FormCreateAccount_Load);
            this.pnlAccount.ResumeLayout(false);
            this.pnlAccount.PerformLayout();
            this.pnlCustomer.ResumeLayout(false);
            this.pnlCustomer.PerformLayout();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlService.ResumeLayout(false);
            this.pnlService.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.pnlContact.ResumeLayout(false);
            this.pnlContact.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
