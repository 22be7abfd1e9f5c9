namespace DALNETEC
{
    partial class FormPreviewBills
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreviewBills));
            this.dgvBills = new System.Windows.Forms.DataGridView();
            this.lblNotes = new System.Windows.Forms.Label();
            this.dgvTransactions = new System.Windows.Forms.DataGridView();
            this.lblPostDate = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.lblAcctNo = new System.Windows.Forms.Label();
            this.lblServId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblRefNo = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtDueDate = new DALNETEC.ModernTextBox();
            this.txtPostDate = new DALNETEC.ModernTextBox();
            this.btnCancel = new DALNETEC.ModernButton();
            this.btnPost = new DALNETEC.ModernButton();
            this.rtbNotes = new DALNETEC.ModernRichTextBox();
            this.btnHistory = new DALNETEC.ModernButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBills
            // 
            this.dgvBills.AllowUserToAddRows = false;
            this.dgvBills.AllowUserToDeleteRows = false;
            this.dgvBills.AllowUserToResizeColumns = false;
            this.dgvBills.AllowUserToResizeRows = false;
            this.dgvBills.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvBills.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBills.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBills.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvBills.Location = new System.Drawing.Point(12, 12);
            this.dgvBills.MultiSelect = false;
            this.dgvBills.Name = "dgvBills";
            this.dgvBills.ReadOnly = true;
            this.dgvBills.RowHeadersVisible = false;
            this.dgvBills.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBills.Size = new System.Drawing.Size(1310, 559);
            this.dgvBills.TabIndex = 0;
            this.dgvBills.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvBills_CellFormatting);
            this.dgvBills.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBills_DataBindingComplete);
            this.dgvBills.SelectionChanged += new System.EventHandler(this.dgvBills_SelectionChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.Location = new System.Drawing.Point(21, 662);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(139, 25);
            this.lblNotes.TabIndex = 2;
            this.lblNotes.Text = "Account Notes";
            // 
            // dgvTransactions
            // 
            this.dgvTransactions.AllowUserToAddRows = false;
            this.dgvTransactions.AllowUserToDeleteRows = false;
            this.dgvTransactions.AllowUserToResizeColumns = false;
            this.dgvTransactions.AllowUserToResizeRows = false;
            this.dgvTransactions.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvTransactions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTransactions.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransactions.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvTransactions.Location = new System.Drawing.Point(489, 690);
            this.dgvTransactions.MultiSelect = false;
            this.dgvTransactions.Name = "dgvTransactions";
            this.dgvTransactions.ReadOnly = true;
            this.dgvTransactions.RowHeadersVisible = false;
            this.dgvTransactions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransactions.Size = new System.Drawing.Size(833, 189);
            this.dgvTransactions.TabIndex = 20;
            this.dgvTransactions.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTransactions_CellFormatting);
            // 
            // lblPostDate
            // 
            this.lblPostDate.AutoSize = true;
            this.lblPostDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostDate.Location = new System.Drawing.Point(486, 630);
            this.lblPostDate.Name = "lblPostDate";
            this.lblPostDate.Size = new System.Drawing.Size(75, 21);
            this.lblPostDate.TabIndex = 21;
            this.lblPostDate.Text = "Post Date";
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDueDate.Location = new System.Drawing.Point(486, 662);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(74, 21);
            this.lblDueDate.TabIndex = 21;
            this.lblDueDate.Text = "Due Date";
            // 
            // lblAcctNo
            // 
            this.lblAcctNo.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcctNo.Location = new System.Drawing.Point(1141, 630);
            this.lblAcctNo.Name = "lblAcctNo";
            this.lblAcctNo.Size = new System.Drawing.Size(181, 24);
            this.lblAcctNo.TabIndex = 21;
            this.lblAcctNo.Text = "009900";
            this.lblAcctNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.lblAcctNo, "Account number");
            // 
            // lblServId
            // 
            this.lblServId.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServId.Location = new System.Drawing.Point(1146, 662);
            this.lblServId.Name = "lblServId";
            this.lblServId.Size = new System.Drawing.Size(176, 22);
            this.lblServId.TabIndex = 21;
            this.lblServId.Text = "1995-990";
            this.lblServId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.lblServId, "Service ID");
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(677, 630);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(458, 24);
            this.lblName.TabIndex = 21;
            this.lblName.Text = "Last First";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.lblName, "Account holder");
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(485, 882);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(186, 24);
            this.lblTotal.TabIndex = 21;
            this.lblTotal.Text = "Total    00.00";
            // 
            // lblRefNo
            // 
            this.lblRefNo.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefNo.Location = new System.Drawing.Point(682, 660);
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Size = new System.Drawing.Size(458, 24);
            this.lblRefNo.TabIndex = 23;
            this.lblRefNo.Text = "0123456789";
            this.lblRefNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip.SetToolTip(this.lblRefNo, "Reference #");
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(12, 572);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(347, 24);
            this.lblCount.TabIndex = 24;
            this.lblCount.Text = "100 Invoices to Send";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lblCount, "Last, First");
            // 
            // txtDueDate
            // 
            this.txtDueDate.BackColor = System.Drawing.Color.Transparent;
            this.txtDueDate.BackgroundColor = System.Drawing.Color.White;
            this.txtDueDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtDueDate.BorderRadius = 6;
            this.txtDueDate.BorderThickness = 1.2F;
            this.txtDueDate.Enabled = false;
            this.txtDueDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtDueDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtDueDate.Location = new System.Drawing.Point(566, 660);
            this.txtDueDate.Name = "txtDueDate";
            this.txtDueDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtDueDate.Size = new System.Drawing.Size(105, 27);
            this.txtDueDate.TabIndex = 1007;
            this.txtDueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDueDate.TextValue = "01/25/2001";
            // 
            // txtPostDate
            // 
            this.txtPostDate.BackColor = System.Drawing.Color.Transparent;
            this.txtPostDate.BackgroundColor = System.Drawing.Color.White;
            this.txtPostDate.BorderColor = System.Drawing.Color.LightGray;
            this.txtPostDate.BorderRadius = 6;
            this.txtPostDate.BorderThickness = 1.2F;
            this.txtPostDate.Enabled = false;
            this.txtPostDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPostDate.ForegroundColor = System.Drawing.Color.Black;
            this.txtPostDate.Location = new System.Drawing.Point(566, 627);
            this.txtPostDate.Name = "txtPostDate";
            this.txtPostDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtPostDate.Size = new System.Drawing.Size(105, 27);
            this.txtPostDate.TabIndex = 1006;
            this.txtPostDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPostDate.TextValue = "01/01/2001";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Window;
            this.btnCancel.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCancel.BorderRadius = 6;
            this.btnCancel.BorderThickness = 1.2F;
            this.btnCancel.ButtonImage = null;
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DefaultColor = System.Drawing.Color.White;
            this.btnCancel.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImagePaddingRight = 4;
            this.btnCancel.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCancel.ImageTintColor = null;
            this.btnCancel.Location = new System.Drawing.Point(1234, 885);
            this.btnCancel.ModernTextColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 34);
            this.btnCancel.TabIndex = 1005;
            this.btnCancel.TabStop = false;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnCancel, "Go back to verify and edit");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPost
            // 
            this.btnPost.BackColor = System.Drawing.SystemColors.Window;
            this.btnPost.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPost.BorderRadius = 6;
            this.btnPost.BorderThickness = 1.2F;
            this.btnPost.ButtonImage = null;
            this.btnPost.ButtonText = "Post All";
            this.btnPost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPost.DefaultColor = System.Drawing.Color.DodgerBlue;
            this.btnPost.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnPost.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.ForeColor = System.Drawing.Color.Black;
            this.btnPost.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.ImagePaddingRight = 4;
            this.btnPost.ImageSize = new System.Drawing.Size(32, 32);
            this.btnPost.ImageTintColor = null;
            this.btnPost.Location = new System.Drawing.Point(1140, 885);
            this.btnPost.ModernTextColor = System.Drawing.Color.White;
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(88, 34);
            this.btnPost.TabIndex = 1004;
            this.btnPost.TabStop = false;
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnPost, "Sends all invoices to QuickBooks");
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // rtbNotes
            // 
            this.rtbNotes.BackColor = System.Drawing.Color.Transparent;
            this.rtbNotes.BackgroundColor = System.Drawing.Color.White;
            this.rtbNotes.BorderColor = System.Drawing.Color.LightGray;
            this.rtbNotes.BorderRadius = 6;
            this.rtbNotes.BorderThickness = 1.2F;
            this.rtbNotes.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.rtbNotes.ForegroundColor = System.Drawing.Color.Black;
            this.rtbNotes.Location = new System.Drawing.Point(17, 690);
            this.rtbNotes.Name = "rtbNotes";
            this.rtbNotes.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.rtbNotes.ReadOnly = true;
            this.rtbNotes.Size = new System.Drawing.Size(347, 189);
            this.rtbNotes.TabIndex = 1003;
            this.rtbNotes.TextValue = "";
            // 
            // btnHistory
            // 
            this.btnHistory.BackColor = System.Drawing.Color.Transparent;
            this.btnHistory.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnHistory.BorderRadius = 6;
            this.btnHistory.BorderThickness = 1.2F;
            this.btnHistory.ButtonImage = global::DALNETEC.Properties.Resources.icons8_history_32;
            this.btnHistory.ButtonText = "History";
            this.btnHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHistory.DefaultColor = System.Drawing.Color.White;
            this.btnHistory.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.btnHistory.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistory.ForeColor = System.Drawing.Color.Black;
            this.btnHistory.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistory.ImagePaddingRight = 4;
            this.btnHistory.ImageSize = new System.Drawing.Size(20, 20);
            this.btnHistory.ImageTintColor = null;
            this.btnHistory.Location = new System.Drawing.Point(1235, 574);
            this.btnHistory.ModernTextColor = System.Drawing.Color.Black;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(87, 31);
            this.btnHistory.TabIndex = 1002;
            this.btnHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnHistory, "View account history");
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // FormPreviewBills
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1335, 924);
            this.Controls.Add(this.txtDueDate);
            this.Controls.Add(this.txtPostDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.rtbNotes);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblRefNo);
            this.Controls.Add(this.lblDueDate);
            this.Controls.Add(this.lblPostDate);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblServId);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAcctNo);
            this.Controls.Add(this.dgvTransactions);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.dgvBills);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormPreviewBills";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Preview Bills";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPreviewBills_FormClosing);
            this.Load += new System.EventHandler(this.FormPreviewBills_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvBills;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.DataGridView dgvTransactions;
        private System.Windows.Forms.Label lblPostDate;
        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.Label lblAcctNo;
        private System.Windows.Forms.Label lblServId;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblRefNo;
        private System.Windows.Forms.Label lblCount;
        private ModernButton btnHistory;
        private ModernRichTextBox rtbNotes;
        private ModernButton btnPost;
        private ModernButton btnCancel;
        private ModernTextBox txtPostDate;
        private ModernTextBox txtDueDate;
    }
}
