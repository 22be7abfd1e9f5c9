/*
 * Lets a user key meter readings by hand into the uploaded MeterTable, one service ID at a time
 * within a chosen route. Picking a route loads that route's rows from the route sheet view into
 * accountData. It then lists only service IDs that are not yet in the uploaded table and whose
 * accounts are not already billed. Choosing a service ID shows its prior reading, date, account
 * number, name and address. Add Entry validates the input, appends a row to meterData and moves to
 * the next service ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using DALNETEC.Billing;
using DALNETEC.SubForms;

namespace DALNETEC
{
    public partial class FormManualEntry : Form
    {
        /// <summary>
        /// Receives every accepted entry through AddRow and is read to find service IDs that
        /// already have a reading.
        /// </summary>
        private MeterTable meterData;
        private DataTable accountData = new DataTable();
        /// <summary>
        /// Last index reported by SelectedIndexChanged, restored by ddServId_Leave when the typed
        /// text matches no listed service ID.
        /// </summary>
        private int selectedIndex;

        public FormManualEntry(MeterTable uploadedData)
        {
            InitializeComponent();

            meterData = uploadedData;
            InitUI(false);
        }

        /// <summary>
        /// With false, hides the account labels, disables entry, clears the texts, and the date
        /// always resets to today; the constructor passes false, so entry stays locked until a
        /// route has pending service IDs.
        /// </summary>
        private void InitUI(bool on)
        {
            AcceptButton = btnSubmit.AcceptProxyButton;

            lblAcctId.Visible = on;
            lblName.Visible = on;
            lblServAddr.Visible = on;
            lblPriorDate.Visible = on;

            ddServId.Enabled = on;
            txtReading.Enabled = on;
            txtDate.Enabled = on;
            btnSubmit.Enabled = on;

            if (!on)
            {
                txtPriorReading.Text = "";
                txtReading.Text = "";
                ddServId.Text = "";
            }

            txtDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
        }

        private void FormManualEntry_Load(object sender, EventArgs e)
        {
            foreach (string rt in DatabaseHelper.GetRoutes())
                ddRoute.Items.Add(rt);
        }

        private void ddRoute_SelectedIndexChanged(object sender, EventArgs e)
        {
            string routeNo = ddRoute.SelectedItem.ToString();

            accountData = GetRouteTable(routeNo);

            ddServId.Items.Clear();
            // Service IDs already uploaded are skipped, so choosing the same route again lists
            // only those still missing a reading.
            List<string> uploadedServIds = meterData.Table.AsEnumerable().Select(row => row.Field<string>("SERV_ID")).ToList();

            foreach (DataRow row in accountData.Rows)
            {
                if (uploadedServIds.Contains(row["SERV_ID"].ToString()))
                    continue;

                // Accounts whose Customer, built from the account number with an empty first
                // argument, is contained in BilledCustomers are left out.
                if (FormViewBillCycle.BilledCustomers.Contains(new Customer("", row["ACCT_NO"].ToString())))
                    continue;

                ddServId.Items.Add(row["SERV_ID"].ToString());
            }

            // An empty list means every account on the route is entered or billed, so the form
            // locks again.
            if (ddServId.Items.Count <= 0)
            {
                ShowWarning($"Input for route {ddRoute.Text} complete.\nNo entries to add.");
                InitUI(false);
            }
            else
            {
                ddServId.SelectedIndex = 0;
                LoadAccount(GetAccountRow(ddServId.Items[0].ToString()));

                InitUI(true);
            }
        }

        private void ddServId_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedIndex = ddServId.SelectedIndex;

            // With three items, index 0 disables Prev and enables Next, while index 2 enables Prev
            // and disables Next.
            btnPrev.Enabled = (ddServId.SelectedIndex > 0);
            btnNext.Enabled = (ddServId.SelectedIndex < ddServId.Items.Count - 1);

            LoadAccount(GetAccountRow(ddServId.Items[ddServId.SelectedIndex].ToString()));
        }

        private void ddServId_Leave(object sender, EventArgs e)
        {
            // Text typed into the box that is not a listed service ID is rejected and the previous
            // selection is restored.
            if (!ddServId.Items.Contains(ddServId.Text))
            {
                ShowWarning("Service ID not found.");
                ddServId.SelectedIndex = selectedIndex;
            }
        }

        private void Prev()
        {
            if (!btnPrev.Enabled)
                return;

            ddServId.SelectedIndex--;
        }

        /// <summary>
        /// A disabled Next button means the last service ID is selected, so submitting it reports
        /// the route complete instead of advancing.
        /// </summary>
        private void Next()
        {
            if (!btnNext.Enabled)
            {
                MessageBox.Show("Route Complete");
                return;
            }

            ddServId.SelectedIndex++;
        }

        private DataRow GetAccountRow(string servId)
        {
            // Matches on the string form of SERV_ID and takes the first row; returns null when
            // none matches.
            return accountData.AsEnumerable().FirstOrDefault(row => row["SERV_ID"].ToString() == servId);
        }

        private void LoadAccount(DataRow accountRow)
        {
            ddServId.SelectedItem = ddServId.Items[ddServId.SelectedIndex];
            txtPriorReading.Text = accountRow["CUR_READ"].ToString();
            // A CUR_DATE that fails to parse leaves rdgDate at DateTime.MinValue, shown as
            // 01/01/0001.
            DateTime.TryParse(accountRow["CUR_DATE"].ToString(), out DateTime rdgDate);
            lblPriorDate.Text = rdgDate.ToString("MM/dd/yyyy");
            lblAcctId.Text = "Account #\n" + accountRow["ACCT_NO"].ToString();
            lblName.Text = accountRow["REV_FNAME"].ToString();
            lblServAddr.Text = accountRow["ADDR"].ToString();
            txtReading.Text = "";
            txtReading.Focus();
        }

        /// <summary>
        /// The route number is passed as a parameter, while the view name comes from DbCfg;
        /// READ_SEQ ordering sets the order of the service ID list.
        /// </summary>
        private DataTable GetRouteTable(string routeNo)
        {
            string cmdStr = $@"  SELECT * FROM {DbCfg.RouteSheetVw}
                                WHERE ROUTE_NO = @route
                                ORDER BY ROUTE_NO, READ_SEQ, SERV_ID;";

            DataTable dtbl = new DataTable();

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(cmdStr, conn))
                {
                    cmd.Parameters.AddWithValue("@route", routeNo);

                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                        adapter.Fill(dtbl);
                }
            }

            return dtbl;
        }

        private bool Submit()
        {
            // Compares the typed service ID with rows already in the uploaded table.
            if (meterData.Table.AsEnumerable().Any(row => row.Field<string>("SERV_ID") == ddServId.Text))
            {
                ShowWarning("Cannot have more than one entry per service ID.");
                return false;
            }

            if (!int.TryParse(txtReading.Text, out int newRead))
            {
                ShowWarning("Invalid Reading");
                return false;
            }

            // The date must parse and fall within three years before or after today.
            if (!DateTime.TryParse(txtDate.Text, out DateTime newDate) ||
                newDate < DateTime.Today.AddYears(-3) ||
                newDate > DateTime.Today.AddYears(+3))
            {
                ShowWarning("Invalid Date");
                return false;
            }

            // A prior reading that is empty or not numeric counts as 0, so the lower-reading
            // prompt never appears.
            if (!int.TryParse(txtPriorReading.Text, out int oldRead))
            {
                oldRead = 0;
            }

            if (newRead < oldRead)
            {
                if (MessageBox.Show("New Reading is less than Prior Reading.\nOK to continue?", "Warning",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return false;
            }

            // The meter number comes from the route row of the selected item, whereas the service
            // ID stored next is the box text.
            string meterNo = GetAccountRow(ddServId.Items[ddServId.SelectedIndex].ToString())["METER_NO"].ToString();

            // The reading is stored as its parsed integer text and the date exactly as typed.
            meterData.AddRow(ddServId.Text, meterNo, newRead.ToString(), txtDate.Text, ddRoute.Text);

            return true;
        }

        private void ShowWarning(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Submit())
                Next();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            Prev();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Any text left in the reading box needs a Yes before the form closes.
            if (txtReading.Text.Trim().Length > 0)
            {
                if (MessageBox.Show("Unsubmitted reading found.\nContinue?", "Unsubmitted Entry", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            Close();
        }
    }
}
