/*
 * Modal message dialog that takes its text and caption from the caller. It sets DialogResult
 * before closing, so ShowDialog returns OK or Cancel. Enter goes to the OK button through its
 * AcceptProxyButton, and Esc is caught in ProcessCmdKey and runs the same handler as Cancel.
 * ShowPref is the inverse of the "don't show again" box, so it can be read after ShowDialog
 * returns as long as the form has not been disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    // Small confirmation dialog (saved / archive confirm). OK or Cancel closes it; ShowPref tells the caller
    // whether to keep showing this message (paired with TemporaryPreferences.ShowSaveMsg / ShowArchiveMsg).
    public class FormSave : Form
    {
        private IContainer components = null;
        private Label lblMessage;
        private CheckBox cbDontShow;
        private ModernButton btnOk;
        private ModernButton btnCancel;

        // Whether the message should still be shown next time
        public bool ShowPref
        {
            get { return !cbDontShow.Checked; }
        }

        public FormSave(string message, string title)
        {
            InitializeComponent();
            lblMessage.Text = message;
            Text = title;
            // Set after InitializeComponent because btnOk only exists once that has run.
            AcceptButton = btnOk.AcceptProxyButton;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the result is in place when ShowDialog returns.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // Esc cancels
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
                // Returning true marks Esc as handled so no other key processing sees it.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.cbDontShow = new System.Windows.Forms.CheckBox();
            this.btnOk = new DALNETEC.ModernButton();
            this.btnCancel = new DALNETEC.ModernButton();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblMessage.Location = new System.Drawing.Point(20, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 96);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Account was successfully updated!";
            // 
            // cbDontShow
            // 
            this.cbDontShow.AutoSize = true;
            this.cbDontShow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbDontShow.Location = new System.Drawing.Point(22, 126);
            this.cbDontShow.Name = "cbDontShow";
            this.cbDontShow.Size = new System.Drawing.Size(211, 21);
            this.cbDontShow.TabIndex = 3;
            this.cbDontShow.Text = "Don't show this message again";
            this.cbDontShow.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Window;
            this.btnOk.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnOk.BorderRadius = 6;
            this.btnOk.BorderThickness = 1.2F;
            this.btnOk.ButtonImage = null;
            this.btnOk.ButtonText = "OK";
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DefaultColor = System.Drawing.Color.DodgerBlue;
            this.btnOk.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.ImagePaddingRight = 4;
            this.btnOk.ImageSize = new System.Drawing.Size(32, 32);
            this.btnOk.ImageTintColor = null;
            this.btnOk.Location = new System.Drawing.Point(353, 160);
            this.btnOk.ModernTextColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(67, 34);
            this.btnOk.TabIndex = 1;
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HoverColor = System.Drawing.Color.Gainsboro;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImagePaddingRight = 4;
            this.btnCancel.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCancel.ImageTintColor = null;
            this.btnCancel.Location = new System.Drawing.Point(270, 160);
            this.btnCancel.ModernTextColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 210);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cbDontShow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSave";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Success";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
