/*
 * Shows one service location in a fixed-size dialog and writes the user's edits back to the
 * database. Load fills the inputs from the Service object, or shows a newly generated ID when
 * there is none. Save checks the route, then updates that Service or inserts a new row. Two flags
 * work together: writingFields keeps Load's own field writes from counting as edits, and
 * changesMade decides both whether Save can skip writing and whether closing asks for
 * confirmation.
 */
using DALNETEC.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    // Edits a service location given its service ID, or creates a new (free) one when given none.
    public class FormCreateService : Form
    {
        private Service service;            // Service location being edited; null when creating one
        private bool changesMade;           // If anything has changed since loading the fields
        private bool writingFields;         // If the form is currently writing to fields

        private IContainer components = null;
        private ModernPanel pnlService;
        private Label lblServiceInfo;
        private Label lblServId;
        private ModernPanel pnlLocation;
        private Label lblLocation;
        private Label lblSuffix;
        private ModernTextBox txtSuffix;
        private Label lblHouseNumber;
        private ModernTextBox txtHouseNumber;
        private Label lblStreet;
        private ModernTextBox txtStreet;
        private Label lblServiceNotes;
        private ModernRichTextBox txtServNotes;
        private Label lblRoute;
        private ModernComboBox ddRoute;
        private Label lblCity;
        private ModernTextBox txtCity;
        private Label lblState;
        private ModernTextBox txtState;
        private Label lblZip;
        private ModernTextBox txtZip;
        private ModernButton btnSave;
        private ModernButton btnAbort;

        #region Form Construction and Event Handling
        // Create a new service location
        public FormCreateService()
        {
            InitializeComponent();
        }

        // Edit the service location with the given service ID
        public FormCreateService(string servId) : this()
        {
            // A non-null service switches every later step into edit mode rather than create mode.
            service = new Service(servId);
        }

        private void FormCreateService_Load(object sender, EventArgs e)
        {
            // The dropdown fill and the Text assignments below can raise TextChanged, and
            // txtAny_TextChanged would otherwise count them as user edits.
            writingFields = true;
            UIConstants.LoadRouteDropdown(ddRoute);

            if (service != null)
            {
                Text = $"{service.ServiceId} Service Location";
                lblServId.Text = service.ServiceId;
                txtSuffix.Text = service.Suffix;
                txtHouseNumber.Text = service.AddrNumber;
                txtStreet.Text = service.AddrName;
                txtServNotes.Text = service.Notes;
                ddRoute.Text = service.RouteNo;
                txtCity.Text = service.City;
                txtState.Text = service.State;
                txtZip.Text = service.Zip;
            }
            else
            {
                Text = "Create Service Location";
                lblServId.Text = GenerateServId();
                btnSave.ButtonText = "Create";
            }

            writingFields = false;
            // Cleared after loading, so changesMade only reflects what the user typed.
            changesMade = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only edit mode can close without writing. Create mode always goes on to insert, even
            // if nothing was typed.
            if (service != null && !changesMade)
            {
                Close();
                return;
            }

            // Routes are whole numbers
            if (!int.TryParse(ddRoute.Text.Trim(), out _))
            {
                // ' 7 ' passes and is stored as '7'. An empty route or '7.5' stops here, and the
                // form stays open with its input kept.
                MessageBox.Show("Route must be whole number.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (service != null)
            {
                UpdateService();
            }
            else
            {
                CreateService();
            }
        }

        private void UpdateService()
        {
            // On failure the form stays open with changesMade still set, so the user can retry or
            // abort.
            if (!service.UpdateService(GetServiceFields()))
            {
                MessageBox.Show("Error updating service location", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (TemporaryPreferences.ShowSaveMsg)
            {
                FormSave formSave = new FormSave("Service location was successfully updated!", "Success");
                formSave.Center(this);
                formSave.ShowDialog(this);
                // Writes back whatever the user chose in the dialog, so later saves may skip the
                // message.
                TemporaryPreferences.ShowSaveMsg = formSave.ShowPref;
            }

            // Cleared before Close so FormClosing does not ask about changes that were just saved.
            changesMade = false;
            FormAccounts.RefreshSelectedAccount();
            Close();
        }

        private void CreateService()
        {
            // Computed again at insert time rather than read from lblServId, so it counts rows
            // added since the form loaded.
            string servId = GenerateServId();
            Dictionary<string, object> columnValues = GetServiceFields();
            columnValues.Add("SERV_ID", servId);        // ACCT_NO stays null: a free location

            // InsertRow reports failure by returning the exception, and null means success.
            Exception ex = DatabaseHelper.InsertRow(DbCfg.ServiceTbl, columnValues);
            if (ex != null)
            {
                MessageBox.Show($"Failed to create service location:\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            changesMade = false;
            MessageBox.Show($"Successfully created service location {servId}!");
            Close();
        }

        // Gets service fields from form.
        private Dictionary<string, object> GetServiceFields()
        {
            // Keys are the column names used by both the update and the insert paths. Only the
            // route is trimmed; the other fields are passed as typed.
            return new Dictionary<string, object>
            {
                { "SUFFIX", txtSuffix.Text },
                { "NUMBER", txtHouseNumber.Text },
                { "STREET", txtStreet.Text },
                { "SERV_NOTES", txtServNotes.Text },
                { "ROUTE_NO", ddRoute.Text.Trim() },
                { "CITY", txtCity.Text },
                { "STATE", txtState.Text },
                { "ZIP", txtZip.Text }
            };
        }

        // New service IDs follow the existing keys ("1995-0000"): the current year, then the number after the
        // highest one used so far (archived locations included), as account numbers are made from that number.
        public static string GenerateServId()
        {
            // Starting at 0 means empty tables give the suffix 0001.
            int max = 0;
            foreach (string table in new[] { DbCfg.ServiceTbl, DbCfg.ArchivedServiceTbl })
            {
                foreach (string id in DatabaseHelper.QueryData($"SELECT SERV_ID FROM {table};", "SERV_ID"))
                {
                    // Takes the text after the last '-', or the whole ID when there is none, and
                    // skips any that is not an integer. With suffixes 0041 and 0057, max becomes
                    // 57 and the result is the current year followed by -0058.
                    if (int.TryParse(id.Substring(id.LastIndexOf('-') + 1), out int n) && n > max)
                        max = n;
                }
            }
            return $"{DateTime.Today.Year}-{max + 1:0000}";
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtAny_TextChanged(object sender, EventArgs e)
        {
            // Every input is wired to this one handler.
            if (!writingFields)
                changesMade = true;
        }

        private void FormCreateService_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including Abort, the window's close box and the Close
            // calls after saving.
            if (!changesMade)
                return;

            var result = MessageBox.Show("Are you sure you would like to abort unsaved changes?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Choosing No keeps the form open with its edits intact.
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
        /// Connects each input's TextChanged to txtAny_TextChanged, which change tracking relies
        /// on. All inputs except the notes box force upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlService = new DALNETEC.ModernPanel();
            this.lblServiceInfo = new System.Windows.Forms.Label();
            this.lblServId = new System.Windows.Forms.Label();
            this.pnlLocation = new DALNETEC.ModernPanel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new DALNETEC.ModernTextBox();
            this.lblHouseNumber = new System.Windows.Forms.Label();
            this.txtHouseNumber = new DALNETEC.ModernTextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.txtStreet = new DALNETEC.ModernTextBox();
            this.lblServiceNotes = new System.Windows.Forms.Label();
            this.txtServNotes = new DALNETEC.ModernRichTextBox();
            this.lblRoute = new System.Windows.Forms.Label();
            this.ddRoute = new DALNETEC.ModernComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new DALNETEC.ModernTextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new DALNETEC.ModernTextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtZip = new DALNETEC.ModernTextBox();
            this.btnSave = new DALNETEC.ModernButton();
            this.btnAbort = new DALNETEC.ModernButton();
            this.pnlService.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlService
            // 
            this.pnlService.BackColor = System.Drawing.Color.Transparent;
            this.pnlService.BackgroundFill = System.Drawing.Color.White;
            this.pnlService.BorderColor = System.Drawing.Color.LightGray;
            this.pnlService.BorderRadius = 12;
            this.pnlService.BorderThickness = 1.2F;
            this.pnlService.Controls.Add(this.pnlLocation);
            this.pnlService.Controls.Add(this.lblServId);
            this.pnlService.Controls.Add(this.lblServiceInfo);
            this.pnlService.Location = new System.Drawing.Point(12, 12);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(673, 330);
            this.pnlService.TabIndex = 0;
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
            // lblServId
            // 
            this.lblServId.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblServId.Location = new System.Drawing.Point(428, 14);
            this.lblServId.Name = "lblServId";
            this.lblServId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblServId.Size = new System.Drawing.Size(223, 30);
            this.lblServId.TabIndex = 6;
            this.lblServId.Text = "1995-0000";
            // 
            // pnlLocation
            // 
            this.pnlLocation.BackColor = System.Drawing.Color.Transparent;
            this.pnlLocation.BackgroundFill = System.Drawing.Color.White;
            this.pnlLocation.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlLocation.BorderRadius = 12;
            this.pnlLocation.BorderThickness = 1.2F;
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Controls.Add(this.lblSuffix);
            this.pnlLocation.Controls.Add(this.txtSuffix);
            this.pnlLocation.Controls.Add(this.lblHouseNumber);
            this.pnlLocation.Controls.Add(this.txtHouseNumber);
            this.pnlLocation.Controls.Add(this.lblStreet);
            this.pnlLocation.Controls.Add(this.txtStreet);
            this.pnlLocation.Controls.Add(this.lblServiceNotes);
            this.pnlLocation.Controls.Add(this.txtServNotes);
            this.pnlLocation.Controls.Add(this.lblRoute);
            this.pnlLocation.Controls.Add(this.ddRoute);
            this.pnlLocation.Controls.Add(this.lblCity);
            this.pnlLocation.Controls.Add(this.txtCity);
            this.pnlLocation.Controls.Add(this.lblState);
            this.pnlLocation.Controls.Add(this.txtState);
            this.pnlLocation.Controls.Add(this.lblZip);
            this.pnlLocation.Controls.Add(this.txtZip);
            this.pnlLocation.Location = new System.Drawing.Point(22, 57);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(629, 252);
            this.pnlLocation.TabIndex = 0;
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
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSuffix.Location = new System.Drawing.Point(501, 45);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(49, 21);
            this.lblSuffix.TabIndex = 0;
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
            this.txtSuffix.Location = new System.Drawing.Point(505, 69);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtSuffix.Size = new System.Drawing.Size(103, 25);
            this.txtSuffix.TabIndex = 3;
            this.txtSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSuffix.TextValue = "";
            this.txtSuffix.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblHouseNumber
            // 
            this.lblHouseNumber.AutoSize = true;
            this.lblHouseNumber.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblHouseNumber.Location = new System.Drawing.Point(22, 45);
            this.lblHouseNumber.Name = "lblHouseNumber";
            this.lblHouseNumber.Size = new System.Drawing.Size(116, 21);
            this.lblHouseNumber.TabIndex = 0;
            this.lblHouseNumber.Text = "House Number";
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
            this.txtHouseNumber.Location = new System.Drawing.Point(26, 69);
            this.txtHouseNumber.Name = "txtHouseNumber";
            this.txtHouseNumber.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtHouseNumber.Size = new System.Drawing.Size(112, 25);
            this.txtHouseNumber.TabIndex = 1;
            this.txtHouseNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtHouseNumber.TextValue = "";
            this.txtHouseNumber.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblStreet.Location = new System.Drawing.Point(146, 45);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(96, 21);
            this.lblStreet.TabIndex = 0;
            this.lblStreet.Text = "Street Name";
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
            this.txtStreet.Location = new System.Drawing.Point(150, 69);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtStreet.Size = new System.Drawing.Size(343, 25);
            this.txtStreet.TabIndex = 2;
            this.txtStreet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStreet.TextValue = "";
            this.txtStreet.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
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
            this.txtServNotes.TabIndex = 4;
            this.txtServNotes.Text = "";
            this.txtServNotes.TextValue = "";
            this.txtServNotes.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblRoute
            // 
            this.lblRoute.AutoSize = true;
            this.lblRoute.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRoute.Location = new System.Drawing.Point(369, 98);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new System.Drawing.Size(51, 21);
            this.lblRoute.TabIndex = 0;
            this.lblRoute.Text = "Route";
            // 
            // ddRoute
            // 
            this.ddRoute.BackColor = System.Drawing.Color.Transparent;
            this.ddRoute.BackgroundFill = System.Drawing.Color.White;
            this.ddRoute.BorderColor = System.Drawing.Color.LightGray;
            this.ddRoute.BorderRadius = 6;
            this.ddRoute.BorderThickness = 1.2F;
            this.ddRoute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddRoute.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddRoute.Location = new System.Drawing.Point(373, 121);
            this.ddRoute.Name = "ddRoute";
            this.ddRoute.Padding = new System.Windows.Forms.Padding(1);
            this.ddRoute.PlaceholderText = "Select an option";
            this.ddRoute.Size = new System.Drawing.Size(95, 27);
            this.ddRoute.TabIndex = 5;
            this.ddRoute.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCity.Location = new System.Drawing.Point(22, 180);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(37, 21);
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
            this.txtCity.Location = new System.Drawing.Point(26, 204);
            this.txtCity.Name = "txtCity";
            this.txtCity.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtCity.Size = new System.Drawing.Size(285, 25);
            this.txtCity.TabIndex = 6;
            this.txtCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCity.TextValue = "";
            this.txtCity.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblState.Location = new System.Drawing.Point(322, 180);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(44, 21);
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
            this.txtState.Location = new System.Drawing.Point(326, 204);
            this.txtState.Name = "txtState";
            this.txtState.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtState.Size = new System.Drawing.Size(46, 25);
            this.txtState.TabIndex = 7;
            this.txtState.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtState.TextValue = "";
            this.txtState.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblZip.Location = new System.Drawing.Point(385, 180);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(32, 21);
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
            this.txtZip.Location = new System.Drawing.Point(389, 204);
            this.txtZip.Name = "txtZip";
            this.txtZip.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtZip.Size = new System.Drawing.Size(79, 25);
            this.txtZip.TabIndex = 8;
            this.txtZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZip.TextValue = "";
            this.txtZip.TextChanged += new System.EventHandler(this.txtAny_TextChanged);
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
            this.btnSave.Location = new System.Drawing.Point(608, 354);
            this.btnSave.ModernTextColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 34);
            this.btnSave.TabIndex = 1;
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
            this.btnAbort.HoverColor = System.Drawing.Color.Gainsboro;
            this.btnAbort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbort.ImagePaddingRight = 4;
            this.btnAbort.ImageSize = new System.Drawing.Size(32, 32);
            this.btnAbort.ImageTintColor = null;
            this.btnAbort.Location = new System.Drawing.Point(525, 354);
            this.btnAbort.ModernTextColor = System.Drawing.Color.Black;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(77, 34);
            this.btnAbort.TabIndex = 2;
            this.btnAbort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // FormCreateService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(697, 400);
            this.Controls.Add(this.pnlService);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCreateService";
            this.Text = "Service Location";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCreateService_FormClosing);
            this.Load += new System.EventHandler(this.FormCreateService_Load);
            this.pnlService.ResumeLayout(false);
            this.pnlService.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
