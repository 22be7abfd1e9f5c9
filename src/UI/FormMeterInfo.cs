/*
 * Lets the user view and edit one utility's billing and meter settings in a dialog. LoadUI fills
 * the rate-code and meter-size lists from the database, copies the Utility object's values into
 * the fields, and then clears both dirty flags. Edits set changesMade, or edusChanged for the EDU
 * box. Save validates the numeric fields, sends a column-to-value dictionary to
 * utility.UpdateUtility and refreshes whichever account form owns this one. Leaving the EDU box
 * can copy the new count to every utility of the same parent, and closing with either flag set
 * asks for confirmation first.
 */
using DALNETEC.SubForms;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DALNETEC
{
    public partial class FormMeterInfo : Form
    {
        /// <summary>
        /// The record being edited. It supplies every field and receives the update on save.
        /// </summary>
        private Utility utility;

        /// <summary>
        /// Set by every wired text or check change. It is kept apart from edusChanged so the EDU
        /// copy in txtEdus_Leave can clear its own flag without hiding other unsaved edits.
        /// </summary>
        private bool changesMade;
        private bool edusChanged;

        /// <summary>
        /// The utility is stored before Load runs, and LoadUI reads it on every path, so it must
        /// not be null.
        /// </summary>
        public FormMeterInfo(Utility utility)
        {
            InitializeComponent();
            this.utility = utility;
        }

        private void FormMeterInfo_Load(object sender, EventArgs e)
        {
            LoadUI();
        }

        /// <summary>
        /// The lists are filled before the fields because PopulateMeterFields picks its size by
        /// matching an item that LoadMeterSizes added.
        /// </summary>
        public void LoadUI()
        {
            // Sets window title to service id
            Text = "Meter Info at Location # " + utility.Parent.ServiceId;

            // Loads all rate codes
            LoadRateCodes();

            // Loads all unique meter sizes
            LoadMeterSizes(ddMeterSize);

            // Loads billing info
            PopulateBillingFields();
            
            // Loads meter info
            PopulateMeterFields();

            // Reset last, so the values written while populating are not counted as user edits.
            changesMade = false;
            edusChanged = false;
        }

        private void PopulateBillingFields()
        {

            // Checks if status
            cbStatus.Checked = utility.Status.Equals("ACTIVE");

            ddRateCode.Text = utility.RateCode;
            // The description is looked up from the stored rate code, not from the combo box text.
            txtDesc.Text = GetRateDesc();
            txtEdus.Text = utility.Edus.ToString();

            // Adds usage info for sewer and water, hides for gas and electric
            if (utility.Name == "WATER" || utility.Name == "SEWER")
            {
                txtCurrRead.Text = utility.CurRead.ToString();
                lblCurrDate.Text = utility.CurDate.ToString();

                txtPrevRead.Text = utility.PriorRead.ToString();
                lblPrevDate.Text = utility.PriorDate.ToString();
            }
            else
            {
                lblCurrRead.Visible = false;
                lblCurrDate.Visible = false;
                lblPrevRead.Visible = false;
                lblPrevDate.Visible = false;

                txtCurrRead.Visible = false;
                lblCurrDate.Visible = false;
                txtPrevRead.Visible = false;
                lblPrevDate.Visible = false;

                lblMeter.Visible = false;
                pnlMeterInfo.Visible = false;
            }
        }

        private void PopulateMeterFields()
        {
            // Populates fields
            txtMeterNo.Text = utility.MeterNo;
            txtReadSeq.Text = utility.ReadSeq;
            // The inch mark is appended so the value matches the items, e.g. size 2 selects "2\"".
            ddMeterSize.SelectedItem = utility.Size + "\"";
            // Always shows Gallons, whatever the data holds.
            txtUnit.Text = "Gallons";
            txtDial.Text = utility.Dials.ToString();
            // Formatted as MM/dd/yyyy to fit the 00/00/0000 mask.
            txtInstall.Text = utility.InstallDate.ToString("MM/dd/yyyy");
            txtNotes.Text = utility.Note;
        }

        private void LoadRateCodes()
        {
            string query = "SELECT RATE_CODE FROM " + DbCfg.RateCodesTbl + " WHERE APPLIES = @Utility;";

            using (var connection = new SqlConnection(DbCfg.ConnectionString))
            using (var command = new SqlCommand(query, connection))
            {
                // The filter is "0" plus the first character of Code, e.g. a code starting with W
                // gives "0W". Code must hold at least one character.
                command.Parameters.AddWithValue("@Utility", "0" + utility.Code.Substring(0, 1));

                connection.Open();

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Rate codes are added to the existing items without clearing the list
                        // first.
                        ddRateCode.Items.Add(reader["RATE_CODE"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Adds each distinct SIZE with an inch mark appended. SaveChanges strips the mark again
        /// before writing.
        /// </summary>
        public static void LoadMeterSizes(ModernComboBox ddSize)
        {
            string query = "SELECT DISTINCT SIZE FROM " + DbCfg.UtilityTbl + ";";

            using var connection = new SqlConnection(DbCfg.ConnectionString);
            using var command = new SqlCommand(query, connection);

            connection.Open();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ddSize.Items.Add(reader["SIZE"].ToString() + "\"");
                }
            }
        }

        /// <summary>
        /// Returns the DESC of the first matching row, or an empty string when no row matches.
        /// </summary>
        private string GetRateDesc()
        {
            string query = "SELECT [DESC] FROM " + DbCfg.RateCodesTbl + " WHERE RATE_CODE = @rateCode";

            using var connection = new SqlConnection(DbCfg.ConnectionString);
            using var command = new SqlCommand(query, connection);

            command.Parameters.AddWithValue("@rateCode", utility.RateCode);

            connection.Open();

            using var reader = command.ExecuteReader();
            
            if (reader.Read())
            {
                return reader.GetString(reader.GetOrdinal("DESC"));
            }

            return "";
        }

        // Save Changes
        private void btnSave_Click(object sender, EventArgs e)
        {
            // When nothing was edited, the form closes without writing. Both flags are false, so
            // FormClosing does not prompt.
            if (!changesMade && !edusChanged)
            {
                Close();
                return;
            }

            // On failure the form stays open with its flags set, so the user can correct and
            // retry.
            if (SaveChanges())
            {
                if (Helpers.TemporaryPreferences.ShowSaveMsg)
                {
                    FormSave saveModal = new FormSave("Utility was successfully udpated!", "Success");
                    saveModal.Center(this);
                    saveModal.ShowDialog(this);
                    Helpers.TemporaryPreferences.ShowSaveMsg = saveModal.ShowPref;
                }

                // The flags are cleared before Close so FormClosing does not ask to abort changes
                // that were just saved.
                changesMade = false;
                edusChanged = false;
                Close();
            }
        }

        private bool SaveChanges()
        {
            // EDUs must be whole number
            if (!Int32.TryParse(txtEdus.Text, out int edus))
            {
                MessageBox.Show("EDUs # must be whole number", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
                

            // Each check shows its own message and stops at the first bad field, so EDUs are
            // checked before dials.
            if (!Int32.TryParse(txtDial.Text, out int dials))
            {
                MessageBox.Show("Dials must be whole number", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Keys are column names. SIZE has its inch marks removed, so "2\"" is stored as 2. The
            // EDU count is written to NO_OF_MIN.
            var values = new Dictionary<string, object>
            {
                { "RATE_CODE", ddRateCode.Text },
                { "SERV_STAT", cbStatus.Checked ? "ACTIVE" : "INACTIVE" },
                { "NOTES", txtNotes.Text },
                { "READ_SEQ", txtReadSeq.Text },
                { "SIZE", ddMeterSize.Text.Replace("\"", "") },
                { "NO_OF_DIAL", dials },
                { "NO_OF_MIN", edus }
            };

            bool success = utility.UpdateUtility(values);
            if (!success)
                MessageBox.Show("Error updating account", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Runs whether or not the update succeeded, so the owner forms redisplay what is
            // stored.
            RefreshParentForms();

            return success;
        }

        /// <summary>
        /// When the Owner is FormAccounts, its service view is redrawn. When it is FormAccountInfo,
        /// that form's utility list is reloaded and, if its own owner is FormAccounts, that form's
        /// view too. Any other owner is left alone.
        /// </summary>
        public void RefreshParentForms()
        {
            if (Owner is FormAccounts formAccounts)
            {
                formAccounts.DisplayServiceInfo(formAccounts.GetSelectedAccount());
            }
            else if (Owner is FormAccountInfo formAccountInfo)
            {
                formAccountInfo.LoadUtilities();

                if (formAccountInfo.Owner is FormAccounts formAccounts2)
                {
                    formAccounts2.DisplayServiceInfo(formAccounts2.GetSelectedAccount());
                }
            }
        }

        /// <summary>
        /// Walks the same owner chain as RefreshParentForms, but redraws the history of the
        /// selected account. FormAccountInfo itself is not refreshed.
        /// </summary>
        public void RefreshParentHistory()
        {
            if (Owner is FormAccounts formAccounts)
            {
                formAccounts.DisplayHistoryInfo(formAccounts.GetSelectedAccount().AcctNo);
            }
            else if (Owner is FormAccountInfo formAccountInfo)
            {
                if (formAccountInfo.Owner is FormAccounts formAccounts2)
                {
                    formAccounts2.DisplayHistoryInfo(formAccounts2.GetSelectedAccount().AcctNo);
                }
            }
        }

        // Confirms with user before purging changes
        private bool ConfirmAbort()
        {
            return MessageBox.Show("Are you sure you would like to abort unsaved changes?",
                "Abort Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Passes the same utility object and this form to FormMeterChangeout. It opens modeless,
        /// with this form as owner.
        /// </summary>
        private void btnMeterChangeout_Click(object sender, EventArgs e)
        {
            FormMeterChangeout form = new FormMeterChangeout(utility, this);
            form.Center(this);
            form.Show(this);
        }

        /// <summary>
        /// Only closes. Any confirmation comes from FormMeterInfo_FormClosing.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtAny_TextChanged(object sender, EventArgs e)
        {
            changesMade = true;
        }

        private void cbAny_CheckedChanged(object sender, EventArgs e)
        {
            changesMade = true;
        }

        private void txtEdus_TextChanged(object sender, EventArgs e)
        {
            edusChanged = true;
        }

        /// <summary>
        /// Does nothing unless the EDU text changed. Invalid text shows a message and leaves the
        /// flag set, so closing still prompts.
        /// </summary>
        private void txtEdus_Leave(object sender, EventArgs e)
        {
            if (!edusChanged)
                return;

            if (!Int32.TryParse(txtEdus.Text, out int edus))
            {
                MessageBox.Show("EDUs # must be whole number");
                return;
            }

            if (MessageBox.Show("Would you like to change EDUs for all other utilities in this account?", 
                "Copy Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool success = true;

                // Every utility is updated even after a failure, because &= does not
                // short-circuit. The result is true only if all of them succeed.
                foreach (Utility otherUtility in utility.Parent.GetUtilities())
                {
                    var values = new Dictionary<string, object>
                    {
                        { "NO_OF_MIN", edus }
                    };

                    success &= otherUtility.UpdateUtility(values);
                }

                if (success)
                {
                    MessageBox.Show("Successfully updated all EDUs!");
                    // Only edusChanged is cleared, so other edits still count as unsaved.
                    edusChanged = false;
                }
                else
                    MessageBox.Show("Error updating all EDUs", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Checks for unsaved changes before closing
        private void FormMeterInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Either flag counts as unsaved work. Declining the prompt cancels the close.
            if (changesMade || edusChanged)
            {
                if (!ConfirmAbort())
                    e.Cancel = true;
            }
        }
    }
}
