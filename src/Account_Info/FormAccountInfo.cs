/*
 * Shows one account for viewing and editing: on load it fills the category and route dropdowns,
 * the linked service location, up to four utility rows and the customer fields from the Account
 * given to the constructor. Text edits set changesMade unless writingFields marks the write as
 * coming from code, and the Load handler clears the flag after filling, so loading never counts as
 * an edit. Save writes the account fields to the database, writes the service fields when a
 * service exists, and then pushes the account to QuickBooks; Abort, Save and the closing prompt
 * all check changesMade. Utility rows are found by control name, and clicks map back to the
 * utility list through the trailing digit of the clicked control's name. Connecting or
 * disconnecting a service location calls the account at once, not at Save, and then reloads the
 * service section.
 */
using DALNETEC;
using DALNETEC.Helpers;
using DALNETEC.SubForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DALNETEC
{
    public partial class FormAccountInfo : Form
    {
        /// <summary>
        /// Must match the four designer rows pnlRow1 to pnlRow4; row controls are looked up by
        /// names built from 1 to this count, so a larger value would look up rows that do not
        /// exist.
        /// </summary>
        private const int MAX_UTIL_ROWS = 4;            // Number of utility rows available on the form

        private Account account;                        // Account at which the form is concerned with
        /// <summary>
        /// Read by Save, Abort and FormClosing to decide whether to prompt or write; set only by
        /// the text-changed handlers and cleared after load or a successful database save.
        /// </summary>
        private bool changesMade;                       // If anything has changed since loading account info.
        /// <summary>
        /// While true, the text-changed handlers ignore changes, so fields filled by code do not
        /// look like user edits.
        /// </summary>
        private bool writingFields;                     // If the form is currently writing to fields.
        /// <summary>
        /// Set by LoadServiceInfo and cleared by ClearService; btnRemoveService_Click disconnects
        /// only when this is true.
        /// </summary>
        private bool hasService = false;                // If the account has a service location connected


        public FormAccountInfo(Account acct)
        {
            InitializeComponent();

            account = acct;
        }

        private void FormAccountInfo_Load(object sender, EventArgs e)
        {
            InitForm();
            // LoadCustomerInfo fills the text boxes without setting writingFields, so those writes
            // raise changesMade; resetting it here makes a freshly opened form count as unchanged.
            changesMade = false;
        }

        // Used when there is a change in general, reloading form and changing variables
        private void InitForm()
        {
            // The dropdowns are filled before LoadCustomerInfo and RefreshService assign
            // SelectedItem, because a selection can only match items that are already in the list.
            UIConstants.LoadCategoryDropdown(ddCategory);
            UIConstants.LoadRouteDropdown(ddRoute);
            RefreshService();
            LoadCustomerInfo();
        }

        private void RefreshService()
        {
            // Clearing first means an account with no service still shows empty fields and the Add
            // Service button, since LoadServiceInfo returns early when there is no service.
            ClearService();
            ClearUtilities();
            LoadServiceInfo();
            LoadUtilities();
        }

        private void LoadCustomerInfo()
        {
            lblAcctNo.Text = account.AcctNo;
            // M/d/yyyy gives month and day without leading zeros, and the label's designer sample
            // text is replaced here.
            lblAddDate.Text = "Added " + account.AddDate.ToString("M/d/yyyy");
            txtLast.Text = account.Last;
            txtMiddle.Text = account.Middle;
            txtFirst.Text = account.First;
            txtSpouse.Text = account.Spouse;
            txtCareOf.Text = account.CareOf;
            txtAddress1.Text = account.Address1;
            txtAddress2.Text = account.Address2;
            txtCity.Text = account.City;
            txtState.Text = account.State;
            txtZip.Text = account.Zip;
            txtHomePhone.Text = account.HomePhone;
            txtWorkPhone.Text = account.WorkPhone;
            txtCellPhone.Text = account.CellPhone;
            txtEmail.Text = account.Email;
            rtbNotes.Text = account.Notes;

            // Selects the list item equal to the stored category; this write can raise
            // ddCategory_TextChanged, which the reset in the Load handler then clears.
            ddCategory.SelectedItem = account.Category;
        }

        private void LoadServiceInfo()
        {
            Service serv = account.GetService();
            if (serv == null)
                return;

            // The flag stays on while every service field is written and is switched off only at
            // the end of the method, so none of these writes mark the form as changed.
            writingFields = true;
            btnRemoveService.Visible = true;
            btnAddService.Visible = false;
            hasService = true;

            lblServId.Text = serv.ServiceId;
            // Once a service is linked, the location box is locked to its ID until Remove Service
            // clears it.
            txtLocationNo.Enabled = false;
            txtLocationNo.Text = serv.ServiceId;
            ddRoute.SelectedItem = serv.RouteNo;
            txtServNotes.Text = serv.Notes;
            txtHouseNumber.Text = serv.AddrNumber;
            txtStreet.Text = serv.AddrName;
            txtSuffix.Text = serv.Suffix;
            writingFields = false;
        }

        // Loops through utilities, using their info to create utility rows.
        public void LoadUtilities()
        {
            // Hides all rows before refilling, so rows left over from a previous load do not stay
            // visible.
            ClearUtilities();
            if (account.GetUtilities() == null)
                return;

            int i = 0;
            // Utilities fill the rows in list order, so row N shows list item N-1, which is the
            // index the double-click handler later opens. Example: with six utilities only the
            // first four appear, because the loop stops when i reaches 4.
            foreach (Utility utl in account.GetUtilities())
            {
                PopulateUtilityRow(utl, i);

                i++;
                if (i >= MAX_UTIL_ROWS)
                {
                    break;
                }
            }
        }

        private void ClearUtilities()
        {
            DeselectUtility();

            foreach (Control ctl in pnlUtilities.Controls)
            {
                // Hides the four row panels, which are the only children of pnlUtilities; hiding a
                // panel also hides its labels and icons.
                ctl.Visible = false;
            }
        }

        private void PopulateUtilityRow(Utility utility, int rowIndex)
        {
            // Finds the row's controls by name with a recursive search, because they sit inside
            // nested panels. Example: rowIndex 2 looks up pnlRow3, lblUtility3 and the other row-3
            // controls.
            Panel pnlRow = this.Controls.Find($"pnlRow{rowIndex + 1}", true).FirstOrDefault() as Panel;
            Label lblUtility = this.Controls.Find($"lblUtility{rowIndex + 1}", true).FirstOrDefault() as Label;
            Label lblRate = this.Controls.Find($"lblRate{rowIndex + 1}", true).FirstOrDefault() as Label;
            PictureBox pbStatus = this.Controls.Find($"pbStatus{rowIndex + 1}", true).FirstOrDefault() as PictureBox;
            PictureBox pbService = this.Controls.Find($"pbService{rowIndex + 1}", true).FirstOrDefault() as PictureBox;
            Label lblMeterNo = this.Controls.Find($"lblMeterNo{rowIndex + 1}", true).FirstOrDefault() as Label;
            PictureBox pbMeter = this.Controls.Find($"pbMeterOn{rowIndex + 1}", true).FirstOrDefault() as PictureBox;

            lblUtility.Text = utility.Name;
            lblRate.Text = utility.RateCode;
            // Only the exact uppercase string ACTIVE gets the status icon; any other status value
            // shows the x icon.
            if (utility.Status.Equals("ACTIVE"))
                pbStatus.Image = DALNETEC.Properties.Resources.icons8_status_32;
            else
                pbStatus.Image = DALNETEC.Properties.Resources.icons8_x_32;
            pbService.Image = utility.Icon;
            lblMeterNo.Text = utility.MeterNo;

            pnlRow.Visible = true;
            // Shows each child again, since ClearUtilities may have hidden them.
            foreach (Control ctl in pnlRow.Controls)
            {
                ctl.Visible = true;
            }
        }

        private void ClearService()
        {
            // Puts the section back into the no-service state: Add Service visible, Remove hidden
            // and the location box editable.
            writingFields = true;
            btnAddService.Visible = true;
            btnRemoveService.Visible = false;
            hasService = false;

            txtLocationNo.Enabled = true;
            lblServId.Text = "";
            txtLocationNo.Text = "";
            ddRoute.Text = "";
            // Clearing the text alone may leave an item selected, so the index is also set to -1.
            ddRoute.SelectedIndex = -1;
            txtServNotes.Text = "";
            txtSuffix.Text = "";
            txtHouseNumber.Text = "";
            txtStreet.Text = "";
            writingFields = false;
        }

        // Handles double click events for utility rows, creating FormMeterInfo window.
        private void pnlRow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int rowIndex = GetSelectedUtilityIndex(sender);

            if (rowIndex < 0)
                return;

            // The row index doubles as the index into GetUtilities, which holds because
            // LoadUtilities fills rows in list order starting at row 1. The meter window is modal
            // and owned by this form.
            FormMeterInfo formMeterInfo = new FormMeterInfo(account.GetUtilities()[rowIndex])
            {
                Owner = this
            };
            formMeterInfo.Center(this);
            formMeterInfo.ShowDialog();
        }

        // Handles selecting utility rows when left-clicked
        private void pnlRow_MouseClick(object sender, MouseEventArgs e)
        {
            int rowIndex = GetSelectedUtilityIndex(sender);
            // An invalid row gives -1, so the name becomes pnlRow0; no control has that name, Find
            // returns nothing and the click is ignored.
            string rowName = "pnlRow" + (rowIndex + 1).ToString(); // Adjusts to 1-based index
            if (!(this.Controls.Find(rowName, true).FirstOrDefault() is Panel pnlRow))
                return;

            // Clears every highlight first, so only one row is highlighted at a time.
            DeselectUtility();
            pnlRow.BackColor = Color.LightBlue;
        }

        // Gets index of selected utility from clicked row.
        private int GetSelectedUtilityIndex(object sender)
        {
            Control ctl = sender as Control; // Underlying of sender may be a panel or label
            // Every row control name ends in its row digit. Example: lblMeterNo3 gives 3 and then
            // index 2. A name whose last character is not a digit returns -1.
            if (!int.TryParse(ctl.Name.Substring(ctl.Name.Length - 1), out int rowIndex))
                return -1;

            rowIndex = rowIndex - 1;      // Adjust to 0-based index
            // Rejects clicks on rows beyond the utility count. Example: with two utilities, a
            // click on a control ending in 3 returns -1.
            if (rowIndex >= account.GetUtilities().Count)
                return -1;

            return rowIndex;
        }

        // Deselects all utility rows.
        private void DeselectUtility()
        {
            // The cast to Panel in the loop relies on pnlUtilities holding only the four row
            // panels; a control of another type added there would throw.
            foreach (Panel pnlRow in pnlUtilities.Controls)
            {
                pnlRow.BackColor = Color.White;
            }
        }

        // Saves account after retrieving data from all fields.
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing was edited, so the form closes without touching the database or QuickBooks.
            if (changesMade == false)
            {
                Close();
                return;
            }

            // Checked before any write, so when QuickBooks is not ready the database is not
            // changed either and the form stays open with its edits.
            if (QuickBooksHelper.IsQuickBooksReady() == false)
            {
                MessageBox.Show("QuickBooks must be open/ready to make changes to account!", "QuickBooks Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Update account in database

            var acctFields = GetAccountFields();

            // Service fields are gathered even when no service is linked, but they are written
            // only when GetService returns a service.
            var servFields = GetServiceFields();

            bool success = account.UpdateAccount(acctFields);

            // Update service, if it exists
            if (account.GetService() != null)
            {
                // &= keeps success true only if both the account update and the service update
                // succeed.
                success &= account.GetService().UpdateService(servFields);
            }

            // Update QuickBooks with relevant info
            bool qbSuccess;
            // Only accounts whose number is in the QuickBooks customer map are pushed; otherwise
            // qbSuccess stays false and the warning branch below runs.
            if (QuickBooksHelper.GetCustomerListIds().ContainsKey(account.AcctNo))
            {
                qbSuccess = UpdateQbCustomer(account, QuickBooksHelper.GetCustomerListIds()[account.AcctNo]);
            }
            else
            {
                qbSuccess = false;
            }

            if (qbSuccess && success)
            {
                if (TemporaryPreferences.ShowSaveMsg==true)
                {
                    FormSave formSave = new FormSave("Account was successfully udpated!", "Success");
                    formSave.Center(this);
                    formSave.ShowDialog(this);
                    TemporaryPreferences.ShowSaveMsg = formSave.ShowPref;
                }

                // Cleared before Close so the FormClosing handler does not ask about unsaved
                // changes.
                changesMade = false;

                Close();
            }
            else if (success)
            {
                MessageBox.Show("Account was successfully updated in BELMEVEL but not in QuickBooks.\nManual modification to QuickBooks customer required.", "QuickBooks Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The database already holds the edits, so the flag is cleared, but the form stays
                // open on this branch.
                changesMade = false;
            }
            else
            {
                MessageBox.Show("Error updating account", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Uses QuickBooks API to update a customer in QuickBooks.
        // acct - Account object to push data from
        // listId - the associated ListId of the QuickBooks customer
        private bool UpdateQbCustomer(Account acct, string listId)
        {
            // A null XML or a null reply from QuickBooks both give false, which sends
            // btnSave_Click into its partial-success warning.
            string qbxml = acct.ToQbUpdateXml(listId);

            if (qbxml == null)
                return false;

            if (QuickBooksHelper.SendToQuickBooks(qbxml) == null)
                return false;
            else
                return true;
        }

        // Gets account fields from form.
        private Dictionary<string, object> GetAccountFields()
        {
            Dictionary<string, object> fields = new Dictionary<string, object>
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
            return fields;
        }

        // Gets Service fields from form.
        private Dictionary<string, object> GetServiceFields()
        {
            Dictionary<string, object> fields = new Dictionary<string, object>
            {
                { "SUFFIX", txtSuffix.Text },
                { "SERV_NOTES", txtServNotes.Text},
                { "ROUTE_NO", ddRoute.Text },
                { "NUMBER", txtHouseNumber.Text },
                { "STREET", txtStreet.Text }
            };
            return fields;
        }

        private void btnArchive_Click(object sender, EventArgs e)
        {
            // Archive takes effect at once and does not depend on changesMade, so unsaved edits
            // are dropped; Close then still runs the FormClosing prompt if edits were pending.
            if (account.Archive())
            {
                MessageBox.Show("Successfully archived account in database!\nQuickBooks customer will still exist.");
                Close();
            }
            else
            {
                MessageBox.Show("Error archiving account.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Aborts any changes made to account and closes Account Info form.
        private void btnAbort_Click(object sender, EventArgs e)
        {
            if (changesMade == false)
            {
                Close();
                return;
            }

            var result = MessageBox.Show("Are you sure you would like to abort unsaved changes?", "Abort Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                // The handler is removed after the user has confirmed, so Close does not show the
                // same question a second time.
                FormClosing -= AccountInfo_FormClosing;
                Close();
            }
        }

        private void txtAny_TextChanged(object sender, EventArgs e)
        {
            if (!writingFields)
                changesMade = true;
        }

        private void ddCategory_TextChanged(object sender, EventArgs e)
        {
            if (!writingFields)
                changesMade = true;
        }

        private void AccountInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changesMade == false)
            {
                return;
            }

            var result = MessageBox.Show("Are you sure you would like to abort unsaved changes?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Answering No cancels the close and keeps the edits in the form; answering Yes lets
            // the form close without saving.
            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void FormAccountInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an owner of type FormAccounts reloads its table and refreshes the selected
            // account after this form closes.
            if (Owner is FormAccounts formAccounts)
            {
                formAccounts.ReloadTable();
                FormAccounts.RefreshSelectedAccount();
            }
        }

        private void btnRemoveService_Click(object sender, EventArgs e)
        {
            writingFields = true;
            if(hasService)
            {
                // The disconnect is applied to the account at once, not deferred to Save, and
                // RefreshService then reloads the empty service section.
                account.DisconnectServiceLoc();
                RefreshService();
                btnAddService.Visible = true;
                btnRemoveService.Visible = false;
            }
            writingFields = false;
        }

        private void btnAddService_Click(object sender, EventArgs e)
        {
            SubmitAddService();
        }

        // Enter will also submit the Service ID to be pulled
        private void txtLocationNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SubmitAddService();
                // Marks the Enter key as handled so the text box does not process it further.
                e.SuppressKeyPress = true;  // Prevent the 'ding' sound on Enter
            }
        }

        private void SubmitAddService()
        {
            writingFields = true;
            // The ID is trimmed before both the check and the connect, so surrounding spaces typed
            // by the user do not stop a match. On success, RefreshService loads the new service
            // and locks the location box.
            if (Service.IsServiceLocAvailable(txtLocationNo.Text.Trim()))
            {
                account.ConnectServiceLoc(txtLocationNo.Text.Trim());
                RefreshService();
                btnRemoveService.Visible = true;
                btnAddService.Visible = false;
            }
            else
            {
                MessageBox.Show("Service Location currently in use already, or non-existing.", "Service Location Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            writingFields = false;
        }
    }
}
