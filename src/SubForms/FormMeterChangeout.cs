/*
 * Records a meter swap for one utility account: it loads the account's current reading and meter
 * details, lets the user enter a final read on the old meter and details for the new one, then
 * writes everything to the database on Save. SaveChanges runs all input checks before any write,
 * then inserts the old meter's closing usage row, updates the utility record, and inserts the new
 * meter's starting row. The changesMade flag is shared by the TextChanged handler, Save and
 * FormClosing, so unsaved edits trigger an abort prompt on close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public partial class FormMeterChangeout : Form
    {
        Utility utility;
        /// <summary>
        /// Set by any edit to a control wired to txtAny_TextChanged; cleared only after loading and
        /// after a successful save.
        /// </summary>
        bool changesMade;
        FormMeterInfo meterInfoForm;

        public FormMeterChangeout(Utility utility, FormMeterInfo meterInfoForm)
        {
            InitializeComponent();
            this.utility = utility;
            this.meterInfoForm = meterInfoForm;
        }

        /// <summary>
        /// A field initializer, so it holds the date the form was constructed, not the date it was
        /// loaded. The MM/dd/yyyy format fills the 00/00/0000 masks.
        /// </summary>
        string now = DateTime.Today.ToString("MM/dd/yyyy");

        // Load Methods

        private void FormMeterChangeout_Load(object sender, EventArgs e)
        {
            txtCurrDate.Text = now;
            txtNewDate.Text = now;
            txtInstall.Text = now;

            // load UI and data
            FormMeterInfo.LoadMeterSizes(this.ddMeterSize);
            PopulateBillingFields();
            PopulateMeterFields();
            // The Text assignments above go through controls whose TextChanged is wired to
            // txtAny_TextChanged, which sets the flag. Clearing it here keeps an unedited form
            // from prompting on close.
            changesMade = false;
        }

        // Populate Methods

        private void PopulateBillingFields()
        {
            txtPrevRead.Text = utility.CurRead.ToString(); // seems backwards, but since this is a change, prev is UTILITY.CURRENT_READ
            txtCurrRead.Text = utility.CurRead.ToString();
            txtNewRead.Text = 0.ToString();
            // CurDate is nullable; when it is null the prior date is left blank, and
            // PostOldMeterUsage then posts a null PRIOR_DATE.
            txtPrevDate.Text = utility.CurDate?.ToString("MM/dd/yyyy") ?? ""; // no reading yet: no date
            txtCurrDate.Text = now;
            txtNewDate.Text = now;
        }

        private void PopulateMeterFields()
        {
            txtMeterNo.Text = "";
            txtReadSeq.Text = utility.ReadSeq;
            // Meter sizes are listed with a trailing inch mark, so a size of 2 selects the item
            // 2". SaveChanges strips the mark before saving.
            ddMeterSize.SelectedItem = $"{utility.Size}\"";
            txtUnit.Text = "Gallons"; // default
            txtDial.Text = utility.Dials.ToString();
            txtInstall.Text = now;
            txtNotes.Text = utility.Note;
        }

        // Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no edits, the form closes without saving, and FormClosing does not prompt
            // because the flag is false.
            if (!changesMade) { Close(); return; }

            if (SaveChanges())
            {
                MessageBox.Show("Successful meter changeout!");
                changesMade = false; // reset
                Close();
            }
            else MessageBox.Show("Error changing meter", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns false on the first failed check, after showing its own message. Every check runs
        /// before the first database write.
        /// </summary>
        private bool SaveChanges()
        {
            // newRead is the final read entered in the Final Read box (txtCurrRead). The New Read
            // box is only checked here; PostNewMeterUsage parses it again.
            if (!int.TryParse(txtCurrRead.Text, out int newRead) || !int.TryParse(txtNewRead.Text, out _))
            {
                MessageBox.Show("Readings must be whole numbers", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            int.TryParse(txtPrevRead.Text, out int prevRead);
            // Usage on the old meter. For example, a prior read of 900000 and a final read of
            // 950000 give 50000.
            int usage = newRead - prevRead;

            string newMeterNo = txtMeterNo.Text;
            if (string.IsNullOrWhiteSpace(newMeterNo))
            {
                var empty = MessageBox.Show("Are you sure you want to leave meter # blank?", "Empty meter number", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (empty == DialogResult.Cancel) return false;
            }

            // Single quotes in the meter number are doubled so they stay inside the SQL literal.
            string query = $"SELECT COUNT(METER_NO) FROM {DbCfg.UtilityTbl} WHERE METER_NO = '{(txtMeterNo.Text ?? "").Replace("'", "''")}';";
            // Short-circuit evaluation skips the duplicate lookup entirely when the meter number
            // is blank.
            if (!string.IsNullOrWhiteSpace(newMeterNo) && DatabaseHelper.QueryRowCount(query) > 0) // a blank meter # was confirmed above
            {
                MessageBox.Show("Meter number already in use, please use another meter.", "Meter Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!int.TryParse(txtDial.Text, out int dials))
            {
                MessageBox.Show("Dials must be whole number", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!DateTime.TryParse(txtCurrDate.Text, out _) || !DateTime.TryParse(txtNewDate.Text, out _) || !DateTime.TryParse(txtInstall.Text, out _))
            {
                MessageBox.Show("Dates must be valid dates", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Exception ex;
            // Each Post method returns the exception from the insert, or null on success.
            if ((ex = PostOldMeterUsage(newRead, prevRead)) != null)
            {
                MessageBox.Show("Error posting old meter usage:\n" + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Dictionary<string, object> setParams = new Dictionary<string, object>() {
                { "NOTES", txtNotes.Text },
                { "READ_SEQ", txtReadSeq.Text },
                { "SIZE", ddMeterSize.Text.Replace("\"", "") },
                { "NO_OF_DIAL", dials },
                { "INSTALL_DA", txtInstall.Text },
                { "METER_NO", newMeterNo },
            };
            if (!utility.UpdateUtility(setParams))
            {
                MessageBox.Show("Error updating meter", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if ((ex = PostNewMeterUsage(usage)) != null)
            {
                MessageBox.Show("Error posting new meter usage:\n" + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // save changed parent info
            BillCycle.ChangeoutDict[newMeterNo] = usage;

            // update forms
            meterInfoForm.RefreshParentForms();
            // Reloads the meter info form so it shows the updated utility record.
            meterInfoForm.LoadUI();
            meterInfoForm.RefreshParentHistory();
            return true;
        }

        /// <summary>
        /// Inserts the old meter's closing row, using the prior and final reads. It runs before
        /// UpdateUtility, so utility.MeterNo still holds the meter number it had at load time.
        /// TRAN_DATE is one day before the new-meter row's date.
        /// </summary>
        private Exception PostOldMeterUsage(int final, int prev)
        {
            DateTime.TryParse(txtCurrDate.Text, out DateTime currDate);
            // A blank or partly filled mask fails to parse, so PRIOR_DATE is null.
            DateTime? priorDate = DateTime.TryParse(txtPrevDate.Text, out DateTime prior) ? prior : null; // none before the first reading

            Dictionary<string, object> rowVals = new Dictionary<string, object>()
            {
                { "UTILITY", utility.Code },
                { "SERV_ID", utility.Parent.ServiceId },
                { "ACCT_NO", utility.Parent.AcctNo },
                { "ACT_USAGE", 0 }, // act only posted once settled
                { "RATE_CODE", utility.RateCode },
                { "BILL_USAGE", 0 },
                { "METER_NO", utility.MeterNo },
                { "PRIOR_READ", prev },
                { "CUR_READ", final },
                { "REF_NO", "CHANGEOUT" },
                { "TRAN_DATE", DateTime.Today.AddDays(-1) },
                { "PRIOR_DATE", priorDate },
                { "CUR_DATE", currDate },
                { "BILL_CYCLE", BillCycle.GetCycle() },
                { "FLAG", "PHYSICAL" },
            };
            return DatabaseHelper.InsertRow(DbCfg.UsageHistoryTbl, rowVals);
        }

        /// <summary>
        /// Inserts the new meter's starting row. PRIOR_DATE is the old meter's final-read date and
        /// CUR_DATE is the new-meter date.
        /// </summary>
        private Exception PostNewMeterUsage(int usage)
        {
            DateTime.TryParse(txtCurrDate.Text, out DateTime prevDate);
            DateTime.TryParse(txtNewDate.Text, out DateTime currDate);
            int.TryParse(txtNewRead.Text, out int prev);
            // Traced example: a new read of 0 and usage of 50000 give startUsage = 0 - 50000 =
            // -50000, which is posted as CUR_READ.
            int startUsage = prev - usage;

            Dictionary<string, object> rowVals = new Dictionary<string, object>()
            {
                { "UTILITY", utility.Code },
                { "SERV_ID", utility.Parent.ServiceId },
                { "ACCT_NO", utility.Parent.AcctNo },
                { "ACT_USAGE", 0 }, // act only posted once settled
                { "RATE_CODE", utility.RateCode },
                { "BILL_USAGE", 0 },
                { "METER_NO", utility.MeterNo }, // its the same meter since we're adding usage to new meter
                { "PRIOR_READ", prev },
                { "CUR_READ", startUsage },
                { "REF_NO", "CHANGEOUT" },
                { "TRAN_DATE", DateTime.Today },
                { "PRIOR_DATE", prevDate },
                { "CUR_DATE", currDate },
                { "BILL_CYCLE", BillCycle.GetCycle() },
                { "FLAG", "PHYSICAL" },
            };
            return DatabaseHelper.InsertRow(DbCfg.UsageHistoryTbl, rowVals);
        }

        private bool ConfirmAbort()
        {
            // Returns true only when the user answers Yes.
            return MessageBox.Show("Are you sure you would like to abort unsaved changes?", "Abort Warning", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Close(); // let ClosingEvent wrap up the rest
        }

        private void FormMeterChangeout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Applies to every close path, including the title-bar close and btnAbort. Cancelling
            // keeps the form open with its edits.
            if (changesMade && !ConfirmAbort()) e.Cancel = true;
        }

        private void txtAny_TextChanged(object sender, EventArgs e)
        {
            // The Prior Read and prior date boxes are not wired to this handler, so changing them
            // does not mark the form as changed.
            changesMade = true;
        }
    }
}
