namespace DALNETEC.SubForms
{
    partial class FormDatabaseValidate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabaseValidate));
            this.dgvResults = new System.Windows.Forms.DataGridView();
            this.lblTestsRan = new System.Windows.Forms.Label();
            this.lblErrors = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tblTests = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalErrors = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.tblTests.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.AllowUserToResizeColumns = false;
            this.dgvResults.AllowUserToResizeRows = false;
            this.dgvResults.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvResults.Location = new System.Drawing.Point(463, 12);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.Size = new System.Drawing.Size(665, 657);
            this.dgvResults.TabIndex = 0;
            // 
            // lblTestsRan
            // 
            this.lblTestsRan.AutoSize = true;
            this.lblTestsRan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTestsRan.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestsRan.Location = new System.Drawing.Point(4, 1);
            this.lblTestsRan.Name = "lblTestsRan";
            this.lblTestsRan.Size = new System.Drawing.Size(246, 239);
            this.lblTestsRan.TabIndex = 4;
            this.lblTestsRan.Text = "Test Ran";
            // 
            // lblErrors
            // 
            this.lblErrors.AutoSize = true;
            this.lblErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblErrors.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrors.Location = new System.Drawing.Point(257, 1);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(102, 239);
            this.lblErrors.TabIndex = 5;
            this.lblErrors.Text = "Error Count";
            this.lblErrors.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(366, 1);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(75, 239);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tblTests
            // 
            this.tblTests.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblTests.ColumnCount = 3;
            this.tblTests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.17359F));
            this.tblTests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.6321F));
            this.tblTests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.19431F));
            this.tblTests.Controls.Add(this.lblStatus, 2, 0);
            this.tblTests.Controls.Add(this.lblErrors, 1, 0);
            this.tblTests.Controls.Add(this.lblTestsRan, 0, 0);
            this.tblTests.Location = new System.Drawing.Point(12, 12);
            this.tblTests.Name = "tblTests";
            this.tblTests.RowCount = 1;
            this.tblTests.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 239F));
            this.tblTests.Size = new System.Drawing.Size(445, 238);
            this.tblTests.TabIndex = 1;
            // 
            // lblTotalErrors
            // 
            this.lblTotalErrors.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalErrors.Location = new System.Drawing.Point(12, 647);
            this.lblTotalErrors.Name = "lblTotalErrors";
            this.lblTotalErrors.Size = new System.Drawing.Size(246, 25);
            this.lblTotalErrors.TabIndex = 5;
            this.lblTotalErrors.Text = "Total Errors: X";
            this.lblTotalErrors.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FormDatabaseValidate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1132, 681);
            this.Controls.Add(this.lblTotalErrors);
            this.Controls.Add(this.tblTests);
            this.Controls.Add(this.dgvResults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormDatabaseValidate";
            this.Text = "Database Validation Checks";
            this.Load += new System.EventHandler(this.FormDatabaseValidate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.tblTests.ResumeLayout(false);
            this.tblTests.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvResults;
        private System.Windows.Forms.Label lblTestsRan;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel tblTests;
        private System.Windows.Forms.Label lblTotalErrors;
    }
}
