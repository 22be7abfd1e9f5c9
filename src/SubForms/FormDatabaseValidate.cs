using DALNETEC.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public partial class FormDatabaseValidate : Form
    {
        /// <summary>
        /// Entry i here belongs to table row i + 1, because the header row comes first.
        /// </summary>
        private List<Test> tests = new List<Test>();
        public FormDatabaseValidate()
        {
            InitializeComponent();
        }

        private void FormDatabaseValidate_Load(object sender, EventArgs e)
        {
            // A list of the tests to be ran, In order they will appear on the form
            var arrTests = new List<List<object>>
            {
                new List<object> { "Account:Service Loc Relations", QueryPolyAccounts(), false, "SERV_ID" },
                new List<object> { "Service Loc:Account Relations", QueryPolyServiceLocs(), false, "ACCT_NO" },
                new List<object> { "Utility:Service Loc Relations", QueryPolyUtilities(), false, "ACCT_NO" },
                new List<object> { "Utility:Account Relations", QueryPolyUtilitiesAlt(), false, "SERV_ID" },
                new List<object> { "Meter:Service Loc Relations", QueryPolyMeterNos(), false, "METER_NO" },
                new List<object> { "Account:Utilities Relations < 1", QueryAccountsByUtilCount("< 1","ACTIVE"), false, "" },
                new List<object> { "Account:Utilities Relations > 4", QueryAccountsByUtilCount("> 4","ACTIVE"), false, "" },
                new List<object> { "Utility EDU Mis-match", QueryUtilEduDifferences(), false, "SERV_ID" },
                new List<object> { "Utility Route Mis-match", QueryUtilRouteDifferences(), false, "SERV_ID" },
                new List<object> { "Utility Status Mis-match", QueryUtilStatDifferences(), false, "SERV_ID" },
                new List<object> { "Unused Accounts", QueryUnusedAccounts(), true, "" },
                new List<object> { "Unused Service Locs", QueryUnusedServiceLocs(), true, "" },
                new List<object> { "Unused Utilities", QueryUnusedUtilities(), true, "" },
                new List<object> { "Unused Rate Codes", QueryUnusedRateCodes(), true, "" }
            };

            // Create and apply row styles
            tblTests.RowStyles.Clear();

            // Header Row
            tblTests.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));

            // Add rows for each test in the arrTests
            for (int i=0;i < arrTests.Count;i++)
            {
                // Create a new row style
                tblTests.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));

                // Create rows and controls for each entry in arrTests
                tblTests.RowCount = tblTests.RowCount + 1;

                // Create and add controls to the new row
                int row = tblTests.RowCount-1;

                // Row Label Name
                var lblName = new Label();
                // Each arrTests entry is laid out as [0] name, [1] result DataTable, [2]
                // isWarning, [3] groupBy column. The casts below depend on that order. Every query
                // has already run when the list was built, before any row exists.
                lblName.Text = arrTests[i][0].ToString(); 
                lblName.Dock = DockStyle.Fill;
                lblName.TextAlign = ContentAlignment.MiddleLeft;
                lblName.Click += ctrlAny_Click;
                tblTests.Controls.Add(lblName, 0, row);

                // Row Error Count
                var lblErrors = new Label();
                lblErrors.Dock = DockStyle.Fill;
                lblErrors.TextAlign = ContentAlignment.MiddleCenter;
                lblErrors.Click += ctrlAny_Click;
                tblTests.Controls.Add(lblErrors, 1, row);

                // Row Status Icon
                var imgStatus = new PictureBox();
                imgStatus.Dock = DockStyle.Fill;
                imgStatus.SizeMode = PictureBoxSizeMode.CenterImage;
                imgStatus.Click += ctrlAny_Click;
                tblTests.Controls.Add(imgStatus, 2, row);

                // Create the Test for this row
                Test thisTest = new Test(
                    results: (DataTable)arrTests[i][1],
                    errorLabel: lblErrors,
                    status: imgStatus,
                    isWarning: (bool)arrTests[i][2],
                    groupBy: arrTests[i][3].ToString()
                );

                // Add the Test object to the tests list
                this.tests.Add(thisTest);

                // Increase the height of the Table Layout to fit the new row
                tblTests.Height = (arrTests.Count * tests[0].ErrorLabel.Height) + lblTestsRan.Height + (int)Math.Round(arrTests.Count * 1.25);
            }

            // Count the total ammount of errors
            int intTotalErrors = 0;
            // This loop runs after every Test is built, so each Errors value is already set.
            foreach(Test test in this.tests)
            {
                if (!test.IsWarning)
                {
                    // Warning tests are shown per row but are left out of the total.
                    intTotalErrors += test.Errors;
                }
            }

            // Update the total errors text
            lblTotalErrors.Text = $"Total Errors: {intTotalErrors}";
        }

        /// <summary>
        /// Blank SERV_IDs are left out of the grouping, so accounts without a location are not
        /// reported as sharing one.
        /// </summary>
        public static DataTable QueryPolyAccounts()
        {
            // Query to find all polly accounts
            string sql = $@"  SELECT ACCT_NO, SERV_ID, FNAME
                                FROM {DbCfg.AccountsTbl}
                                WHERE SERV_ID IN (
                                    SELECT SERV_ID
                                    FROM {DbCfg.AccountsTbl}
	                                WHERE SERV_ID != ''
                                    GROUP BY SERV_ID
                                    HAVING COUNT(DISTINCT ACCT_NO) > 1)
                                ORDER BY SERV_ID, ACCT_NO;";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// Blank ACCT_NOs are left out, so unassigned locations are not reported as sharing an
        /// account.
        /// </summary>
        public static DataTable QueryPolyServiceLocs()
        {
            // Query to find all polly service Locations
            string sql = $@"  SELECT SERV_ID, ACCT_NO, ADDR
                                FROM {DbCfg.ServiceTbl}
                                WHERE ACCT_NO IN (
                                    SELECT ACCT_NO
                                    FROM {DbCfg.ServiceTbl}
	                                WHERE ACCT_NO != ''
                                    GROUP BY ACCT_NO
                                    HAVING COUNT(DISTINCT SERV_ID) > 1)
                                ORDER BY ACCT_NO, SERV_ID;";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// COUNT(DISTINCT) skips NULL SERV_IDs, but an empty-string SERV_ID counts as a distinct
        /// value here.
        /// </summary>
        public static DataTable QueryPolyUtilities()
        {
            // A query to find Utilities whose account has multiple different SERV_IDs
            string sql = $@"  SELECT ACCT_NO, SERV_ID, METER_NO, UTILITY, SERV_STAT, UTIL_PK
                                FROM {DbCfg.UtilityTbl}
                                WHERE ACCT_NO IN (
                                    SELECT ACCT_NO
                                    FROM {DbCfg.UtilityTbl}
                                    GROUP BY ACCT_NO
                                    HAVING COUNT(DISTINCT SERV_ID) > 1) ORDER BY ACCT_NO, SERV_ID;";
            
            return DatabaseHelper.QueryData(sql);
        }

        public static DataTable QueryPolyUtilitiesAlt()
        {
            // A query to find Utilities that have the same SERV_ID but are under different accounts
            string sql = $@"  SELECT ACCT_NO, SERV_ID, METER_NO, UTILITY, SERV_STAT, UTIL_PK
                                FROM {DbCfg.UtilityTbl}
                                WHERE SERV_ID IN (
                                    SELECT SERV_ID
                                    FROM {DbCfg.UtilityTbl}
                                    GROUP BY SERV_ID
                                    HAVING COUNT(DISTINCT ACCT_NO) > 1) ORDER BY SERV_ID, ACCT_NO";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// DISTINCT collapses identical utility rows. Meter numbers that are NULL, empty or only
        /// spaces are excluded, so they do not form one large group.
        /// </summary>
        public static DataTable QueryPolyMeterNos()
        {
            // Query to find meters that are related to multiple different service locations
            string sql = $@"  SELECT DISTINCT u.ACCT_NO, u.SERV_ID, u.METER_NO, u.ROUTE_NO, u.SERV_STAT, u.UTILITY
                                FROM {DbCfg.UtilityTbl} u
                                JOIN (
                                    SELECT METER_NO
                                    FROM {DbCfg.UtilityTbl}
                                    WHERE METER_NO IS NOT NULL AND LTRIM(RTRIM(METER_NO)) <> ''
                                    GROUP BY METER_NO
                                    HAVING COUNT(DISTINCT SERV_ID) > 1
                                ) dupMeters ON u.METER_NO = dupMeters.METER_NO
                                ORDER BY u.METER_NO, u.SERV_ID;";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// The status test sits in the JOIN condition rather than in WHERE, so that the LEFT JOIN
        /// keeps accounts with no matching utility at count 0. This is what lets "&lt; 1" find
        /// accounts that have no utility of the given status.
        /// </summary>
        public static DataTable QueryAccountsByUtilCount(string filter = "< 1", string status = "ACTIVE")
        {
            /*
             * A Function that counts the amount utilities every account has
             * Filtered by a comparison on the count and by the utility status
             */

            // Only accept a comparison operator followed by a number
            if (filter == null || !Regex.IsMatch(filter, @"^\s*(<|>|<=|>=|=|<>|!=)\s*\d+\s*$"))
            {
                // An invalid filter yields an empty table with no columns. That test then shows 0
                // errors and the pass icon, because its groupBy is empty and Rows.Count is 0.
                return new DataTable();
            }

            // Doubling single quotes keeps the status inside its SQL string literal. The filter
            // needs no such escaping because the regex above only lets an operator and digits
            // through.
            string safeStatus = (status ?? "").Replace("'", "''");

            // A Query that finds Accounts whose utility count matches the filter.
            string sql = $@"  SELECT a.ACCT_NO, COUNT(u.UTILITY) AS UtilityCount
                                FROM {DbCfg.AccountsTbl} a
                                LEFT JOIN {DbCfg.UtilityTbl} u ON a.ACCT_NO = u.ACCT_NO AND u.SERV_STAT = '{safeStatus}'
                                GROUP BY a.ACCT_NO
                                HAVING COUNT(u.UTILITY) {filter}
                                ORDER BY UtilityCount ASC, a.ACCT_NO;";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// COUNT(DISTINCT) ignores NULL, so a SERV_ID whose EDUs are one value plus NULLs is not
        /// flagged.
        /// </summary>
        public static DataTable QueryUtilEduDifferences()
        {
            // Query to find grouped utilities with multiple different EDUs
            string sql = $@"  SELECT SERV_ID, ACCT_NO, NO_OF_MIN, METER_NO, UTILITY, SERV_STAT
                                FROM Utilities
                                WHERE SERV_ID IN (
                                    SELECT SERV_ID
                                    FROM Utilities
                                    GROUP BY SERV_ID
                                    HAVING COUNT(DISTINCT NO_OF_MIN) > 1
                                ) ORDER BY SERV_ID;";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// A SERV_ID whose routes are one value plus NULLs is not flagged, because NULL routes are
        /// not counted.
        /// </summary>
        public static DataTable QueryUtilRouteDifferences()
        {
            // Query to find grouped utilities with multiple different routes
            string sql = $@"  SELECT SERV_ID, ACCT_NO, ROUTE_NO, METER_NO, UTILITY, SERV_STAT
                                FROM Utilities
                                WHERE SERV_ID IN (
                                    SELECT SERV_ID
                                    FROM Utilities
                                    GROUP BY SERV_ID
                                    HAVING COUNT(DISTINCT ROUTE_NO) > 1
                                ) ORDER BY SERV_ID;";

            return DatabaseHelper.QueryData(sql);
        }

        public static DataTable QueryUtilStatDifferences()
        {
            // Query to find grouped utilities with multiple different statuses
            string sql = $@"  SELECT SERV_ID, ACCT_NO, METER_NO, UTILITY, SERV_STAT
                                FROM Utilities
                                WHERE SERV_ID IN (
                                    SELECT SERV_ID
                                    FROM Utilities
                                    GROUP BY SERV_ID
                                    HAVING COUNT(DISTINCT SERV_STAT) > 1
                                ) ORDER BY SERV_ID;";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// The IS NOT NULL filter matters: a single NULL in a NOT IN list makes the comparison
        /// unknown, and then no row would be returned. Accounts whose own ACCT_NO is NULL are never
        /// returned either.
        /// </summary>
        public static DataTable QueryUnusedAccounts()
        {
            // Query to find all accounts that aren't related to a service location
            string sql = $@"  SELECT ACCT_NO, SERV_ID, FNAME
                                FROM {DbCfg.AccountsTbl}
                                WHERE ACCT_NO NOT IN (
                                    SELECT DISTINCT ACCT_NO FROM {DbCfg.ServiceTbl} WHERE ACCT_NO IS NOT NULL);";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// As above, NULL SERV_IDs are kept out of the NOT IN list so the comparison still matches.
        /// </summary>
        public static DataTable QueryUnusedServiceLocs()
        {
            // Query to find all service locations that aren't related to an account
            string sql = $@"  SELECT SERV_ID, ACCT_NO, ADDR
                                FROM {DbCfg.ServiceTbl}
                                WHERE SERV_ID NOT IN (
                                    SELECT DISTINCT SERV_ID FROM {DbCfg.AccountsTbl} WHERE SERV_ID IS NOT NULL);";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// Both NULL and empty ACCT_NO are treated as having no account.
        /// </summary>
        public static DataTable QueryUnusedUtilities()
        {
            // Query to find all utilities that have no account
            string sql = $@"  SELECT SERV_ID, ACCT_NO, UTILITY, METER_NO, RATE_CODE, SERV_STAT
                                FROM {DbCfg.UtilityTbl}
                                WHERE ACCT_NO IS NULL OR ACCT_NO = '';";

            return DatabaseHelper.QueryData(sql);
        }

        /// <summary>
        /// NULL RATE_CODEs are kept out of the NOT IN list so that unused rate codes can still be
        /// found.
        /// </summary>
        public static DataTable QueryUnusedRateCodes()
        {
            // Query to find all rate codes that no utility uses
            string sql = $@"  SELECT RATE_CODE
                                FROM {DbCfg.RateCodesTbl}
                                WHERE RATE_CODE NOT IN (
                                    SELECT DISTINCT RATE_CODE FROM {DbCfg.UtilityTbl} WHERE RATE_CODE IS NOT NULL);";

            return DatabaseHelper.QueryData(sql);
        }

        private void ShowTable(DataTable table)
        {
            // Bind the DataTable to the DataGridView named dgvResults
            dgvResults.DataSource = table;
        }

        // Sigle click event for all table layout controls
        private void ctrlAny_Click(object sender, EventArgs e)
        {
            // Cast the sender as a control to get it's type and row 
            Control ctrl_current = sender as Control;
            // Every cell of a test row uses this one handler, so the clicked row is taken from the
            // control's position rather than from the control itself.
            TableLayoutPanelCellPosition pos = tblTests.GetPositionFromControl(ctrl_current);
            int row = pos.Row; // get the current row the control is in

            // Color the entire row blue to indicate selection
            for (int col = 0; col < tblTests.ColumnCount; col++)
            {
                Control ctrl_child = tblTests.GetControlFromPosition(col, row);
                ctrl_child.BackColor = Color.LightBlue;
            }

            // clear the colors from the other children
            for (int r = 0; r < tblTests.RowCount; r++)
            {
                if (r != row)
                {
                    for (int c = 0; c < tblTests.ColumnCount; c++)
                    {
                        Control ctrl_child2 = tblTests.GetControlFromPosition(c, r);

                        // clear the color
                        if (ctrl_child2 != null)
                        {
                            // Cells without a control return null from GetControlFromPosition,
                            // hence this check.
                            ctrl_child2.BackColor = Color.Transparent;
                        }
                    }
                }
            }

            // Call the showtable function with the datatable of the row
            if (row > 0 && row <= tests.Count)
            {
                // Row 0 is the header row, so table row N maps to tests[N-1]. The bounds check
                // ignores clicks that land on the header.
                ShowTable(tests[row-1].Results);
            }
        }
    }

    // Create a class to hold test information for each status row
    class Test
    {
        // Constructor
        public Test(DataTable results, Label errorLabel, PictureBox status, bool isWarning, string groupBy = "")
        {
            this.Results = results;
            this.ErrorLabel = errorLabel;
            this.StatusBox = status;
            this.IsWarning = isWarning;
            this.GroupBy = groupBy;
            // Errors is filled here in the constructor, which is why the load handler can sum
            // Errors right after building each Test. The properties must be set before these two
            // calls, because both calls read them.
            DisplayErrors(groupBy);
            DisplayStatus();
        }

        // Properties
        public DataTable Results { get; set; }
        public Label ErrorLabel { get; set; }
        public PictureBox StatusBox { get; set; }
        public bool IsWarning { get; set; }
        public string GroupBy { get; set; }
        public int Errors {  get; set; }

        // Display the Number of errors
        public void DisplayErrors(string groupBy = "")
        {
            // Safe checks
            if (this.Results == null || this.ErrorLabel == null)
            { 
                // If Results is missing, Errors stays at its default of 0, so the total is
                // unaffected.
                return;
            }

            // Set the errors number by number of rows (no duplicates)
            if (groupBy != "")
            { 
               // Counts distinct values of the GroupBy column, so rows sharing a key count once.
               // Three rows under two SERV_IDs give 2 errors. Field<string> throws if the column
               // is absent from Results or is not a string column, and NULL keys together count as
               // one value.
               int uniqueCount = this.Results.AsEnumerable()
                    .Select(row => row.Field<string>(groupBy))
                    .Distinct()
                    .Count();
                
                this.Errors = uniqueCount;
            }

            // Otherwise find the number of errors (wit possible duplicates)
            else
            {
                this.Errors = Results.Rows.Count;
            }
            
            // Display the number of errors
            ErrorLabel.Text = this.Errors.ToString();
        }

        // Display the tests status Pass, Fail, or Warning
        public void DisplayStatus()
        {
            // Safe check
            if (this.Results == null || this.StatusBox == null)
            {
                return;
            }

            // Check if we found errors or not
            if (this.Results.Rows.Count == 0)
            {
                // The icon depends on Rows.Count, not on the grouped count. Any non-empty result
                // is therefore a warning or a failure, and IsWarning only picks between those two.
                this.StatusBox.Image = Resources.icons8_status_32;
            }

            // Otherwise set to warning or error depending on value of IsWarning
            else
            {
                this.StatusBox.Image = this.IsWarning ? Resources.icons8_warning_32 : Resources.icons8_x_32;
            }

        }
    }
}
