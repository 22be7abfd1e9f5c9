/*
 * Lets the user write a report's SQL query and run it once to list its result columns as checkable
 * sort options. It then saves the name, query and checked columns as a ReportTemplate. Changing
 * the query's text clears the loaded columns and the row count. Save requires a name free of
 * invalid file-name characters and at least one checked column, and closes the form after writing
 * the template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DALNETEC.Settings
{
    /// <summary>
    /// New generic report: its name, SQL query and the columns it may be sorted by, saved as a ReportTemplate
    /// in Reporting/Templates.json (listed in Settings' Reports menu).
    /// </summary>
    public class FormNewReport : Form
    {
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblQuery;
        private System.Windows.Forms.Label lblSortOptions;
        private System.Windows.Forms.Label lblRowCount;
        private ModernTextBox txtName = null!;
        private ModernRichTextBox rtbQuery = null!;
        private CheckedListBox clbSortOptions;
        private ModernButton btnLoadColumns = null!;
        private ModernButton btnSave = null!;

        public FormNewReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the report's query against the database as PrintableDoc.GenerateReport will.
        /// </summary>
        /// <returns>The rows; their columns are the sort options offered</returns>
        public static DataTable RunQuery(string query)
        {
            // No parameters are bound, so the query text must be complete SQL. Fill opens and
            // closes the connection, and exceptions reach the caller.
            using (var conn = new SqlConnection(DbCfg.ConnectionString))
            using (var cmd = new SqlCommand(query, conn))
            using (var adapter = new SqlDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        private void btnLoadColumns_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(rtbQuery.Text))
            {
                MessageBox.Show("Enter the report's SQL query first.", "New Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataTable table;
            try
            {
                // The query runs in full on the UI thread just to learn its columns, so a large
                // result is fetched entirely here.
                table = RunQuery(rtbQuery.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show("The query could not be run:\n" + ex.Message, "Query Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            clbSortOptions.BeginUpdate();
            clbSortOptions.Items.Clear();
            foreach (DataColumn column in table.Columns)
                clbSortOptions.Items.Add(column.ColumnName, true);
            clbSortOptions.EndUpdate();
            lblRowCount.Text = $"{table.Rows.Count} rows";
        }

        // Sort options belong to the query they were loaded from
        private void rtbQuery_TextChanged(object sender, EventArgs e)
        {
            clbSortOptions.Items.Clear();
            lblRowCount.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // The name must be non-blank and valid as a file name; for example, "Meters/Route" is
            // rejected because of its slash.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("Enter a report name that can name a file.", "New Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (clbSortOptions.CheckedItems.Count == 0)
            {
                MessageBox.Show("Load the query's columns and check at least one to sort by.", "New Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // CheckedItems keeps list order, so the options are saved in column order, not in the
            // order they were checked.
            List<string> sortOptions = clbSortOptions.CheckedItems.Cast<string>().ToList();
            // The saved query is the trimmed text, the same text RunQuery received when the
            // columns were loaded.
            new ReportTemplate(name, rtbQuery.Text.Trim(), sortOptions).SaveTemplate();

            MessageBox.Show($"Report \"{name}\" saved.\nIt is listed under Reports the next time DALNETEC starts.", "New Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            lblName = new System.Windows.Forms.Label();
            lblQuery = new System.Windows.Forms.Label();
            lblSortOptions = new System.Windows.Forms.Label();
            lblRowCount = new System.Windows.Forms.Label();
            txtName = new ModernTextBox();
            rtbQuery = new ModernRichTextBox();
            clbSortOptions = new CheckedListBox();
            btnLoadColumns = new ModernButton();
            btnSave = new ModernButton();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.Location = new System.Drawing.Point(12, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(436, 23);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "New Report Template";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            lblName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblName.Location = new System.Drawing.Point(12, 42);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(200, 23);
            lblName.TabIndex = 1;
            lblName.Text = "Report Name";
            // 
            // txtName
            // 
            txtName.BackColor = Color.Transparent;
            txtName.BackgroundColor = Color.White;
            txtName.BorderColor = Color.LightGray;
            txtName.BorderRadius = 6;
            txtName.BorderThickness = 1.2F;
            txtName.Font = new Font("Segoe UI", 11F);
            txtName.ForegroundColor = Color.Black;
            txtName.Location = new Point(12, 68);
            txtName.Name = "txtName";
            txtName.Padding = new Padding(10, 2, 10, 2);
            txtName.Size = new Size(436, 27);
            txtName.TabIndex = 2;
            txtName.TextValue = "";
            // 
            // lblQuery
            // 
            lblQuery.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblQuery.Location = new System.Drawing.Point(12, 105);
            lblQuery.Name = "lblQuery";
            lblQuery.Size = new System.Drawing.Size(200, 23);
            lblQuery.TabIndex = 3;
            lblQuery.Text = "SQL Query";
            // 
            // rtbQuery
            // 
            rtbQuery.BackColor = Color.Transparent;
            rtbQuery.BackgroundColor = Color.White;
            rtbQuery.BorderColor = Color.LightGray;
            rtbQuery.BorderRadius = 6;
            rtbQuery.BorderThickness = 1.2F;
            rtbQuery.Font = new Font("Consolas", 10F);
            rtbQuery.ForegroundColor = Color.Black;
            rtbQuery.Location = new Point(12, 131);
            rtbQuery.Name = "rtbQuery";
            rtbQuery.Padding = new Padding(10, 6, 10, 6);
            rtbQuery.Size = new Size(436, 140);
            rtbQuery.TabIndex = 4;
            rtbQuery.TextValue = "";
            rtbQuery.TextChanged += rtbQuery_TextChanged;
            // 
            // btnLoadColumns
            // 
            btnLoadColumns.BackColor = System.Drawing.SystemColors.Window;
            btnLoadColumns.BorderColor = System.Drawing.Color.Gainsboro;
            btnLoadColumns.BorderRadius = 6;
            btnLoadColumns.BorderThickness = 1.2F;
            btnLoadColumns.ButtonImage = Properties.Resources.icons8_database_view_32;
            btnLoadColumns.ButtonText = "Load Columns";
            btnLoadColumns.Cursor = Cursors.Hand;
            btnLoadColumns.DefaultColor = Color.White;
            btnLoadColumns.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            btnLoadColumns.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLoadColumns.ForeColor = Color.Black;
            btnLoadColumns.HoverColor = Color.WhiteSmoke;
            btnLoadColumns.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnLoadColumns.ImagePaddingRight = 4;
            btnLoadColumns.ImageSize = new Size(32, 32);
            btnLoadColumns.ImageTintColor = Color.DodgerBlue;
            btnLoadColumns.Location = new System.Drawing.Point(290, 281);
            btnLoadColumns.ModernTextColor = Color.Black;
            btnLoadColumns.Name = "btnLoadColumns";
            btnLoadColumns.Size = new System.Drawing.Size(158, 34);
            btnLoadColumns.TabIndex = 5;
            btnLoadColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnLoadColumns.Click += btnLoadColumns_Click;
            // 
            // lblSortOptions
            // 
            lblSortOptions.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSortOptions.Location = new System.Drawing.Point(12, 286);
            lblSortOptions.Name = "lblSortOptions";
            lblSortOptions.Size = new System.Drawing.Size(200, 23);
            lblSortOptions.TabIndex = 6;
            lblSortOptions.Text = "Sort Options";
            // 
            // clbSortOptions
            // 
            clbSortOptions.BorderStyle = BorderStyle.FixedSingle;
            clbSortOptions.CheckOnClick = true;
            clbSortOptions.Font = new Font("Segoe UI", 9.75F);
            clbSortOptions.Location = new Point(12, 312);
            clbSortOptions.Name = "clbSortOptions";
            clbSortOptions.Size = new Size(270, 130);
            clbSortOptions.TabIndex = 7;
            // 
            // lblRowCount
            // 
            lblRowCount.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblRowCount.ForeColor = Color.DimGray;
            lblRowCount.Location = new System.Drawing.Point(290, 325);
            lblRowCount.Name = "lblRowCount";
            lblRowCount.Size = new System.Drawing.Size(158, 23);
            lblRowCount.TabIndex = 8;
            lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.SystemColors.Window;
            btnSave.BorderColor = System.Drawing.Color.Gainsboro;
            btnSave.BorderRadius = 6;
            btnSave.BorderThickness = 1.2F;
            btnSave.ButtonImage = Properties.Resources.icons8_save_32;
            btnSave.ButtonText = "Save Report";
            btnSave.Cursor = Cursors.Hand;
            btnSave.DefaultColor = Color.DodgerBlue;
            btnSave.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            btnSave.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.ForeColor = Color.Black;
            btnSave.HoverColor = Color.FromArgb(40, 72, 255);
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSave.ImagePaddingRight = 4;
            btnSave.ImageSize = new Size(32, 32);
            btnSave.ImageTintColor = Color.White;
            btnSave.Location = new System.Drawing.Point(156, 467);
            btnSave.ModernTextColor = Color.White;
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(148, 34);
            btnSave.TabIndex = 9;
            btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Click += btnSave_Click;
            // 
            // FormNewReport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(460, 513);
            Controls.Add(lblTitle);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblQuery);
            Controls.Add(rtbQuery);
            Controls.Add(btnLoadColumns);
            Controls.Add(lblSortOptions);
            Controls.Add(clbSortOptions);
            Controls.Add(lblRowCount);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FormNewReport";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "New Report";
            ResumeLayout(false);
        }
    }
}
