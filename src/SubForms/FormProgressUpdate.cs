/*
 * Displays a title, a status line, a progress bar and an "n / total" count for a job that runs on
 * the UI thread, with a Cancel button wired to a token source the caller supplies. Each write-only
 * setter stores its value and then calls ShowProgress. ShowProgress rebuilds the bar and the count
 * from the stored total and index. While the form is visible, it also pumps pending messages, so a
 * Cancel click is handled between the caller's steps. Cancelling only signals the token, so the
 * caller must check it and close the form itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    /// <summary>
    /// Shows the progress of a long job run on the UI thread (QuickBooks posting, customer creation, renames).
    /// The caller sets ItemCount, then Status and CurrentIndex as it goes, checks the token for a cancel, and
    /// closes the form when done.
    /// </summary>
    public class FormProgressUpdate : Form
    {
        private IContainer components;
        private Label lblTitle;
        private Label lblStatus;
        private Label lblCount;
        private ProgressBar pbProgress;
        private Button btnCancel;

        /// <summary>
        /// Owned by the caller: this form only calls Cancel on it and never disposes it.
        /// </summary>
        private readonly CancellationTokenSource cts;
        private int itemCount;
        private int currentIndex;

        public FormProgressUpdate(string title, CancellationTokenSource cts)
        {
            // The caption is set first so that the client size below leaves room for it
            this.Text = title;
            InitializeComponent();
            this.cts = cts;
            lblTitle.Text = title;
        }

        public int ItemCount
        {
            set { itemCount = value; ShowProgress(); }
        }

        public int CurrentIndex
        {
            set { currentIndex = value; ShowProgress(); }
        }

        public string Status
        {
            set { lblStatus.Text = value; ShowProgress(); }
        }

        private void ShowProgress()
        {
            // The maximum is at least 1, so an ItemCount of 0 still gives a valid bar. With 0
            // items and index 0, the bar is 0 of 1 and the label reads 0 / 0.
            pbProgress.Maximum = Math.Max(itemCount, 1);
            // Clamped into 0..Maximum because ProgressBar throws when Value is out of range. For
            // example, index 12 with 10 items shows a full bar while the label reads 12 / 10.
            pbProgress.Value = Math.Max(0, Math.Min(currentIndex, pbProgress.Maximum));
            lblCount.Text = $"{currentIndex} / {itemCount}";

            // The callers work on the UI thread: paint now and let the Cancel button be clicked
            if (Visible)
            {
                Refresh();
                // DoEvents can run btnCancel_Click inside this setter, so the token may already be
                // cancelled when the setter returns.
                Application.DoEvents();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabling the button keeps a second click from cancelling again. The "Cancelling..."
            // text stays until the caller next sets Status.
            cts.Cancel();
            btnCancel.Enabled = false;
            lblStatus.Text = "Cancelling...";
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
            this.lblStatus = new Label();
            this.lblCount = new Label();
            this.pbProgress = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(420, 28);
            this.lblTitle.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Font = new Font("Segoe UI", 11F);
            this.lblStatus.Location = new Point(13, 45);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(419, 23);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Starting...";
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new Point(16, 74);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new Size(416, 23);
            this.pbProgress.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.Font = new Font("Segoe UI", 11F);
            this.lblCount.Location = new Point(13, 106);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(200, 23);
            this.lblCount.TabIndex = 3;
            this.lblCount.Text = "0 / 0";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 11F);
            this.btnCancel.Location = new Point(332, 103);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormProgressUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(444, 147);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgressUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
