/*
 * Shows up to 10,000 rows of one database table in a grid, where the user can filter them locally,
 * archive the current row, edit rows in place and print. The constructor fixes the table and its
 * key columns, and Load fills the shared DataTable; the filter, archive and save paths all read
 * that table through its DefaultView or through the grid rows bound to it. Editing works row by
 * row: the edit action unlocks a row and records it in editedRows, any cell change sets
 * changesMade and shows Save, and SaveEdits writes each recorded row back with one UPDATE keyed on
 * up to three columns. Changing a column's width or order re-marks which headers will print.
 */
using DALNETEC.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public partial class FormViewTable : Form
    {
        /// <summary>
        /// Bound to the grid. Filtering acts on its DefaultView, so grid row indexes line up with
        /// the filtered view and not with table.Rows.
        /// </summary>
        private DataTable table;
        private string tableName;
        private string archivedTableName;
        /// <summary>
        /// Together with secondaryKey and thirdaryKey, these columns form the WHERE clause of each
        /// UPDATE and stay read-only while a row is edited.
        /// </summary>
        private string primaryKey;
        private string secondaryKey;
        private string thirdaryKey;
        /// <summary>
        /// Holds the pending debounce wait of the latest keystroke, so the next keystroke can
        /// cancel it.
        /// </summary>
        private CancellationTokenSource filterCancelTokenSource;
        /// <summary>
        /// Rows unlocked for editing since the last save with no failures. Opening the same row
        /// twice lists it twice, so it is updated twice.
        /// </summary>
        private List<DataGridViewRow> editedRows = new();
        /// <summary>
        /// These column names are never written back by SaveEdits.
        /// </summary>
        private List<string> calculatedCols = new() { "ADDR", "REV_ADDR", "FNAME", "REV_FNAME" };
        /// <summary>
        /// Set by any cell change and cleared only when every recorded row saves. FormClosing asks
        /// before discarding changes while it is set.
        /// </summary>
        private bool changesMade;

        /// <summary>
        /// A null archivedTableName turns off both archive controls. A null primaryKey turns off
        /// both edit controls, because editing and saving index cells by the key column name.
        /// </summary>
        public FormViewTable(string tableName, string primaryKey = null, string archivedTableName = null)
        {
            InitializeComponent();
            UIConstants.SetDoubleBuffered(dgvTable);
            this.tableName = tableName;
            this.archivedTableName = archivedTableName;
            this.primaryKey = primaryKey;

            // Only these two primary keys get extra key columns. For example, "REF_NO" makes each
            // row's key REF_NO + UTILITY + ACCT_NO; any other key is a single column.
            switch (primaryKey)
            {
                case "RATE_CODE":
                    secondaryKey = "RATENUM";
                    break;
                case "REF_NO":
                    secondaryKey = "UTILITY";
                    thirdaryKey = "ACCT_NO";
                    break;
            }
            if (archivedTableName == null)
            {
                archiveRowToolStripMenuItem.Enabled = false;
                btnArchive.Enabled = false;
            }
            if (primaryKey == null)
            {
                editRowToolStripMenuItem.Enabled = false;
                btnEdit.Enabled = false;
            }
        }

        private void FormViewTable_Load(object sender, EventArgs e)
        {
            // The handler is detached while the grid is filled, so that binding the data cannot
            // count as a user change or show Save.
            this.dgvTable.CellValueChanged -= new DataGridViewCellEventHandler(dgvTable_CellValueChanged);
            LoadTable();
            btnSave.Visible = false;
            this.dgvTable.CellValueChanged += new DataGridViewCellEventHandler(dgvTable_CellValueChanged);
            // With header visual styles on, the header BackColor set in HighlightPrintCols would
            // not be drawn.
            dgvTable.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// Loads the table and fills the column dropdown with its column names. The shown code
        /// calls it only with no arguments. If it were given both arguments, the server would
        /// filter with an exact match.
        /// </summary>
        private void LoadTable(string columnName = "", string filterValue = "")
        {
            // The cap means lblRecords shows the number of loaded rows, which can be fewer than
            // the rows in the table.
            string query = $@"SELECT TOP 10000 * FROM {tableName}";
            Dictionary<string, object> parameters = null;

            if (!string.IsNullOrEmpty(columnName) && !string.IsNullOrEmpty(filterValue))
            {
                query += $" WHERE {columnName} = @filterValue";
                parameters = new Dictionary<string, object> { { "@filterValue", filterValue } };
            }
            // Usages rows come newest TRAN_DATE first. Without ORDER BY, SQL Server gives no fixed
            // row order for the other tables.
            if (tableName == "Usages")
            {
                query += " ORDER BY TRAN_DATE DESC";
            }
            table = DatabaseHelper.QueryData(query, parameters);
            dgvTable.DataSource = table;

            foreach (DataColumn col in table.Columns)
            {
                ddColumns.Items.Add(col.ColumnName);
            }

            // Every row starts locked, so cells can be changed only after the edit action unlocks
            // a row.
            foreach (DataGridViewRow row in dgvTable.Rows)
            {
                row.ReadOnly = true;
            }
            lblRecords.Text = table.Rows.Count.ToString();
        }

        /// <summary>
        /// Filters only the rows already loaded, matching any value that contains the text, with
        /// the value converted to a string. Example: column NAME and "50%" become "Convert([NAME],
        /// 'System.String') LIKE '%50[%]%'", and O'Neil becomes O''Neil inside the quotes. An empty
        /// column, an empty value or the placeholder text clears the filter.
        /// </summary>
        private void ApplyFilter(string columnName = "", string filterValue = "")
        {
            if (string.IsNullOrEmpty(columnName) || string.IsNullOrEmpty(filterValue) || filterValue.Equals(txtFilter.Placeholder))
            {
                table.DefaultView.RowFilter = ""; // Reset filter
            }
            else
            {
                // LIKE's wildcard and bracket characters are matched as themselves by putting them in brackets.
                string safeValue = System.Text.RegularExpressions.Regex.Replace(filterValue, @"[\[\]*%]", "[$0]").Replace("'", "''");
                table.DefaultView.RowFilter = $"Convert([{columnName}], 'System.String') LIKE '%{safeValue}%'";
            }
            // The count of rows left visible after filtering, not the loaded total.
            lblRecords.Text = table.DefaultView.Count.ToString();
        }

        /// <summary>
        /// Each keystroke cancels the previous wait and starts a new 200 ms one, so only the last
        /// keystroke in a burst filters. The column and text are taken at keystroke time. Choosing
        /// another column in the dropdown alone does not refilter.
        /// </summary>
        private async void txtFilter_TextChanged(object sender, EventArgs e)
        {
            string columnName = ddColumns.SelectedItem?.ToString();
            string filterValue = txtFilter.Text.Trim();

            // Cancel any previous filter operation
            filterCancelTokenSource?.Cancel();
            filterCancelTokenSource = new CancellationTokenSource();
            var token = filterCancelTokenSource.Token;

            try
            {
                // Small delay to debounce typing
                await Task.Delay(200, token); // 200ms debounce
                // This covers a cancel that arrives just as the delay completes without throwing.
                if (token.IsCancellationRequested)
                    return;

                // Posts the filter to the form's message queue, so it runs on the UI thread that
                // owns the table and grid.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    ApplyFilter(columnName, filterValue);
                }));
            }
            catch (TaskCanceledException)
            {
                // Do nothing — filter was canceled because user is still typing
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in filter: " + ex.Message);
            }
        }

        /// <summary>
        /// On Escape, the text is cleared with the TextChanged handler detached, so no debounced
        /// filter is queued. The view is then reset at once. SuppressKeyPress keeps the key from
        /// reaching the textbox.
        /// </summary>
        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ActiveControl = null;
                txtFilter.TextChanged -= txtFilter_TextChanged;
                txtFilter.Text = "";
                txtFilter.Placeholder = "Value";
                txtFilter.TextChanged += txtFilter_TextChanged;
                ApplyFilter();

                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Maps the table to its archive key column; only the accounts, service and utility tables
        /// qualify. Reads the key from the current row through DefaultView, so a filtered or sorted
        /// grid still resolves to the right record. param is the key as text.
        /// </summary>
        private bool TryGetArchiveInfo(out string filterColumn, out string param, out DataRowView drv)
        {
            filterColumn = param = null;
            drv = null;

            if (tableName == DbCfg.AccountsTbl)
            {
                filterColumn = "ACCT_NO";
            }
            else if (tableName == DbCfg.ServiceTbl)
            {
                filterColumn = "SERV_ID";
            }
            else if (tableName == DbCfg.UtilityTbl)
            {
                filterColumn = "UTIL_PK";
            }
            else
            {
                return false;
            }

            if (dgvTable.CurrentRow == null)
            {
                return false;
            }

            int rowIndex = dgvTable.CurrentRow.Index;

            // This guards the case where the grid's current row has no matching view row.
            if (rowIndex < 0 || rowIndex >= table.DefaultView.Count)
            {
                return false;
            }

            drv = table.DefaultView[rowIndex];
            param = drv[filterColumn].ToString();
            return true;
        }

        private void Archive()
        {
            string param;

            // Clears SERV_ID in the given table wherever it equals param. The local function
            // captures param, which TryGetArchiveInfo assigns before any call. Its result says
            // whether ExecuteQuery returned null.
            bool NullServId(string tableName)
            {
                return DatabaseHelper.ExecuteQuery($@"  UPDATE {tableName}
                                            SET SERV_ID = NULL
                                            WHERE SERV_ID = @param", param) == null;
            }

            if (!TryGetArchiveInfo(out string filterColumn, out param, out DataRowView drv))
            {
                MessageBox.Show("Error selecting row to archive.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The confirmation appears only while the preference is on. The dialog's ShowPref is
            // stored only after OK, which lets the user turn off later prompts.
            if (TemporaryPreferences.ShowArchiveMsg)
            {
                string message = "Are you sure you would like to archive?";

                if (tableName == DbCfg.ServiceTbl || tableName == DbCfg.UtilityTbl)
                {
                    message += $"\nIt is not recommended to archive Service Location or Utilities unless they will not be used again in the future.";
                }

                FormSave formSave = new(message, "Confirm Archive");
                formSave.Center(this);
                formSave.ShowDialog(this);

                if (formSave.DialogResult != DialogResult.OK)
                {
                    return;
                }
                TemporaryPreferences.ShowArchiveMsg = formSave.ShowPref;
            }

            bool archiveSuccessful = false;
            // Accounts are archived through Account.ArchiveAccount. A service row is archived
            // first, and only on success are its SERV_ID references cleared in the accounts and
            // utility tables. Other tables use the generic ArchiveRow.
            if (tableName == DbCfg.AccountsTbl)
            {
                archiveSuccessful = Account.ArchiveAccount(param);
            }
            else if (tableName == DbCfg.ServiceTbl)
            {
                archiveSuccessful = DatabaseHelper.ArchiveRow(tableName, archivedTableName, filterColumn, param);
                if (archiveSuccessful)
                {
                    NullServId(DbCfg.AccountsTbl);
                    NullServId(DbCfg.UtilityTbl);
                }
            }
            else
            {
                archiveSuccessful = DatabaseHelper.ArchiveRow(tableName, archivedTableName, filterColumn, param);
            }

            if (archiveSuccessful)
            {
                // This marks the DataRow deleted; the default DataView hides deleted rows, so it
                // leaves the grid without reloading.
                drv.Delete(); // Remove deleted row from view

                if (TemporaryPreferences.ShowSaveMsg)
                {
                    FormSave formSave = new("Successfully archived row!", "Success");
                    formSave.Center(this);
                    formSave.ShowDialog(this);
                    TemporaryPreferences.ShowSaveMsg = formSave.ShowPref;
                }
            }
            else
            {
                MessageBox.Show("Error archiving account.", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void archiveRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Archive();
        }

        private void btnArchive_Click(object sender, EventArgs e)
        {
            Archive();
        }

        /// <summary>
        /// Draws the 1-based row number centred in the row header. Example: RowIndex 0 prints "1";
        /// with a header 41 px wide and text 9 px wide, x = left + 16.
        /// </summary>
        private void dgvTable_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var grid = sender as DataGridView;
            var rowIdx = (e.RowIndex + 1).ToString();

            var font = grid.RowHeadersDefaultCellStyle.Font;
            using var brush = new SolidBrush(grid.RowHeadersDefaultCellStyle.ForeColor);

            var size = e.Graphics.MeasureString(rowIdx, font);
            float x = e.RowBounds.Left + (grid.RowHeadersWidth - size.Width) / 2f;
            float y = e.RowBounds.Top + (e.RowBounds.Height - size.Height) / 2f;

            e.Graphics.DrawString(rowIdx, font, brush, x, y);
        }

        /// <summary>
        /// A right-click moves the current cell to the clicked cell, so the menu's archive and edit
        /// act on that row. Clicks on headers or empty space give index -1 and disable the menu.
        /// </summary>
        private void dgvTable_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hit = dgvTable.HitTest(e.X, e.Y);
                int rowIndex = hit.RowIndex;
                int colIndex = hit.ColumnIndex;

                if (rowIndex >= 0 && colIndex >= 0)
                {
                    contextMenuStrip.Enabled = true;
                    dgvTable.CurrentCell = dgvTable.Rows[rowIndex].Cells[colIndex];
                }
                else
                {
                    contextMenuStrip.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Also runs for btnEdit. Unlocks the row of the first selected cell but keeps its key
        /// cells locked, since they identify the row in the UPDATE. The row is tinted light cyan
        /// until it saves.
        /// </summary>
        private void editRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTable.SelectedCells.Count == 0)
            {
                return;
            }

            DataGridViewRow row = dgvTable.SelectedCells[0].OwningRow;
            editedRows.Add(row);

            row.ReadOnly = false;
            row.Cells[primaryKey].ReadOnly = true; 
            if (secondaryKey != null)
            {
                row.Cells[secondaryKey].ReadOnly = true;
            }
            if (thirdaryKey != null)
            {
                row.Cells[thirdaryKey].ReadOnly = true;
            }
            row.DefaultCellStyle.BackColor = Color.LightCyan;
            dgvTable.BeginEdit(true);
        }

        private void SaveEdits()
        {
            bool error = false;
            using SqlConnection connection = new(DbCfg.ConnectionString);
            connection.Open();

            foreach (DataGridViewRow row in editedRows)
            {
                // Skips the grid's blank new-row placeholder.
                if (row.IsNewRow)
                    continue;

                // Get primary key(s)
                string primaryKeyValue = row.Cells[primaryKey].Value?.ToString();
                string secondaryKeyValue = null;
                string thirdaryKeyValue = null;

                if (secondaryKey != null)
                {
                    secondaryKeyValue = row.Cells[secondaryKey].Value?.ToString();
                }

                if (thirdaryKey != null)
                {
                    thirdaryKeyValue = row.Cells[thirdaryKey].Value?.ToString();
                }

                var setClauses = new List<string>();
                var parameters = new List<SqlParameter>();

                foreach (DataGridViewCell cell in row.Cells)
                {
                    string colName = row.DataGridView.Columns[cell.ColumnIndex].Name;
                    if (calculatedCols.Contains(colName) || colName == primaryKey || colName == secondaryKey || colName == thirdaryKey)
                    {
                        continue;  // skip primary key(s) or calculated columns(only exist visually)
                    }

                    setClauses.Add($"{colName} = @{colName}");
                    // An empty cell becomes DBNull, because SqlParameter does not send a null
                    // Value as SQL NULL.
                    object value = cell.Value ?? DBNull.Value;
                    parameters.Add(new SqlParameter($"@{colName}", value));
                }

                // A row with no writable columns is skipped and left as it is.
                if (setClauses.Count == 0)
                {
                    continue;
                }


                string updateQuery = $@"  UPDATE {tableName}
                                        SET {string.Join(", ", setClauses)}
                                        WHERE {primaryKey} = @primaryKey";

                if (secondaryKey != null)
                {
                    updateQuery += $" AND {secondaryKey} = @secondaryKey";
                }

                if (thirdaryKey != null)
                {
                    updateQuery += $" AND {thirdaryKey} = @thirdaryKey";
                }

                try
                {
                    parameters.Add(new SqlParameter("@primaryKey", primaryKeyValue));

                    // A key parameter is added only when its cell has a value.
                    if (secondaryKeyValue != null)
                    {
                        parameters.Add(new SqlParameter("@secondaryKey", secondaryKeyValue));
                    }

                    if (thirdaryKeyValue != null)
                    {
                        parameters.Add(new SqlParameter("@thirdaryKey", thirdaryKeyValue));
                    }

                    using SqlCommand cmd = new(updateQuery, connection);
                    cmd.Parameters.AddRange(parameters.ToArray());
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("SQL Error: " + ex.Message);
                    MessageBox.Show("Error updating row:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    error = true;
                    continue;
                }

                // Only a row whose UPDATE ran is restored to the normal colour and locked again.
                row.DefaultCellStyle.BackColor = dgvTable.DefaultCellStyle.BackColor;
                row.ReadOnly = true;
            }
            if (error)
            {
                return;
            }

            changesMade = false;
            btnSave.Visible = false;
            editedRows.Clear();
            MessageBox.Show("Rows updated successfully.");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveEdits();
        }

        /// <summary>
        /// Any change to a cell value counts, including one that is later reverted.
        /// </summary>
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            changesMade = true;
            btnSave.Visible = true;
        }

        /// <summary>
        /// Choosing Cancel keeps the form open; OK closes it and drops unsaved edits.
        /// </summary>
        private void FormViewTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changesMade)
            {
                DialogResult result = MessageBox.Show("Unsaved changes, would you like to abort these changes?", "Unsaved Changes", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// When a typed value cannot convert to the column's type, a warning shows and the edit is
        /// kept open for correction instead of throwing. Other exceptions are left to the grid.
        /// </summary>
        private void dgvTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception is FormatException || e.Exception is InvalidCastException)
            {
                string columnName = dgvTable.Columns[e.ColumnIndex].HeaderText;
                MessageBox.Show($"Invalid value for column '{columnName}'. Please enter the correct format.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true; 
                e.ThrowException = false;
            }
        }

        /// <summary>
        /// Highlights are refreshed first, so the yellow headers match the columns the preview
        /// prints.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            HighlightPrintCols();

            DataGridViewPrinter dgvPrinter = new(dgvTable);
            dgvPrinter.ShowPreview();
        }

        private void dgvTable_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            HighlightPrintCols();
        }

        /// <summary>
        /// Marks in yellow the headers of the columns that GetPrintableColumns returns, and resets
        /// the rest to their column's cell background. It is re-run after any width or order change
        /// so the marks follow that method's current result.
        /// </summary>
        private void HighlightPrintCols()
        {
            var printableColumns = DataGridViewPrinter.GetPrintableColumns(dgvTable);

            foreach (DataGridViewColumn column in dgvTable.Columns)
            {
                if (printableColumns.Contains(column))
                {
                    column.HeaderCell.Style.BackColor = Color.Yellow;
                }
                else
                {
                    column.HeaderCell.Style.BackColor = column.DefaultCellStyle.BackColor;
                }
            }
        }

        private void dgvTable_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            HighlightPrintCols();
        }
    }
}
