/*
 * Runs a meter-reading billing session from input to invoices. One of three buttons (CSV upload,
 * manual entry or estimate) builds a MeterTable bound to dgvUpload. Verify & Edit exports that
 * table, then builds an EditTable on dgvVerify and an Estimator from it. Calculate Bills opens the
 * invoice form only once no errors or unread rows remain and duplicates are resolved. MeterData,
 * EditData, UsageEstimator and hasShownEstDialog are shared state: most handlers dereference them
 * with "!", so the buttons must be used in that order, and Clear All disposes and nulls them to
 * start over.
 */
using DALNETEC.Billing;
using DALNETEC.SubForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DALNETEC
{
    public partial class FormBilling : Form
    {
        /// <summary>
        /// Set by the upload, manual or estimate button and replaced on each press; null before
        /// that and after Clear All.
        /// </summary>
        public MeterTable? MeterData { get; set; }
        /// <summary>
        /// Null until Verify &amp; Edit runs. UpdateErrorUI uses its null state to tell the upload
        /// stage from the verify stage.
        /// </summary>
        public EditTable? EditData { get; set; }
        /// <summary>
        /// Created together with EditData, so estimation handlers can only run after Verify &amp;
        /// Edit.
        /// </summary>
        public Estimator? UsageEstimator { get; set; }

        /// <summary>
        /// Keeps FormEstimationSelection to one showing per session; only Clear All resets it.
        /// </summary>
        private bool hasShownEstDialog = false;
        /// <summary>
        /// Row under the last right-click in dgvVerify, or -1 when the click missed a cell or after
        /// Clear All.
        /// </summary>
        private int selectedRowIndex = -1;

        public FormBilling()
        {
            // InitControls sets visibility on controls that InitializeComponent creates, so this
            // order is required.
            InitializeComponent();
            this.InitControls();
        }

        private void Billing_Load(object? sender, EventArgs e)
        {
            // A stored cycle of -1 means no cycle is open, so one is started before its number is
            // read for the label.
            if (Properties.Settings.Default.BillCycle == -1)
                BillCycle.NewBillCycle();

            lblBillCycle.Text = BillCycle.GetCycle().ToString();
            // Draws the route progress bar at the top-left corner on every load.
            LoadRouteProgressBar();

            // Both grids sit at the same location and swap visibility; double buffering reduces
            // flicker when they repaint.
            UIConstants.SetDoubleBuffered(dgvUpload);
            UIConstants.SetDoubleBuffered(dgvVerify);
        }

        /// <summary>
        /// Updates the UI controls that relate to data errors
        /// </summary>
        /// <param name="count">The current error count</param>
        public void UpdateErrorUI(int count)
        {
            lblErrorCount.Text = $"Error Count: {count}";
            // The count label is shown only when there is at least one error.
            lblErrorCount.Visible = count > 0;

            // only changed if no estimations have been called, aka = catches the calls from clicking verify edit
            if (this.EditData == null)
            {
                // if there is any error, you can not continue
                if (count > 0)
                {
                    // Before verification any error blocks progress: Dispose Errors appears and
                    // Verify & Edit stays disabled until the count reaches zero.
                    btnDisposeErrors.Visible = true;
                    btnVerifyEdit.Enabled = false;
                }
                else
                {
                    btnVerifyEdit.Enabled = true;
                }
            }
            else
            {
                // In the verify stage this branch can only reveal Estimate All Missing; it is
                // hidden again by its own click handler or by InitControls.
                if (EditData.UnreadRows.Count > 0)
                {
                    btnEstimateAllMissing.Visible = true;
                }
            }
        }

        /// <summary>
        /// Removes a single error in the error UI and Table
        /// </summary>
        private void RemoveError()
        {
            // Decrements the shared count and refreshes the labels through the verify-stage branch
            // of UpdateErrorUI; EditData must already exist.
            EditData.ErrorCount--;
            this.UpdateErrorUI(EditData.ErrorCount);
        }

        #region Legend

        /// <summary>
        /// Initializes the color badges in the legend
        /// </summary>
        private void ShowLegend()
        {
            btnLegend.Visible = true;
            pnlLegend.Visible = true;

            int t = 0;
            // The nested loops fill columns first, so with size 10 the badges land as: estimated
            // at (0,0), modified at (0,10), inaccurate at (10,0) and zero at (10,10). That exactly
            // fills the 20x20 panel, so array order decides each badge's position.
            Color[] colors = [UIConstants.ColorEstimated, UIConstants.ColorModified, UIConstants.ColorInaccurate, UIConstants.ColorZero];

            int size = 10;
            // Disposing a child control removes it from its parent, so this loop clears old
            // badges. Without it, each binding reset would stack a new set.
            while (pnlLegend.Controls.Count > 0)
                pnlLegend.Controls[0].Dispose();
            for (int x = 0; x < 2; x++)
            {
                for (int y = 0; y < 2; y++)
                {
                    Panel pnl = new Panel()
                    {
                        Size = new Size(size, size),
                        BackColor = colors[t++],
                        Location = new Point(x * size, y * size)
                    };

                    pnlLegend.Controls.Add(pnl);
                }
            }
        }

        public void LoadRouteProgressBar()
        {
            // Only direct children are searched. An existing bar is taken off the form before a
            // new one is loaded at (7,7), so repeated calls do not leave an older bar behind.
            Control[] results = Controls.Find("pnlRouteProgressBar", false);
            if (results.Length != 0)
            {
                Controls.Remove(results.First());
            }
            FormViewBillCycle.LoadRouteProgress(this, new Point(7, 7));
        }
        #endregion

        /// <summary>
        /// Removes the rows that exist in failed invoices from the upload grid
        /// </summary>
        /// <param name="failedAccounts">A list of account numbers that failed</param>
        public void RemoveSuccessfulFromTable(List<string> failedAccounts)
        {
            // Despite the name, this keeps only the rows whose ACCT_NO appears in failedAccounts.
            // For example, with failed ["102"] and rows 101, 102 and 103, only 102 stays.
            TableUIInit("Failed Invoices", Properties.Resources.icons8_cancel_32);

            // now we delete all sucessful bills from the edit table
            List<DataRow> removedRows = new List<DataRow>();
            // Rows are collected first and removed in a second loop because removing from Rows
            // during its own foreach would invalidate the enumerator.
            foreach (DataRow drv in EditData.Table.Rows)
            {
                if (!failedAccounts.Contains(drv["ACCT_NO"].ToString()))
                {
                    removedRows.Add(drv);
                }
            }

            foreach (DataRow drv in removedRows)
            {
                EditData.Table.Rows.Remove(drv);
            }

            // Commits the removals so the remaining rows count as unchanged.
            EditData.Table.AcceptChanges();
        }

        private void btnViewProgress_Click(object sender, EventArgs e)
        {
            // Opened modeless with this form as owner, so billing can continue while it is open.
            FormViewBillCycle frm = new FormViewBillCycle();
            frm.Center(this);
            frm.Show(this);
        }

        private void btnManualEntry_Click(object sender, EventArgs e)
        {
            // If the current table has fewer than three columns, it is replaced with a fresh
            // manual-type table before the entry dialog opens. The old table stops reacting to
            // grid edits and the grid is unbound before the new one takes over.
            if (MeterData!.Table.Columns.Count < 3)
            {
                MeterData.DgvIgnoreChanges();
                dgvUpload.DataSource = null;

                MeterData = new MeterTable(ref dgvUpload, MeterTable.InputType.Manual);
                this.TableUIInit("Enter Readings Manually", Properties.Resources.icons8_keyboard_32);
                this.PopulateTable();
            }

            this.BeginManualEntries();
        }

        private void btnDisposeErrors_Click(object sender, EventArgs e)
        {
            // Runs only in the upload stage, where EditData is null, so UpdateErrorUI takes its
            // pre-verify branch.
            MeterData!.DisposeErrors();

            this.UpdateErrorUI(MeterData.ErrorCount);

            btnDisposeErrors.Visible = false;
            // Re-enabled directly, after UpdateErrorUI has already refreshed the label.
            btnVerifyEdit.Enabled = true;
        }

        /// <summary>
        /// Shows the Estimator form if it has not been shown in this Estimator instance
        /// </summary>
        /// <param name="calcAll">Determines if we should calculate all pr only missing</param>
        private void TryEstimateDialog(bool calcAll = false)
        {
            // Once shown, the dialog is skipped for every later estimate until Clear All resets
            // the flag.
            if (hasShownEstDialog) return;

            hasShownEstDialog = true;

            // Modal, so the estimate that follows runs only after the user closes the selection
            // dialog.
            FormEstimationSelection frm = new FormEstimationSelection(calcAll, UsageEstimator!) { Owner = this };
            frm.Center(this);
            frm.ShowDialog();
        }

        private void btnEstimateAllMissing_Click(object sender, EventArgs e)
        {
            this.TryEstimateDialog();

            // The dialog is shown first so that its choices are made before all missing rows are
            // estimated.
            UsageEstimator!.EstimateAllMissing();

            btnEstimateAllMissing.Visible = false;
        }

        private void dgvVerify_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            // Header cells report negative indices and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = dgvVerify.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // Only cells whose text is "ESTIMATE" in any letter case start a single-row estimate.
            if (cell != null && cell.Value != null && cell.Value.ToString()!.ToUpper().Equals("ESTIMATE"))
            {
                this.TryEstimateDialog();

                // we pass the owning row to adjust for changing sort
                UsageEstimator!.EstimateSingle(cell.OwningRow, false);
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Builds a new upload-type table on the grid, replacing any earlier one.
            MeterData = new MeterTable(ref dgvUpload, MeterTable.InputType.Upload);

            this.TableUIInit("CSV Upload", Properties.Resources.icons8_upload_file_32);
            this.PopulateTable();
        }

        private void btnManualUpload_Click(object sender, EventArgs e)
        {
            MeterData = new MeterTable(ref dgvUpload, MeterTable.InputType.Manual);

            this.TableUIInit("Enter Readings Manually", Properties.Resources.icons8_keyboard_32);
            this.PopulateTable();
            this.BeginManualEntries();
        }

        private void btnEstimateAll_Click(object sender, EventArgs e)
        {
            // In estimate mode the grid is read-only; the radio handler sets that.
            MeterData = new MeterTable(ref dgvUpload, MeterTable.InputType.Estimate);

            this.TableUIInit("Estimated Input", Properties.Resources.icons8_calculator_blue_32);
            this.PopulateTable();
        }

        private void PopulateTable()
        {
            // The table must load before its error count is read for the UI.
            MeterData!.Load();
            UpdateErrorUI(MeterData.ErrorCount);
        }


        /// <summary>
        /// Initializes the table UI
        /// </summary>
        /// <param name="label">The name of the table</param>
        /// <param name="icon">The icon of the table</param>
        private void TableUIInit(string label, Image icon)
        {
            // Locks the source choice, so switching input requires Clear All, which re-enables
            // these through InitControls.
            btnUpload.Enabled = false;
            btnManualUpload.Enabled = false;
            btnEstimateAll.Enabled = false;
            rbtnEstimate.Enabled = false;
            rbtnPhysical.Enabled = false;

            btnManualEntry.Visible = true;
            btnClear.Visible = true;
            lblDisplay.Visible = true;
            pbDisplay.Visible = true;

            lblDisplay.Text = label;
            pbDisplay.Image = icon;
        }

        /// <summary>
        /// Exports the table to the exports folder
        /// </summary>
        private void ExportTable()
        {
            // CreateDirectory does nothing if the folder already exists.
            string exportPath = Path.Combine(Application.StartupPath, "Exports");
            Directory.CreateDirectory(exportPath);
            // The name carries month, day, year and milliseconds but no hour or minute.
            exportPath = Path.Combine(exportPath, "Export_" + DateTime.Now.ToString("MM-dd-yyyy-fff") + ".txt");

            MeterData!.TableToCsv(exportPath);
        }

        private void rbtnEstimate_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler sets the other's Checked. The chain stops because setting Checked
            // to its current value raises no CheckedChanged.
            rbtnPhysical.Checked = !rbtnEstimate.Checked;

            bool state = rbtnEstimate.Checked;

            btnUpload.Visible = !state;
            btnManualUpload.Visible = !state;
            btnEstimateAll.Visible = state;
            // In estimate mode the upload and manual buttons give way to Estimate Route, which
            // sits at the same location as Upload CSV.
            dgvUpload.ReadOnly = state;
        }

        private void rbtnPhysical_CheckedChanged(object sender, EventArgs e)
        {
            rbtnEstimate.Checked = !rbtnPhysical.Checked;
        }

        private void btnVerifyEdit_Click(object sender, EventArgs e)
        {
            // An empty table shows a warning and changes nothing.
            if (MeterData!.Table.Rows.Count > 0)
            {
                // The upload table is written to disk before the verify table is built from it.
                this.ExportTable();

                // The EditTable gets the verify grid, the source MeterData and this form; the
                // Estimator is created right after it.
                EditData = new EditTable(ref dgvVerify, MeterData, this);
                UsageEstimator = new Estimator(this);

                btnCalcBills.Enabled = true;
                btnVerifyEdit.Enabled = false;

                dgvUpload.Visible = false;
                dgvVerify.Visible = true;

                btnManualEntry.Visible = false;

                pbDisplay.Image = Properties.Resources.icons8_edit_32;
                lblDisplay.Text = "Verify && Edit Readings";

                // The loop appends ", " after each route and the Substring drops the last one. For
                // routes "1" and "3" this gives "1, 3, " and then "1, 3". At least one route is
                // expected here.
                string routesFound = "";
                foreach (string route in EditData.DetectRoutes())
                {
                    routesFound += route + ", ";
                }
                routesFound = routesFound.Substring(0, routesFound.Length - 2);

                lblRoute.Text = $"Route: {routesFound}";
                lblRoute.Visible = true;

                // Pending messages are processed so the grid swap and labels are painted before
                // the fill steps run.
                Application.DoEvents();

                // Order matters: the table is filled and marked first, watching for grid edits
                // starts next, and the error count is read last.
                EditData.Fill();
                EditData.DisplayUsageAndErrors();
                EditData.DgvWatchChanges();
                this.UpdateErrorUI(EditData.ErrorCount);
            }
            else
            {
                MessageBox.Show("No data to verify!", "Empty Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnPrintRoutes_Click(object sender, EventArgs e)
        {
            FormPrintRoutes frm = new FormPrintRoutes() { Owner = this };
            frm.Center(this);
            frm.Show();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets every control to its starting state.
            this.InitControls();

            // this fixes the grid "losing" its data after a new one is fetched
            dgvUpload.DataSource = null;
            dgvVerify.DataSource = null;

            // Tables are disposed only after both grids are unbound from them.
            if (MeterData != null)
                MeterData.Dispose();
            if (EditData != null)
                EditData.Dispose();

            MeterData = null;
            EditData = null;
            UsageEstimator = null;

            selectedRowIndex = -1;
            hasShownEstDialog = false;

            // Clears the cycle's working tables as well as the in-memory state.
            BillCycle.ClearTables();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Saves preferences from the accounts form only if it is open, then ends the whole
            // process.
            FormAccounts frm = Application.OpenForms["FormAccounts"] as FormAccounts;
            frm?.SavePrefs();

            Application.ExitThread();
            Environment.Exit(0);
        }


        /// <summary>
        /// Allows row numbering on grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAny_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number in each row header, offset 15 by 4 pixels from the row's
            // corner.
            DataGridView grid = sender as DataGridView;
            using (SolidBrush b = new SolidBrush(grid.RowHeadersDefaultCellStyle.ForeColor))
            {
                string index = (e.RowIndex + 1).ToString();
                e.Graphics.DrawString(index, grid.RowHeadersDefaultCellStyle.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 4);
            }
        }

        #region Context Menu Strip

        private void removeRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CurrentRow is set by the right-click handler below, so the menu acts on the row that
            // was clicked.
            if (dgvVerify.CurrentRow == null) return;
            int rowIndex = dgvVerify.CurrentRow.Index;

            // The grid row index is used as a position in the table's DefaultView, so the grid and
            // the view must share the same sort order.
            if (rowIndex >= 0 && rowIndex < EditData!.Table.DefaultView.Count)
            {
                DataRowView drv = EditData.Table.DefaultView[rowIndex];

                // An ERROR row lowers the error count. An UNREAD row is dropped from the unread
                // list, which holds grid rows, so it is removed while the index still points at
                // that row, before Delete.
                string flag = drv["FLAG"].ToString()!;
                if (flag == "ERROR")
                {
                    // decrement
                    this.RemoveError();
                }
                else if (flag == "UNREAD")
                {
                    EditData.UnreadRows.Remove(dgvVerify.Rows[rowIndex]);
                }

                drv.Delete();
                // Commits the deletion so the view and grid drop the row at once.
                EditData.Table.AcceptChanges();
            }
        }

        private void rolloverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvVerify.CurrentRow == null) return;
            int rowIndex = dgvVerify.CurrentRow.Index;

            if (rowIndex >= 0 && rowIndex < EditData!.Table.DefaultView.Count)
            {
                DataRowView drv = EditData.Table.DefaultView[rowIndex];

                // SEWER maps to "2SEWER" and anything else to "1WATER"; the result goes to Utility
                // as written.
                string utility = drv["UTILITY"].ToString() == "SEWER" ? "2SEWER" : "1WATER";
                Utility util = new Utility(drv["ACCT_NO"].ToString()!, utility);

                // A failed parse leaves DateTime.MinValue or 0 in place.
                DateTime.TryParse(drv["DATE"].ToString(), out DateTime readDate);
                DateTime.TryParse(drv["CUR_DATE"].ToString(), out DateTime priorDate);
                int.TryParse(drv["CUR_READ"].ToString(), out int prev);
                // For a 4-dial meter, dialsMinusOne is 9999. With prev 9950, adjPrev is -(10000 -
                // 9950) = -50, so a new reading of 30 later yields a DIFF of 30 - (-50) = 80.
                int dialsMinusOne = (int)Math.Pow(10, util.Dials) - 1;
                int adjPrev = (dialsMinusOne + 1 - prev) * -1;

                // post the maxed out bill of the day after the read date (the previous bill date)
                // then record the rollover
                Exception? result = this.PostMaxedUsage(util, readDate, priorDate, prev, dialsMinusOne);
                // If the first insert fails, nothing else is posted. If the second fails, the grid
                // row is left unchanged.
                if (result != null)
                {
                    MessageBox.Show("Error: " + result.Message, "Rollover Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                result = this.PostRolledUsage(util, readDate, priorDate, adjPrev);
                if (result != null)
                {
                    MessageBox.Show("Error: " + result.Message, "Rollover Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The grid is updated only after both history rows have been posted.
                this.UpdateEditTable(drv, adjPrev);
            }
        }

        /// <summary>
        /// Records the read from the previous value up to the meter's maximum. Its transaction date
        /// of two days ago places it before the rolled row.
        /// </summary>
        private Exception? PostMaxedUsage(Utility utility, DateTime readDate, DateTime prevDate, int prev, int final)
        {
            // we post these two rows behind the reading days
            var keyValues = new Dictionary<string, object>
            {
                { "UTILITY", utility.Code! },
                { "SERV_ID", utility.Parent.ServiceId! },
                { "ACCT_NO", utility.Parent.AcctNo! },
                { "ACT_USAGE", 0 },
                { "RATE_CODE", utility.RateCode! },
                { "BILL_USAGE", 0 },
                { "METER_NO", utility.MeterNo! },
                { "PRIOR_READ", prev },
                { "CUR_READ", final },
                { "REF_NO", "ROLLOVER" },
                { "TRAN_DATE", DateTime.Today.AddDays(-2) },
                { "PRIOR_DATE", prevDate },
                { "CUR_DATE", readDate },
                { "BILL_CYCLE", BillCycle.GetCycle() },
                { "FLAG", "PHYSICAL" }
            };
            // A null return means the insert succeeded; the caller stops on any returned
            // exception.
            return DatabaseHelper.InsertRow(DbCfg.UsageHistoryTbl, keyValues);
        }

        /// <summary>
        /// Records the wrap from 0 to the negative adjusted read, dated one day ago, so it follows
        /// the maxed row.
        /// </summary>
        private Exception? PostRolledUsage(Utility utility, DateTime readDate, DateTime prevDate, int adjPrev)
        {
            // we post these two rows behind the reading days
            var keyValues = new Dictionary<string, object>
            {
                { "UTILITY", utility.Code! },
                { "SERV_ID", utility.Parent.ServiceId! },
                { "ACCT_NO", utility.Parent.AcctNo! },
                { "ACT_USAGE", 0 },
                { "RATE_CODE", utility.RateCode! },
                { "BILL_USAGE", 0 },
                { "METER_NO", utility.MeterNo! },
                { "PRIOR_READ", 0 },
                { "CUR_READ", adjPrev },
                { "REF_NO", "ROLLOVER" },
                { "TRAN_DATE", DateTime.Today.AddDays(-1) },
                { "PRIOR_DATE", prevDate },
                { "CUR_DATE", readDate },
                { "BILL_CYCLE", BillCycle.GetCycle() },
                { "FLAG", "PHYSICAL" }
            };
            return DatabaseHelper.InsertRow(DbCfg.UsageHistoryTbl, keyValues);
        }

        private void UpdateEditTable(DataRowView drv, int adjPrev)
        {
            // Grouping the edits between BeginEdit and EndEdit commits all three column changes
            // together.
            drv.BeginEdit();
            drv["CUR_READ"] = adjPrev;

            // decrement error count
            int.TryParse(drv["READING"].ToString(), out int currRead);

            // For example, a reading of 30 over adjPrev -50 gives 80. The row is then marked
            // PHYSICAL and counted as one fewer error.
            drv["DIFF"] = currRead - adjPrev;
            drv["FLAG"] = "PHYSICAL";
            this.RemoveError();

            drv.EndEdit();
        }

        #endregion

        #region Verify Edit Columns
        private void dgvVerify_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right-click prepares the context menu; left-clicks keep the grid's default
            // behaviour.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitInfo = dgvVerify.HitTest(e.X, e.Y);
                int rowIndex = hitInfo.RowIndex;
                int columnIndex = hitInfo.ColumnIndex;
                this.selectedRowIndex = hitInfo.RowIndex;

                // Selecting the clicked cell makes it CurrentRow for the menu handlers; a click
                // outside any cell disables the whole menu.
                if (selectedRowIndex >= 0 && columnIndex >= 0)
                {
                    cmsTableFunctions.Enabled = true;
                    dgvVerify.CurrentCell = dgvVerify.Rows[hitInfo.RowIndex].Cells[hitInfo.ColumnIndex];
                }
                else
                {
                    cmsTableFunctions.Enabled = false;
                }

                // whether to show rollover
                int.TryParse(hitInfo.RowIndex >= 0 ? dgvVerify.Rows[hitInfo.RowIndex].Cells["DIFF"].Value?.ToString() : null, out int diff);
                // Rollover is offered only for a negative DIFF, such as a reading of 30 after
                // 9950. Blank or unparseable values become 0 and leave it disabled.
                if (diff < 0)
                {
                    rolloverToolStripMenuItem.Enabled = true;
                }
                else
                {
                    rolloverToolStripMenuItem.Enabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared by the constructor and Clear All. Unchecking Estimate and checking Physical runs
        /// the radio handlers, which restore the upload buttons and grid edit mode.
        /// </summary>
        private void InitControls()
        {
            btnVerifyEdit.Enabled = false;
            btnCalcBills.Enabled = false;

            btnUpload.Enabled = true;
            btnManualUpload.Enabled = true;
            btnEstimateAll.Enabled = true;
            rbtnEstimate.Enabled = true;
            rbtnPhysical.Enabled = true;

            btnEstimateAllMissing.Visible = false;
            lblErrorCount.Visible = false;
            lblRoute.Visible = false;

            pbDisplay.Visible = false;
            lblDisplay.Visible = false;

            btnEstimateAll.Visible = false;

            dgvVerify.Visible = false;
            btnDisposeErrors.Visible = false;
            btnManualEntry.Visible = false;
            btnClear.Visible = false;

            btnUpload.Visible = true;
            btnManualUpload.Visible = true;

            btnLegend.Visible = false;
            pnlLegend.Visible = false;

            dgvUpload.Visible = true;

            rbtnEstimate.Checked = false;
            rbtnPhysical.Checked = true;
        }

        private void BeginManualEntries()
        {
            // Modal; the dialog writes entries into the current MeterData.
            FormManualEntry frm = new FormManualEntry(MeterData!) { Owner = this };
            frm.Center(this);
            frm.ShowDialog();
        }

        private void btnCloseBillCycle_Click(object sender, EventArgs e)
        {
            // The missing-invoice count only changes the confirmation text. Cancel aborts in both
            // cases.
            int missing = BillCycle.QueryMissingCount();
            if (missing > 0)
            {
                if (MessageBox.Show(
                    $"Are you sure you want to close the Bill Cycle?\nFound {missing} missing invoices.\nThis action cannot be undone.",
                    "Close Bill Cycle Confirmation",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(
                    "Are you sure you want to close the Bill Cycle?\nThis action cannot be undone.",
                    "Close Bill Cycle Confirmation",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // After closing the cycle the form closes; the next load starts a new cycle if the
            // stored cycle is -1.
            BillCycle.CloseBillCycle();
            this.Close();
        }

        private void dgvAny_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Only a full reset, such as binding a new data source, rebuilds the legend; edits to
            // single rows do not.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                this.ShowLegend();
            }
        }

        private void btnLegend_Click(object sender, EventArgs e)
        {
            FormLegend frm = new FormLegend();
            frm.Center(this);
            frm.Show(this);
        }

        private void btnCalcBills_Click(object sender, EventArgs e)
        {
            // Errors are checked before unread rows, and both before duplicates, so each blocking
            // problem is reported in that order.
            if (EditData!.ErrorCount > 0)
            {
                MessageBox.Show("Please remove all errors before attempting to calculate.", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (EditData.UnreadRows.Count > 0)
            {
                MessageBox.Show("Please enter/estimate empty readings before attempting to calculate.", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Up to 16 duplicate accounts are listed, followed by "..." when there are more.
            // Cancel aborts the calculation and OK removes the duplicates.
            HashSet<string> dupes = EditData.GetDupes();
            if (dupes.Count > 0)
            {
                string print = "";

                foreach(string acct in dupes.Take(16))
                {
                    print += acct + "\n";
                }

                if (dupes.Count > 16)
                {
                    print += "...\n";
                }

                if (MessageBox.Show($"Duplicate entries found in Bill Cycle for {dupes.Count} accounts:\n{print}\nContinue anyway and remove new duplicate entries?",
                    "Duplicate Entries",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                int res = EditData.RemoveDupes(dupes);
                MessageBox.Show($"Removed {res} dupes.");
            }

            // Commits any pending edits so the calculation form receives a settled table.
            EditData.Table.AcceptChanges();

            // Modal, so this form waits until bill calculation finishes.
            FormCalcBills frm = new FormCalcBills(EditData.Table) { Owner = this };
            frm.Center(this);
            frm.ShowDialog();
        }
    }
}
