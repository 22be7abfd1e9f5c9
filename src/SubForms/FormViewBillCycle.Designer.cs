namespace DALNETEC.SubForms
{
    partial class FormViewBillCycle
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewBillCycle));
            this.dgvBilledCusts = new System.Windows.Forms.DataGridView();
            this.dgvMissingCusts = new System.Windows.Forms.DataGridView();
            this.lblBilled = new System.Windows.Forms.Label();
            this.lblMissed = new System.Windows.Forms.Label();
            this.lblMissedTally = new System.Windows.Forms.Label();
            this.lblBilledTally = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblBillCycle = new System.Windows.Forms.Label();
            this.btnClose = new ModernButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBilledCusts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMissingCusts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBilledCusts
            // 
            this.dgvBilledCusts.AllowUserToAddRows = false;
            this.dgvBilledCusts.AllowUserToDeleteRows = false;
            this.dgvBilledCusts.AllowUserToOrderColumns = true;
            this.dgvBilledCusts.AllowUserToResizeColumns = false;
            this.dgvBilledCusts.AllowUserToResizeRows = false;
            this.dgvBilledCusts.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvBilledCusts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBilledCusts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBilledCusts.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvBilledCusts.Location = new System.Drawing.Point(12, 42);
            this.dgvBilledCusts.MultiSelect = false;
            this.dgvBilledCusts.Name = "dgvBilledCusts";
            this.dgvBilledCusts.ReadOnly = true;
            this.dgvBilledCusts.RowHeadersVisible = false;
            this.dgvBilledCusts.Size = new System.Drawing.Size(290, 340);
            this.dgvBilledCusts.TabIndex = 0;
            // 
            // dgvMissingCusts
            // 
            this.dgvMissingCusts.AllowUserToAddRows = false;
            this.dgvMissingCusts.AllowUserToDeleteRows = false;
            this.dgvMissingCusts.AllowUserToOrderColumns = true;
            this.dgvMissingCusts.AllowUserToResizeColumns = false;
            this.dgvMissingCusts.AllowUserToResizeRows = false;
            this.dgvMissingCusts.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvMissingCusts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMissingCusts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMissingCusts.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvMissingCusts.Location = new System.Drawing.Point(331, 42);
            this.dgvMissingCusts.MultiSelect = false;
            this.dgvMissingCusts.Name = "dgvMissingCusts";
            this.dgvMissingCusts.ReadOnly = true;
            this.dgvMissingCusts.RowHeadersVisible = false;
            this.dgvMissingCusts.Size = new System.Drawing.Size(290, 340);
            this.dgvMissingCusts.TabIndex = 1;
            // 
            // lblBilled
            // 
            this.lblBilled.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBilled.Location = new System.Drawing.Point(12, 16);
            this.lblBilled.Name = "lblBilled";
            this.lblBilled.Size = new System.Drawing.Size(290, 23);
            this.lblBilled.TabIndex = 2;
            this.lblBilled.Text = "Billed Customers";
            this.lblBilled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMissed
            // 
            this.lblMissed.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMissed.Location = new System.Drawing.Point(331, 16);
            this.lblMissed.Name = "lblMissed";
            this.lblMissed.Size = new System.Drawing.Size(290, 23);
            this.lblMissed.TabIndex = 3;
            this.lblMissed.Text = "Missed Customers";
            this.lblMissed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMissedTally
            // 
            this.lblMissedTally.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMissedTally.Location = new System.Drawing.Point(331, 385);
            this.lblMissedTally.Name = "lblMissedTally";
            this.lblMissedTally.Size = new System.Drawing.Size(290, 23);
            this.lblMissedTally.TabIndex = 12;
            this.lblMissedTally.Text = "12 / 345";
            this.lblMissedTally.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBilledTally
            // 
            this.lblBilledTally.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBilledTally.Location = new System.Drawing.Point(12, 385);
            this.lblBilledTally.Name = "lblBilledTally";
            this.lblBilledTally.Size = new System.Drawing.Size(290, 23);
            this.lblBilledTally.TabIndex = 13;
            this.lblBilledTally.Text = "340 / 345";
            this.lblBilledTally.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBillCycle
            // 
            this.lblBillCycle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillCycle.Location = new System.Drawing.Point(7, 7);
            this.lblBillCycle.Name = "lblBillCycle";
            this.lblBillCycle.Size = new System.Drawing.Size(71, 23);
            this.lblBillCycle.TabIndex = 14;
            this.lblBillCycle.Text = "-1";
            this.lblBillCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Window;
            this.btnClose.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BorderRadius = 6;
            this.btnClose.BorderThickness = 1.2F;
            this.btnClose.ButtonImage = null;
            this.btnClose.ButtonText = "Close";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DefaultColor = System.Drawing.Color.White;
            this.btnClose.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.ImagePaddingRight = 4;
            this.btnClose.ImageSize = new System.Drawing.Size(32, 32);
            this.btnClose.ImageTintColor = null;
            this.btnClose.Location = new System.Drawing.Point(537, 438);
            this.btnClose.ModernTextColor = System.Drawing.Color.Black;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.TabIndex = 1008;
            this.btnClose.TabStop = false;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormViewBillCycle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(634, 476);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblBillCycle);
            this.Controls.Add(this.lblBilledTally);
            this.Controls.Add(this.lblMissedTally);
            this.Controls.Add(this.lblMissed);
            this.Controls.Add(this.lblBilled);
            this.Controls.Add(this.dgvMissingCusts);
            this.Controls.Add(this.dgvBilledCusts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormViewBillCycle";
            this.Text = "View Bill Cycle Progress";
            this.Load += new System.EventHandler(this.FormViewBillCycle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBilledCusts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMissingCusts)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvBilledCusts;
        private System.Windows.Forms.DataGridView dgvMissingCusts;
        private System.Windows.Forms.Label lblBilled;
        private System.Windows.Forms.Label lblMissed;
        private System.Windows.Forms.Label lblMissedTally;
        private System.Windows.Forms.Label lblBilledTally;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblBillCycle;
        private ModernButton btnClose;
    }
}
