/*
 * Runs the settings window of a utility billing program: it edits rate codes and their tiered
 * amounts, edits per-meter-size amounts for the W1 and S1 codes when BillCfg.ExtraCharges is
 * "SizedService", runs a demo billing pass over the water rates, and opens backup, restore, table,
 * create and report windows. Rate descriptions are held in the rates dictionary and amount rows in
 * the cached ratesTable; the load methods fill text boxes from these caches, while saves and adds
 * write through DatabaseHelper and then refresh ratesTable. Boxes are tied to amount rows by name,
 * so a row panel ending in 01 or 004 maps to RATENUM 01 or 004. The visibility of btnSaveRate and
 * btnSaveSizeRate doubles as an unsaved-changes flag: TextChanged handlers show them, so code that
 * fills boxes itself hides them again afterwards. CalculateBills is internal static and turns a
 * table of usage rows into invoices for callers outside this form as well.
 */
using DALNETEC.Properties;
using DALNETEC.SubForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DALNETEC
{
    public partial class FormSettings : Form
    {
        #region Variables
        /// <summary>
        /// Rate code to description, read by QueryRatesDescs; its keys fill ddRate and
        /// CreateDemoData walks them to pick water rates.
        /// </summary>
        Dictionary<string, string> rates;
        /// <summary>
        /// Cached amount rows (RATE_CODE, RATENUM, RATEAMT, BEG_RANGE, END_RANGE) that every load
        /// method filters with DataTable.Select; it must be refreshed after any write, or the boxes
        /// show stale amounts.
        /// </summary>
        DataTable ratesTable;
        /// <summary>
        /// Last ddRate index that loaded a real rate, used to put the selection back when the user
        /// declines to drop unsaved edits.
        /// </summary>
        int previousIndex = 0;
        #endregion

        #region Main Functions
        public FormSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// PopulateRateDropdown has to run before LoadSizeRates because it fills ratesTable, which
        /// the size rows read their amounts from.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            btnRemoveRate.Visible = false;
            btnSaveRate.Visible = false;
            // Appends template items to the Reports menu after the items built by the designer.
            LoadReportsMenu();
            PopulateRateDropdown();
            // Selecting index 0 in PopulateRateDropdown already routes through
            // ddRate_SelectedIndexChanged; disabling here keeps the tier panels locked until a
            // real rate is picked.
            DisableRateBoxes();

            // The size-rate section stays hidden, as set in the designer, for any other
            // ExtraCharges value.
            if (BillCfg.ExtraCharges == "SizedService")
            {
                lblSizeRate.Visible = true;
                pnlSizeRateChange.Visible = true;
                // Building the rows sets the amount boxes' text before their TextChanged handler
                // is attached, so the size Save button starts hidden.
                btnSaveSizeRate.Visible = false;
                LoadSizeRates();
            }
        }
        /// <summary>
        /// Reloads both caches from the database and rebuilds the dropdown, so it is also how a
        /// newly added code becomes selectable.
        /// </summary>
        private void PopulateRateDropdown()
        {
            // Store rate descriptions in dictionary with key as rate code.
            rates = QueryRatesDescs();

            // Cache CCRT, the time it takes to reload is negligable.
            ratesTable = DatabaseHelper.GetRateTable();

            // Populate Rate Description dictionary into dropdown menu.
            ddRate.Items.Clear();
            // The placeholder sits at index 0, which is why ddRate_SelectedIndexChanged treats any
            // index of 0 or below as "no rate".
            ddRate.Items.Add("Select Rate Code");

            // populate rate dropdown using dictionary created above.
            foreach (var key in rates.Keys)
                ddRate.Items.Add(key);

            //Select first index and remove non-index items
            ddRate.SelectedIndex = 0;
            // Re-hidden after the selection change above, because clearing the description inside
            // that handler can raise txtAny_TextChanged and show the Save button.
            btnRemoveRate.Visible = false;
            btnSaveRate.Visible = false;
        }
        /// <summary>
        /// Clears every tier box, puts in the description from rates, then writes each cached
        /// amount row for the code into the boxes whose suffix equals its RATENUM; finally it hides
        /// Save again, since these writes raise txtAny_TextChanged.
        /// </summary>
        private void LoadRateData(string rate)
        {
            ClearRateUi();
            // The dictionary lookup uses the current dropdown item while the row filter uses the
            // argument; every caller in this form passes the selected item, so both name the same
            // code.
            string key = ddRate.SelectedItem.ToString();
            // A code missing from rates, such as one removed elsewhere, leaves the boxes empty and
            // locked.
            if (rates.ContainsKey(key))
            {
                txtRateDesc.Text = rates[key];      // Update rate Description
            }
            else
            {
                DisableRateBoxes();
                return;
            }

            // search rate from cache and populate UI
            foreach (DataRow row in ratesTable.Select($"RATE_CODE = '{rate}'"))
            {
                // RATENUM text becomes the control suffix: "01" finds txtRate01 (the Min tier) and
                // "003" finds txtRate003. Rows whose number has no matching box, such as the
                // two-digit size rates above 01, are skipped.
                string? i = row["RATENUM"].ToString();                  // Store RATENUM temporarily.
                // Controls.Find with true searches nested children, which is needed because the
                // boxes sit inside pnlTierNNN inside pnlRates inside pnlRateChange.
                var txtRate = Controls.Find($"txtRate{i}", true).FirstOrDefault() as ModernTextBox;    // get respective amount Control using RATENUM.
                if (txtRate != null)        // if control exists
                {
                    var txtBeg = Controls.Find($"txtBeg{i}", true).FirstOrDefault() as ModernTextBox;   // get same RATENUM control for beginnning
                    var txtEnd = Controls.Find($"txtEnd{i}", true).FirstOrDefault() as ModernTextBox;   // get same RATENUM control for end

                    // A value that does not parse shows as 0.00; a stored 10.8 shows as 10.80.
                    decimal.TryParse(row["RATEAMT"].ToString(), out decimal amt);
                    txtRate.Text = amt.ToString("F2");      // Update RATEAMT
                    txtBeg.Text = row["BEG_RANGE"].ToString();  // Update BEG_RANGE
                    txtEnd.Text = row["END_RANGE"].ToString();  // Update END_RANGE
                }
            }

            // Remove is offered only once a real code has loaded; Save is hidden last because
            // every assignment above showed it.
            btnRemoveRate.Visible = true;
            btnSaveRate.Visible = false;
        }
        /// <summary>
        /// Builds one row panel per entry in BillCfg.MeterSizes by copying the designer's template
        /// row pnlSizeRate, then fills each row with its size and W1 amount. Rows are named with a
        /// two-digit suffix from 01, which SaveSizeRateChanges and ReloadSizeRates read back as
        /// RATENUM.
        /// </summary>
        private void LoadSizeRates()
        {
            // The designer row serves only as a pattern for name, size, position and child boxes;
            // it is thrown away at the end.
            Panel pnlLoopStart = pnlSizeRate;

            // Sizes come from a comma-separated setting; "5/8,3/4,1" yields three rows named
            // pnlSizeRate01 to pnlSizeRate03.
            string[] sizes = BillCfg.MeterSizes.Split(',');
            for (int i = 0; i < sizes.Length; i++)      // for each size available
            {
                // The +5 sits inside the parentheses, so it is one fixed offset: with the template
                // at Y 58 and height 32, rows land at 63, 95 and 127.
                Panel newPnl = new Panel
                {
                    Name = pnlLoopStart.Name + (i + 1).ToString("D2"),
                    Size = pnlLoopStart.Size,
                    Location = new Point(pnlLoopStart.Location.X, pnlLoopStart.Location.Y + (i * pnlLoopStart.Size.Height + 5)),
                };
                ModernTextBox newTxt;
                // The template holds only txtSize and txtSizeRateAmount, so each copy gets
                // txtSize01 and txtSizeRateAmount01 and so on, keeping the template's width, font,
                // alignment and enabled state.
                foreach (ModernTextBox c in pnlLoopStart.Controls)      // for each row UI
                {
                    newTxt = new ModernTextBox()        // create textbox for row
                    {
                        Name = c.Name + (i + 1).ToString("D2"),
                        Width = c.Width,
                        Enabled = c.Enabled,
                        Font = c.Font,
                        TextAlign = c.TextAlign
                    };

                    newPnl.Controls.Add(newTxt);                    // show row textbox in new rate panel
                    newTxt.Location = c.Location;

                    // Amount boxes take the W1 row whose RATENUM matches the row suffix; with no
                    // such row the box shows 0.00. W1 is loaded because rbWaterSize starts
                    // checked.
                    if (newTxt.Name.Contains("Amount"))     // populate row with amount (if default name of "txtSizeRateAmount"
                    {
                        decimal.TryParse(ratesTable
                            .Select($"RATE_CODE = 'W1' AND RATENUM = '{(i + 1).ToString("D2")}'").FirstOrDefault()
                            ?["RATEAMT"].ToString(), out decimal amt);
                        newTxt.Text = amt.ToString("F2");
                        // Attached after the first fill so that filling the rows does not mark
                        // them as edited.
                        newTxt.TextChanged += txtSizeRateAny_TextChanged;
                    }
                    else
                        newTxt.Text = sizes[i] + "\"";     // populate row with size (in inches)
                }

                // pnlSizeRates also holds the radio buttons and headings, which is why the loops
                // over it keep only Panel children.
                pnlSizeRates.Controls.Add(newPnl);          // Add new row to rate panel
            }
            Controls.Remove(pnlLoopStart);
            // Disposing the template removes it from its parent, so the later loops that take the
            // last two characters of each row's name see only numbered rows and never the bare
            // "pnlSizeRate".
            pnlLoopStart.Dispose();
        }
        /// <summary>
        /// Refills each size row's amount from ratesTable for W1 or S1 according to the radio
        /// buttons; boxes that are blank are left blank. Each write raises
        /// txtSizeRateAny_TextChanged, so callers hide btnSaveSizeRate afterwards.
        /// </summary>
        private void ReloadSizeRates()
        {
            string rateCode = rbWaterSize.Checked ? "W1" : "S1";

            foreach(var c in pnlSizeRates.Controls)
            {
                if (c is Panel row) // for each size rate row in panel currently
                {
                    // Keeps the last two characters of the row name, so "pnlSizeRate03" looks up
                    // RATENUM "03".
                    string lookupVal = row.Name.Remove(0, row.Name.Length - 2);
                    var txt = row.Controls.Find($"txtSizeRateAmount{lookupVal}", false).FirstOrDefault() as ModernTextBox;
                    if (!string.IsNullOrEmpty(txt.Text))
                    {
                        decimal.TryParse(ratesTable
                            .Select($"RATE_CODE = '{rateCode}' AND RATENUM = '{lookupVal}'").FirstOrDefault()
                            ?["RATEAMT"].ToString(), out decimal amt);
                        // A size with no row under the chosen code shows 0.00.
                        txt.Text = amt.ToString("F2");
                    }
                }
            }
        }
        /// <summary>
        /// Empties and re-enables the description and every editable tier box while leaving the
        /// panels' own Enabled state alone, so a following DisableRateBoxes still locks them.
        /// </summary>
        private void ClearRateUi()
        {
            btnRemoveRate.Visible = false;
            btnSaveRate.Visible = false;
            txtRateDesc.Text = "";
            foreach (Control c in pnlRates.Controls)    // for each object inside rate panel
            {
                if (c is Panel)     // if object is tier panel (should always be true in this case)
                {
                    foreach (Control e in c.Controls)       // for each object inside tier panel
                    {
                        // The txtTierNNN boxes hold fixed labels such as "Min" or "3", so they
                        // keep their text and stay disabled.
                        if (e is ModernTextBox txt && !txt.Name.Contains("Tier"))       // if object is textbox and not intended to be BIT amounts
                        {
                            txt.Text = "";       // clear references
                            txt.Enabled = true;  // enable box
                        }
                    }
                }
            }
            txtRateDesc.Enabled = true;        // reenable boxes that were garuanteed to have no useful data after loop
        }
        /// <summary>
        /// Clears every child of pnlSizeRates, including the radio buttons and headings, not only
        /// the generated rows, and hides the size Save button.
        /// </summary>
        private void ClearSizeRateUi()
        {
            btnSaveSizeRate.Visible = false;
            pnlSizeRates.Controls.Clear();
        }
        /// <summary>
        /// Disabling each tier panel disables all its boxes at once, whatever their own Enabled
        /// value; the headings in pnlRates are labels and stay as they are.
        /// </summary>
        private void DisableRateBoxes()
        {
            foreach (var c in pnlRates.Controls)
            {
                if (c is Panel panel)
                    panel.Enabled = false;
            }

            txtRateDesc.Enabled = false;
        }
        /// <summary>
        /// Deletes the code's amount rows and then its code row in one batch, then drops the code
        /// from the dropdown and from rates and resets the editor to the placeholder.
        /// </summary>
        private void RemoveRate(string rate)
        {
            // Both statements share one @param, which receives the rate code passed to
            // ExecuteQuery.
            string query = "  DELETE FROM "+ DbCfg.RateAmountsTbl +" WHERE RATE_CODE = @param;" +
                                "DELETE FROM " + DbCfg.RateCodesTbl + " WHERE RATE_CODE = @param;";

            DatabaseHelper.ExecuteQuery(query, rate);
            MessageBox.Show($"Successfully removed {rate} from database.");
            // Removing the item from the dropdown and the dictionary keeps both in step with the
            // database without a reload.
            ddRate.Items.Remove(rate);
            rates.Remove(rate);

            ClearRateUi();

            // Hidden before moving to index 0 so the selection handler does not take the blanked
            // description for unsaved edits and ask to confirm.
            btnSaveRate.Visible = false;
            ddRate.SelectedIndex = 0;
        }
        /// <summary>
        /// Writes the description, then inserts or updates one amount row per tier panel whose
        /// amount box is filled, and returns null or the last database failure. A tier that fails
        /// to parse is reported in its own message box and does not set the return value.
        /// </summary>
        private Exception SaveRateChanges()
        {
            string rateCode = ddRate.SelectedItem.ToString();
            bool syntaxErr = false;
            // The description is always written first, with quotes in the code doubled inside the
            // WHERE text; a false result from UpdateCell becomes an Exception with no message.
            Exception? ex = null;

            // update description (mandatory update)
            ex = DatabaseHelper.UpdateCell(DbCfg.RateCodesTbl, "[DESC]", txtRateDesc.Text, $"RATE_CODE = '{rateCode.Replace("'", "''")}'") ? null : new Exception();

            // update tier data wherever text boxes are populated
            foreach (var c in pnlRates.Controls)        // for each pannel
            {
                if (c is Panel pnl)

                {
                    // "pnlTier" has seven characters, so "pnlTier01" yields "01" and "pnlTier004"
                    // yields "004", the same RATENUM strings LoadRateData maps back to boxes.
                    string i = pnl.Name.Remove(0, 7);   // find naming number (non 2-charachter)
                    var txtRate = pnl.Controls.Find($"txtRate{i}", false).FirstOrDefault() as ModernTextBox;        // find textbox for Rate

                    // A blank amount leaves any stored row for that tier untouched; nothing is
                    // deleted here.
                    if (!string.IsNullOrEmpty(txtRate.Text))    // If no rate amount has been typed, don't bother updating row.
                    {
                        var txtBeg = pnl.Controls.Find($"txtBeg{i}", false).FirstOrDefault() as ModernTextBox;      // find textbox for starting range
                        var txtEnd = pnl.Controls.Find($"txtEnd{i}", false).FirstOrDefault() as ModernTextBox;      // find textbox for ending range

                        // Try Parsing three textbox entries as numeric values. If any values are non-numeric, skip to the next row.
                        if (!decimal.TryParse(txtRate.Text, out decimal rateAmt) || !int.TryParse(txtBeg.Text, out int begRange) || !int.TryParse(txtEnd.Text, out int endRange))
                        {
                            // Start and End must parse as whole numbers, so a range typed as 1.5
                            // lands here even though the key filter accepts the dot. The message
                            // names the tier by its label box text, such as Min.
                            MessageBox.Show($"Non-numeric values detected in tier {((ModernTextBox)pnl.Controls.Find($"txtTier{i}", false).FirstOrDefault()).Text}. Will continue updating other tiers.", "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                            syntaxErr = true;
                        }
                        else        // All three values are numeric.
                        {
                            // Update rows change only the amount and range; RATE_CODE and RATENUM
                            // are added only for inserts, where they identify the new row.
                            var tierVals = new Dictionary<string, object>()
                        {
                            { "RATEAMT", rateAmt },
                            { "BEG_RANGE", begRange},
                            { "END_RANGE", endRange}
                        };

                            // Determine if this row exists in database already (based solely on rate code and rate number), update if so, insert if not.
                            string selector = $"RATE_CODE = '{rateCode.Replace("'", "''")}' AND RATENUM = '{i}'";
                            // Existence is decided by code and RATENUM alone. On success the "??
                            // ex" keeps any earlier failure, so ex ends non-null if any step
                            // failed and holds the most recent one.
                            if (DatabaseHelper.CheckExists($"SELECT RATE_CODE FROM {DbCfg.RateAmountsTbl} WHERE {selector}"))
                                ex = (DatabaseHelper.UpdateRow(DbCfg.RateAmountsTbl, tierVals, selector) ? null : new Exception()) ?? ex;      // Update rate
                            else
                            {
                                // Complete dictionary
                                tierVals.Add("RATE_CODE", rateCode);
                                tierVals.Add("RATENUM", i.ToString());
                                // InsertRow returns an Exception or null, so its result feeds the
                                // same keep-the-last-failure chain.
                                ex = DatabaseHelper.InsertRow(DbCfg.RateAmountsTbl, tierVals) ?? ex;      // Insert rate
                            }
                        }
                    }
                }
            }
            // Refreshed before the reloads below, which read ratesTable rather than the database.
            ratesTable = DatabaseHelper.RefreshRateTable();     // Refresh cache with new tier data.

            // After any failure the boxes are rewritten from the fresh cache, so what stays on
            // screen is what the database holds.
            if (syntaxErr || ex != null)
                LoadRateData(rateCode);     // Overwrite potentially invalid data to ensure UI and database matches.
            // Skipped while size edits are pending (size Save visible) so they are not
            // overwritten; the button is hidden afterwards because the reload's text writes show
            // it.
            if (BillCfg.ExtraCharges == "SizedService" && !btnSaveSizeRate.Visible)
            {
                ReloadSizeRates();      // Size rate 01 is W1's and S1's minimum: show it as saved, so saving size rates won't write back the old one.
                btnSaveSizeRate.Visible = false;
            }



            return ex;
        }
        /// <summary>
        /// Same flow as SaveRateChanges for the generated size rows under W1 or S1: rows with a
        /// filled amount are updated or inserted, parse failures are reported per size, and the
        /// last database failure is returned.
        /// </summary>
        private Exception SaveSizeRateChanges()
        {
            string rateCode = rbWaterSize.Checked ? "W1" : "S1";
            bool syntaxErr = false;
            Exception? ex = null;

            // update tier data wherever text boxes are populated
            foreach (var c in pnlSizeRates.Controls)        // for each pannel
            {
                if (c is Panel pnl)
                {
                    // Takes the two-digit suffix from the row name, so "pnlSizeRate02" writes
                    // RATENUM "02".
                    string i = pnl.Name.Remove(0, pnl.Name.Length - 2);   // find naming number (non 2-charachter)
                    var txtRate = pnl.Controls.Find($"txtSizeRateAmount{i}", false).FirstOrDefault() as ModernTextBox;        // find textbox for Rate
                    if (!string.IsNullOrEmpty(txtRate.Text))    // If no rate amount has been typed, don't bother updating row.
                    {
                        if (!decimal.TryParse(txtRate.Text, out decimal rateAmt))
                        {
                            // The message names the row by its size box text, such as 3/4".
                            MessageBox.Show($"Non-numeric values detected in size {((ModernTextBox)pnl.Controls.Find($"txtSize{i}", false).FirstOrDefault()).Text}. Will continue updating other tiers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            syntaxErr = true;
                        }
                        else        // Value is numeric.
                        {
                            // An existing row gets only its amount changed, so its stored range is
                            // kept.
                            var tierVals = new Dictionary<string, object>()
                            {
                                { "RATEAMT", rateAmt },
                            };

                            // Determine if this row exists in database already (based solely on rate code and rate number), update if so, insert if not.
                            string selector = $"RATE_CODE = '{rateCode}' AND RATENUM = '{i}'";
                            if (DatabaseHelper.CheckExists($"SELECT RATE_CODE FROM {DbCfg.RateAmountsTbl} WHERE {selector}"))
                                ex = (DatabaseHelper.UpdateRow(DbCfg.RateAmountsTbl, tierVals, selector) ? null : new Exception()) ?? ex;      // Update rate
                            else
                            {
                                // Complete dictionary
                                tierVals.Add("RATE_CODE", rateCode);
                                tierVals.Add("RATENUM", i.ToString());
                                // New size rows get a range of 0 to 2000; existing rows never have
                                // their range touched here.
                                tierVals.Add("BEG_RANGE", 0);
                                tierVals.Add("END_RANGE", 2000);
                                ex = DatabaseHelper.InsertRow(DbCfg.RateAmountsTbl, tierVals) ?? ex;      // Insert rate
                            }
                        }
                    }
                }
            }
            // Refreshed first because both reloads below read the cache.
            ratesTable = DatabaseHelper.RefreshRateTable();     // Refresh cache with new tier data.

            if (syntaxErr || ex != null)
                ReloadSizeRates();     // Overwrite potentially invalid data to ensure UI and database matches.
            // Reloads the tier editor only when a real rate is selected and has no pending edits,
            // so unsaved tier edits are not overwritten.
            if (ddRate.SelectedIndex > 0 && !btnSaveRate.Visible)
                LoadRateData(ddRate.SelectedItem.ToString());     // W1's and S1's minimum is size rate 01: show it as saved, so saving the rate won't write back the old one.



            return ex;
        }
        /// <summary>
        /// Inserts a new code row taken from txtNewRateCode.Text plus one zero-priced tier 01,
        /// unless the code already exists; returns null on success or the failure.
        /// </summary>
        private Exception AddNewRate(string newRateCode)
        {
            string rate = txtNewRateCode.Text;

            // The new code starts with a single tier 01 at 0.00 covering 0 to 0, which
            // LoadRateData shows in the Min row.
            var defaultBit = new Dictionary<string, object>()       // Initial BIT to populate pricing
            {
                { "RATE_CODE", rate },
                { "RATENUM", "01" },
                { "RATEAMT", 0.00m },
                { "BEG_RANGE", 0 },
                { "END_RANGE", 0 }
            };
            // The Water and Sewer radio buttons decide APPLIES ("01" or "02") and METERED ("True"
            // or "False") for the new code.
            string? applies = rbWater.Checked ? "01" : "02";
            string? metered = rbWater.Checked ? "True" : "False";

            var newRate = new Dictionary<string, object>()          // Initial rate code info
            {
                { "RATE_CODE", rate },
                { "DESC", "New Rate Code" },
                { "RATETYPE", "" },
                { "METERED", metered },
                { "UNITS", "GAL" },
                { "PEN_CODE", "" },
                { "USGUTIL", "" },
                { "APPLIES", applies }
            };

            Exception? ex = null;

            // The existence check doubles quotes in the typed code so it can sit inside the
            // literal.
            if (!DatabaseHelper.CheckExists($"SELECT RATE_CODE FROM {DbCfg.RateCodesTbl} WHERE RATE_CODE = '{rate?.Replace("'", "''")}'"))
            {
                ex = DatabaseHelper.InsertRow(DbCfg.RateCodesTbl, newRate);
                // Returning when the code row fails means no amount row is left without its code.
                if (ex != null)
                    return ex;

                // If this second insert fails the code row stays, and its error is what gets
                // returned.
                ex = DatabaseHelper.InsertRow(DbCfg.RateAmountsTbl, defaultBit);
            }
            else
                return new Exception("Rate code already exists.");

            // The cache is refreshed even when the tier insert failed, so it reflects whatever was
            // written.
            ratesTable = DatabaseHelper.RefreshRateTable();


            return (ex);
        }
        /// <summary>
        /// Clears open billing transactions, builds demo accounts, bills them and opens a preview;
        /// the preview's close handler clears the transactions again, so the test leaves nothing
        /// behind.
        /// </summary>
        private void TestRates()
        {
            // Clear any open transactions
            BillCycle.ClearTables();

            // Create 3 test dates, DT 25 of this month, 1st of next month, and 25th of next month
            DateTime dateNext = DateTime.Now;
            // Moves to the 25th and then one month on: run on 10 March, dateNext becomes 25 April
            // and dateBeg 1 April.
            dateNext = dateNext.AddDays(25 - dateNext.Day).AddMonths(1);
            DateTime dateBeg = new DateTime(dateNext.Year, dateNext.Month, 1);
            // The first date is the current moment, not a 25th; for the 10 March run the array is
            // 10 March, 1 April, 25 April.
            DateTime[] dates = new DateTime[] { DateTime.Now, dateBeg, dateNext };

            // Save editData for later. Only used for inputting with known charges + saving charge after processed.
            (DataTable editData, Dictionary<string, List<Utility>> acctUtils) = CreateDemoData();

            // Calculate and add charge to each transaction.
            DataTable calcDt = CalculateBills(editData, dates, acctUtils);

            // The preview is modeless and owned by this form's owner; the close handler is
            // attached after Show, before the user can close it.
            FormPreviewBills previewBills = new FormPreviewBills(ref calcDt, dates, true);
            previewBills.Center(this);
            previewBills.Show(Owner);
            previewBills.FormClosed += FormPreviewBills_FormClosed;
        }
        /// <summary>
        /// Builds a DEMO usage row and a utility list for every mix of meter size, water rate and
        /// usage amount. With 7 sizes and 13 usages, each qualifying rate adds 91 accounts.
        /// </summary>
        private (DataTable, Dictionary<string, List<Utility>>) CreateDemoData()
        {
            // Demo data table 
            DataTable editData = new DataTable();
            // These columns match what CalculateBills reads: SERV_ID, ACCT_NO and DIFF.
            List<string> columns = new List<string>() {"SERV_ID", "ACCT_NO", "DESC", "RATE_CODE", "DATE", "DIFF", "FLAG" };   // All columns to be showed in table
            columns.ForEach(c => editData.Columns.Add(c));      // Create corresponding columns in transaction table.

            // lookup table for each account number and the corresponding string of linked utilities for the utility selector.
            Dictionary<string, List<Utility>> acctUtils = new Dictionary<string, List<Utility>>();

            // Populate table with data
            int[] diffs = new int[] { 0, 1000, 2000, 2100, 2500, 3500, 5000, 5100, 6000, 7500, 9000, 11500, 15000 };     // Testable usage amounts
            // The size list here is fixed and does not read BillCfg.MeterSizes.
            string[] meterSizes = new string[] { "5/8", "3/4", "1", "1 1/2", "2", "3", "4" };             // All sizes under size rate formats

            // The running counter makes each demo account number unique across all sizes and
            // rates.
            int idCount = 0;
            // For each size
            foreach (string size in meterSizes)
            {
                // for each rate
                foreach (string key in rates.Keys)
                {
                    // BIT only. This test whether or not a wtater rate can be sewered by another.
                    if (key.Contains("W") && !key.Equals("SEW"))
                    {
                        // for each diff amount
                        foreach (int diff in diffs)
                        {
                            // Counter 7 gives "DEMO00700"; the number grows in width as the
                            // counter grows.
                            string dmyAcct = "DEMO00" + idCount.ToString() + "00";
                            // The sewer pair swaps the first letter for S, so W3 pairs with S3 if
                            // S3 exists; FRW falls back to FRS, and anything else to S1.
                            string sewKey = "S" + key.Substring(1);
                            string sewRate = "S1";
                            if (rates.ContainsKey(sewKey))
                                sewRate = sewKey;
                            else if (key.Equals("FRW"))
                                sewRate = "FRS";
                            // Each demo account gets four utilities of the same size: the water
                            // rate, its sewer pair, IMP and SIP, which CalculateBills reads by
                            // account number.
                            acctUtils[dmyAcct] = new List<Utility>
                            {
                                new Utility("1WATER", key, size),
                                new Utility("2SEWER", sewRate, size),
                                new Utility("4IMPROVEMENTS", "IMP", size),
                                new Utility("5SEWER IMP", "SIP", size)
                            };
                            // DESC takes the rate's description and DIFF the usage being tested.
                            editData.Rows.Add("Demo Service", dmyAcct, rates[key], key, DateTime.Now.ToString("MM/dd/yyyy"), diff.ToString(), "DEMO");
                            idCount++;
                        }
                    }
                }
            }

            return (editData, acctUtils);
        }
        /// <summary>
        /// Adds charge and balance columns to the passed table itself (dt is the same object, not a
        /// copy), then builds an Invoice per row, adds it to the bill cycle and writes its amount
        /// back. A table that already has CHARGE, PREV_BALANCE or BALANCE makes
        /// DataTable.Columns.Add throw, so each table can pass through once.
        /// </summary>
        internal static DataTable CalculateBills(DataTable editData, DateTime[] dates, Dictionary<string, List<Utility>> acctUtils, Dictionary<string, decimal> balances = null)
        {
            DataTable dt = editData;
            dt.Columns.Add("CHARGE", typeof(float));
            dt.Columns.Add("PREV_BALANCE", typeof(decimal));
            dt.Columns.Add("BALANCE", typeof(decimal));
            // REF_NO is added only when absent, while hasPenalty is added unconditionally.
            if (balances != null)       // real bills (FormCalcBills): QuickBooks balances, invoice numbers, penalties
            {
                if (!dt.Columns.Contains("REF_NO"))
                    dt.Columns.Add("REF_NO");
                dt.Columns.Add("hasPenalty", typeof(bool));
            }

            // Calculate and add charge to each transaction.
            foreach (DataRow row in dt.Rows)
            {
                string acctNo = row["ACCT_NO"].ToString();
                // A DIFF that does not parse bills as zero usage.
                int.TryParse(row["DIFF"].ToString(), out int diff);
                decimal prevBalance = 0;
                // With balances given, an account missing from it starts at 0; with none, every
                // row starts at 0.
                balances?.TryGetValue(acctNo, out prevBalance);

                // Every ACCT_NO must have an entry in acctUtils, or the indexer throws. The
                // Invoice gets a null balance for demo runs and the looked-up balance for real
                // ones.
                Invoice inv = new Invoice(row["SERV_ID"].ToString(), acctNo, "AC", "", dates, acctUtils[acctNo], row, balances == null ? null : prevBalance, diff);
                // Each invoice joins the shared bill cycle tables, which is why TestRates clears
                // them before and after.
                inv.AddToBillCycle();

                row["CHARGE"] = inv.Amount;
                row["PREV_BALANCE"] = prevBalance;
                // A previous balance of 12.50 plus a charge of 30.00 leaves 42.50.
                row["BALANCE"] = prevBalance + inv.Amount;
                if (balances != null)
                {
                    row["REF_NO"] = inv.RefNo;
                    row["hasPenalty"] = inv.HasPenalty;
                }
            }

            return dt;
        }
        /// <summary>
        /// Reads every code and description, ordered by code, into a fresh dictionary; a NULL in
        /// either column makes GetString throw.
        /// </summary>
        private Dictionary<string, string> QueryRatesDescs()
        {
            var dict = new Dictionary<string, string>();

            string q = $"SELECT RATE_CODE, [DESC] FROM {DbCfg.RateCodesTbl} ORDER BY RATE_CODE";

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(q, conn))
            {
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string code = reader.GetString(reader.GetOrdinal("RATE_CODE"));
                        string desc = reader.GetString(reader.GetOrdinal("DESC"));

                        // The indexer overwrites rather than throws, so a repeated code keeps its
                        // last description.
                        dict[code] = desc;
                    }
                }
            }

            return dict;
        }
        #endregion

        #region Buttons
        private async void btnBackup_Click(object sender, EventArgs e)
        {
            await DatabaseHelper.BackupPromptAsync(this);
        }
        /// <summary>
        /// Hands the backup button to other code that needs a reference to it.
        /// </summary>
        public ModernButton GetBackupButton()
        {
            return btnBackup;
        }
        /// <summary>
        /// Lets the user pick a .bak file, then restores it on a worker thread while the button is
        /// locked and the cursor shows work in progress.
        /// </summary>
        private async void btnRestore_Click(object sender, EventArgs e)
        {
            btnRestore.Enabled = false;
            this.Cursor = Cursors.AppStarting;
            // Pumps pending messages so the disabled button and cursor repaint before the modal
            // file dialog opens.
            Application.DoEvents();

            string? backupFilePath = null;
            using (var filedlg = new OpenFileDialog()
            {
                Title = "Select Backup File",
                Filter = "SQL Backup Files (*.bak)|*.bak"
            })
            {
                // The folder is resolved from the current working directory three levels up and
                // created if missing, so the dialog always opens on a real folder.
                var backupPath = Path.GetFullPath(@"..\..\..\Backups");
                Directory.CreateDirectory(backupPath);
                filedlg.InitialDirectory = backupPath;
                if (filedlg.ShowDialog() == DialogResult.OK)
                {
                    backupFilePath = filedlg.FileName;
                }
            }

            // A cancelled dialog leaves the path null, so the button and cursor are restored
            // before returning.
            if (string.IsNullOrEmpty(backupFilePath))
            {
                btnRestore.Enabled = true;
                this.Cursor = Cursors.Default;
                return; // User cancelled
            }

            // Task.Run keeps the restore off the UI thread; after the await the code is back on
            // the UI thread, where touching the button is allowed.
            Exception? ex = await Task.Run(() => DatabaseHelper.RestoreDatabase(backupFilePath));

            this.Cursor = Cursors.Default;
            btnRestore.Enabled = true;
            if (ex == null)
                MessageBox.Show($"Database restored successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show($"Error: {ex.Message}", "Restore Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Opens the validation window modeless, centred on and owned by this form.
        /// </summary>
        private void btnValidateDb_Click(object sender, EventArgs e)
        {
            var validate = new DALNETEC.SubForms.FormDatabaseValidate();
            validate.Center(this);
            validate.Show(this);
        }
        private void btnQuickBooks_Click(object sender, EventArgs e)
        {
            var quickbooks = new DALNETEC.SubForms.FormQuickBooks();
            quickbooks.Center(this);
            quickbooks.Show(this);
        }
        private void btnTestRates_Click(object sender, EventArgs e)
        {
            // The prompt appears only when the billing tab holds transactions; Cancel stops before
            // anything is cleared.
            if (BillCycle.TransTable.Rows.Count > 0 && MessageBox.Show("Current transactions open in Billing tab.\nRunning tests will clear any open Billing tab transactions.\nWould you like to continue?"
                    , "Overwrite Transactions", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                return;

            TestRates();
        }
        private void btnRemoveRate_Click(object sender, EventArgs e)
        {
            // Only Yes removes; the code comes from the current dropdown item.
            if (MessageBox.Show("Are you sure you want to permanently remove rate?", "Confirm Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                RemoveRate(ddRate.SelectedItem.ToString());
        }
        /// <summary>
        /// On success the dropdown is rebuilt from the database and the new code is selected by its
        /// upper-cased text before the box is cleared.
        /// </summary>
        private void btnAddRate_Click(object sender, EventArgs e)
        {
            Exception? ex = AddNewRate(txtNewRateCode.Text);
            if (ex == null)
            {
                MessageBox.Show("Successfully added rate code.");
                PopulateRateDropdown();
                ddRate.SelectedItem = txtNewRateCode.Text.ToUpper();
                txtNewRateCode.Text = "";
            }
            else
                MessageBox.Show($"Error adding new rate code: {ex.Message}", "Rate Code Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void btnSaveRate_Click(object sender, EventArgs e)
        {
            // Hidden before saving so the dirty flag is already down while the save runs.
            btnSaveRate.Visible = false;
            Exception? ex = SaveRateChanges();
            if (ex == null)
                MessageBox.Show($"Successfully saved rate changes.");
            else
                MessageBox.Show($"Error saving rate changes to database:\n{ex.Message}", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ratesTable = DatabaseHelper.RefreshRateTable();     // Will have absolutely no effect (refreshed in SaveRateChanges() method). Here for completeness.
            // Descriptions are re-read because the save may have changed the selected code's text.
            rates = QueryRatesDescs();  // refresh dictionary (name may change).
        }
        private void btnSaveSizeRate_Click(object sender, EventArgs e)
        {
            // Hidden first, like the rate Save button, so the size edits count as handled.
            btnSaveSizeRate.Visible = false;
            Exception? ex = SaveSizeRateChanges();
            if (ex == null)
                MessageBox.Show($"Successfully saved size rate changes.");
            else
                MessageBox.Show($"Error saving size rate changes to database:\n{ex.Message}", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ratesTable = DatabaseHelper.RefreshRateTable();     // Will have absolutely no effect (refreshed in SaveSizeRateChanges() method). Here for completeness.
        }
        #endregion

        #region General Controls
        /// <summary>
        /// Uses btnSaveRate.Visible as the unsaved-edits flag; on confirmation or no edits, index 0
        /// or below resets the editor, while a real code loads its data, unlocks the tier panels
        /// and becomes previousIndex.
        /// </summary>
        private void ddRate_SelectedIndexChanged(object sender, EventArgs e)     // Also triggers when page first loads.
        {

            if (btnSaveRate.Visible)     // User has attempted to type into text box
            {
                if (MessageBox.Show("Unsaved changes detected, would you like to continue anyway?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Setting SelectedIndex raises this event again; detaching first stops the
                    // revert from prompting a second time.
                    ddRate.SelectedIndexChanged -= ddRate_SelectedIndexChanged; //Temporarily remove listener for swap handler to prevent error.

                    ddRate.SelectedIndex = previousIndex;   // If user says no, revert back to rate code they had previously.

                    ddRate.SelectedIndexChanged += ddRate_SelectedIndexChanged;     // Re-register listener handler.
                    return; //do not have the next index be the selection.
                }
            }

            // Index -1 also lands here, so a cleared selection locks the editor like the
            // placeholder does.
            if (ddRate.SelectedIndex <= 0)      // If "Select Rate Code" or something blank is selected,
            {
                ClearRateUi();                  // Clear all reference boxes.
                DisableRateBoxes();             // disable all boxes again (because the error clearing re-enables all boxes).
                // Hidden after ClearRateUi, whose blanking of the description can show it; hiding
                // it also re-enables Test All Rates through btnSaveRate_VisibleChanged.
                btnSaveRate.Visible = false;
                btnTestRates.Enabled = true;
                txtRateDesc.Enabled = false;
                return;                         // Don't attempt to load data.
            }
            else
            {
                string rateCode = ddRate.SelectedItem.ToString();
                // LoadRateData does not touch the panels' Enabled state, so they are unlocked in
                // the loop below.
                LoadRateData(rateCode);
                foreach (var c in pnlRates.Controls)
                {
                    if (c is Panel panel)
                        panel.Enabled = true;
                }
                // Only real rate selections are remembered, so a revert never goes back to the
                // placeholder.
                previousIndex = ddRate.SelectedIndex;
            }

        }
        /// <summary>
        /// Keeps Water and Sewer for new codes opposite each other. Checking Water sets Sewer off,
        /// which raises this handler for Sewer, which sets Water to on again; that changes nothing,
        /// so the chain stops.
        /// </summary>
        private void rbAny_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton? rb = sender as RadioButton;
            if (rb != null)
            {
                if (rb.Name == "rbWater")
                {
                    rbSewer.Checked = !rb.Checked;
                }
                else
                {
                    rbWater.Checked = !rb.Checked;
                }
            }

        }
        /// <summary>
        /// Switches the size rows between W1 and S1 amounts, asking first when size edits are
        /// unsaved; declining checks the previous button again and keeps the edits and the Save
        /// button.
        /// </summary>
        private void rbSizeAny_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton? rb = sender as RadioButton;
            // Each switch raises the event for both buttons; only the newly checked one acts.
            if (rb == null || !rb.Checked)
                return;

            // Disable swapping handlers temporarily
            rbWaterSize.CheckedChanged -= rbSizeAny_CheckedChanged;
            rbSewerSize.CheckedChanged -= rbSizeAny_CheckedChanged;


            // btnSaveSizeRate.Visible is the flag for unsaved size edits.
            if (btnSaveSizeRate.Visible)     // User has swapped rate type since last SaveRate button appeared
            {
                if (MessageBox.Show("Unsaved Size Rate Changes.\nWould you like to continue?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Puts the check back on the other button, so the rows still show the code the
                    // edits belong to.
                    rb.Checked = false;                         // Dont't change anything.
                    if (rb == rbWaterSize)
                        rbSewerSize.Checked = true;
                    else if (rb == rbSewerSize)
                        rbWaterSize.Checked = true;

                    rbWaterSize.CheckedChanged += rbSizeAny_CheckedChanged;
                    rbSewerSize.CheckedChanged += rbSizeAny_CheckedChanged;

                    return; //do not have the next index be the selection.
                }
            }

            // If user wants to change ignored changes, populate that rate and continue editing (user may want to revert rates).
            if (rb == rbWaterSize)
                rbSewerSize.Checked = false;
            else
                rbWaterSize.Checked = false;

            // ReloadSizeRates picks W1 or S1 from rbWaterSize, so the buttons must be settled
            // first; its text writes show Save, hence the hide after it.
            ReloadSizeRates();
            btnSaveSizeRate.Visible = false;

            rbWaterSize.CheckedChanged += rbSizeAny_CheckedChanged;
            rbSewerSize.CheckedChanged += rbSizeAny_CheckedChanged;
        }
        private void txtAny_TextChanged(object sender, EventArgs e)     // Sets Save button as visible if anything changes.
        {
            // Any change to the description or a tier box, typed or set by code, marks the rate as
            // edited.
            btnSaveRate.Visible = true;

        }
        private void txtSizeRateAny_TextChanged(object sender, EventArgs e)     // Sets Save button as visible if anything changes.
        {
            // Attached to the template amount box and to each generated amount box after its first
            // fill.
            btnSaveSizeRate.Visible = true;
        }
        /// <summary>
        /// Shared by the Rate, Start and End boxes: only digits, the dot and control keys such as
        /// Backspace get through. A box holding 7 characters takes no more typed characters, so
        /// typing reaches at most 7.
        /// </summary>
        private void txtRateAny_KeyPress(object sender, KeyPressEventArgs e)    // Prevents the need for complex parsing for typed values under certain conditions.
        {
            // If too many characters are typed, block input.
            if ((sender as TextBox).Text.Length > 6 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            // Several dots pass this filter; the decimal or int parse at save time rejects them.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
        }
        #endregion

        #region MenuStrip
        /// <summary>
        /// Opens a table viewer chosen by the clicked item's Name: every case passes a DbCfg table,
        /// most add a column name, and three also pass a second DbCfg table named as an archive.
        /// </summary>
        private void viewTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form form = new Form();
            switch ((sender as ToolStripMenuItem).Name)
            {
                case "accountsToolStripMenuItem":
                    form = new FormViewTable(DbCfg.AccountsTbl, "ACCT_NO", DbCfg.ArchivedAccountsTbl);
                    form.Text = "Account Database Table";
                    break;
                case "serviceLocationsToolStripMenuItem":
                    form = new FormViewTable(DbCfg.ServiceTbl, "SERV_ID", DbCfg.ArchivedServiceTbl);
                    form.Text = "Service Location Database Table";
                    break;
                case "servicesToolStripMenuItem":
                    form = new FormViewTable(DbCfg.UtilityTbl, "UTIL_PK", DbCfg.ArchivedUtilityTbl);
                    form.Text = "Utility Database Table";
                    break;
                case "rateCodesToolStripMenuItem":
                    form = new FormViewTable(DbCfg.RateCodesTbl);
                    form.Text = "Rate Code Database Table";
                    break;
                case "rateAmountsToolStripMenuItem":
                    form = new FormViewTable(DbCfg.RateAmountsTbl, "RATE_CODE");
                    form.Text = "Rate Amounts Database Table";
                    break;
                case "usageHistoryALLToolStripMenuItem":
                    form = new FormViewTable(DbCfg.UsageHistoryTbl, "REF_NO");
                    form.Text = "Usage History Database Table";
                    break;
                // An item not listed here returns without showing anything.
                default:
                    return;
            }

            // Modeless and owned by this form, so several viewers can be open at once.
            form.Center(this);
            form.Show(this);
        }
        /// <summary>
        /// Each create window opens modeless, centred on and owned by this form.
        /// </summary>
        private void accountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCreateAccount formCreateAccount = new FormCreateAccount();
            formCreateAccount.Center(this);
            formCreateAccount.Show(this);
        }
        private void serviceLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCreateService formCreateService = new FormCreateService();
            formCreateService.Center(this);
            formCreateService.Show(this);
        }
        private void utilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCreateUtility formCreateUtility = new FormCreateUtility();
            formCreateUtility.Center(this);
            formCreateUtility.Show(this);
        }
        /// <summary>
        /// Keeps Test All Rates disabled while rate edits are unsaved, so the test can only run
        /// against saved amounts.
        /// </summary>
        private void btnSaveRate_VisibleChanged(object sender, EventArgs e)
            => btnTestRates.Enabled = !btnSaveRate.Visible;     // disable when showed
        private void FormPreviewBills_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ensure transactions are cleared after test page is closed
            BillCycle.ClearTables();
        }
        /// <summary>
        /// Lists customers whose balance is above zero, sorted as the user picks, in a printable
        /// report; it stops at once when QuickBooksHelper reports it is not ready.
        /// </summary>
        private void openBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!QuickBooksHelper.IsQuickBooksReady())
            {
                MessageBox.Show("QuickBooks must be open/ready to retrieve customer balances!","QuickBooks Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var openCustomers = new List<Customer>();
            List<Customer> qbCustomers = QuickBooksHelper.GetAccountsAsQbCustomers();

            foreach (var customer in qbCustomers)
            {
                // Customers with no entry in the balance lookup are left out, as are those with a
                // zero or negative balance.
                if (QuickBooksHelper.GetCustomerBalances().ContainsKey(customer.AcctNo))
                {
                    decimal balance = QuickBooksHelper.GetCustomerBalances()[customer.AcctNo];
                    if (balance > 0)
                    {
                        openCustomers.Add(new Customer(customer.FullName, customer.AcctNo,balance));
                    }
                }
            }

            // These names double as Customer property names, read by reflection when sorting.
            var filters = new List<string>() { "FullName", "AcctNo", "Balance" };
            using (FormReportSort form = new FormReportSort(((ToolStripMenuItem)sender).Text, filters, "FullName"))
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Sort by user option
                    if (form.SelectedSort == "Balance")
                    {
                        // Balance sorts largest first; the other choices sort ascending. A name
                        // with no matching property gives every row a null key, which leaves the
                        // list in its existing order.
                        openCustomers = openCustomers
                            .OrderByDescending(c => typeof(Customer).GetProperty(form.SelectedSort)?.GetValue(c))
                            .ToList();
                    }
                    else
                    {
                        openCustomers = openCustomers
                            .OrderBy(c => typeof(Customer).GetProperty(form.SelectedSort)?.GetValue(c))
                            .ToList();
                    }

                    PrintableDoc open = new PrintableDoc();
                    open.GenerateOpenBalanceReport(openCustomers, form.SelectedSort);
                    open.Preview();
                }
            }

        }
        /// <summary>
        /// Asks for a month and year, then builds and previews the usage summary for them.
        /// </summary>
        private void usageSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormReportSort form = new FormReportSort(((ToolStripMenuItem)sender).Text, true, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    PrintableDoc usage = new PrintableDoc();
                    usage.GenerateUsageSummaryReport(form.Month, form.Year);
                    usage.Preview();
                }
            }
        }
        private void dEPWaterUsageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormReportSort form = new FormReportSort(((ToolStripMenuItem)sender).Text, false, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Only the year is used: year Y covers 1 January of Y up to 1 January of Y+1.
                    DateTime start = new DateTime(form.Year, 1, 1);
                    PrintableDoc usage = new PrintableDoc();
                    usage.GenerateDEPWaterUsageReport(start, start.AddYears(1));
                    usage.Preview(false, true);
                }
            }
        }
        /// <summary>
        /// Same dialog as the usage summary, feeding the report by meter size.
        /// </summary>
        private void usageByMeterSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormReportSort form = new FormReportSort(((ToolStripMenuItem)sender).Text, true, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    PrintableDoc usage = new PrintableDoc();
                    usage.GenerateUsageBySizeReport(form.Month, form.Year);
                    usage.Preview();
                }
            }
        }
        /// <summary>
        /// Sort is by ACCT_NO or REV_FNAME, with an Any, Active or Inactive filter passed to the
        /// report.
        /// </summary>
        private void accountsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var filters = new List<string>() { "ACCT_NO", "REV_FNAME" };
            using (FormReportSort form = new FormReportSort(((ToolStripMenuItem)sender).Text, filters, "ACCT_NO", filterOptions: new List<string>() {"Any", "Active", "Inactive"}))
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    PrintableDoc acct = new PrintableDoc();
                    acct.GenerateAccountsReport(form.SelectedSort, form.SelectedFilter);
                    acct.Preview();
                }
            }
        }
        /// <summary>
        /// Same choices as the accounts report, feeding the contacts report.
        /// </summary>
        private void accountContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var filters = new List<string>() { "ACCT_NO", "REV_FNAME" };
            using (FormReportSort form = new FormReportSort(((ToolStripMenuItem)sender).Text, filters, "ACCT_NO", filterOptions: new List<string>() { "Any", "Active", "Inactive" }))
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    PrintableDoc acct = new PrintableDoc();
                    acct.GenerateAccountContactsReport(form.SelectedSort, form.SelectedFilter);
                    acct.Preview();
                }
            }
        }
        /// <summary>
        /// Runs a report defined by the template stored in the clicked item's Tag; the template
        /// supplies the title and sort options.
        /// </summary>
        private void genericToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportTemplate template = (ReportTemplate)((ToolStripMenuItem)sender).Tag;
            using (FormReportSort form = new FormReportSort(template.Name, template.SortOptions, "ACCT_NO", filterOptions: new List<string>() { "Any", "Active", "Inactive" }))
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    PrintableDoc print = new PrintableDoc();
                    print.GenerateReport(template, form.SelectedSort);
                    print.Preview();
                }
            }
        }
        /// <summary>
        /// Opens the template editor modeless, owned by this form.
        /// </summary>
        private void newReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var newReport = new DALNETEC.Settings.FormNewReport();
            newReport.Center(this);
            newReport.Show(this);
        }
        /// <summary>
        /// Adds one Reports item per named template in Reporting\Templates.json beside the program,
        /// then always adds a "(New Report Template)" item last.
        /// </summary>
        private void LoadReportsMenu()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reporting", "Templates.json");
            // A missing or zero-byte file is skipped, since deserializing empty text would throw;
            // the new-template item is still added.
            if (File.Exists(path) && new FileInfo(path).Length != 0)
            {
                var json = File.ReadAllText(path);
                // A file holding JSON null yields an empty list instead of null.
                var templates = JsonSerializer.Deserialize<List<ReportTemplate>>(json) ?? new();

                foreach (var t in templates)
                {
                    // Unnamed templates are skipped, as they would give a blank menu item.
                    if (string.IsNullOrWhiteSpace(t.Name)) continue;

                    var item = new ToolStripMenuItem(t.Name)
                    {
                        Tag = t
                    };
                    // All template items share one handler, which finds its template through Tag.
                    item.Click += genericToolStripMenuItem_Click;
                    reportsToolStripMenuItem.DropDownItems.Add(item);
                }
            }

            var newItem = new ToolStripMenuItem("(New Report Template)");
            newItem.Click += newReportToolStripMenuItem_Click;
            reportsToolStripMenuItem.DropDownItems.Add(newItem);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it exists, then lets the Form base
            // dispose the child controls.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSettings));
            pnlServices = new Panel();
            pnlUtilities = new Panel();
            lblStatus = new Label();
            pnlServiceItems = new Panel();
            checkBox1 = new CheckBox();
            cbActive4 = new CheckBox();
            cbActive3 = new CheckBox();
            cbActive2 = new CheckBox();
            label1 = new Label();
            cbActive1 = new CheckBox();
            lblUtility4 = new Label();
            lblUtility3 = new Label();
            lblUtility2 = new Label();
            lblUtility1 = new Label();
            lblService = new Label();
            lblServices = new Label();
            btnAdvanced = new Button();
            msSettings = new MenuStrip();
            preferencesToolStripMenuItem = new ToolStripMenuItem();
            viewTableToolStripMenuItem = new ToolStripMenuItem();
            accountsToolStripMenuItem = new ToolStripMenuItem();
            serviceLocationsToolStripMenuItem = new ToolStripMenuItem();
            servicesToolStripMenuItem = new ToolStripMenuItem();
            rateCodesToolStripMenuItem = new ToolStripMenuItem();
            rateAmountsToolStripMenuItem = new ToolStripMenuItem();
            usageHistoryALLToolStripMenuItem = new ToolStripMenuItem();
            createNewToolStripMenuItem = new ToolStripMenuItem();
            accountToolStripMenuItem = new ToolStripMenuItem();
            serviceLocationToolStripMenuItem = new ToolStripMenuItem();
            utilityToolStripMenuItem = new ToolStripMenuItem();
            meterToolStripMenuItem = new ToolStripMenuItem();
            rateCodeToolStripMenuItem = new ToolStripMenuItem();
            reportsToolStripMenuItem = new ToolStripMenuItem();
            accountsToolStripMenuItem1 = new ToolStripMenuItem();
            accountContactsToolStripMenuItem = new ToolStripMenuItem();
            openBalanceToolStripMenuItem = new ToolStripMenuItem();
            pastDueAccountsToolStripMenuItem = new ToolStripMenuItem();
            usageToolStripMenuItem = new ToolStripMenuItem();
            usageSummaryToolStripMenuItem = new ToolStripMenuItem();
            usageByMeterSizeToolStripMenuItem = new ToolStripMenuItem();
            dEPWaterUsageToolStripMenuItem = new ToolStripMenuItem();
            meterSizeToolStripMenuItem = new ToolStripMenuItem();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            lblRate = new Label();
            rbWater = new RadioButton();
            rbSewer = new RadioButton();
            lblSizeRate = new Label();
            btnAddRate = new Button();
            btnAdd = new Button();
            btnRemove = new Button();
            pbService2 = new PictureBox();
            pbService1 = new PictureBox();
            pictureBox1 = new PictureBox();
            pbService3 = new PictureBox();
            pbService4 = new PictureBox();
            btnCompany = new Button();
            pnlSizeRateChange = new ModernPanel();
            btnSaveSizeRate = new ModernButton();
            pnlSizeRates = new Panel();
            rbSewerSize = new RadioButton();
            rbWaterSize = new RadioButton();
            pnlSizeRate = new Panel();
            txtSize = new ModernTextBox();
            txtSizeRateAmount = new ModernTextBox();
            label9 = new Label();
            label10 = new Label();
            pnlRateChange = new ModernPanel();
            btnSaveRate = new ModernButton();
            btnTestRates = new ModernButton();
            txtRateDesc = new ModernTextBox();
            ddRate = new ModernComboBox();
            btnRemoveRate = new Button();
            pnlRates = new Panel();
            pnlTier004 = new Panel();
            txtTier004 = new ModernTextBox();
            txtEnd004 = new ModernTextBox();
            txtBeg004 = new ModernTextBox();
            txtRate004 = new ModernTextBox();
            pnlTier002 = new Panel();
            txtTier002 = new ModernTextBox();
            txtEnd002 = new ModernTextBox();
            txtBeg002 = new ModernTextBox();
            txtRate002 = new ModernTextBox();
            pnlTier003 = new Panel();
            txtTier003 = new ModernTextBox();
            txtEnd003 = new ModernTextBox();
            txtBeg003 = new ModernTextBox();
            txtRate003 = new ModernTextBox();
            pnlTier001 = new Panel();
            txtTier001 = new ModernTextBox();
            txtEnd001 = new ModernTextBox();
            txtBeg001 = new ModernTextBox();
            txtRate001 = new ModernTextBox();
            pnlTier01 = new Panel();
            txtTier01 = new ModernTextBox();
            txtEnd01 = new ModernTextBox();
            txtBeg01 = new ModernTextBox();
            txtRate01 = new ModernTextBox();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            modernPanel2 = new ModernPanel();
            modernButton1 = new ModernButton();
            modernButton2 = new ModernButton();
            modernButton3 = new ModernButton();
            modernPanel1 = new ModernPanel();
            btnBackup = new ModernButton();
            btnRestore = new ModernButton();
            btnValidate = new ModernButton();
            xpnlCompanyInfo = new ExpandablePanel();
            label3 = new Label();
            btnEditNotes = new Button();
            rtbCompanyInfo = new RichTextBox();
            txtNewRateCode = new ModernPlaceholderTextBox();
            pnlServices.SuspendLayout();
            pnlUtilities.SuspendLayout();
            pnlServiceItems.SuspendLayout();
            msSettings.SuspendLayout();
            ((ISupportInitialize)pbService2).BeginInit();
            ((ISupportInitialize)pbService1).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pbService3).BeginInit();
            ((ISupportInitialize)pbService4).BeginInit();
            pnlSizeRateChange.SuspendLayout();
            pnlSizeRates.SuspendLayout();
            pnlSizeRate.SuspendLayout();
            pnlRateChange.SuspendLayout();
            pnlRates.SuspendLayout();
            pnlTier004.SuspendLayout();
            pnlTier002.SuspendLayout();
            pnlTier003.SuspendLayout();
            pnlTier001.SuspendLayout();
            pnlTier01.SuspendLayout();
            modernPanel2.SuspendLayout();
            modernPanel1.SuspendLayout();
            xpnlCompanyInfo.SuspendLayout();
            SuspendLayout();
            // 
            // pnlServices
            // 
            pnlServices.BorderStyle = BorderStyle.FixedSingle;
            pnlServices.Controls.Add(btnAdd);
            pnlServices.Controls.Add(btnRemove);
            pnlServices.Controls.Add(pnlUtilities);
            pnlServices.Controls.Add(lblServices);
            pnlServices.Controls.Add(btnAdvanced);
            pnlServices.Location = new Point(1370, 689);
            pnlServices.Name = "pnlServices";
            pnlServices.Size = new Size(335, 244);
            pnlServices.TabIndex = 5;
            // 
            // pnlUtilities
            // 
            pnlUtilities.BackColor = Color.White;
            pnlUtilities.BorderStyle = BorderStyle.FixedSingle;
            pnlUtilities.Controls.Add(lblStatus);
            pnlUtilities.Controls.Add(pnlServiceItems);
            pnlUtilities.Controls.Add(lblService);
            pnlUtilities.Location = new Point(3, 41);
            pnlUtilities.Name = "pnlUtilities";
            pnlUtilities.Size = new Size(327, 198);
            pnlUtilities.TabIndex = 13;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.Location = new Point(250, 3);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(72, 20);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Available";
            // 
            // pnlServiceItems
            // 
            pnlServiceItems.BorderStyle = BorderStyle.FixedSingle;
            pnlServiceItems.Controls.Add(checkBox1);
            pnlServiceItems.Controls.Add(cbActive4);
            pnlServiceItems.Controls.Add(cbActive3);
            pnlServiceItems.Controls.Add(cbActive2);
            pnlServiceItems.Controls.Add(label1);
            pnlServiceItems.Controls.Add(cbActive1);
            pnlServiceItems.Controls.Add(lblUtility4);
            pnlServiceItems.Controls.Add(lblUtility3);
            pnlServiceItems.Controls.Add(lblUtility2);
            pnlServiceItems.Controls.Add(lblUtility1);
            pnlServiceItems.Controls.Add(pbService2);
            pnlServiceItems.Controls.Add(pbService1);
            pnlServiceItems.Controls.Add(pictureBox1);
            pnlServiceItems.Controls.Add(pbService3);
            pnlServiceItems.Controls.Add(pbService4);
            pnlServiceItems.Enabled = false;
            pnlServiceItems.Location = new Point(-1, 24);
            pnlServiceItems.Name = "pnlServiceItems";
            pnlServiceItems.Size = new Size(327, 173);
            pnlServiceItems.TabIndex = 1;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox1.Location = new Point(259, 146);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(15, 14);
            checkBox1.TabIndex = 3;
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // cbActive4
            // 
            cbActive4.AutoSize = true;
            cbActive4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbActive4.Location = new Point(259, 113);
            cbActive4.Name = "cbActive4";
            cbActive4.Size = new Size(15, 14);
            cbActive4.TabIndex = 3;
            cbActive4.UseVisualStyleBackColor = true;
            // 
            // cbActive3
            // 
            cbActive3.AutoSize = true;
            cbActive3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbActive3.Location = new Point(259, 78);
            cbActive3.Name = "cbActive3";
            cbActive3.Size = new Size(15, 14);
            cbActive3.TabIndex = 3;
            cbActive3.UseVisualStyleBackColor = true;
            // 
            // cbActive2
            // 
            cbActive2.AutoSize = true;
            cbActive2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbActive2.Location = new Point(259, 43);
            cbActive2.Name = "cbActive2";
            cbActive2.Size = new Size(15, 14);
            cbActive2.TabIndex = 3;
            cbActive2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(34, 142);
            label1.Name = "label1";
            label1.Size = new Size(41, 20);
            label1.TabIndex = 0;
            label1.Text = "Misc";
            // 
            // cbActive1
            // 
            cbActive1.AutoSize = true;
            cbActive1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbActive1.Location = new Point(259, 7);
            cbActive1.Name = "cbActive1";
            cbActive1.Size = new Size(15, 14);
            cbActive1.TabIndex = 3;
            cbActive1.UseVisualStyleBackColor = true;
            // 
            // lblUtility4
            // 
            lblUtility4.AutoSize = true;
            lblUtility4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUtility4.Location = new Point(34, 109);
            lblUtility4.Name = "lblUtility4";
            lblUtility4.Size = new Size(85, 20);
            lblUtility4.TabIndex = 0;
            lblUtility4.Text = "Sewer Imp";
            // 
            // lblUtility3
            // 
            lblUtility3.AutoSize = true;
            lblUtility3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUtility3.Location = new Point(34, 74);
            lblUtility3.Name = "lblUtility3";
            lblUtility3.Size = new Size(110, 20);
            lblUtility3.TabIndex = 0;
            lblUtility3.Text = "Improvements";
            // 
            // lblUtility2
            // 
            lblUtility2.AutoSize = true;
            lblUtility2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUtility2.Location = new Point(34, 39);
            lblUtility2.Name = "lblUtility2";
            lblUtility2.Size = new Size(54, 20);
            lblUtility2.TabIndex = 0;
            lblUtility2.Text = "Sewer";
            // 
            // lblUtility1
            // 
            lblUtility1.AutoSize = true;
            lblUtility1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUtility1.Location = new Point(34, 4);
            lblUtility1.Name = "lblUtility1";
            lblUtility1.Size = new Size(52, 20);
            lblUtility1.TabIndex = 0;
            lblUtility1.Text = "Water";
            // 
            // lblService
            // 
            lblService.AutoSize = true;
            lblService.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblService.Location = new Point(33, 3);
            lblService.Name = "lblService";
            lblService.Size = new Size(51, 20);
            lblService.TabIndex = 0;
            lblService.Text = "Name";
            // 
            // lblServices
            // 
            lblServices.AutoSize = true;
            lblServices.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServices.Location = new Point(3, 4);
            lblServices.Name = "lblServices";
            lblServices.Size = new Size(72, 24);
            lblServices.TabIndex = 0;
            lblServices.Text = "Utilities:";
            // 
            // btnAdvanced
            // 
            btnAdvanced.BackColor = Color.Gainsboro;
            btnAdvanced.FlatAppearance.BorderColor = Color.Silver;
            btnAdvanced.FlatAppearance.BorderSize = 2;
            btnAdvanced.FlatStyle = FlatStyle.Flat;
            btnAdvanced.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdvanced.Location = new Point(249, 6);
            btnAdvanced.Name = "btnAdvanced";
            btnAdvanced.Size = new Size(81, 25);
            btnAdvanced.TabIndex = 2;
            btnAdvanced.Text = "Advanced";
            btnAdvanced.UseVisualStyleBackColor = false;
            // 
            // msSettings
            // 
            msSettings.Items.AddRange(new ToolStripItem[] { preferencesToolStripMenuItem, viewTableToolStripMenuItem, createNewToolStripMenuItem, reportsToolStripMenuItem });
            msSettings.Location = new Point(0, 0);
            msSettings.Name = "msSettings";
            msSettings.Size = new Size(1728, 24);
            msSettings.TabIndex = 6;
            msSettings.Text = "menuStrip1";
            // 
            // preferencesToolStripMenuItem
            // 
            preferencesToolStripMenuItem.Enabled = false;
            preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            preferencesToolStripMenuItem.Size = new Size(80, 20);
            preferencesToolStripMenuItem.Text = "Preferences";
            // 
            // viewTableToolStripMenuItem
            // 
            viewTableToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { accountsToolStripMenuItem, serviceLocationsToolStripMenuItem, servicesToolStripMenuItem, rateCodesToolStripMenuItem, rateAmountsToolStripMenuItem, usageHistoryALLToolStripMenuItem });
            viewTableToolStripMenuItem.Name = "viewTableToolStripMenuItem";
            viewTableToolStripMenuItem.Size = new Size(74, 20);
            viewTableToolStripMenuItem.Text = "View Table";
            // 
            // accountsToolStripMenuItem
            // 
            accountsToolStripMenuItem.Name = "accountsToolStripMenuItem";
            accountsToolStripMenuItem.Size = new Size(194, 22);
            accountsToolStripMenuItem.Text = "Accounts";
            accountsToolStripMenuItem.Click += viewTableToolStripMenuItem_Click;
            // 
            // serviceLocationsToolStripMenuItem
            // 
            serviceLocationsToolStripMenuItem.Name = "serviceLocationsToolStripMenuItem";
            serviceLocationsToolStripMenuItem.Size = new Size(194, 22);
            serviceLocationsToolStripMenuItem.Text = "Service Locations";
            serviceLocationsToolStripMenuItem.Click += viewTableToolStripMenuItem_Click;
            // 
            // servicesToolStripMenuItem
            // 
            servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            servicesToolStripMenuItem.Size = new Size(194, 22);
            servicesToolStripMenuItem.Text = "Utilities";
            servicesToolStripMenuItem.Click += viewTableToolStripMenuItem_Click;
            // 
            // rateCodesToolStripMenuItem
            // 
            rateCodesToolStripMenuItem.Name = "rateCodesToolStripMenuItem";
            rateCodesToolStripMenuItem.Size = new Size(194, 22);
            rateCodesToolStripMenuItem.Text = "Rate Codes";
            rateCodesToolStripMenuItem.Click += viewTableToolStripMenuItem_Click;
            // 
            // rateAmountsToolStripMenuItem
            // 
            rateAmountsToolStripMenuItem.Name = "rateAmountsToolStripMenuItem";
            rateAmountsToolStripMenuItem.Size = new Size(194, 22);
            rateAmountsToolStripMenuItem.Text = "Rate Amounts";
            rateAmountsToolStripMenuItem.Click += viewTableToolStripMenuItem_Click;
            // 
            // usageHistoryALLToolStripMenuItem
            // 
            usageHistoryALLToolStripMenuItem.Name = "usageHistoryALLToolStripMenuItem";
            usageHistoryALLToolStripMenuItem.Size = new Size(194, 22);
            usageHistoryALLToolStripMenuItem.Text = "Usage History (Recent)";
            usageHistoryALLToolStripMenuItem.Click += viewTableToolStripMenuItem_Click;
            // 
            // createNewToolStripMenuItem
            // 
            createNewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { accountToolStripMenuItem, serviceLocationToolStripMenuItem, utilityToolStripMenuItem, meterToolStripMenuItem, rateCodeToolStripMenuItem });
            createNewToolStripMenuItem.Name = "createNewToolStripMenuItem";
            createNewToolStripMenuItem.Size = new Size(80, 20);
            createNewToolStripMenuItem.Text = "Create New";
            // 
            // accountToolStripMenuItem
            // 
            accountToolStripMenuItem.Name = "accountToolStripMenuItem";
            accountToolStripMenuItem.Size = new Size(180, 22);
            accountToolStripMenuItem.Text = "Account";
            accountToolStripMenuItem.Click += accountToolStripMenuItem_Click;
            // 
            // serviceLocationToolStripMenuItem
            // 
            serviceLocationToolStripMenuItem.Name = "serviceLocationToolStripMenuItem";
            serviceLocationToolStripMenuItem.Size = new Size(180, 22);
            serviceLocationToolStripMenuItem.Text = "Service Location";
            serviceLocationToolStripMenuItem.Click += serviceLocationToolStripMenuItem_Click;
            // 
            // utilityToolStripMenuItem
            // 
            utilityToolStripMenuItem.Name = "utilityToolStripMenuItem";
            utilityToolStripMenuItem.Size = new Size(180, 22);
            utilityToolStripMenuItem.Text = "Utility";
            utilityToolStripMenuItem.Click += utilityToolStripMenuItem_Click;
            // 
            // meterToolStripMenuItem
            // 
            meterToolStripMenuItem.Enabled = false;
            meterToolStripMenuItem.Name = "meterToolStripMenuItem";
            meterToolStripMenuItem.Size = new Size(180, 22);
            meterToolStripMenuItem.Text = "Meter";
            // 
            // rateCodeToolStripMenuItem
            // 
            rateCodeToolStripMenuItem.Enabled = false;
            rateCodeToolStripMenuItem.Name = "rateCodeToolStripMenuItem";
            rateCodeToolStripMenuItem.Size = new Size(180, 22);
            rateCodeToolStripMenuItem.Text = "Rate Code";
            // 
            // reportsToolStripMenuItem
            // 
            reportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { accountsToolStripMenuItem1, accountContactsToolStripMenuItem, openBalanceToolStripMenuItem, pastDueAccountsToolStripMenuItem, usageToolStripMenuItem, usageSummaryToolStripMenuItem, usageByMeterSizeToolStripMenuItem, dEPWaterUsageToolStripMenuItem, meterSizeToolStripMenuItem });
            reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            reportsToolStripMenuItem.Size = new Size(59, 20);
            reportsToolStripMenuItem.Text = "Reports";
            // 
            // accountsToolStripMenuItem1
            // 
            accountsToolStripMenuItem1.Name = "accountsToolStripMenuItem1";
            accountsToolStripMenuItem1.Size = new Size(180, 22);
            accountsToolStripMenuItem1.Text = "Accounts";
            accountsToolStripMenuItem1.Click += accountsToolStripMenuItem1_Click;
            // 
            // accountContactsToolStripMenuItem
            // 
            accountContactsToolStripMenuItem.Name = "accountContactsToolStripMenuItem";
            accountContactsToolStripMenuItem.Size = new Size(180, 22);
            accountContactsToolStripMenuItem.Text = "Account Contacts";
            accountContactsToolStripMenuItem.Click += accountContactsToolStripMenuItem_Click;
            // 
            // openBalanceToolStripMenuItem
            // 
            openBalanceToolStripMenuItem.Name = "openBalanceToolStripMenuItem";
            openBalanceToolStripMenuItem.Size = new Size(180, 22);
            openBalanceToolStripMenuItem.Text = "Open Balance";
            openBalanceToolStripMenuItem.Click += openBalanceToolStripMenuItem_Click;
            // 
            // pastDueAccountsToolStripMenuItem
            // 
            pastDueAccountsToolStripMenuItem.Enabled = false;
            pastDueAccountsToolStripMenuItem.Name = "pastDueAccountsToolStripMenuItem";
            pastDueAccountsToolStripMenuItem.Size = new Size(180, 22);
            pastDueAccountsToolStripMenuItem.Text = "Past Due Accounts";
            // 
            // usageToolStripMenuItem
            // 
            usageToolStripMenuItem.Enabled = false;
            usageToolStripMenuItem.Name = "usageToolStripMenuItem";
            usageToolStripMenuItem.Size = new Size(180, 22);
            usageToolStripMenuItem.Text = "Usage";
            // 
            // usageSummaryToolStripMenuItem
            // 
            usageSummaryToolStripMenuItem.Name = "usageSummaryToolStripMenuItem";
            usageSummaryToolStripMenuItem.Size = new Size(180, 22);
            usageSummaryToolStripMenuItem.Text = "Usage Summary";
            usageSummaryToolStripMenuItem.Click += usageSummaryToolStripMenuItem_Click;
            // 
            // usageByMeterSizeToolStripMenuItem
            // 
            usageByMeterSizeToolStripMenuItem.Name = "usageByMeterSizeToolStripMenuItem";
            usageByMeterSizeToolStripMenuItem.Size = new Size(180, 22);
            usageByMeterSizeToolStripMenuItem.Text = "Usage By Meter Size";
            usageByMeterSizeToolStripMenuItem.Click += usageByMeterSizeToolStripMenuItem_Click;
            // 
            // dEPWaterUsageToolStripMenuItem
            // 
            dEPWaterUsageToolStripMenuItem.Name = "dEPWaterUsageToolStripMenuItem";
            dEPWaterUsageToolStripMenuItem.Size = new Size(180, 22);
            dEPWaterUsageToolStripMenuItem.Text = "DEP Water Usage";
            dEPWaterUsageToolStripMenuItem.Click += dEPWaterUsageToolStripMenuItem_Click;
            // 
            // meterSizeToolStripMenuItem
            // 
            meterSizeToolStripMenuItem.Enabled = false;
            meterSizeToolStripMenuItem.Name = "meterSizeToolStripMenuItem";
            meterSizeToolStripMenuItem.Size = new Size(180, 22);
            meterSizeToolStripMenuItem.Text = "Meter Size";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(1252, 632);
            label4.Name = "label4";
            label4.Size = new Size(160, 20);
            label4.TabIndex = 13;
            label4.Text = "TO BE REMOVED:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(8, 30);
            label5.Name = "label5";
            label5.Size = new Size(81, 21);
            label5.TabIndex = 15;
            label5.Text = " Database";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(170, 30);
            label6.Name = "label6";
            label6.Size = new Size(48, 21);
            label6.TabIndex = 17;
            label6.Text = " Misc";
            // 
            // lblRate
            // 
            lblRate.AutoSize = true;
            lblRate.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRate.Location = new Point(8, 218);
            lblRate.Name = "lblRate";
            lblRate.Size = new Size(54, 21);
            lblRate.TabIndex = 19;
            lblRate.Text = " Rates";
            // 
            // rbWater
            // 
            rbWater.AutoSize = true;
            rbWater.Checked = true;
            rbWater.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbWater.Location = new Point(57, 666);
            rbWater.Name = "rbWater";
            rbWater.Size = new Size(66, 24);
            rbWater.TabIndex = 22;
            rbWater.TabStop = true;
            rbWater.Text = "Water";
            rbWater.UseVisualStyleBackColor = true;
            rbWater.CheckedChanged += rbAny_CheckedChanged;
            // 
            // rbSewer
            // 
            rbSewer.AutoSize = true;
            rbSewer.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbSewer.Location = new Point(140, 666);
            rbSewer.Name = "rbSewer";
            rbSewer.Size = new Size(67, 24);
            rbSewer.TabIndex = 22;
            rbSewer.Text = "Sewer";
            rbSewer.UseVisualStyleBackColor = true;
            rbSewer.CheckedChanged += rbAny_CheckedChanged;
            // 
            // lblSizeRate
            // 
            lblSizeRate.AutoSize = true;
            lblSizeRate.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSizeRate.Location = new Point(391, 218);
            lblSizeRate.Name = "lblSizeRate";
            lblSizeRate.Size = new Size(98, 21);
            lblSizeRate.TabIndex = 23;
            lblSizeRate.Text = "Rate by Size";
            lblSizeRate.Visible = false;
            // 
            // btnAddRate
            // 
            btnAddRate.BackColor = Color.Transparent;
            btnAddRate.BackgroundImage = Resources.icons8_add_32;
            btnAddRate.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddRate.FlatAppearance.BorderSize = 0;
            btnAddRate.FlatStyle = FlatStyle.Flat;
            btnAddRate.Location = new Point(269, 634);
            btnAddRate.Name = "btnAddRate";
            btnAddRate.Size = new Size(24, 24);
            btnAddRate.TabIndex = 13;
            btnAddRate.UseVisualStyleBackColor = false;
            btnAddRate.Click += btnAddRate_Click;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.Transparent;
            btnAdd.BackgroundImage = Resources.icons8_add_32;
            btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            btnAdd.FlatAppearance.BorderSize = 0;
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Location = new Point(185, 5);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(28, 28);
            btnAdd.TabIndex = 12;
            btnAdd.UseVisualStyleBackColor = false;
            // 
            // btnRemove
            // 
            btnRemove.BackColor = Color.Transparent;
            btnRemove.BackgroundImage = Resources.icons8_minus_32;
            btnRemove.BackgroundImageLayout = ImageLayout.Stretch;
            btnRemove.FlatAppearance.BorderSize = 0;
            btnRemove.FlatStyle = FlatStyle.Flat;
            btnRemove.Location = new Point(215, 5);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(28, 28);
            btnRemove.TabIndex = 12;
            btnRemove.UseVisualStyleBackColor = false;
            // 
            // pbService2
            // 
            pbService2.BackColor = Color.Transparent;
            pbService2.Image = Resources.icons8_manhole_cover_321;
            pbService2.Location = new Point(8, 39);
            pbService2.Name = "pbService2";
            pbService2.Size = new Size(20, 20);
            pbService2.SizeMode = PictureBoxSizeMode.Zoom;
            pbService2.TabIndex = 1;
            pbService2.TabStop = false;
            // 
            // pbService1
            // 
            pbService1.BackColor = Color.Transparent;
            pbService1.Image = Resources.icons8_water_32;
            pbService1.Location = new Point(8, 4);
            pbService1.Name = "pbService1";
            pbService1.Size = new Size(20, 20);
            pbService1.SizeMode = PictureBoxSizeMode.Zoom;
            pbService1.TabIndex = 1;
            pbService1.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Image = Resources.icons8_tools_32;
            pictureBox1.Location = new Point(8, 142);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(20, 20);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // pbService3
            // 
            pbService3.BackColor = Color.Transparent;
            pbService3.Image = Resources.icons8_tools_32;
            pbService3.Location = new Point(8, 74);
            pbService3.Name = "pbService3";
            pbService3.Size = new Size(20, 20);
            pbService3.SizeMode = PictureBoxSizeMode.Zoom;
            pbService3.TabIndex = 1;
            pbService3.TabStop = false;
            // 
            // pbService4
            // 
            pbService4.BackColor = Color.Transparent;
            pbService4.Image = Resources.icons8_tools_32;
            pbService4.Location = new Point(8, 109);
            pbService4.Name = "pbService4";
            pbService4.Size = new Size(20, 20);
            pbService4.SizeMode = PictureBoxSizeMode.Zoom;
            pbService4.TabIndex = 1;
            pbService4.TabStop = false;
            // 
            // btnCompany
            // 
            btnCompany.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCompany.BackColor = Color.WhiteSmoke;
            btnCompany.BackgroundImage = Resources.icons8_edit_32;
            btnCompany.BackgroundImageLayout = ImageLayout.Stretch;
            btnCompany.FlatAppearance.BorderSize = 0;
            btnCompany.FlatStyle = FlatStyle.Flat;
            btnCompany.Location = new Point(497, 200);
            btnCompany.Name = "btnCompany";
            btnCompany.Size = new Size(28, 28);
            btnCompany.TabIndex = 12;
            btnCompany.UseVisualStyleBackColor = false;
            // 
            // pnlSizeRateChange
            // 
            pnlSizeRateChange.BackColor = Color.Transparent;
            pnlSizeRateChange.BackgroundFill = Color.White;
            pnlSizeRateChange.BorderColor = Color.LightGray;
            pnlSizeRateChange.BorderRadius = 12;
            pnlSizeRateChange.BorderThickness = 1.2F;
            pnlSizeRateChange.Controls.Add(btnSaveSizeRate);
            pnlSizeRateChange.Controls.Add(pnlSizeRates);
            pnlSizeRateChange.Location = new Point(391, 242);
            pnlSizeRateChange.Name = "pnlSizeRateChange";
            pnlSizeRateChange.Size = new Size(179, 351);
            pnlSizeRateChange.TabIndex = 13;
            pnlSizeRateChange.Visible = false;
            // 
            // btnSaveSizeRate
            // 
            btnSaveSizeRate.BackColor = Color.Transparent;
            btnSaveSizeRate.BorderColor = Color.Transparent;
            btnSaveSizeRate.BorderRadius = 6;
            btnSaveSizeRate.BorderThickness = 1.2F;
            btnSaveSizeRate.ButtonImage = Resources.icons8_save_32;
            btnSaveSizeRate.ButtonText = "";
            btnSaveSizeRate.Cursor = Cursors.Hand;
            btnSaveSizeRate.DefaultColor = Color.White;
            btnSaveSizeRate.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            btnSaveSizeRate.Font = new Font("Segoe UI", 11F);
            btnSaveSizeRate.HoverColor = Color.WhiteSmoke;
            btnSaveSizeRate.ImageAlign = ContentAlignment.MiddleRight;
            btnSaveSizeRate.ImagePaddingRight = 0;
            btnSaveSizeRate.ImageSize = new Size(32, 32);
            btnSaveSizeRate.ImageTintColor = Color.DodgerBlue;
            btnSaveSizeRate.Location = new Point(142, 312);
            btnSaveSizeRate.ModernTextColor = Color.Black;
            btnSaveSizeRate.Name = "btnSaveSizeRate";
            btnSaveSizeRate.Size = new Size(32, 32);
            btnSaveSizeRate.TabIndex = 6;
            btnSaveSizeRate.TextAlign = ContentAlignment.MiddleCenter;
            btnSaveSizeRate.Click += btnSaveSizeRate_Click;
            // 
            // pnlSizeRates
            // 
            pnlSizeRates.Controls.Add(rbSewerSize);
            pnlSizeRates.Controls.Add(rbWaterSize);
            pnlSizeRates.Controls.Add(pnlSizeRate);
            pnlSizeRates.Controls.Add(label9);
            pnlSizeRates.Controls.Add(label10);
            pnlSizeRates.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pnlSizeRates.Location = new Point(4, 3);
            pnlSizeRates.Name = "pnlSizeRates";
            pnlSizeRates.Size = new Size(170, 307);
            pnlSizeRates.TabIndex = 2;
            // 
            // rbSewerSize
            // 
            rbSewerSize.AutoSize = true;
            rbSewerSize.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbSewerSize.Location = new Point(93, 3);
            rbSewerSize.Name = "rbSewerSize";
            rbSewerSize.Size = new Size(67, 24);
            rbSewerSize.TabIndex = 24;
            rbSewerSize.Text = "Sewer";
            rbSewerSize.UseVisualStyleBackColor = true;
            rbSewerSize.CheckedChanged += rbSizeAny_CheckedChanged;
            // 
            // rbWaterSize
            // 
            rbWaterSize.AutoSize = true;
            rbWaterSize.Checked = true;
            rbWaterSize.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbWaterSize.Location = new Point(10, 3);
            rbWaterSize.Name = "rbWaterSize";
            rbWaterSize.Size = new Size(66, 24);
            rbWaterSize.TabIndex = 25;
            rbWaterSize.TabStop = true;
            rbWaterSize.Text = "Water";
            rbWaterSize.UseVisualStyleBackColor = true;
            rbWaterSize.CheckedChanged += rbSizeAny_CheckedChanged;
            // 
            // pnlSizeRate
            // 
            pnlSizeRate.Controls.Add(txtSize);
            pnlSizeRate.Controls.Add(txtSizeRateAmount);
            pnlSizeRate.Location = new Point(0, 58);
            pnlSizeRate.Name = "pnlSizeRate";
            pnlSizeRate.Size = new Size(170, 32);
            pnlSizeRate.TabIndex = 24;
            // 
            // txtSize
            // 
            txtSize.BackColor = Color.Transparent;
            txtSize.BackgroundColor = Color.White;
            txtSize.BorderColor = Color.LightGray;
            txtSize.BorderRadius = 6;
            txtSize.BorderThickness = 1.2F;
            txtSize.CharacterCasing = CharacterCasing.Normal;
            txtSize.Enabled = false;
            txtSize.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtSize.ForegroundColor = Color.Black;
            txtSize.Location = new Point(7, 4);
            txtSize.Name = "txtSize";
            txtSize.Padding = new Padding(10, 2, 10, 2);
            txtSize.Size = new Size(75, 24);
            txtSize.TabIndex = 0;
            txtSize.TextAlign = HorizontalAlignment.Center;
            txtSize.TextValue = "1/2";
            // 
            // txtSizeRateAmount
            // 
            txtSizeRateAmount.BackColor = Color.Transparent;
            txtSizeRateAmount.BackgroundColor = Color.White;
            txtSizeRateAmount.BorderColor = Color.LightGray;
            txtSizeRateAmount.BorderRadius = 6;
            txtSizeRateAmount.BorderThickness = 1.2F;
            txtSizeRateAmount.CharacterCasing = CharacterCasing.Normal;
            txtSizeRateAmount.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtSizeRateAmount.ForegroundColor = Color.Black;
            txtSizeRateAmount.Location = new Point(88, 4);
            txtSizeRateAmount.Name = "txtSizeRateAmount";
            txtSizeRateAmount.Padding = new Padding(10, 2, 10, 2);
            txtSizeRateAmount.Size = new Size(75, 24);
            txtSizeRateAmount.TabIndex = 1;
            txtSizeRateAmount.TextAlign = HorizontalAlignment.Left;
            txtSizeRateAmount.TextValue = "10.80";
            txtSizeRateAmount.TextChanged += txtSizeRateAny_TextChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.Location = new Point(83, 37);
            label9.Name = "label9";
            label9.Size = new Size(49, 25);
            label9.TabIndex = 0;
            label9.Text = "Rate";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(3, 37);
            label10.Name = "label10";
            label10.Size = new Size(46, 25);
            label10.TabIndex = 0;
            label10.Text = "Size";
            // 
            // pnlRateChange
            // 
            pnlRateChange.BackColor = Color.Transparent;
            pnlRateChange.BackgroundFill = Color.White;
            pnlRateChange.BorderColor = Color.LightGray;
            pnlRateChange.BorderRadius = 12;
            pnlRateChange.BorderThickness = 1.2F;
            pnlRateChange.Controls.Add(btnSaveRate);
            pnlRateChange.Controls.Add(btnTestRates);
            pnlRateChange.Controls.Add(txtRateDesc);
            pnlRateChange.Controls.Add(ddRate);
            pnlRateChange.Controls.Add(btnRemoveRate);
            pnlRateChange.Controls.Add(pnlRates);
            pnlRateChange.Location = new Point(12, 241);
            pnlRateChange.Name = "pnlRateChange";
            pnlRateChange.Size = new Size(344, 351);
            pnlRateChange.TabIndex = 2;
            // 
            // btnSaveRate
            // 
            btnSaveRate.BackColor = Color.Transparent;
            btnSaveRate.BorderColor = Color.Transparent;
            btnSaveRate.BorderRadius = 6;
            btnSaveRate.BorderThickness = 1.2F;
            btnSaveRate.ButtonImage = Resources.icons8_save_32;
            btnSaveRate.ButtonText = "";
            btnSaveRate.Cursor = Cursors.Hand;
            btnSaveRate.DefaultColor = Color.White;
            btnSaveRate.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            btnSaveRate.Font = new Font("Segoe UI", 11F);
            btnSaveRate.HoverColor = Color.WhiteSmoke;
            btnSaveRate.ImageAlign = ContentAlignment.MiddleRight;
            btnSaveRate.ImagePaddingRight = 0;
            btnSaveRate.ImageSize = new Size(32, 32);
            btnSaveRate.ImageTintColor = Color.DodgerBlue;
            btnSaveRate.Location = new Point(307, 313);
            btnSaveRate.ModernTextColor = Color.Black;
            btnSaveRate.Name = "btnSaveRate";
            btnSaveRate.Size = new Size(32, 32);
            btnSaveRate.TabIndex = 6;
            btnSaveRate.TextAlign = ContentAlignment.MiddleCenter;
            btnSaveRate.VisibleChanged += btnSaveRate_VisibleChanged;
            btnSaveRate.Click += btnSaveRate_Click;
            // 
            // btnTestRates
            // 
            btnTestRates.BackColor = Color.Transparent;
            btnTestRates.BorderColor = Color.Gainsboro;
            btnTestRates.BorderRadius = 6;
            btnTestRates.BorderThickness = 1.2F;
            btnTestRates.ButtonImage = null;
            btnTestRates.ButtonText = "Test All Rates";
            btnTestRates.Cursor = Cursors.Hand;
            btnTestRates.DefaultColor = Color.White;
            btnTestRates.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            btnTestRates.Font = new Font("Segoe UI", 11F);
            btnTestRates.HoverColor = Color.WhiteSmoke;
            btnTestRates.ImageAlign = ContentAlignment.MiddleRight;
            btnTestRates.ImagePaddingRight = 4;
            btnTestRates.ImageSize = new Size(32, 32);
            btnTestRates.ImageTintColor = null;
            btnTestRates.Location = new Point(92, 311);
            btnTestRates.ModernTextColor = Color.Black;
            btnTestRates.Name = "btnTestRates";
            btnTestRates.Size = new Size(156, 34);
            btnTestRates.TabIndex = 5;
            btnTestRates.TextAlign = ContentAlignment.MiddleCenter;
            btnTestRates.Click += btnTestRates_Click;
            // 
            // txtRateDesc
            // 
            txtRateDesc.BackColor = Color.Transparent;
            txtRateDesc.BackgroundColor = Color.White;
            txtRateDesc.BorderColor = Color.LightGray;
            txtRateDesc.BorderRadius = 6;
            txtRateDesc.BorderThickness = 1.2F;
            txtRateDesc.CharacterCasing = CharacterCasing.Normal;
            txtRateDesc.Font = new Font("Segoe UI", 11F);
            txtRateDesc.ForegroundColor = Color.Black;
            txtRateDesc.Location = new Point(9, 48);
            txtRateDesc.Name = "txtRateDesc";
            txtRateDesc.Padding = new Padding(10, 2, 10, 2);
            txtRateDesc.Size = new Size(300, 27);
            txtRateDesc.TabIndex = 1;
            txtRateDesc.TextAlign = HorizontalAlignment.Left;
            txtRateDesc.TextValue = "";
            txtRateDesc.TextChanged += txtAny_TextChanged;
            // 
            // ddRate
            // 
            ddRate.BackColor = Color.Transparent;
            ddRate.BackgroundFill = Color.White;
            ddRate.BorderColor = Color.LightGray;
            ddRate.BorderRadius = 6;
            ddRate.BorderThickness = 1.2F;
            ddRate.DataSource = null;
            ddRate.DisplayMember = "";
            ddRate.DropDownStyle = ComboBoxStyle.DropDown;
            ddRate.Font = new Font("Segoe UI", 9.5F);
            ddRate.Location = new Point(9, 15);
            ddRate.Name = "ddRate";
            ddRate.Padding = new Padding(1);
            ddRate.PlaceholderText = "Select an option";
            ddRate.SelectedIndex = -1;
            ddRate.SelectedItem = null;
            ddRate.Size = new Size(300, 27);
            ddRate.TabIndex = 0;
            ddRate.ValueMember = "";
            ddRate.SelectedIndexChanged += ddRate_SelectedIndexChanged;
            // 
            // btnRemoveRate
            // 
            btnRemoveRate.BackColor = Color.Transparent;
            btnRemoveRate.BackgroundImage = Resources.icons8_minus_32;
            btnRemoveRate.BackgroundImageLayout = ImageLayout.Stretch;
            btnRemoveRate.FlatAppearance.BorderSize = 0;
            btnRemoveRate.FlatStyle = FlatStyle.Flat;
            btnRemoveRate.Location = new Point(315, 15);
            btnRemoveRate.Name = "btnRemoveRate";
            btnRemoveRate.Size = new Size(24, 24);
            btnRemoveRate.TabIndex = 12;
            btnRemoveRate.UseVisualStyleBackColor = false;
            btnRemoveRate.Click += btnRemoveRate_Click;
            // 
            // pnlRates
            // 
            pnlRates.Controls.Add(pnlTier004);
            pnlRates.Controls.Add(pnlTier002);
            pnlRates.Controls.Add(pnlTier003);
            pnlRates.Controls.Add(pnlTier001);
            pnlRates.Controls.Add(pnlTier01);
            pnlRates.Controls.Add(label15);
            pnlRates.Controls.Add(label14);
            pnlRates.Controls.Add(label13);
            pnlRates.Controls.Add(label12);
            pnlRates.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pnlRates.Location = new Point(4, 84);
            pnlRates.Name = "pnlRates";
            pnlRates.Size = new Size(335, 216);
            pnlRates.TabIndex = 2;
            // 
            // pnlTier004
            // 
            pnlTier004.Controls.Add(txtTier004);
            pnlTier004.Controls.Add(txtEnd004);
            pnlTier004.Controls.Add(txtBeg004);
            pnlTier004.Controls.Add(txtRate004);
            pnlTier004.Location = new Point(0, 179);
            pnlTier004.Name = "pnlTier004";
            pnlTier004.Size = new Size(335, 32);
            pnlTier004.TabIndex = 4;
            // 
            // txtTier004
            // 
            txtTier004.BackColor = Color.Transparent;
            txtTier004.BackgroundColor = Color.White;
            txtTier004.BorderColor = Color.LightGray;
            txtTier004.BorderRadius = 6;
            txtTier004.BorderThickness = 1.2F;
            txtTier004.CharacterCasing = CharacterCasing.Normal;
            txtTier004.Enabled = false;
            txtTier004.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtTier004.ForegroundColor = Color.Black;
            txtTier004.Location = new Point(7, 4);
            txtTier004.Name = "txtTier004";
            txtTier004.Padding = new Padding(10, 2, 10, 2);
            txtTier004.Size = new Size(75, 24);
            txtTier004.TabIndex = 0;
            txtTier004.TextAlign = HorizontalAlignment.Center;
            txtTier004.TextValue = "4";
            // 
            // txtEnd004
            // 
            txtEnd004.BackColor = Color.Transparent;
            txtEnd004.BackgroundColor = Color.White;
            txtEnd004.BorderColor = Color.LightGray;
            txtEnd004.BorderRadius = 6;
            txtEnd004.BorderThickness = 1.2F;
            txtEnd004.CharacterCasing = CharacterCasing.Normal;
            txtEnd004.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtEnd004.ForegroundColor = Color.Black;
            txtEnd004.Location = new Point(250, 4);
            txtEnd004.Name = "txtEnd004";
            txtEnd004.Padding = new Padding(10, 2, 10, 2);
            txtEnd004.Size = new Size(75, 24);
            txtEnd004.TabIndex = 3;
            txtEnd004.TextAlign = HorizontalAlignment.Left;
            txtEnd004.TextValue = "";
            txtEnd004.TextChanged += txtAny_TextChanged;
            txtEnd004.KeyPress += txtRateAny_KeyPress;
            // 
            // txtBeg004
            // 
            txtBeg004.BackColor = Color.Transparent;
            txtBeg004.BackgroundColor = Color.White;
            txtBeg004.BorderColor = Color.LightGray;
            txtBeg004.BorderRadius = 6;
            txtBeg004.BorderThickness = 1.2F;
            txtBeg004.CharacterCasing = CharacterCasing.Normal;
            txtBeg004.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtBeg004.ForegroundColor = Color.Black;
            txtBeg004.Location = new Point(169, 4);
            txtBeg004.Name = "txtBeg004";
            txtBeg004.Padding = new Padding(10, 2, 10, 2);
            txtBeg004.Size = new Size(75, 24);
            txtBeg004.TabIndex = 2;
            txtBeg004.TextAlign = HorizontalAlignment.Left;
            txtBeg004.TextValue = "";
            txtBeg004.TextChanged += txtAny_TextChanged;
            txtBeg004.KeyPress += txtRateAny_KeyPress;
            // 
            // txtRate004
            // 
            txtRate004.BackColor = Color.Transparent;
            txtRate004.BackgroundColor = Color.White;
            txtRate004.BorderColor = Color.LightGray;
            txtRate004.BorderRadius = 6;
            txtRate004.BorderThickness = 1.2F;
            txtRate004.CharacterCasing = CharacterCasing.Normal;
            txtRate004.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtRate004.ForegroundColor = Color.Black;
            txtRate004.Location = new Point(88, 4);
            txtRate004.Name = "txtRate004";
            txtRate004.Padding = new Padding(10, 2, 10, 2);
            txtRate004.Size = new Size(75, 24);
            txtRate004.TabIndex = 1;
            txtRate004.TextAlign = HorizontalAlignment.Left;
            txtRate004.TextValue = "";
            txtRate004.TextChanged += txtAny_TextChanged;
            txtRate004.KeyPress += txtRateAny_KeyPress;
            // 
            // pnlTier002
            // 
            pnlTier002.Controls.Add(txtTier002);
            pnlTier002.Controls.Add(txtEnd002);
            pnlTier002.Controls.Add(txtBeg002);
            pnlTier002.Controls.Add(txtRate002);
            pnlTier002.Location = new Point(0, 103);
            pnlTier002.Name = "pnlTier002";
            pnlTier002.Size = new Size(335, 32);
            pnlTier002.TabIndex = 2;
            // 
            // txtTier002
            // 
            txtTier002.BackColor = Color.Transparent;
            txtTier002.BackgroundColor = Color.White;
            txtTier002.BorderColor = Color.LightGray;
            txtTier002.BorderRadius = 6;
            txtTier002.BorderThickness = 1.2F;
            txtTier002.CharacterCasing = CharacterCasing.Normal;
            txtTier002.Enabled = false;
            txtTier002.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtTier002.ForegroundColor = Color.Black;
            txtTier002.Location = new Point(7, 4);
            txtTier002.Name = "txtTier002";
            txtTier002.Padding = new Padding(10, 2, 10, 2);
            txtTier002.Size = new Size(75, 24);
            txtTier002.TabIndex = 0;
            txtTier002.TextAlign = HorizontalAlignment.Center;
            txtTier002.TextValue = "2";
            // 
            // txtEnd002
            // 
            txtEnd002.BackColor = Color.Transparent;
            txtEnd002.BackgroundColor = Color.White;
            txtEnd002.BorderColor = Color.LightGray;
            txtEnd002.BorderRadius = 6;
            txtEnd002.BorderThickness = 1.2F;
            txtEnd002.CharacterCasing = CharacterCasing.Normal;
            txtEnd002.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtEnd002.ForegroundColor = Color.Black;
            txtEnd002.Location = new Point(250, 4);
            txtEnd002.Name = "txtEnd002";
            txtEnd002.Padding = new Padding(10, 2, 10, 2);
            txtEnd002.Size = new Size(75, 24);
            txtEnd002.TabIndex = 3;
            txtEnd002.TextAlign = HorizontalAlignment.Left;
            txtEnd002.TextValue = "";
            txtEnd002.TextChanged += txtAny_TextChanged;
            txtEnd002.KeyPress += txtRateAny_KeyPress;
            // 
            // txtBeg002
            // 
            txtBeg002.BackColor = Color.Transparent;
            txtBeg002.BackgroundColor = Color.White;
            txtBeg002.BorderColor = Color.LightGray;
            txtBeg002.BorderRadius = 6;
            txtBeg002.BorderThickness = 1.2F;
            txtBeg002.CharacterCasing = CharacterCasing.Normal;
            txtBeg002.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtBeg002.ForegroundColor = Color.Black;
            txtBeg002.Location = new Point(169, 4);
            txtBeg002.Name = "txtBeg002";
            txtBeg002.Padding = new Padding(10, 2, 10, 2);
            txtBeg002.Size = new Size(75, 24);
            txtBeg002.TabIndex = 2;
            txtBeg002.TextAlign = HorizontalAlignment.Left;
            txtBeg002.TextValue = "";
            txtBeg002.TextChanged += txtAny_TextChanged;
            txtBeg002.KeyPress += txtRateAny_KeyPress;
            // 
            // txtRate002
            // 
            txtRate002.BackColor = Color.Transparent;
            txtRate002.BackgroundColor = Color.White;
            txtRate002.BorderColor = Color.LightGray;
            txtRate002.BorderRadius = 6;
            txtRate002.BorderThickness = 1.2F;
            txtRate002.CharacterCasing = CharacterCasing.Normal;
            txtRate002.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtRate002.ForegroundColor = Color.Black;
            txtRate002.Location = new Point(88, 4);
            txtRate002.Name = "txtRate002";
            txtRate002.Padding = new Padding(10, 2, 10, 2);
            txtRate002.Size = new Size(75, 24);
            txtRate002.TabIndex = 1;
            txtRate002.TextAlign = HorizontalAlignment.Left;
            txtRate002.TextValue = "";
            txtRate002.TextChanged += txtAny_TextChanged;
            txtRate002.KeyPress += txtRateAny_KeyPress;
            // 
            // pnlTier003
            // 
            pnlTier003.Controls.Add(txtTier003);
            pnlTier003.Controls.Add(txtEnd003);
            pnlTier003.Controls.Add(txtBeg003);
            pnlTier003.Controls.Add(txtRate003);
            pnlTier003.Location = new Point(0, 141);
            pnlTier003.Name = "pnlTier003";
            pnlTier003.Size = new Size(335, 32);
            pnlTier003.TabIndex = 3;
            // 
            // txtTier003
            // 
            txtTier003.BackColor = Color.Transparent;
            txtTier003.BackgroundColor = Color.White;
            txtTier003.BorderColor = Color.LightGray;
            txtTier003.BorderRadius = 6;
            txtTier003.BorderThickness = 1.2F;
            txtTier003.CharacterCasing = CharacterCasing.Normal;
            txtTier003.Enabled = false;
            txtTier003.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtTier003.ForegroundColor = Color.Black;
            txtTier003.Location = new Point(7, 4);
            txtTier003.Name = "txtTier003";
            txtTier003.Padding = new Padding(10, 2, 10, 2);
            txtTier003.Size = new Size(75, 24);
            txtTier003.TabIndex = 0;
            txtTier003.TextAlign = HorizontalAlignment.Center;
            txtTier003.TextValue = "3";
            // 
            // txtEnd003
            // 
            txtEnd003.BackColor = Color.Transparent;
            txtEnd003.BackgroundColor = Color.White;
            txtEnd003.BorderColor = Color.LightGray;
            txtEnd003.BorderRadius = 6;
            txtEnd003.BorderThickness = 1.2F;
            txtEnd003.CharacterCasing = CharacterCasing.Normal;
            txtEnd003.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtEnd003.ForegroundColor = Color.Black;
            txtEnd003.Location = new Point(250, 4);
            txtEnd003.Name = "txtEnd003";
            txtEnd003.Padding = new Padding(10, 2, 10, 2);
            txtEnd003.Size = new Size(75, 24);
            txtEnd003.TabIndex = 3;
            txtEnd003.TextAlign = HorizontalAlignment.Left;
            txtEnd003.TextValue = "";
            txtEnd003.TextChanged += txtAny_TextChanged;
            txtEnd003.KeyPress += txtRateAny_KeyPress;
            // 
            // txtBeg003
            // 
            txtBeg003.BackColor = Color.Transparent;
            txtBeg003.BackgroundColor = Color.White;
            txtBeg003.BorderColor = Color.LightGray;
            txtBeg003.BorderRadius = 6;
            txtBeg003.BorderThickness = 1.2F;
            txtBeg003.CharacterCasing = CharacterCasing.Normal;
            txtBeg003.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtBeg003.ForegroundColor = Color.Black;
            txtBeg003.Location = new Point(169, 4);
            txtBeg003.Name = "txtBeg003";
            txtBeg003.Padding = new Padding(10, 2, 10, 2);
            txtBeg003.Size = new Size(75, 24);
            txtBeg003.TabIndex = 2;
            txtBeg003.TextAlign = HorizontalAlignment.Left;
            txtBeg003.TextValue = "";
            txtBeg003.TextChanged += txtAny_TextChanged;
            txtBeg003.KeyPress += txtRateAny_KeyPress;
            // 
            // txtRate003
            // 
            txtRate003.BackColor = Color.Transparent;
            txtRate003.BackgroundColor = Color.White;
            txtRate003.BorderColor = Color.LightGray;
            txtRate003.BorderRadius = 6;
            txtRate003.BorderThickness = 1.2F;
            txtRate003.CharacterCasing = CharacterCasing.Normal;
            txtRate003.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtRate003.ForegroundColor = Color.Black;
            txtRate003.Location = new Point(88, 4);
            txtRate003.Name = "txtRate003";
            txtRate003.Padding = new Padding(10, 2, 10, 2);
            txtRate003.Size = new Size(75, 24);
            txtRate003.TabIndex = 1;
            txtRate003.TextAlign = HorizontalAlignment.Left;
            txtRate003.TextValue = "";
            txtRate003.TextChanged += txtAny_TextChanged;
            txtRate003.KeyPress += txtRateAny_KeyPress;
            // 
            // pnlTier001
            // 
            pnlTier001.Controls.Add(txtTier001);
            pnlTier001.Controls.Add(txtEnd001);
            pnlTier001.Controls.Add(txtBeg001);
            pnlTier001.Controls.Add(txtRate001);
            pnlTier001.Location = new Point(0, 65);
            pnlTier001.Name = "pnlTier001";
            pnlTier001.Size = new Size(335, 32);
            pnlTier001.TabIndex = 1;
            // 
            // txtTier001
            // 
            txtTier001.BackColor = Color.Transparent;
            txtTier001.BackgroundColor = Color.White;
            txtTier001.BorderColor = Color.LightGray;
            txtTier001.BorderRadius = 6;
            txtTier001.BorderThickness = 1.2F;
            txtTier001.CharacterCasing = CharacterCasing.Normal;
            txtTier001.Enabled = false;
            txtTier001.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtTier001.ForegroundColor = Color.Black;
            txtTier001.Location = new Point(7, 4);
            txtTier001.Name = "txtTier001";
            txtTier001.Padding = new Padding(10, 2, 10, 2);
            txtTier001.Size = new Size(75, 24);
            txtTier001.TabIndex = 0;
            txtTier001.TextAlign = HorizontalAlignment.Center;
            txtTier001.TextValue = "1";
            // 
            // txtEnd001
            // 
            txtEnd001.BackColor = Color.Transparent;
            txtEnd001.BackgroundColor = Color.White;
            txtEnd001.BorderColor = Color.LightGray;
            txtEnd001.BorderRadius = 6;
            txtEnd001.BorderThickness = 1.2F;
            txtEnd001.CharacterCasing = CharacterCasing.Normal;
            txtEnd001.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtEnd001.ForegroundColor = Color.Black;
            txtEnd001.Location = new Point(250, 4);
            txtEnd001.Name = "txtEnd001";
            txtEnd001.Padding = new Padding(10, 2, 10, 2);
            txtEnd001.Size = new Size(75, 24);
            txtEnd001.TabIndex = 3;
            txtEnd001.TextAlign = HorizontalAlignment.Left;
            txtEnd001.TextValue = "";
            txtEnd001.TextChanged += txtAny_TextChanged;
            txtEnd001.KeyPress += txtRateAny_KeyPress;
            // 
            // txtBeg001
            // 
            txtBeg001.BackColor = Color.Transparent;
            txtBeg001.BackgroundColor = Color.White;
            txtBeg001.BorderColor = Color.LightGray;
            txtBeg001.BorderRadius = 6;
            txtBeg001.BorderThickness = 1.2F;
            txtBeg001.CharacterCasing = CharacterCasing.Normal;
            txtBeg001.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtBeg001.ForegroundColor = Color.Black;
            txtBeg001.Location = new Point(169, 4);
            txtBeg001.Name = "txtBeg001";
            txtBeg001.Padding = new Padding(10, 2, 10, 2);
            txtBeg001.Size = new Size(75, 24);
            txtBeg001.TabIndex = 2;
            txtBeg001.TextAlign = HorizontalAlignment.Left;
            txtBeg001.TextValue = "";
            txtBeg001.TextChanged += txtAny_TextChanged;
            txtBeg001.KeyPress += txtRateAny_KeyPress;
            // 
            // txtRate001
            // 
            txtRate001.BackColor = Color.Transparent;
            txtRate001.BackgroundColor = Color.White;
            txtRate001.BorderColor = Color.LightGray;
            txtRate001.BorderRadius = 6;
            txtRate001.BorderThickness = 1.2F;
            txtRate001.CharacterCasing = CharacterCasing.Normal;
            txtRate001.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtRate001.ForegroundColor = Color.Black;
            txtRate001.Location = new Point(88, 4);
            txtRate001.Name = "txtRate001";
            txtRate001.Padding = new Padding(10, 2, 10, 2);
            txtRate001.Size = new Size(75, 24);
            txtRate001.TabIndex = 1;
            txtRate001.TextAlign = HorizontalAlignment.Left;
            txtRate001.TextValue = "";
            txtRate001.TextChanged += txtAny_TextChanged;
            txtRate001.KeyPress += txtRateAny_KeyPress;
            // 
            // pnlTier01
            // 
            pnlTier01.Controls.Add(txtTier01);
            pnlTier01.Controls.Add(txtEnd01);
            pnlTier01.Controls.Add(txtBeg01);
            pnlTier01.Controls.Add(txtRate01);
            pnlTier01.Location = new Point(0, 27);
            pnlTier01.Name = "pnlTier01";
            pnlTier01.Size = new Size(335, 32);
            pnlTier01.TabIndex = 0;
            // 
            // txtTier01
            // 
            txtTier01.BackColor = Color.Transparent;
            txtTier01.BackgroundColor = Color.White;
            txtTier01.BorderColor = Color.LightGray;
            txtTier01.BorderRadius = 6;
            txtTier01.BorderThickness = 1.2F;
            txtTier01.CharacterCasing = CharacterCasing.Normal;
            txtTier01.Enabled = false;
            txtTier01.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            txtTier01.ForegroundColor = Color.Black;
            txtTier01.Location = new Point(7, 4);
            txtTier01.Name = "txtTier01";
            txtTier01.Padding = new Padding(10, 2, 10, 2);
            txtTier01.Size = new Size(75, 24);
            txtTier01.TabIndex = 0;
            txtTier01.TextAlign = HorizontalAlignment.Center;
            txtTier01.TextValue = "Min";
            // 
            // txtEnd01
            // 
            txtEnd01.BackColor = Color.Transparent;
            txtEnd01.BackgroundColor = Color.White;
            txtEnd01.BorderColor = Color.LightGray;
            txtEnd01.BorderRadius = 6;
            txtEnd01.BorderThickness = 1.2F;
            txtEnd01.CharacterCasing = CharacterCasing.Normal;
            txtEnd01.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtEnd01.ForegroundColor = Color.Black;
            txtEnd01.Location = new Point(250, 4);
            txtEnd01.Name = "txtEnd01";
            txtEnd01.Padding = new Padding(10, 2, 10, 2);
            txtEnd01.Size = new Size(75, 24);
            txtEnd01.TabIndex = 3;
            txtEnd01.TextAlign = HorizontalAlignment.Left;
            txtEnd01.TextValue = "";
            txtEnd01.TextChanged += txtAny_TextChanged;
            txtEnd01.KeyPress += txtRateAny_KeyPress;
            // 
            // txtBeg01
            // 
            txtBeg01.BackColor = Color.Transparent;
            txtBeg01.BackgroundColor = Color.White;
            txtBeg01.BorderColor = Color.LightGray;
            txtBeg01.BorderRadius = 6;
            txtBeg01.BorderThickness = 1.2F;
            txtBeg01.CharacterCasing = CharacterCasing.Normal;
            txtBeg01.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtBeg01.ForegroundColor = Color.Black;
            txtBeg01.Location = new Point(169, 4);
            txtBeg01.Name = "txtBeg01";
            txtBeg01.Padding = new Padding(10, 2, 10, 2);
            txtBeg01.Size = new Size(75, 24);
            txtBeg01.TabIndex = 2;
            txtBeg01.TextAlign = HorizontalAlignment.Left;
            txtBeg01.TextValue = "";
            txtBeg01.TextChanged += txtAny_TextChanged;
            txtBeg01.KeyPress += txtRateAny_KeyPress;
            // 
            // txtRate01
            // 
            txtRate01.BackColor = Color.Transparent;
            txtRate01.BackgroundColor = Color.White;
            txtRate01.BorderColor = Color.LightGray;
            txtRate01.BorderRadius = 6;
            txtRate01.BorderThickness = 1.2F;
            txtRate01.CharacterCasing = CharacterCasing.Normal;
            txtRate01.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            txtRate01.ForegroundColor = Color.Black;
            txtRate01.Location = new Point(88, 4);
            txtRate01.Name = "txtRate01";
            txtRate01.Padding = new Padding(10, 2, 10, 2);
            txtRate01.Size = new Size(75, 24);
            txtRate01.TabIndex = 1;
            txtRate01.TextAlign = HorizontalAlignment.Left;
            txtRate01.TextValue = "";
            txtRate01.TextChanged += txtAny_TextChanged;
            txtRate01.KeyPress += txtRateAny_KeyPress;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.Location = new Point(248, 5);
            label15.Name = "label15";
            label15.Size = new Size(44, 25);
            label15.TabIndex = 0;
            label15.Text = "End";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label14.Location = new Point(164, 5);
            label14.Name = "label14";
            label14.Size = new Size(50, 25);
            label14.TabIndex = 0;
            label14.Text = "Start";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(83, 5);
            label13.Name = "label13";
            label13.Size = new Size(49, 25);
            label13.TabIndex = 0;
            label13.Text = "Rate";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(3, 5);
            label12.Name = "label12";
            label12.Size = new Size(44, 25);
            label12.TabIndex = 0;
            label12.Text = "Tier";
            // 
            // modernPanel2
            // 
            modernPanel2.BackColor = Color.Transparent;
            modernPanel2.BackgroundFill = Color.White;
            modernPanel2.BorderColor = Color.LightGray;
            modernPanel2.BorderRadius = 12;
            modernPanel2.BorderThickness = 1.2F;
            modernPanel2.Controls.Add(modernButton1);
            modernPanel2.Controls.Add(modernButton2);
            modernPanel2.Controls.Add(modernButton3);
            modernPanel2.Location = new Point(174, 53);
            modernPanel2.Name = "modernPanel2";
            modernPanel2.Size = new Size(128, 131);
            modernPanel2.TabIndex = 1;
            // 
            // modernButton1
            // 
            modernButton1.BackColor = Color.Transparent;
            modernButton1.BorderColor = Color.Gainsboro;
            modernButton1.BorderRadius = 6;
            modernButton1.BorderThickness = 1.2F;
            modernButton1.ButtonImage = null;
            modernButton1.ButtonText = "Estimation";
            modernButton1.Cursor = Cursors.Hand;
            modernButton1.DefaultColor = Color.White;
            modernButton1.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            modernButton1.Font = new Font("Segoe UI", 11F);
            modernButton1.HoverColor = Color.WhiteSmoke;
            modernButton1.ImageAlign = ContentAlignment.MiddleRight;
            modernButton1.ImagePaddingRight = 4;
            modernButton1.ImageSize = new Size(24, 24);
            modernButton1.ImageTintColor = null;
            modernButton1.Location = new Point(10, 8);
            modernButton1.ModernTextColor = Color.Black;
            modernButton1.Name = "modernButton1";
            modernButton1.Size = new Size(109, 34);
            modernButton1.TabIndex = 0;
            modernButton1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // modernButton2
            // 
            modernButton2.BackColor = Color.Transparent;
            modernButton2.BorderColor = Color.Gainsboro;
            modernButton2.BorderRadius = 6;
            modernButton2.BorderThickness = 1.2F;
            modernButton2.ButtonImage = null;
            modernButton2.ButtonText = "QuickBooks";
            modernButton2.Cursor = Cursors.Hand;
            modernButton2.DefaultColor = Color.White;
            modernButton2.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            modernButton2.Font = new Font("Segoe UI", 11F);
            modernButton2.HoverColor = Color.WhiteSmoke;
            modernButton2.ImageAlign = ContentAlignment.MiddleRight;
            modernButton2.ImagePaddingRight = 4;
            modernButton2.ImageSize = new Size(24, 24);
            modernButton2.ImageTintColor = null;
            modernButton2.Location = new Point(10, 48);
            modernButton2.ModernTextColor = Color.Black;
            modernButton2.Name = "modernButton2";
            modernButton2.Size = new Size(109, 34);
            modernButton2.TabIndex = 1;
            modernButton2.TextAlign = ContentAlignment.MiddleCenter;
            modernButton2.Click += btnQuickBooks_Click;
            // 
            // modernButton3
            // 
            modernButton3.BackColor = Color.Transparent;
            modernButton3.BorderColor = Color.Gainsboro;
            modernButton3.BorderRadius = 6;
            modernButton3.BorderThickness = 1.2F;
            modernButton3.ButtonImage = null;
            modernButton3.ButtonText = "Preferences";
            modernButton3.Cursor = Cursors.Hand;
            modernButton3.DefaultColor = Color.White;
            modernButton3.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            modernButton3.Font = new Font("Segoe UI", 11F);
            modernButton3.HoverColor = Color.WhiteSmoke;
            modernButton3.ImageAlign = ContentAlignment.MiddleRight;
            modernButton3.ImagePaddingRight = 4;
            modernButton3.ImageSize = new Size(24, 24);
            modernButton3.ImageTintColor = null;
            modernButton3.Location = new Point(10, 88);
            modernButton3.ModernTextColor = Color.Black;
            modernButton3.Name = "modernButton3";
            modernButton3.Size = new Size(109, 34);
            modernButton3.TabIndex = 2;
            modernButton3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // modernPanel1
            // 
            modernPanel1.BackColor = Color.Transparent;
            modernPanel1.BackgroundFill = Color.White;
            modernPanel1.BorderColor = Color.LightGray;
            modernPanel1.BorderRadius = 12;
            modernPanel1.BorderThickness = 1.2F;
            modernPanel1.Controls.Add(btnBackup);
            modernPanel1.Controls.Add(btnRestore);
            modernPanel1.Controls.Add(btnValidate);
            modernPanel1.Location = new Point(12, 53);
            modernPanel1.Name = "modernPanel1";
            modernPanel1.Size = new Size(128, 131);
            modernPanel1.TabIndex = 0;
            // 
            // btnBackup
            // 
            btnBackup.BackColor = Color.Transparent;
            btnBackup.BorderColor = Color.Gainsboro;
            btnBackup.BorderRadius = 6;
            btnBackup.BorderThickness = 1.2F;
            btnBackup.ButtonImage = Resources.icons8_backup_321;
            btnBackup.ButtonText = "Backup";
            btnBackup.Cursor = Cursors.Hand;
            btnBackup.DefaultColor = Color.DodgerBlue;
            btnBackup.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            btnBackup.Font = new Font("Segoe UI", 11F);
            btnBackup.HoverColor = Color.FromArgb(40, 72, 255);
            btnBackup.ImageAlign = ContentAlignment.MiddleRight;
            btnBackup.ImagePaddingRight = 4;
            btnBackup.ImageSize = new Size(24, 24);
            btnBackup.ImageTintColor = Color.White;
            btnBackup.Location = new Point(10, 8);
            btnBackup.ModernTextColor = Color.White;
            btnBackup.Name = "btnBackup";
            btnBackup.Size = new Size(109, 34);
            btnBackup.TabIndex = 0;
            btnBackup.TextAlign = ContentAlignment.MiddleCenter;
            btnBackup.Click += btnBackup_Click;
            // 
            // btnRestore
            // 
            btnRestore.BackColor = Color.Transparent;
            btnRestore.BorderColor = Color.Gainsboro;
            btnRestore.BorderRadius = 6;
            btnRestore.BorderThickness = 1.2F;
            btnRestore.ButtonImage = Resources.icons8_data_backup_32;
            btnRestore.ButtonText = "Restore";
            btnRestore.Cursor = Cursors.Hand;
            btnRestore.DefaultColor = Color.White;
            btnRestore.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            btnRestore.Font = new Font("Segoe UI", 11F);
            btnRestore.HoverColor = Color.WhiteSmoke;
            btnRestore.ImageAlign = ContentAlignment.MiddleRight;
            btnRestore.ImagePaddingRight = 4;
            btnRestore.ImageSize = new Size(24, 24);
            btnRestore.ImageTintColor = null;
            btnRestore.Location = new Point(10, 48);
            btnRestore.ModernTextColor = Color.Black;
            btnRestore.Name = "btnRestore";
            btnRestore.Size = new Size(109, 34);
            btnRestore.TabIndex = 1;
            btnRestore.TextAlign = ContentAlignment.MiddleCenter;
            btnRestore.Click += btnRestore_Click;
            // 
            // btnValidate
            // 
            btnValidate.BackColor = Color.Transparent;
            btnValidate.BorderColor = Color.Gainsboro;
            btnValidate.BorderRadius = 6;
            btnValidate.BorderThickness = 1.2F;
            btnValidate.ButtonImage = Resources.icons8_database_view_32;
            btnValidate.ButtonText = "Validate";
            btnValidate.Cursor = Cursors.Hand;
            btnValidate.DefaultColor = Color.White;
            btnValidate.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            btnValidate.Font = new Font("Segoe UI", 11F);
            btnValidate.HoverColor = Color.WhiteSmoke;
            btnValidate.ImageAlign = ContentAlignment.MiddleRight;
            btnValidate.ImagePaddingRight = 4;
            btnValidate.ImageSize = new Size(24, 24);
            btnValidate.ImageTintColor = null;
            btnValidate.Location = new Point(10, 88);
            btnValidate.ModernTextColor = Color.Black;
            btnValidate.Name = "btnValidate";
            btnValidate.Size = new Size(109, 34);
            btnValidate.TabIndex = 2;
            btnValidate.TextAlign = ContentAlignment.MiddleCenter;
            btnValidate.Click += btnValidateDb_Click;
            // 
            // xpnlCompanyInfo
            // 
            xpnlCompanyInfo.BorderStyle = BorderStyle.FixedSingle;
            xpnlCompanyInfo.ButtonText = "Company Info";
            xpnlCompanyInfo.Controls.Add(label3);
            xpnlCompanyInfo.Controls.Add(btnEditNotes);
            xpnlCompanyInfo.Controls.Add(rtbCompanyInfo);
            xpnlCompanyInfo.ExpandedHeight = 267;
            xpnlCompanyInfo.IsExpanded = true;
            xpnlCompanyInfo.Location = new Point(838, 666);
            xpnlCompanyInfo.MinimumSize = new Size(2, 25);
            xpnlCompanyInfo.Name = "xpnlCompanyInfo";
            xpnlCompanyInfo.Size = new Size(530, 267);
            xpnlCompanyInfo.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(3, 211);
            label3.Name = "label3";
            label3.Size = new Size(519, 20);
            label3.TabIndex = 7;
            label3.Text = "CHANGE THIS THROUGH QUICKBOOKS INVOICE TEMPLATE";
            // 
            // btnEditNotes
            // 
            btnEditNotes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEditNotes.BackColor = Color.WhiteSmoke;
            btnEditNotes.BackgroundImage = Resources.icons8_edit_32;
            btnEditNotes.BackgroundImageLayout = ImageLayout.Stretch;
            btnEditNotes.Enabled = false;
            btnEditNotes.FlatAppearance.BorderSize = 0;
            btnEditNotes.FlatStyle = FlatStyle.Flat;
            btnEditNotes.Location = new Point(497, 234);
            btnEditNotes.Name = "btnEditNotes";
            btnEditNotes.Size = new Size(28, 28);
            btnEditNotes.TabIndex = 12;
            btnEditNotes.UseVisualStyleBackColor = false;
            // 
            // rtbCompanyInfo
            // 
            rtbCompanyInfo.BackColor = Color.WhiteSmoke;
            rtbCompanyInfo.Enabled = false;
            rtbCompanyInfo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbCompanyInfo.Location = new Point(-1, 28);
            rtbCompanyInfo.Name = "rtbCompanyInfo";
            rtbCompanyInfo.Size = new Size(530, 238);
            rtbCompanyInfo.TabIndex = 1;
            rtbCompanyInfo.Text = "Sample Water District\nP.O. BOX 100\nSAMPLETOWN, ST 00000\n\nPhone: (555) 010-0100\nWebsite: http://www.waterdistrict.example/\nEmail: office@waterdistrict.example";
            // 
            // txtNewRateCode
            // 
            txtNewRateCode.BackColor = Color.Transparent;
            txtNewRateCode.BackgroundColor = Color.White;
            txtNewRateCode.BorderColor = Color.LightGray;
            txtNewRateCode.BorderRadius = 6;
            txtNewRateCode.BorderThickness = 1.2F;
            txtNewRateCode.Font = new Font("Segoe UI", 11F);
            txtNewRateCode.ForegroundColor = SystemColors.WindowText;
            txtNewRateCode.Location = new Point(16, 633);
            txtNewRateCode.Name = "txtNewRateCode";
            txtNewRateCode.Padding = new Padding(10, 2, 10, 2);
            txtNewRateCode.Placeholder = "New Rate Code";
            txtNewRateCode.PlaceholderColor = SystemColors.GrayText;
            txtNewRateCode.Size = new Size(242, 27);
            txtNewRateCode.TabIndex = 21;
            txtNewRateCode.TextAlign = HorizontalAlignment.Left;
            txtNewRateCode.TextValue = "";
            // 
            // FormSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1728, 951);
            Controls.Add(lblSizeRate);
            Controls.Add(pnlSizeRateChange);
            Controls.Add(rbSewer);
            Controls.Add(rbWater);
            Controls.Add(btnAddRate);
            Controls.Add(lblRate);
            Controls.Add(pnlRateChange);
            Controls.Add(label6);
            Controls.Add(modernPanel2);
            Controls.Add(label5);
            Controls.Add(modernPanel1);
            Controls.Add(label4);
            Controls.Add(pnlServices);
            Controls.Add(xpnlCompanyInfo);
            Controls.Add(msSettings);
            Controls.Add(txtNewRateCode);
            Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = msSettings;
            Name = "FormSettings";
            Text = "Settings";
            Load += Settings_Load;
            pnlServices.ResumeLayout(false);
            pnlServices.PerformLayout();
            pnlUtilities.ResumeLayout(false);
            pnlUtilities.PerformLayout();
            pnlServiceItems.ResumeLayout(false);
            pnlServiceItems.PerformLayout();
            msSettings.ResumeLayout(false);
            msSettings.PerformLayout();
            ((ISupportInitialize)pbService2).EndInit();
            ((ISupportInitialize)pbService1).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pbService3).EndInit();
            ((ISupportInitialize)pbService4).EndInit();
            pnlSizeRateChange.ResumeLayout(false);
            pnlSizeRates.ResumeLayout(false);
            pnlSizeRates.PerformLayout();
            pnlSizeRate.ResumeLayout(false);
            pnlRateChange.ResumeLayout(false);
            pnlRates.ResumeLayout(false);
            pnlRates.PerformLayout();
            pnlTier004.ResumeLayout(false);
            pnlTier002.ResumeLayout(false);
            pnlTier003.ResumeLayout(false);
            pnlTier001.ResumeLayout(false);
            pnlTier01.ResumeLayout(false);
            modernPanel2.ResumeLayout(false);
            modernPanel1.ResumeLayout(false);
            xpnlCompanyInfo.ResumeLayout(false);
            xpnlCompanyInfo.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        /// <summary>
        /// Panel of utility rows with Add, Remove and Advanced buttons; the code above never reads
        /// it.
        /// </summary>
        private Panel pnlServices;
        #endregion
        /// <summary>
        /// Designer container disposed in Dispose; it stays null unless the designer adds
        /// components that need it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnCompany;
        private ExpandablePanel xpnlCompanyInfo;
        private RichTextBox rtbCompanyInfo;
        private Button btnEditNotes;
        private Button btnAdd;
        private Button btnRemove;
        private Panel pnlUtilities;
        private Label lblStatus;
        private Panel pnlServiceItems;
        private CheckBox cbActive4;
        private CheckBox cbActive3;
        private CheckBox cbActive2;
        private CheckBox cbActive1;
        private Label lblUtility4;
        private Label lblUtility3;
        private Label lblUtility2;
        private Label lblUtility1;
        private PictureBox pbService2;
        private PictureBox pbService1;
        private PictureBox pbService3;
        private PictureBox pbService4;
        private Label lblService;
        private Label lblServices;
        private Button btnAdvanced;
        private CheckBox checkBox1;
        private Label label1;
        private PictureBox pictureBox1;
        private MenuStrip msSettings;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem viewTableToolStripMenuItem;
        private ToolStripMenuItem accountsToolStripMenuItem;
        private ToolStripMenuItem serviceLocationsToolStripMenuItem;
        private ToolStripMenuItem servicesToolStripMenuItem;
        private ToolStripMenuItem rateCodesToolStripMenuItem;
        private ToolStripMenuItem createNewToolStripMenuItem;
        private ToolStripMenuItem accountToolStripMenuItem;
        private ToolStripMenuItem serviceLocationToolStripMenuItem;
        private ToolStripMenuItem meterToolStripMenuItem;
        private ToolStripMenuItem rateCodeToolStripMenuItem;
        /// <summary>
        /// Holds the five tier panels and their headings; the clear, disable and save loops act
        /// only on its Panel children.
        /// </summary>
        private Panel pnlRates;
        private Label label12;
        private Panel pnlTier01;
        private Panel pnlTier003;
        private Panel pnlTier001;
        private Panel pnlTier002;
        private Label label13;
        private Label label15;
        private Label label14;
        private Button btnRemoveRate;
        private ToolStripMenuItem rateAmountsToolStripMenuItem;
        private ToolStripMenuItem utilityToolStripMenuItem;
        private Label label3;
        private Label label4;
        private Panel pnlTier004;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem openBalanceToolStripMenuItem;
        private ToolStripMenuItem pastDueAccountsToolStripMenuItem;
        private ToolStripMenuItem usageToolStripMenuItem;
        private ToolStripMenuItem meterSizeToolStripMenuItem;
        private ToolStripMenuItem usageSummaryToolStripMenuItem;
        private ToolStripMenuItem dEPWaterUsageToolStripMenuItem;
        private ToolStripMenuItem usageByMeterSizeToolStripMenuItem;
        private ToolStripMenuItem accountsToolStripMenuItem1;
        private ToolStripMenuItem accountContactsToolStripMenuItem;
        private ModernButton btnValidate;
        private ModernPanel modernPanel1;
        private ModernButton btnRestore;
        private ModernButton btnBackup;
        private Label label5;
        private Label label6;
        private ModernPanel modernPanel2;
        private ModernButton modernButton1;
        private ModernButton modernButton2;
        private ModernButton modernButton3;
        private ModernPanel pnlRateChange;
        private Label lblRate;
        private ModernTextBox txtRateDesc;
        /// <summary>
        /// Rate code picker whose index 0 is the "Select Rate Code" placeholder.
        /// </summary>
        private ModernComboBox ddRate;
        private ModernButton btnTestRates;
        /// <summary>
        /// Its visibility is the rate editor's unsaved-changes flag.
        /// </summary>
        private ModernButton btnSaveRate;
        private ModernTextBox txtTier004;
        private ModernTextBox txtTier002;
        private ModernTextBox txtTier003;
        private ModernTextBox txtTier001;
        /// <summary>
        /// Disabled label box showing "Min" for RATENUM 01, the tier the size rows also write when
        /// they save size 01.
        /// </summary>
        private ModernTextBox txtTier01;
        private ModernTextBox txtRate01;
        private ModernTextBox txtEnd004;
        private ModernTextBox txtBeg004;
        private ModernTextBox txtRate004;
        private ModernTextBox txtEnd002;
        private ModernTextBox txtBeg002;
        private ModernTextBox txtRate002;
        private ModernTextBox txtEnd003;
        private ModernTextBox txtBeg003;
        private ModernTextBox txtRate003;
        private ModernTextBox txtEnd001;
        private ModernTextBox txtBeg001;
        private ModernTextBox txtRate001;
        private ModernTextBox txtEnd01;
        private ModernTextBox txtBeg01;
        private Button btnAddRate;
        /// <summary>
        /// Source of the code for AddNewRate; it is cleared only after a successful add.
        /// </summary>
        private ModernPlaceholderTextBox txtNewRateCode;
        private RadioButton rbWater;
        private RadioButton rbSewer;
        private ModernPanel pnlSizeRateChange;
        /// <summary>
        /// Its visibility is the size editor's unsaved-changes flag.
        /// </summary>
        private ModernButton btnSaveSizeRate;
        /// <summary>
        /// Receives the generated size rows beside the radio buttons and headings.
        /// </summary>
        private Panel pnlSizeRates;
        private Label label9;
        private Label label10;
        private Label lblSizeRate;
        /// <summary>
        /// Template row copied by LoadSizeRates and then disposed, so it exists only until the
        /// first load.
        /// </summary>
        private Panel pnlSizeRate;
        private ModernTextBox txtSize;
        private ModernTextBox txtSizeRateAmount;
        private RadioButton rbSewerSize;
        private RadioButton rbWaterSize;
        private ToolStripMenuItem usageHistoryALLToolStripMenuItem;
    }
}
