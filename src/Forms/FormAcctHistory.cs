/*
 * Fills this form with one account's service details, utility rows, current water read and usage
 * history when it loads. The constructor stores the account. The Load handler then fills the
 * header labels, calls DisplayServiceInfo and DisplayCurrentRead, binds the grid and sizes its
 * columns. DisplayServiceInfo starts with ClearServices, which hides the row panels in
 * pnlUtilities and blanks both meter labels, so every load starts from an empty utility section.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DALNETEC
{
    public partial class FormAcctHistory : Form
    {
        private Account acct;        

        public FormAcctHistory(Account acct)
        {
            InitializeComponent();
            this.acct = acct;
        }

        private void AcctHistory_Load(object sender, EventArgs e)
        {
            // With no account or an empty account number, the form keeps the designer's
            // placeholder text and an unbound grid.
            if (acct == null || string.IsNullOrEmpty(acct.AcctNo))
            {
                return;
            }

            //Service
            this.lblAcctNo.Text = acct.AcctNo;
            this.lblName.Text = acct.QbFullname;
            DisplayServiceInfo();
            DisplayCurrentRead();

            //History panel
            ugvHistory.DataSource = DatabaseHelper.QueryRecentUsage(acct.AcctNo, 999);
            if (ugvHistory.Rows.Count > 0)
            {
                // Reads the date from the last grid row, so this shows the oldest date only when
                // the query returns rows newest first. The cast requires CUR_DATE to hold a
                // DateTime. With no rows, the placeholder text stays.
                this.lblOldestDate.Text = $"Since {((DateTime)ugvHistory.Rows[ugvHistory.Rows.Count - 1].Cells["CUR_DATE"].Value).ToString("MM/dd/yyyy")}";
            }
            FormatHistory();
        }

        //Service panel
        private void DisplayServiceInfo()
        {
            ClearServices();
            var service = acct.GetService();
            var utils = acct.GetUtilities();
            // This check runs after ClearServices, so a missing service leaves every utility row
            // hidden and both meter labels blank.
            if (service == null) return;

            //Set Service Address and # 
            lblServiceAddr.Text = service.ServiceAddr;
            lblServiceId.Text = service.ServiceId;

            //Set panels
            int panelNum = 0;
            foreach (Utility util in utils)
            {                
                if(!string.IsNullOrEmpty(util.MeterNo))
                {
                    // Meter labels fill in order. The first meter number goes to label 1. A later
                    // one goes to label 2 only if it differs from label 1, so two utilities
                    // sharing one meter show it once. Any further meters are not shown.
                    if (lblMeterNo1.Text == "")
                    {
                        lblMeterNo1.Text = util.MeterNo;
                        lblMeterNo1.Visible = true;
                        toolTip.SetToolTip(lblMeterNo1, CultureInfo.CurrentCulture.TextInfo.ToTitleCase(util.Name.ToLower()) + " meter #");                      
                    }

                    else if (lblMeterNo2.Text == "" && !lblMeterNo1.Text.Equals(util.MeterNo))
                    {
                        lblMeterNo2.Text = util.MeterNo;
                        lblMeterNo2.Visible = true;
                        toolTip.SetToolTip(lblMeterNo2, CultureInfo.CurrentCulture.TextInfo.ToTitleCase(util.Name.ToLower()) + " meter #");
                    }
                    
                }
                
                // Finds the row controls by name suffix; for example, panelNum 0 gives pnlRow1 and
                // lblUtility1. The search is recursive because these controls sit inside nested
                // panels.
                Panel panel = this.Controls.Find($"pnlRow{panelNum + 1}", true).FirstOrDefault() as Panel;
                Label lblUtility = this.Controls.Find($"lblUtility{panelNum + 1}", true).FirstOrDefault() as Label;
                Label lblRate = this.Controls.Find($"lblRate{panelNum + 1}", true).FirstOrDefault() as Label;
                PictureBox pbStatus = this.Controls.Find($"pbStatus{panelNum + 1}", true).FirstOrDefault() as PictureBox;
                PictureBox pbService = this.Controls.Find($"pbService{panelNum + 1}", true).FirstOrDefault() as PictureBox;

                lblUtility.Text = util.Name;
                lblRate.Text = util.RateCode;
                // Only an exact, case-sensitive "ACTIVE" shows the status icon; any other value
                // shows the x icon.
                pbStatus.Image = (util.Status.Equals("ACTIVE") ? Properties.Resources.icons8_status_32 : Properties.Resources.icons8_x_32);
                pbService.Image = util.Icon;
                panel.Visible = true;
                foreach (Control control in panel.Controls)
                {
                    control.Visible = true;
                }
                

                panelNum++;
            }
        }

        private void DisplayCurrentRead()
        {
            // Shows 0 when no utility is named exactly "WATER"; if several match, the last one
            // wins.
            int currentRead = 0;
            foreach (Utility u in acct.GetUtilities())
            {
                if (u.Name == "WATER")
                {
                    currentRead = u.CurRead;
                }
            }
            lblCurrentRead.Text = currentRead.ToString();
        }

        private void ClearServices()
        {
            foreach (Control control in pnlUtilities.Controls)
            {
                control.Visible = false;
            }
            lblMeterNo1.Text = "";
            lblMeterNo2.Text = "";

        }

        private void FormatHistory()
        {
            ugvHistory.DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Regular);
            // Splits the width evenly with integer division. For example, a width of 1006 with 5
            // columns gives 1006/5 = 201, minus 2 = 199 per column, and REF_NO gets 204.
            int w = ugvHistory.Width / ugvHistory.Columns.Count - 2;
            foreach (DataGridViewColumn col in ugvHistory.Columns)
            {

                if (col.Name == "REF_NO")
                {
                    col.Width = w + 5;
                }
                else
                {
                    col.Width = w;
                }

            }
        }
    }
}
