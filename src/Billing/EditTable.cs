using DALNETEC.SubForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.Json;

namespace DALNETEC.Billing;

public class EditTable
{
    private DataTable table;
    private MeterTable meterTable;
    private FormBilling billingForm;
    private DataGridView dgv;
    private List<string> routes;
    private Dictionary<string, int> predictions;

    public DataTable Table { get => table; set => table = value; }
    public DataGridView Dgv { get => dgv; set => dgv = value; }
    public List<DataGridViewRow> UnreadRows { get; set; }
    public int ErrorCount { get; set; }

    public EditTable(ref DataGridView dgv, MeterTable meterTable, FormBilling form)
    {
        this.Dgv = dgv;
        this.UnreadRows = new List<DataGridViewRow>();
        this.meterTable = meterTable;
        this.billingForm = form;
    }

    /// <summary>
    /// Obtains info from database and meter info table to produce an upload table with records
    /// </summary>
    public void Fill()
    {
        // Collect data from SQL based on route and date
        Table = DatabaseHelper.QueryRoutesTable(this.DetectRoutes());

        // Add columns to fill
        this.Table.Columns.Add("READING");
        // Both columns hold strings, copied as-is from the meter table.
        this.Table.Columns.Add("DATE");

        // Create lookup of all meters being uploaded
        var monthlyReadings = meterTable.Table.AsEnumerable().GroupBy(row => row.Field<string>(FileCfg.ImportMeterNoHeader))
                    .ToDictionary(group => group.Key, group => new { Reading = group.First().Field<string>("READING"), Date = group.First().Field<string>("DATE") });


        // Rows are collected here and removed after the loop, because removing from Table.Rows
        // while enumerating it throws.
        var rowsToRemove = new List<DataRow>();
        var rowsWithoutRead = new List<DataRow>();
        // Iterate every row to fill with meter information
        foreach (DataRow row in Table.Rows)
        {
            var meterNumber = row.Field<string>("METER_NO");

            // Meter found in uploaded meters
            if (monthlyReadings.ContainsKey(meterNumber))
            {
                row["READING"] = monthlyReadings[meterNumber].Reading;
                row["DATE"] = monthlyReadings[meterNumber].Date;
            }
            else
            {
                row["READING"] = "";
                row["DATE"] = "";

                // An account with no reading that is in BilledCustomers goes to rowsWithoutRead
                // and is always dropped. Any other such account goes to rowsToRemove, and the user
                // decides.
                if (FormViewBillCycle.BilledCustomers.Contains(new Customer(row["ACCT_NO"].ToString())))
                {
                    rowsWithoutRead.Add(row);
                }
                else
                {
                    rowsToRemove.Add(row);
                }
            }
        }
        // Rows without matching meters
        if (rowsToRemove.Count > 0)
        {
            // The prompt lists at most 16 names, then "..." if there are more.
            string strRows = "";
            foreach (var row in rowsToRemove.Take(16))
            {
                strRows += $"{row["REV_FNAME"]?.ToString()}\n";
            }
            if (rowsToRemove.Count > 16)
                strRows += "...\n";

            DialogResult add = MessageBox.Show($"Failed to find {rowsToRemove.Count} rows in selected route(s) for:\n{strRows}\nWould you like to add these missing accounts to the upload?", "Missing Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // On Yes, the rows stay with an empty READING and DATE, and MarkRow later flags them
            // UNREAD.
            if (add == DialogResult.No)
            {
                // Remove rows with no matching meters
                for (int i = 0; i < rowsToRemove.Count; i++)
                    Table.Rows.Remove(rowsToRemove[i]);
            }
        }
        for (int i = 0; i < rowsWithoutRead.Count; i++)
            Table.Rows.Remove(rowsWithoutRead[i]);

        // Apply to upload grid
        this.Dgv.DataSource = Table;
    }

    public void DisplayUsageAndErrors()
    {
        // Add columns to fill
        this.Table.Columns.Add("DIFF");
        // Must be called once, after Fill; adding these columns a second time throws
        // DuplicateNameException.
        this.Table.Columns.Add("FLAG");
        this.Table.Columns.Add("PREDICTED");
        this.Table.Columns.Add("DEMO");
        // Rebinding makes the grid create columns for the ones just added.
        Dgv.DataSource = null; Dgv.DataSource = Table;

        // Iterate every row to validate and calc usage/readings
        foreach (DataGridViewRow row in this.Dgv.Rows)
        {
            // Sets the default flag first, so MarkRow can overwrite it with ERROR or UNREAD.
            if (this.meterTable.DataInputType == MeterTable.InputType.Estimate)
                row.Cells["FLAG"].Value = "ESTIMATE";
            else
                row.Cells["FLAG"].Value = "PHYSICAL";

            MarkRow(row);
        }

        DgvFormat();
    }

    /// <summary>
    /// Marks each row with flags for errors/estimates and counts unread for footer
    /// </summary>
    /// <param name="row"></param>
    /// <param name="remark"></param>
    private void MarkRow(DataGridViewRow row, bool remark = false)
    {
        var cells = row.Cells;

        // CalcUsage runs first and turns a null READING into 0, so only an empty-string READING
        // reaches the UNREAD branch below.
        int usage = CalcUsage(row);

        string acctNo = row.Cells["ACCT_NO"].Value.ToString();
        cells["PREDICTED"].Value = billingForm.UsageEstimator.GetEstimate(acctNo);
        // The fixed month and year arguments make this column look up one prediction key for every
        // row.
        cells["DEMO"].Value = GetPredictedUsage(acctNo, 7, 2025);
        dgv.Columns["DEMO"].DisplayIndex = 2;
        dgv.Columns["DEMO"].Width = 50;

        // Negative usage, likely bad read
        if (usage > int.MinValue && usage < 0) // Check if just bad data/illogical usage
        {
            // int.MinValue marks an unparsable reading and is not counted as an error. With remark
            // true, the caller adjusts ErrorCount itself, so nothing is counted twice.
            cells["FLAG"].Value = "ERROR";
            if (!remark)
                this.ErrorCount++;
        }

        // An unread row gets the text "ESTIMATE", which the read-only setting keeps from being
        // edited as a number.
        if (cells["READING"].Value == null || cells["READING"].Value.ToString() == "")
        {
            cells["READING"].Value = "ESTIMATE";
            cells["READING"].ReadOnly = true;
            cells["FLAG"].Value = "UNREAD";
            this.UnreadRows.Add(row);
        }

    }

    private void LoadPredictions()
    {
        // The file is read once, on the first lookup. A missing file throws FileNotFoundException.
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Estimation\predictions.json");
        string json = File.ReadAllText(path);

        predictions = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, int>>(json);
    }

    private int GetPredictedUsage(string acctNo, int month, int year)
    {
        if (predictions == null)
            LoadPredictions();
       
        // Key format is "<trimmed acctNo>-<month>-<year>", for example "01230-7-2025".
        string key = $"{acctNo.Trim()}-{month}-{year}";

        // 99999 is returned when no prediction exists for the key.
        if (!predictions.TryGetValue(key, out int usage))
            return 99999;

        // Rounds to the nearest hundred, with ties going to the even hundred: 1249 gives 1200,
        // 1250 gives 1200, 1350 gives 1400. Dividing by 100.0 avoids integer division.
        return (int)(Math.Round(usage / 100.0) * 100);
    }

    public HashSet<string> GetDupes()
    {
        return BillCycle.GetDupes(this.Table);
    }

    /// <summary>
    /// Every row of a duplicated account is removed, including its first row. The count can exceed
    /// dupes.Count when an account has several rows.
    /// </summary>
    public int RemoveDupes(HashSet<string> dupes)
    {
        var rowsToRemove = new List<DataRow>();
        int count = 0;

        foreach (DataRow row in Table.Rows)
        {
            if (dupes.Contains(row["ACCT_NO"].ToString()))
            {
                rowsToRemove.Add(row);
                count++;
            }
        }

        foreach (var row in rowsToRemove)
            Table.Rows.Remove(row);

        // Commits the removals and any other pending edits, so the table has no pending changes
        // left.
        Table.AcceptChanges();
        return count;
    }

    /// <summary>
    /// Calcs row usage from READING and CUR_READ. Modifies DIFF (usage) according to calcs.
    /// </summary>
    /// <param name="row"></param>
    /// <returns>Negative usage if read less than last read or overflow. Positive usage if read more than last read</returns>
    private int CalcUsage(DataGridViewRow row)
    {
        var cells = row.Cells;
        // Returned unchanged if CheckReadValues were ever false. As written, CheckReadValues
        // always returns true.
        int diff = 0; // default diff (usage), 0 causes more issues than negative usage in calcs

        if (CheckReadValues(row))
        {
            // Parse. 0 if fail (most likely empty)
            int lastRead = 0;
            // A CUR_READ that does not parse counts as 0.
            int.TryParse(cells["CUR_READ"].Value.ToString(), out lastRead);
            // An unparsable READING, such as "" or "ESTIMATE", returns int.MinValue and leaves
            // DIFF unchanged.
            if (!int.TryParse(cells["READING"].Value?.ToString(), out int curRead))
                return int.MinValue; // no reading present to read. Indicates unread

            // CUR_READ 1200 and READING 1350 give DIFF 150. A lower reading gives a negative DIFF,
            // which MarkRow flags as ERROR. The subtraction is unchecked, so an overflow wraps.
            diff = curRead - lastRead;
            cells["DIFF"].Value = diff;
        }

        return diff;
    }

    /// <summary>
    /// Calcs row reading from DIFF (usage) and CUR_READ. Modifies READING according to calcs.
    /// </summary>
    /// <param name="row"></param>
    /// <returns>Negative read if read less than last read or overflow. Positive read if read more than last read</returns>
    private int CalcReading(DataGridViewRow row)
    {
        var cells = row.Cells;
        int read = 0; // default read, 0 causes more issues than negative numbers in calcs

        if (CheckReadValues(row))
        {
            // Parse. 0 if fail (most likely empty)
            int lastRead = 0;
            int.TryParse(cells["CUR_READ"].Value.ToString(), out lastRead);

            if (!int.TryParse(cells["DIFF"].Value?.ToString(), out int diff))
                return int.MinValue; // no reading present to read. Indicates unread

            // CUR_READ 1200 and DIFF 150 give READING 1350. This writes READING, so the handler
            // must not be attached while it runs.
            read = lastRead + diff;
            cells["READING"].Value = read;
        }

        return read;
    }

    /// <summary>
    /// Check row reading field to prepare row to be uploaded by:
    /// - changing null/empty values to 0
    /// </summary>
    /// <param name="row"></param>
    public bool CheckReadValues(DataGridViewRow row)
    {
        var cells = row.Cells;
        // Only a null READING becomes 0. An empty string is kept, so unread rows can still be told
        // apart.
        cells["READING"].Value = cells["READING"].Value == null ? 0 : cells["READING"].Value;
        // DBNull or "" in CUR_READ becomes 0. The ToString call needs the cell value to be
        // non-null.
        cells["CUR_READ"].Value = string.IsNullOrEmpty(cells["CUR_READ"].Value.ToString()) ? 0 : cells["CUR_READ"].Value;
        return true;
    }

    public List<string> DetectRoutes()
    {
        // Computed once; later changes to the meter table are not picked up.
        if (routes != null)
            return routes;

        routes = meterTable.Table.AsEnumerable()
                   .Select(row => row.Field<string>("ROUTE_NO"))
                   .Distinct()
                   .ToList();

        return routes;
    }

    public void DgvIgnoreChanges()
    {
        Dgv.CellValueChanged -= dgv_CellValueChanged;
    }
    public void DgvWatchChanges()
    {
        Dgv.CellValueChanged += dgv_CellValueChanged;
    }

    private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        // This handler writes cells, which would raise CellValueChanged again. It stays detached
        // until the end.
        DgvIgnoreChanges();

        var row = Dgv.Rows[e.RowIndex];

        // The old flag is captured before recalculation, so the change in error or unread state
        // can be measured.
        bool wasErrorRow = row.Cells["FLAG"].Value.ToString() == "ERROR";
        bool wasUnreadRow = row.Cells["FLAG"].Value.ToString() == "UNREAD";
        if (e.ColumnIndex == Dgv.Columns["READING"].Index) // If cell in right column
        {
            CalcUsage(row); // Convert inputted read to usage and display

            // Flag the row as modified by user
            Dgv.Rows[e.RowIndex].Cells["FLAG"].Value = "MODIFIED";
        }
        else if (e.ColumnIndex == Dgv.Columns["DIFF"].Index) // If cell in right column
        {
            CalcReading(row); // Convert inputted usage to read

            // Flag the row as modified by user
            Dgv.Rows[e.RowIndex].Cells["FLAG"].Value = "MODIFIED";
        }

        // Runs after the flag is set to MODIFIED, so an ERROR or UNREAD result overrides it. Edits
        // to DATE skip recalculation but are still remarked.
        MarkRow(row, remark: true);

        // Check if modified row to remove remark
        if (wasErrorRow && row.Cells["FLAG"].Value.ToString() != "ERROR")
        {
            this.ErrorCount--; // Update error counter
            billingForm.UpdateErrorUI(this.ErrorCount);
        }
        // Check if modified row to remove remark
        else if (wasUnreadRow && row.Cells["FLAG"].Value.ToString() != "UNREAD")
        {
            // Only the ERROR paths refresh the error UI. Leaving the unread state updates the list
            // but not the display.
            this.UnreadRows.Remove(row);
        }
        else if (!wasErrorRow && row.Cells["FLAG"].Value.ToString() == "ERROR")
            billingForm.UpdateErrorUI(++this.ErrorCount);

        DgvWatchChanges();
    }

    private void DgvFormat()
    {
        // The grid stays editable, but only READING, DATE and DIFF columns accept input.
        this.Dgv.ReadOnly = false;
        foreach (DataGridViewColumn column in this.Dgv.Columns)
            column.ReadOnly = true;

        this.Dgv.Columns["READING"].ReadOnly = false;
        this.Dgv.Columns["DATE"].ReadOnly = false;
        this.Dgv.Columns["DIFF"].ReadOnly = false;

        // Format
        dgv.Columns["CUR_DATE"].DefaultCellStyle.Format = "MM/dd/yyyy";
        this.Dgv.Columns["CUR_DATE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.Dgv.Columns["READING"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        // Rearrange columns in desired order
        this.Dgv.Columns["ACCT_NO"].DisplayIndex = 0;
        this.Dgv.Columns["SERV_ID"].DisplayIndex = 1;
        this.Dgv.Columns["ROUTE_NO"].DisplayIndex = 2;
        this.Dgv.Columns["METER_NO"].DisplayIndex = 3;
        this.Dgv.Columns["REV_FNAME"].DisplayIndex = 4;
        this.Dgv.Columns["CUR_DATE"].DisplayIndex = 5;
        this.Dgv.Columns["CUR_READ"].DisplayIndex = 6;
        this.Dgv.Columns["READING"].DisplayIndex = 7;
        this.Dgv.Columns["DATE"].DisplayIndex = 8;
        this.Dgv.Columns["DIFF"].DisplayIndex = 9;
        this.Dgv.Columns["PREDICTED"].DisplayIndex = 10;

        // Adjust size to fit
        this.Dgv.Columns["REV_FNAME"].Width = 150;
        this.Dgv.Columns["ACCT_NO"].Width = 90;
        this.Dgv.Columns["ROUTE_NO"].Width = 50;
        this.Dgv.Columns["METER_NO"].Width = 80;
        this.Dgv.Columns["DIFF"].Width = 50;
        this.Dgv.Columns["PREDICTED"].Width = 60;
        this.Dgv.Columns["FLAG"].Width = 90;

        // Each named column must exist in the bound table, because indexing Columns by a missing
        // name throws.
        List<string> hideCols = new List<string> { "READ_SEQ", "RowNum", "RATE_CODE", "LAST", "FIRST", "MIDDLE", "ADDR1", "ADDR2", "CITY", "STATE", "ZIP",
                                                  "H_PHONE", "W_PHONE", "CUSTNOTE", "C_PHONE", "STREET", "NUMBER" };
        foreach (string col in hideCols)
            this.Dgv.Columns[col].Visible = false;

        UIConstants.FormatHeaderCells(ref dgv);

        // Removing before adding keeps the shared handler attached only once, however often this
        // runs.
        this.Dgv.CellFormatting -= UIConstants.dgv_CellFormatting; // Remove from UI constaants
        this.Dgv.CellFormatting += UIConstants.dgv_CellFormatting; // Apply to UI constaants

        this.Dgv.CellFormatting += dgv_CellFormatting; // Apply to modified uploadType
    }

    private Font font;
    private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // Created on first use from the grid's default font, then reused for every cell.
        if (font == null)
            font = new Font(this.dgv.DefaultCellStyle.Font, FontStyle.Underline);

        // A negative RowIndex means a header cell.
        if (e.RowIndex < 0)
            return;

        var row = Dgv.Rows[e.RowIndex];
        string colName = Dgv.Columns[e.ColumnIndex].Name;

        // Values to compare
        var acctNo = row.Cells["ACCT_NO"].Value?.ToString();
        var flag = row.Cells["FLAG"].Value?.ToString();
        var usgString = row.Cells["DIFF"].Value?.ToString();
        var readString = row.Cells["READING"].Value?.ToString();

        if (!int.TryParse(usgString, out int usage))
            usage = 0;

        int predictedUsage = billingForm.UsageEstimator.GetEstimate(acctNo);

        // Background priority: ERROR, then UNREAD, then zero usage with a nonzero prediction, then
        // usage far from the prediction.
        Color? newColor = null;
        if (flag == "ERROR")
        {
            newColor = UIConstants.ColorError;
        }
        else if (flag == "UNREAD")
        {
            newColor = UIConstants.ColorUnread;
        }
        else if (usage == 0 && predictedUsage != 0)
        {
            newColor = UIConstants.ColorZero;
        }
        else if (predictedUsage > 2000 && Math.Abs(usage - predictedUsage) > predictedUsage * QbCfg.ErrorAllow)
        {
            // Only predictions above 2000 can be flagged here. If ErrorAllow were 0.5, a
            // prediction of 3000 would flag usage below 1500 or above 4500.
            newColor = UIConstants.ColorInaccurate;
        }

        if (newColor != null)
            e.CellStyle.BackColor = (Color)newColor;


        // Highlight usage changes
        if (flag == "ESTIMATE" || flag == "MODIFIED")
        {
            // For ESTIMATE and MODIFIED rows, these three cells override the row color chosen
            // above.
            if (colName == "FLAG" || colName == "DIFF" || colName == "READING")
            {
                Color color = flag == "ESTIMATE" ? UIConstants.ColorEstimated : UIConstants.ColorModified;
                e.CellStyle.BackColor = color;
            }
        }


        // Modify unread remarks
        if (colName == "READING" && readString == "ESTIMATE")
        {
            // Applied last, so an unread READING cell is always white and underlined, whatever the
            // row color.
            e.CellStyle.Font = this.font;
            e.CellStyle.BackColor = Color.White;
        }
    }

    /// <summary>
    /// Detaches this object's handlers. The shared UIConstants formatting handler stays attached.
    /// </summary>
    public void Dispose()
    {
        this.DgvIgnoreChanges();
        this.Dgv.CellFormatting -= dgv_CellFormatting;
    }
}
