using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public class FormEstimateRoute : Form
    {
        private IContainer components = null;

        private Label lblTitle;
        private Label lblSelectRoutes;
        private Label lblReadDate;
        private RouteSelectionPanel pnlRoutes;
        private ModernPanel pnlRouteBox;
        private ModernMaskedTextBox txtReadDate;
        private ModernButton btnEstimate;
        private ToolTip toolTip;

        /// <summary>
        /// The routes chosen to estimate
        /// </summary>
        public List<int> Routes { get; private set; }

        /// <summary>
        /// The date the estimated readings are recorded with
        /// </summary>
        public DateTime ReadDate { get; private set; }

        public FormEstimateRoute()
        {
            InitializeComponent();
            // Lets the Enter key press Estimate, even while focus is in the date box.
            AcceptButton = btnEstimate.AcceptProxyButton;
        }

        private void FormEstimateRoute_Load(object sender, EventArgs e)
        {
            pnlRoutes.ShowAndSetup();
            // Pre-fills today in the same MM/dd/yyyy form that the click handler parses, so an
            // untouched box always validates.
            txtReadDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
        }

        private void btnEstimate_Click(object sender, EventArgs e)
        {
            if (pnlRoutes.ErrorIfEmpty())
                return;

            // Only an exact MM/dd/yyyy date after 1995 passes. 12/31/1995 is rejected and
            // 01/01/1996 is accepted.
            if (!DateTime.TryParseExact(txtReadDate.Text, "MM/dd/yyyy", null, DateTimeStyles.None, out DateTime readDate) || readDate.Year <= 1995)
            {
                MessageBox.Show("Invalid Read Date!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Routes and ReadDate are set only when the checks pass. On any other dialog result,
            // Routes stays null and ReadDate stays default.
            Routes = pnlRoutes.GetSelectedRoutes();
            ReadDate = readDate;
            // On a modal form, setting DialogResult closes it, so this must come after both
            // properties are set.
            DialogResult = DialogResult.Yes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblTitle = new Label();
            this.lblSelectRoutes = new Label();
            this.lblReadDate = new Label();
            this.pnlRoutes = new RouteSelectionPanel();
            this.pnlRouteBox = new ModernPanel();
            this.txtReadDate = new ModernMaskedTextBox();
            this.btnEstimate = new ModernButton();
            this.toolTip = new ToolTip(this.components);
            this.pnlRouteBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(150, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Estimate Routes";
            // 
            // lblSelectRoutes
            // 
            this.lblSelectRoutes.AutoSize = true;
            this.lblSelectRoutes.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectRoutes.Location = new Point(3, 3);
            this.lblSelectRoutes.Name = "lblSelectRoutes";
            this.lblSelectRoutes.Size = new Size(103, 21);
            this.lblSelectRoutes.TabIndex = 1;
            this.lblSelectRoutes.Text = "Select Routes";
            // 
            // pnlRoutes
            // 
            this.pnlRoutes.Location = new Point(7, 29);
            this.pnlRoutes.Name = "pnlRoutes";
            this.pnlRoutes.Size = new Size(118, 177);
            this.pnlRoutes.TabIndex = 2;
            // 
            // pnlRouteBox
            // 
            this.pnlRouteBox.BackColor = Color.Transparent;
            this.pnlRouteBox.BackgroundFill = Color.White;
            this.pnlRouteBox.BorderColor = Color.LightGray;
            this.pnlRouteBox.BorderRadius = 12;
            this.pnlRouteBox.BorderThickness = 1.2F;
            this.pnlRouteBox.Controls.Add(this.pnlRoutes);
            this.pnlRouteBox.Controls.Add(this.lblSelectRoutes);
            this.pnlRouteBox.Location = new Point(12, 45);
            this.pnlRouteBox.Name = "pnlRouteBox";
            this.pnlRouteBox.Size = new Size(132, 215);
            this.pnlRouteBox.TabIndex = 1;
            // 
            // lblReadDate
            // 
            this.lblReadDate.AutoSize = true;
            this.lblReadDate.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReadDate.Location = new Point(158, 45);
            this.lblReadDate.Name = "lblReadDate";
            this.lblReadDate.Size = new Size(79, 21);
            this.lblReadDate.TabIndex = 3;
            this.lblReadDate.Text = "Read Date";
            this.toolTip.SetToolTip(this.lblReadDate, "What date these estimates will show in usage history");
            // 
            // txtReadDate
            // 
            this.txtReadDate.BackgroundColor = Color.White;
            this.txtReadDate.BorderColor = Color.LightGray;
            this.txtReadDate.BorderRadius = 6;
            this.txtReadDate.BorderThickness = 1.2F;
            this.txtReadDate.Font = new Font("Segoe UI", 11F);
            this.txtReadDate.ForegroundColor = Color.Black;
            this.txtReadDate.Location = new Point(158, 71);
            this.txtReadDate.Mask = "00/00/0000";
            this.txtReadDate.Name = "txtReadDate";
            this.txtReadDate.Padding = new Padding(10, 2, 10, 2);
            this.txtReadDate.PromptChar = '_';
            this.txtReadDate.Size = new Size(134, 27);
            this.txtReadDate.TabIndex = 4;
            this.txtReadDate.TextAlign = HorizontalAlignment.Center;
            this.txtReadDate.TextValue = "  /  /";
            // 
            // btnEstimate
            // 
            this.btnEstimate.BackColor = SystemColors.Window;
            this.btnEstimate.BorderColor = Color.Gainsboro;
            this.btnEstimate.BorderRadius = 6;
            this.btnEstimate.BorderThickness = 1.2F;
            this.btnEstimate.ButtonImage = Properties.Resources.icons8_calculator_32;
            this.btnEstimate.ButtonText = "Estimate";
            this.btnEstimate.Cursor = Cursors.Hand;
            this.btnEstimate.DefaultColor = Color.DodgerBlue;
            this.btnEstimate.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            this.btnEstimate.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimate.ForeColor = Color.Black;
            this.btnEstimate.HoverColor = Color.FromArgb(40, 72, 255);
            this.btnEstimate.ImageAlign = ContentAlignment.MiddleRight;
            this.btnEstimate.ImagePaddingRight = 4;
            this.btnEstimate.ImageSize = new Size(24, 24);
            this.btnEstimate.ImageTintColor = Color.White;
            this.btnEstimate.Location = new Point(158, 226);
            this.btnEstimate.ModernTextColor = Color.White;
            this.btnEstimate.Name = "btnEstimate";
            this.btnEstimate.Size = new Size(134, 34);
            this.btnEstimate.TabIndex = 5;
            this.btnEstimate.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnEstimate, "Estimate readings for every active meter of the selected routes");
            this.btnEstimate.Click += new EventHandler(this.btnEstimate_Click);
            // 
            // FormEstimateRoute
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(306, 272);
            this.Controls.Add(this.btnEstimate);
            this.Controls.Add(this.txtReadDate);
            this.Controls.Add(this.lblReadDate);
            this.Controls.Add(this.pnlRouteBox);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEstimateRoute";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Estimate Route";
            this.Load += new EventHandler(this.FormEstimateRoute_Load);
            this.pnlRouteBox.ResumeLayout(false);
            this.pnlRouteBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
