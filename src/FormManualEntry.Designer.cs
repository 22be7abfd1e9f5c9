namespace DALNETEC
{
    partial class FormManualEntry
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
            lblServId = new System.Windows.Forms.Label();
            lblReading = new System.Windows.Forms.Label();
            lblDate = new System.Windows.Forms.Label();
            lblAcctId = new System.Windows.Forms.Label();
            lblPriorReading = new System.Windows.Forms.Label();
            lblPriorDate = new System.Windows.Forms.Label();
            btnSubmit = new ModernButton();
            btnClose = new ModernButton();
            ddRoute = new ModernComboBox();
            txtPriorReading = new ModernTextBox();
            txtReading = new ModernTextBox();
            ddServId = new ModernComboBox();
            btnNext = new ModernButton();
            btnPrev = new ModernButton();
            lblRoute = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.Label();
            lblServAddr = new System.Windows.Forms.Label();
            txtDate = new ModernMaskedTextBox();
            SuspendLayout();
            // 
            // lblServId
            // 
            lblServId.AutoSize = true;
            lblServId.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblServId.Location = new System.Drawing.Point(43, 107);
            lblServId.Name = "lblServId";
            lblServId.Size = new System.Drawing.Size(79, 21);
            lblServId.TabIndex = 5;
            lblServId.Text = "Service ID";
            // 
            // lblReading
            // 
            lblReading.AutoSize = true;
            lblReading.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblReading.Location = new System.Drawing.Point(413, 107);
            lblReading.Name = "lblReading";
            lblReading.Size = new System.Drawing.Size(67, 21);
            lblReading.TabIndex = 5;
            lblReading.Text = "Reading";
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblDate.Location = new System.Drawing.Point(583, 107);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(42, 21);
            lblDate.TabIndex = 5;
            lblDate.Text = "Date";
            // 
            // lblAcctId
            // 
            lblAcctId.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            lblAcctId.Location = new System.Drawing.Point(299, 9);
            lblAcctId.Name = "lblAcctId";
            lblAcctId.Size = new System.Drawing.Size(133, 50);
            lblAcctId.TabIndex = 8;
            lblAcctId.Text = "Account #\r\n00123456";
            lblAcctId.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPriorReading
            // 
            lblPriorReading.AutoSize = true;
            lblPriorReading.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblPriorReading.Location = new System.Drawing.Point(243, 107);
            lblPriorReading.Name = "lblPriorReading";
            lblPriorReading.Size = new System.Drawing.Size(105, 21);
            lblPriorReading.TabIndex = 5;
            lblPriorReading.Text = "Prior Reading";
            // 
            // lblPriorDate
            // 
            lblPriorDate.AutoSize = true;
            lblPriorDate.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblPriorDate.Location = new System.Drawing.Point(243, 161);
            lblPriorDate.Name = "lblPriorDate";
            lblPriorDate.Size = new System.Drawing.Size(94, 21);
            lblPriorDate.TabIndex = 5;
            lblPriorDate.Text = "01/01/2001";
            // 
            // btnSubmit
            // 
            btnSubmit.BackColor = System.Drawing.SystemColors.Window;
            btnSubmit.BorderColor = System.Drawing.Color.Gainsboro;
            btnSubmit.BorderRadius = 6;
            btnSubmit.BorderThickness = 1.2F;
            btnSubmit.ButtonImage = null;
            btnSubmit.ButtonText = "Add Entry";
            btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSubmit.DefaultColor = System.Drawing.Color.DodgerBlue;
            btnSubmit.FocusHighlightColor = System.Drawing.Color.FromArgb(40, 72, 255);
            btnSubmit.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            btnSubmit.ForeColor = System.Drawing.Color.Black;
            btnSubmit.HoverColor = System.Drawing.Color.FromArgb(40, 72, 255);
            btnSubmit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSubmit.ImagePaddingRight = 4;
            btnSubmit.ImageSize = new System.Drawing.Size(32, 32);
            btnSubmit.ImageTintColor = System.Drawing.Color.White;
            btnSubmit.Location = new System.Drawing.Point(310, 211);
            btnSubmit.ModernTextColor = System.Drawing.Color.White;
            btnSubmit.Name = "btnSubmit";
            btnSubmit.Size = new System.Drawing.Size(110, 34);
            btnSubmit.TabIndex = 5;
            btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSubmit.Click += btnSubmit_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Transparent;
            btnClose.BorderColor = System.Drawing.Color.Gainsboro;
            btnClose.BorderRadius = 6;
            btnClose.BorderThickness = 1.2F;
            btnClose.ButtonImage = null;
            btnClose.ButtonText = "Done";
            btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            btnClose.DefaultColor = System.Drawing.Color.White;
            btnClose.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            btnClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnClose.HoverColor = System.Drawing.Color.WhiteSmoke;
            btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnClose.ImagePaddingRight = 4;
            btnClose.ImageSize = new System.Drawing.Size(32, 32);
            btnClose.ImageTintColor = null;
            btnClose.Location = new System.Drawing.Point(624, 243);
            btnClose.ModernTextColor = System.Drawing.Color.Black;
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(94, 34);
            btnClose.TabIndex = 13;
            btnClose.TabStop = false;
            btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnClose.Click += btnClose_Click;
            // 
            // ddRoute
            // 
            ddRoute.BackColor = System.Drawing.Color.Transparent;
            ddRoute.BackgroundFill = System.Drawing.Color.White;
            ddRoute.BorderColor = System.Drawing.Color.LightGray;
            ddRoute.BorderRadius = 6;
            ddRoute.BorderThickness = 1.2F;
            ddRoute.DataSource = null;
            ddRoute.DisplayMember = "";
            ddRoute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            ddRoute.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            ddRoute.Location = new System.Drawing.Point(43, 39);
            ddRoute.Name = "ddRoute";
            ddRoute.Padding = new System.Windows.Forms.Padding(1);
            ddRoute.PlaceholderText = "Select route";
            ddRoute.SelectedIndex = -1;
            ddRoute.SelectedItem = null;
            ddRoute.Size = new System.Drawing.Size(134, 30);
            ddRoute.TabIndex = 0;
            ddRoute.ValueMember = "";
            ddRoute.SelectedIndexChanged += ddRoute_SelectedIndexChanged;
            // 
            // txtPriorReading
            // 
            txtPriorReading.BackColor = System.Drawing.Color.Transparent;
            txtPriorReading.BackgroundColor = System.Drawing.Color.White;
            txtPriorReading.BorderColor = System.Drawing.Color.LightGray;
            txtPriorReading.BorderRadius = 6;
            txtPriorReading.BorderThickness = 1.2F;
            txtPriorReading.Enabled = false;
            txtPriorReading.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtPriorReading.ForegroundColor = System.Drawing.Color.Black;
            txtPriorReading.Location = new System.Drawing.Point(243, 131);
            txtPriorReading.Name = "txtPriorReading";
            txtPriorReading.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            txtPriorReading.Size = new System.Drawing.Size(134, 27);
            txtPriorReading.TabIndex = 2;
            txtPriorReading.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            txtPriorReading.TextValue = "";
            // 
            // txtReading
            // 
            txtReading.BackColor = System.Drawing.Color.Transparent;
            txtReading.BackgroundColor = System.Drawing.Color.White;
            txtReading.BorderColor = System.Drawing.Color.LightGray;
            txtReading.BorderRadius = 6;
            txtReading.BorderThickness = 1.2F;
            txtReading.Enabled = false;
            txtReading.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtReading.ForegroundColor = System.Drawing.Color.Black;
            txtReading.Location = new System.Drawing.Point(413, 131);
            txtReading.Name = "txtReading";
            txtReading.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            txtReading.Size = new System.Drawing.Size(134, 27);
            txtReading.TabIndex = 3;
            txtReading.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            txtReading.TextValue = "";
            // 
            // ddServId
            // 
            ddServId.BackColor = System.Drawing.Color.Transparent;
            ddServId.BackgroundFill = System.Drawing.Color.White;
            ddServId.BorderColor = System.Drawing.Color.LightGray;
            ddServId.BorderRadius = 6;
            ddServId.BorderThickness = 1.2F;
            ddServId.DataSource = null;
            ddServId.DisplayMember = "";
            ddServId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            ddServId.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            ddServId.Location = new System.Drawing.Point(43, 131);
            ddServId.Name = "ddServId";
            ddServId.Padding = new System.Windows.Forms.Padding(1);
            ddServId.PlaceholderText = "Select service ID";
            ddServId.SelectedIndex = -1;
            ddServId.SelectedItem = null;
            ddServId.Size = new System.Drawing.Size(134, 30);
            ddServId.TabIndex = 1;
            ddServId.ValueMember = "";
            ddServId.SelectedIndexChanged += ddServId_SelectedIndexChanged;
            ddServId.Leave += ddServId_Leave;
            // 
            // btnNext
            // 
            btnNext.BackColor = System.Drawing.Color.Transparent;
            btnNext.BorderColor = System.Drawing.Color.Gainsboro;
            btnNext.BorderRadius = 6;
            btnNext.BorderThickness = 1.2F;
            btnNext.ButtonImage = null;
            btnNext.ButtonText = ">";
            btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNext.DefaultColor = System.Drawing.Color.White;
            btnNext.Enabled = false;
            btnNext.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            btnNext.Font = new System.Drawing.Font("Segoe UI Black", 11.25F, System.Drawing.FontStyle.Bold);
            btnNext.HoverColor = System.Drawing.Color.WhiteSmoke;
            btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnNext.ImagePaddingRight = 4;
            btnNext.ImageSize = new System.Drawing.Size(32, 32);
            btnNext.ImageTintColor = null;
            btnNext.Location = new System.Drawing.Point(183, 134);
            btnNext.ModernTextColor = System.Drawing.Color.Black;
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(24, 24);
            btnNext.TabIndex = 18;
            btnNext.TabStop = false;
            btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnNext.Click += btnNext_Click;
            // 
            // btnPrev
            // 
            btnPrev.BackColor = System.Drawing.Color.Transparent;
            btnPrev.BorderColor = System.Drawing.Color.Gainsboro;
            btnPrev.BorderRadius = 6;
            btnPrev.BorderThickness = 1.2F;
            btnPrev.ButtonImage = null;
            btnPrev.ButtonText = "<";
            btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPrev.DefaultColor = System.Drawing.Color.White;
            btnPrev.Enabled = false;
            btnPrev.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            btnPrev.Font = new System.Drawing.Font("Segoe UI Black", 11.25F, System.Drawing.FontStyle.Bold);
            btnPrev.HoverColor = System.Drawing.Color.WhiteSmoke;
            btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnPrev.ImagePaddingRight = 4;
            btnPrev.ImageSize = new System.Drawing.Size(32, 32);
            btnPrev.ImageTintColor = null;
            btnPrev.Location = new System.Drawing.Point(13, 134);
            btnPrev.ModernTextColor = System.Drawing.Color.Black;
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new System.Drawing.Size(24, 24);
            btnPrev.TabIndex = 19;
            btnPrev.TabStop = false;
            btnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnPrev.Click += btnPrev_Click;
            // 
            // lblRoute
            // 
            lblRoute.AutoSize = true;
            lblRoute.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblRoute.Location = new System.Drawing.Point(43, 15);
            lblRoute.Name = "lblRoute";
            lblRoute.Size = new System.Drawing.Size(51, 21);
            lblRoute.TabIndex = 20;
            lblRoute.Text = "Route";
            // 
            // lblName
            // 
            lblName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            lblName.Location = new System.Drawing.Point(468, 9);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(250, 22);
            lblName.TabIndex = 21;
            lblName.Text = "Last First";
            lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblServAddr
            // 
            lblServAddr.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblServAddr.Location = new System.Drawing.Point(467, 31);
            lblServAddr.Name = "lblServAddr";
            lblServAddr.Size = new System.Drawing.Size(250, 22);
            lblServAddr.TabIndex = 22;
            lblServAddr.Text = "123 Main St";
            lblServAddr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDate
            // 
            txtDate.BackColor = System.Drawing.Color.Transparent;
            txtDate.BackgroundColor = System.Drawing.Color.White;
            txtDate.BorderColor = System.Drawing.Color.LightGray;
            txtDate.BorderRadius = 6;
            txtDate.BorderThickness = 1.2F;
            txtDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtDate.ForegroundColor = System.Drawing.Color.Black;
            txtDate.Location = new System.Drawing.Point(583, 131);
            txtDate.Mask = "00/00/0000";
            txtDate.Name = "txtDate";
            txtDate.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            txtDate.PromptChar = '_';
            txtDate.Size = new System.Drawing.Size(134, 27);
            txtDate.TabIndex = 4;
            txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDate.TextValue = "  /  /";
            // 
            // FormManualEntry
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(730, 289);
            Controls.Add(txtDate);
            Controls.Add(lblServAddr);
            Controls.Add(lblName);
            Controls.Add(lblRoute);
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            Controls.Add(ddServId);
            Controls.Add(txtReading);
            Controls.Add(txtPriorReading);
            Controls.Add(ddRoute);
            Controls.Add(btnClose);
            Controls.Add(btnSubmit);
            Controls.Add(lblAcctId);
            Controls.Add(lblPriorDate);
            Controls.Add(lblPriorReading);
            Controls.Add(lblDate);
            Controls.Add(lblReading);
            Controls.Add(lblServId);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormManualEntry";
            Text = "Manual Meter Reading Entry";
            TopMost = true;
            Load += FormManualEntry_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblServId;
        private System.Windows.Forms.Label lblReading;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblAcctId;
        private System.Windows.Forms.Label lblPriorReading;
        private System.Windows.Forms.Label lblPriorDate;
        private ModernButton btnSubmit;
        private ModernButton btnClose;
        private ModernComboBox ddRoute;
        private ModernTextBox txtPriorReading;
        private ModernTextBox txtReading;
        private ModernComboBox ddServId;
        private ModernButton btnNext;
        private ModernButton btnPrev;
        private System.Windows.Forms.Label lblRoute;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblServAddr;
        private ModernMaskedTextBox txtDate;
    }
}
