using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    /// <summary>
    /// Route Sheets: choose the routes, then preview their route sheet (PrintableDoc.GenerateRouteSheet).
    /// </summary>
    public class FormPrintRoutes : Form
    {
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Label lblTitle;
        private RouteSelectionPanel pnlRoutes;
        private ModernButton btnPrintPreview = null!;

        public FormPrintRoutes()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates btnPrintPreview. Enter then
            // clicks it through its proxy button.
            AcceptButton = btnPrintPreview.AcceptProxyButton;
        }

        private void FormPrintRoutes_Load(object sender, EventArgs e)
        {
            pnlRoutes.ShowAndSetup();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // Nothing is built when no route is selected.
            if (pnlRoutes.ErrorIfEmpty())
                return;

            PrintableDoc routeSheet = new PrintableDoc();
            // On failure the form stays open with its selection so the user can try again. It
            // closes only after a preview.
            try
            {
                routeSheet.GenerateRouteSheet(pnlRoutes.GetSelectedRoutes());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not create the route sheet:\n" + ex.Message, "Route Sheets", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            routeSheet.Preview();
            Close();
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
            lblTitle = new System.Windows.Forms.Label();
            pnlRoutes = new RouteSelectionPanel();
            btnPrintPreview = new ModernButton();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.Location = new System.Drawing.Point(12, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(196, 23);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Route Sheets";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRoutes
            // 
            pnlRoutes.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            pnlRoutes.Location = new System.Drawing.Point(32, 40);
            pnlRoutes.Name = "pnlRoutes";
            pnlRoutes.Size = new System.Drawing.Size(156, 280);
            pnlRoutes.TabIndex = 1;
            // 
            // btnPrintPreview
            // 
            btnPrintPreview.BackColor = System.Drawing.SystemColors.Window;
            btnPrintPreview.BorderColor = System.Drawing.Color.Gainsboro;
            btnPrintPreview.BorderRadius = 6;
            btnPrintPreview.BorderThickness = 1.2F;
            btnPrintPreview.ButtonImage = Properties.Resources.icons8_print_32;
            btnPrintPreview.ButtonText = "Print Preview";
            btnPrintPreview.Cursor = Cursors.Hand;
            btnPrintPreview.DefaultColor = Color.DodgerBlue;
            btnPrintPreview.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            btnPrintPreview.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPrintPreview.ForeColor = Color.Black;
            btnPrintPreview.HoverColor = Color.FromArgb(40, 72, 255);
            btnPrintPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnPrintPreview.ImagePaddingRight = 4;
            btnPrintPreview.ImageSize = new Size(32, 32);
            btnPrintPreview.ImageTintColor = Color.White;
            btnPrintPreview.Location = new System.Drawing.Point(36, 332);
            btnPrintPreview.ModernTextColor = Color.White;
            btnPrintPreview.Name = "btnPrintPreview";
            btnPrintPreview.Size = new System.Drawing.Size(148, 34);
            btnPrintPreview.TabIndex = 2;
            btnPrintPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnPrintPreview.Click += btnPrintPreview_Click;
            // 
            // FormPrintRoutes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(220, 378);
            Controls.Add(lblTitle);
            Controls.Add(pnlRoutes);
            Controls.Add(btnPrintPreview);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FormPrintRoutes";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Print Route Sheets";
            Load += FormPrintRoutes_Load;
            ResumeLayout(false);
        }
    }
}
