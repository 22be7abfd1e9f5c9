using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    /// <summary>
    /// Shows what each row colour of the Verify & Edit grid means
    /// </summary>
    public class FormLegend : Form
    {
        private IContainer components = null;
        private Label lblTitle;

        public FormLegend()
        {
            InitializeComponent();
            // Rows are added after InitializeComponent, so the title already exists and the rows
            // sit below it.
            AddColorRows();
        }

        /// <summary>
        /// Adds a colour badge and its meaning for every colour EditTable marks rows with
        /// </summary>
        private void AddColorRows()
        {
            (Color color, string meaning)[] rows =
            [
                (UIConstants.ColorEstimated, "Estimated reading and usage"),
                (UIConstants.ColorModified, "Reading or usage changed by hand"),
                (UIConstants.ColorInaccurate, $"Usage over {QbCfg.ErrorAllow * 100:0}% off the predicted usage"),
                (UIConstants.ColorZero, "No usage where usage is predicted"),
                (UIConstants.ColorError, "Error: reading below the old reading"),
                (UIConstants.ColorUnread, "Unread: double-click ESTIMATE to estimate"),
            ];

            // The first row starts at 45, clear of the title, which ends at 9 + 25 = 34.
            int y = 45;
            foreach (var (color, meaning) in rows)
            {
                Controls.Add(new Panel()
                {
                    BackColor = color,
                    BorderStyle = BorderStyle.FixedSingle,
                    Location = new Point(16, y + 2),
                    Size = new Size(20, 20)
                });
                Controls.Add(new Label()
                {
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10F),
                    Location = new Point(44, y + 2),
                    Text = meaning
                });
                // Rows are 30 px apart. The sixth row starts at 195 and its badge ends at 217,
                // inside the 230 px client height. A seventh row would need a taller form.
                y += 30;
            }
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
            this.lblTitle = new Label();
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
            this.lblTitle.Text = "Row Colors";
            // 
            // FormLegend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(340, 230);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLegend";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Legend";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
