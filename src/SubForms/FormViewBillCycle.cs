/*
 * Shows progress of the current bill cycle: customers are split into billed and missing grids with
 * tallies, and a strip of coloured squares, one per route, shows how far each route has been
 * invoiced. LoadRouteProgress fills the static allCusts and billedCusts caches from the database,
 * so the Load handler calls it before building the grids, and GetRouteProgress reads the same
 * caches. Because these fields are static, every instance shares them, and so does any other form
 * that calls LoadRouteProgress or uses BilledCustomers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public partial class FormViewBillCycle : Form
    {
        /// <summary>
        /// Maps each customer to its route number string, and is replaced whole on each
        /// LoadRouteProgress call.
        /// </summary>
        static Dictionary<Customer, string> allCusts;
        static List<Customer> billedCusts;
        static int missingCount;
        static int totalCount;

        public FormViewBillCycle()
        {
            InitializeComponent();
        }

        private void FormViewBillCycle_Load(object sender, EventArgs e)
        {
            lblBillCycle.Text = BillCycle.GetCycle().ToString();
            // This call must come first because it loads allCusts and billedCusts, which the code
            // below reads. The strip is placed 72 px above the form's outer bottom edge.
            LoadRouteProgress(this, new System.Drawing.Point(7, this.Height-7 - 65));

            var missingCusts = allCusts.Where(kvp =>
            {
                // Contains is a linear search that relies on Customer's equality.
                return !billedCusts.Contains(kvp.Key);
            }).Select(kvp =>
            {
                return new { FullName = kvp.Key.FullName, RouteNo = kvp.Value };
            }).ToList();

            var billed = billedCusts.Select(c => {
                // A billed customer missing from allCusts still gets a row, with route "N/A".
                return new { FullName = c.FullName, RouteNo = allCusts.TryGetValue(c, out string route) ? route : "N/A" };
            }).ToList();

            missingCount = missingCusts.Count;
            totalCount = allCusts.Count;

            dgvMissingCusts.DataSource = missingCusts;
            dgvBilledCusts.DataSource = billed;

            this.lblMissedTally.Text = $"{missingCusts.Count} / {allCusts.Count}";
            this.lblBilledTally.Text = $"{billed.Count} / {allCusts.Count}";

            // Missing rows exclude billed ones, so the sum only exceeds the total when billed has
            // repeats or customers absent from allCusts. For example, with a total of 345, 10
            // missed and 340 billed, 350 > 345 is flagged.
            if (missingCusts.Count + billed.Count > allCusts.Count)
            {
                lblBilledTally.ForeColor = UIConstants.ColorError;
                lblBilledTally.Text += " ?";
                toolTip.SetToolTip(lblBilledTally, "Duplicate likely, inspect list");
            }
            // Format looks up the grid columns "FullName" and "RouteNo", which the grids generate
            // from the anonymous type's property names.
            Format();
        }

        /// <summary>
        /// Each call re-queries the database and overwrites the shared caches. The tooltip is
        /// disposed when the form is.
        /// </summary>
        public static void LoadRouteProgress(Form form, System.Drawing.Point pos)
        {
            List<string> routes = DatabaseHelper.GetRoutes();
            allCusts = DatabaseHelper.QueryAllCustomers();
            billedCusts = DatabaseHelper.QueryBilledCustomersFromCycle(-1);

            ToolTip toolTip = new ToolTip();
            form.Disposed += (s, e) => toolTip.Dispose();
            Panel rpb = new Panel();
            rpb.Location = pos;
            rpb.Name = "pnlRouteProgressBar";
            form.Controls.Add(rpb);
            
            int siz = 24;
            int spc = 2;
            // Each square takes 24 px plus a 2 px gap, so 10 routes give a 260 px wide strip.
            rpb.Size = new System.Drawing.Size(routes.Count * (siz + spc), siz);
            for (int i = 0; i < routes.Count; i++)
            { 
                (int, int) status = GetRouteProgress(routes[i]);
                int part = status.Item1;
                int whole = status.Item2;

                // check route status and assign color
                Panel rtp = new Panel();
                System.Drawing.Color col = UIConstants.RouteNotStarted;
                // A route with no customers counts as complete, since 0 == 0. A route showing 7/5
                // (possible when billed has repeats) is shown as over. 3/5 is incomplete and 0/5
                // is not started.
                if (part == whole) col = UIConstants.RouteComplete;
                else if (part > whole) col = UIConstants.RouteOver;
                else if (part > 0) col = UIConstants.RouteIncomplete;

                // make and style progress bar
                rtp.Size = new System.Drawing.Size(siz,siz);
                rtp.BackColor = col;
                rtp.Location = new System.Drawing.Point(i * (siz+ spc), 0);
                rpb.Controls.Add(rtp);

                // add and style routeno label
                Label rno = new Label();
                rno.Text = routes[i];
                rno.ForeColor = System.Drawing.Color.Black;
                rno.BackColor = System.Drawing.Color.Transparent;
                rno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // The label fills its square, so the tooltip covers the whole square.
                rno.Dock = DockStyle.Fill;
                rno.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular);
                toolTip.SetToolTip(rno, $"{part}/{whole} customers invoiced");
                rtp.Controls.Add(rno);
            }

        }

        /// <summary>
        /// Returns (billed, total) for a route, or (0, 0) while either cache is null. Each
        /// billedCusts entry is counted, so a repeated customer counts twice.
        /// </summary>
        private static (int, int) GetRouteProgress(string route)
        {
            if (allCusts == null || billedCusts == null) {
                return (0, 0);
            }

            // get customers from allCusts where route match
            var routeCusts = allCusts.Where(kvp => kvp.Value == route).Select(kvp => kvp.Key).ToList();

            int total = routeCusts.Count;
            int billed = 0;

            foreach (var cust in billedCusts)
            {
                if (routeCusts.Contains(cust))
                {
                    billed++;
                }
            }
            return (billed, total);
        }

        // wrapper property that only queries if not already loaded
        public static List<Customer> BilledCustomers
        { 
            get
            {
                // Queries only when the cache is null. A later LoadRouteProgress call still
                // overwrites whatever the setter stored.
                if (billedCusts != null)
                {
                    return billedCusts;
                } else
                {
                    billedCusts = DatabaseHelper.QueryBilledCustomersFromCycle(-1);
                    return billedCusts;
                }
            }
            set
            {
                billedCusts = value;
            }

        }
        private void Format()
        {
            dgvMissingCusts.Columns["RouteNo"].Width = 45;
            dgvBilledCusts.Columns["RouteNo"].Width = 45;

            // customer col width = 
            // grid width - scroll width (20) - routeno col width
            dgvMissingCusts.Columns["FullName"].Width =
                dgvMissingCusts.Width - 20 - dgvMissingCusts.Columns["RouteNo"].Width;
            dgvBilledCusts.Columns["FullName"].Width =
                dgvBilledCusts.Width - 20 - dgvBilledCusts.Columns["RouteNo"].Width;
            UIConstants.FormatHeaderCells(ref this.dgvMissingCusts);
            UIConstants.FormatHeaderCells(ref this.dgvBilledCusts);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
