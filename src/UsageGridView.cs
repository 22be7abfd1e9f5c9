/*
 * Read-only grid that selects one full row at a time and builds its columns from the bound data.
 * After binding it hides the columns named in HiddenColumns, then renames and orders a fixed set
 * of columns, while cell formatting tints whole rows: REF_NO values CHANGEOUT or ROLLOVER take
 * UIConstants.ColorInaccurate and other even rows light gray. The data must supply UTILITY,
 * METER_NO, BILL_USAGE, PRIOR_READ, PRIOR_DATE, CUR_READ, CUR_DATE, TRAN_DATE and REF_NO, since
 * they are looked up by name without a check.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DALNETEC;

public class UsageGridView : DataGridView
{
    /// <summary>
    /// Null hides nothing; every name listed must match a bound column.
    /// </summary>
    private string[] hiddenColumns;

    [Category("Behavior")]
    [Description("A list of column names to automatically hide after data is loaded.")]
    public string[] HiddenColumns
    {
        get => hiddenColumns;
        set => hiddenColumns = value;
    }

    public UsageGridView()
    {
        Setup();
    }

    private void Setup()
    {
        this.AutoGenerateColumns = true;
        this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.MultiSelect = false;
        this.ReadOnly = true;
        this.RowHeadersVisible = false;
        this.AllowUserToResizeColumns = false;
        this.AllowUserToResizeRows = false;
        this.AllowUserToAddRows = false;
        this.AllowUserToDeleteRows = false;
        this.CellFormatting += new DataGridViewCellFormattingEventHandler(UIConstants.dgv_CellFormatting);
        // Handlers run in subscription order, so this class's row tint is set after
        // UIConstants.dgv_CellFormatting runs for the same cell.
        this.CellFormatting += new DataGridViewCellFormattingEventHandler(UsageGridView_CellFormatting);
        this.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.UsageGridView_DataBindingComplete);
        UIConstants.SetDoubleBuffered(this);
    }

    private void UsageGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex < 0) return; // Header cells have no row
        var row = this.Rows[e.RowIndex];

        if (row.Cells["REF_NO"].Value?.ToString() == "CHANGEOUT" || row.Cells["REF_NO"].Value?.ToString() == "ROLLOVER")
            row.DefaultCellStyle.BackColor = UIConstants.ColorInaccurate;
        else if (e.RowIndex % 2 == 0)
        {
            // Odd rows get no color here and keep their style; e.g. rows 0 and 2 turn gray, row 1
            // does not.
            row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
        }
    }

    private void UsageGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
        if (hiddenColumns != null)
        {
            foreach (var column in hiddenColumns)
            {
                // Hiding comes first because the PRIOR_READ visibility test below reads the
                // result.
                this.Columns[column].Visible = false;
            }
        }

        // Set column headers
        this.Columns["UTILITY"].HeaderText = "Utility";
        this.Columns["METER_NO"].HeaderText = "Meter #";
        this.Columns["BILL_USAGE"].HeaderText = "Usage";
        this.Columns["PRIOR_READ"].HeaderText = "Prev Read";
        this.Columns["PRIOR_DATE"].HeaderText = "Prev Date";
        this.Columns["CUR_READ"].HeaderText = "Curr Read";
        this.Columns["CUR_DATE"].HeaderText = "Curr Date";
        this.Columns["TRAN_DATE"].HeaderText = "Tran Date";
        this.Columns["REF_NO"].HeaderText = "Ref #";

        // Set DisplayIndex
        this.Columns["UTILITY"].DisplayIndex = 0;
        this.Columns["METER_NO"].DisplayIndex = 1;
        this.Columns["BILL_USAGE"].DisplayIndex = 2;
        this.Columns["CUR_READ"].DisplayIndex = 3;
        this.Columns["CUR_DATE"].DisplayIndex = 4;
        this.Columns["PRIOR_READ"].DisplayIndex = 5;
        this.Columns["PRIOR_DATE"].DisplayIndex = 6;
        this.Columns["TRAN_DATE"].DisplayIndex = 7;
        this.Columns["REF_NO"].DisplayIndex = 8;

        if (this.Columns["PRIOR_READ"].Visible)
        {
            // With just these nine columns, assigning 4 to CUR_READ shifts CUR_DATE, then at 4,
            // down to 3, so the order becomes Utility, Meter #, Usage, Curr Date, Curr Read, Prev
            // Read, Prev Date, Tran Date, Ref #.
            this.Columns["CUR_READ"].DisplayIndex = 4;
            this.Columns["CUR_DATE"].DisplayIndex = 3;

            this.Columns["CUR_DATE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Columns["PRIOR_READ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

    }

}
