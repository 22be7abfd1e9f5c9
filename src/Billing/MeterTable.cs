/*
 * Builds a table of meter readings from one of three sources (an uploaded CSV, an empty table for
 * manual entry, or estimates for chosen routes) and binds it to a grid. It then checks each row
 * against meter data from the database and highlights problem rows. Whenever the three import
 * headers are present, binding adds service, route, dial-count and error columns before checking,
 * so later steps depend on those columns. The `table` field behind `Table` is shared by loading,
 * export and error removal. Load ends by hooking grid edits so a changed row loses its error mark.
 */
namespace DALNETEC.Billing
{
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DALNETEC.SubForms;
    using static DALNETEC.UIConstants;

    public class MeterTable
    {
        /// <summary>
        /// Backing field for `Table`; the loaders pass it by `ref` right after assigning `Table`,
        /// so they bind the new table.
        /// </summary>
        DataTable table;
        public DataTable Table
        {
            get
            {
                return table;
            }
            set
            {
                table = value;
            }
        }

        public DataGridView Dgv { get; set; }
        public InputType DataInputType { get; set; }
        public int ErrorCount { get; set; }

        /// <summary>
        /// Column names the import needs; rows are read and checked through these headers.
        /// </summary>
        string meterNoHdr = FileCfg.ImportMeterNoHeader,
               readingHdr = FileCfg.ImportReadingHeader,
               dateHdr = FileCfg.ImportDateHeader;

        public MeterTable(ref DataGridView dgv, InputType type)
        {
            Table = new DataTable();
            Dgv = dgv;
            DataInputType = type;
        }

        public void Load()
        {
            // Any other input type leaves the table empty and only hooks edit tracking.
            if (DataInputType == InputType.Upload)
            {
                PromptUploadCsv();
            }
            else if (DataInputType == InputType.Manual)
            {
                InitManualTable();
            }
            else if (DataInputType == InputType.Estimate)
            {
                PromptEstimateRoutes();
            }
            
            // Runs even when a dialog was cancelled, so edits are tracked on whatever is bound.
            DgvWatchChanges();
        }

        private void PromptUploadCsv()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                ofd.Filter = "CSV and Text files (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
                ofd.Title = "Select a CSV file to upload";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string filePath = ofd.FileName;
                    try
                    {
                        // Reading, binding and padding share one try, so an exception from any of
                        // them is shown as a read error instead of propagating.
                        Table = CsvToTable(filePath);
                        LoadDgvFromMeterData(ref table);
                        PadReadings();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show($"There was an error reading the file:\n{ex.Message}", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void InitManualTable()
        {
            Table = new DataTable();
            Table.Columns.Add(meterNoHdr);
            Table.Columns.Add(readingHdr);
            Table.Columns.Add(dateHdr);
            LoadDgvFromMeterData(ref table);
        }

        private void PromptEstimateRoutes()
        {
            FormEstimateRoute estimateForm = new FormEstimateRoute();
            estimateForm.StartPosition = FormStartPosition.CenterScreen;
            // Anything other than Yes, including closing the form, leaves the current table
            // untouched.
            if (estimateForm.ShowDialog() != DialogResult.Yes) return;
            Table = Estimator.CreateEstimateAllMeterData(estimateForm.Routes,
                                                         estimateForm.ReadDate,
                                                         Properties.Settings.Default.EstimateYearLimit,
                                                         Estimator.AdjustmentToFloat(Properties.Settings.Default.EstimateAdjFactor));

            LoadDgvFromMeterData(ref table);
        }

        private void LoadDgvFromMeterData(ref DataTable table)
        {
            // Without all three import headers the table is not bound, formatted or checked.
            if (!table.Columns.Contains(meterNoHdr) ||
                !table.Columns.Contains(readingHdr) ||
                !table.Columns.Contains(dateHdr)) return;

            Dgv.DataSource = table;
            // Adds the extra columns first, because the header and read-only settings below and
            // the checks in ProcessData index grid columns by name.
            DgvFormat();
            Dgv.Columns[meterNoHdr].ReadOnly = true;
            Dgv.Columns[meterNoHdr].HeaderText = "Meter Number";
            Dgv.Columns[readingHdr].HeaderText = "New Reading";
            Dgv.Columns[dateHdr].HeaderText = "Date Read";
            ProcessData();
        }

        public void AddRow(string servId, string meterNo, string reading, string date, string routeNo)
        {
            Table.Rows.Add(meterNo, reading, date, servId, routeNo);
        }

        /// <summary>
        /// Checks imported table for wrong info using database 
        /// </summary>
        private void ProcessData()
        {
            Dictionary<string, (string status, string servId, string routeNo, string dialCount)> meterData =
                DatabaseHelper.QueryMeterData();

            // stores read meter numbers to check for duplicate
            HashSet<string> readMeterNos = new HashSet<string>();

            // clears errors
            ErrorCount = 0;

            int i = 0;

            // wrong meter number handle
            void MarkError(Color highlight, string msg)
            {
                if (string.IsNullOrEmpty(Dgv.Rows[i].Cells["ERROR"].Value?.ToString()))
                    ErrorCount++;
                Dgv.Rows[i].DefaultCellStyle.BackColor = highlight;
                Dgv.Rows[i].Cells["ERROR"].Value = msg;
                Dgv.Rows[i].ReadOnly = true;
            }

            // Writes to `Table.Rows[i]` while the loop reads `Dgv.Rows[i]`, so it relies on grid
            // row i showing table row i.
            void AddData(string servId, string routeNo, string dialCount)
            {
                Table.Rows[i]["SERV_ID"] = servId;
                Table.Rows[i]["NO_OF_DIAL"] = dialCount;
                Table.Rows[i]["ROUTE_NO"] = routeNo;
            }

            // `i` is shared with the two local functions above, which act on the current row.
            for (; i < Dgv.RowCount; i++)
            {
                string meterNo = Dgv.Rows[i].Cells[meterNoHdr].Value?.ToString();
                if (string.IsNullOrEmpty(meterNo))
                {
                    MarkError(ColorError, "MISSING INFO");
                    continue;
                }
                else if (readMeterNos.Contains(meterNo))
                {
                    MarkError(ColorZero, "DUPLICATE");
                }
                else
                {
                    readMeterNos.Add(meterNo);
                }

                if (!meterData.ContainsKey(meterNo))
                {
                    MarkError(ColorError, "METER NOT FOUND");
                    continue;
                }

                var (status, servId, routeNo, dialCount) = meterData[meterNo];

                // Fills service, route and dial count before the status check, so inactive
                // accounts still get these values.
                AddData(servId, routeNo, dialCount);

                if (status != "ACTIVE")
                {
                    MarkError(ColorZero, "INACTIVE ACCOUNT");
                    continue;
                }
            }
        }

        /// <summary>
        /// Pads reading values with 0's to match # of dials
        /// </summary>
        private void PadReadings()
        {
            for (int i = 0; i < Table.Rows.Count; i++)
            {
                DataRow row = Table.Rows[i];
                // A reading shorter than its dial count gets leading zeros, e.g. "123" with 5
                // dials becomes "00123"; longer readings stay as they are.
                string reading = row["READING"].ToString().Trim();

                int dials = 0;
                // A non-numeric dial count leaves `dials` at 0, so the reading is only trimmed.
                int.TryParse(row["NO_OF_DIAL"].ToString(), out dials);

                if (reading.Length < dials) reading = reading.PadLeft(dials, '0');

                row["READING"] = reading;
            }
        }

        private DataTable CsvToTable(string filePath)
        {
            DataTable dt = new DataTable();
            using (StreamReader sr = new StreamReader(filePath))
            {
                string line;
                bool isFirstLine = true;

                while ((line = sr.ReadLine()) != null)
                {
                    // Splits only on commas followed by an even number of quotes up to the end of
                    // the line, i.e. commas outside quotes: `a,"b,c",d` gives `a`, `"b,c"`, `d`,
                    // and unescaping turns the middle field into `b,c`.
                    string[] fields = Regex.Split(line, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)").Select(UnescapeCsv).ToArray();

                    if (isFirstLine)
                    {
                        foreach (string field in fields)
                        {
                            // Column names come from the first line; a repeated header name makes
                            // `Columns.Add` throw.
                            dt.Columns.Add(field);
                        }
                        isFirstLine = false;
                    }
                    else
                    {
                        // A data line with more fields than the header throws; a shorter one
                        // leaves the remaining columns empty.
                        dt.Rows.Add(fields);
                    }
                }
            }

            // Remove unnecessary columns
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName != FileCfg.ImportMeterNoHeader &&
                    dt.Columns[i].ColumnName != FileCfg.ImportReadingHeader &&
                    dt.Columns[i].ColumnName != FileCfg.ImportDateHeader)
                {
                    dt.Columns.RemoveAt(i);
                    // Steps back because removal shifts the next column into index i.
                    i--;
                }
            }

            return dt;
        }

        /// <summary>
        /// Exports table data into csv file
        /// </summary>
        /// <param name="filePath">File path for export</param>
        public void TableToCsv(string filePath)
        {
            // Overwrites any existing file and writes every column, including the ones added
            // during formatting.
            using (StreamWriter writer = new StreamWriter(filePath, false))
            {
                // Write header
                var columnNames = table.Columns.Cast<DataColumn>().Select(c => EscapeCsv(c.ColumnName)).ToArray();
                writer.WriteLine(string.Join(",", columnNames));

                // Write rows
                foreach (DataRow row in table.Rows)
                {
                    // Null fields are written as empty strings.
                    var fields = row.ItemArray.Select(field => EscapeCsv(field?.ToString() ?? string.Empty)).ToArray();
                    writer.WriteLine(string.Join(",", fields));
                }
            }
        }

        /// <summary>
        /// Handles quotes or commas with csv exporting <see cref="TableToCsv(string)"/>
        /// </summary>
        private string EscapeCsv(string field)
        {
            if (field.Contains(",") || field.Contains("\"") || field.Contains("\n"))
            {
                // Wraps the field in quotes and doubles inner quotes, e.g. `say "hi"` becomes
                // `"say ""hi"""`.
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }
            return field;
        }

        /// <summary>
        /// Reads a field quoted by <see cref="EscapeCsv(string)"/> back with <see cref="CsvToTable(string)"/>
        /// </summary>
        private string UnescapeCsv(string field)
        {
            // Requires at least two characters so a lone quote is not treated as an empty quoted
            // field.
            if (field.Length > 1 && field.StartsWith("\"") && field.EndsWith("\""))
            {
                return field.Substring(1, field.Length - 2).Replace("\"\"", "\"");
            }
            return field;
        }

        public void DisposeErrors()
        {
            // Rows are collected first because removing from `Table.Rows` while enumerating it
            // would break the loop.
            List<DataRow> toDispose = new List<DataRow>();
            foreach(DataRow row in Table.Rows)
            {
                // Empty database values convert to "", so unflagged rows are kept.
                if (row["ERROR"] != null && row["ERROR"].ToString() != "") toDispose.Add(row);
            }
            foreach(DataRow row in toDispose)
            {
                Table.Rows.Remove(row);
                // Keeps ErrorCount in step with the flagged rows removed.
                ErrorCount--;
            }
            Table.AcceptChanges();
        }

        private void DgvFormat()
        {
            // Adding a column name that already exists throws, so this runs once per table.
            Table.Columns.Add("SERV_ID");
            Table.Columns.Add("ROUTE_NO");
            Table.Columns.Add("NO_OF_DIAL");
            Table.Columns.Add("ERROR");
            // Rebinding through null makes the grid regenerate its columns so the new ones appear.
            Dgv.DataSource = null; Dgv.DataSource = Table;

            Dgv.Columns["SERV_ID"].HeaderText = "Service ID";
            Dgv.Columns["ROUTE_NO"].HeaderText = "Route #";
            Dgv.Columns["NO_OF_DIAL"].HeaderText = "# of Dials";
            Dgv.Columns["ERROR"].HeaderText = "Error";

            Dgv.Columns["SERV_ID"].DisplayIndex = 0;
            Dgv.Columns["ERROR"].Width = 150;

            Dgv.Columns["ERROR"].ReadOnly = true;
        }

        public void DgvIgnoreChanges()
        {
            Dgv.CellValueChanged -= dgv_CellValueChanged;
        }

        public void DgvWatchChanges()
        {
            // Removing first keeps repeated calls from subscribing the handler twice.
            Dgv.CellValueChanged -= dgv_CellValueChanged;
            Dgv.CellValueChanged += dgv_CellValueChanged;
        }

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Unhooks while it edits the row itself, so clearing ERROR below does not raise this
            // handler again.
            DgvIgnoreChanges();
            // Resets the row's error highlight and marks only the edited cell; ErrorCount is not
            // changed here.
            Dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Dgv.DefaultCellStyle.BackColor;
            Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = ColorModified;
            Dgv.Rows[e.RowIndex].Cells["ERROR"].Value = "";
            DgvWatchChanges();
        }

        public void Dispose()
        {
            DgvIgnoreChanges();
        }

        public enum InputType
        {
            Upload,
            Manual,
            Estimate,
        }
    }
}
