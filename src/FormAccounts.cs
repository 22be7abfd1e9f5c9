/*
 * Shows the account list in a grid and fills detail panels for the selected account: service and
 * utility rows, usage history, contact text, notes and a balance. The grid is bound through a
 * BindingSource to a DataView over a local DataTable, and searching works by rebuilding that
 * view's RowFilter from one placeholder box per visible column plus a search-all box, after a 200
 * ms cancellable wait. Selection changes drive LoadAccount, which pulls service, history and
 * balance for the account number in the current row. Column visibility, widths and order persist
 * in application settings and are reapplied whenever the table is rebound. The filter boxes are
 * repositioned under their columns through a restartable timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DALNETEC
{
    public class FormAccounts : Form
    {
		private BindingSource bindingSource = new BindingSource(); // Binds dgv to data table
		private List<PlaceholderTextBox> filterBoxes = new List<PlaceholderTextBox>();	// Stores data filter text boxes for each column
        private System.Windows.Forms.Timer debounceTimer = new System.Windows.Forms.Timer(); // Timer for positioning filter boxes

		/// <summary>
		/// Replaced on every LoadTable; RefreshRow edits its rows in place so the grid updates
		/// without a full reload.
		/// </summary>
		private DataTable accountsTable; // Local copy of full table from database
        private Account prevAccount; // Tracks previous acctNo

		private bool clearingFilters; // True if setting filter boxes to blank/placeholder state
        /// <summary>
        /// Cleared by LoadBalance when no balances are available, so later selections skip the
        /// fetch until the balance label is clicked.
        /// </summary>
        private bool refresh = true; // True if user would like to actively refresh balance from QBD
        private bool showingActive = true; // Shows inactive accounts aka previous customers

        /// <summary>
        /// Recreated by each LoadTable, so any RowFilter is lost with it; RefreshSearch then
        /// reapplies the search text.
        /// </summary>
        private DataView accountView; // Filtered dataview of full table that binds to the dgv rows

		// Delay before filtering to avoid repeated filtering spam
        // also optimizes action so filter only runs once at the end of typing 
		private CancellationTokenSource filterCancelTokenSource;
        /// <summary>
        /// Column boxes share filterCancelTokenSource, so typing in a second column within 200 ms
        /// cancels the first column's pending run. That is harmless because UpdateSearch reads
        /// every box. The search-all box has its own source and never cancels a column search.
        /// </summary>
        private CancellationTokenSource searchCancelTokenSource;

		/// <summary>
		/// Set on every right-click from the grid hit test; it stays -1 when the click lands
		/// outside any column.
		/// </summary>
		private int selectedColumnIndex = -1; // Tracks which column is selected while hiding columns
        /// <summary>
        /// Set by rtbNotes_TextChanged while notes are editable and cleared by SaveNotes and
        /// AbortNotes; a non-null value makes dgvAccounts_SelectionChanged ask before moving.
        /// </summary>
        private DataGridViewCell unsavedNotesSelection; // Tracks selection of an account with unsaved notes
        public FormAccounts()
        {
            InitializeComponent();
            // Blanks the sample texts set in InitializeComponent, such as the balance and contact
            // placeholders, before the form is first shown.
            ClearAccountView();
        }
        #region Main

        // Runs at startup
        private void Accounts_Load(object sender, EventArgs e)
        {
            UIConstants.SetDoubleBuffered(dgvAccounts);
            LoadTable(DatabaseHelper.GetAccountsTable(), true);
			// Prefs must be restored before InitializeFilterBoxes so the boxes follow the restored
			// visibility, order and widths.
			RestoreColumnPrefs();
            InitializeFilterBoxes();
            UIConstants.SetDoubleBuffered(pnlFilters);
            // The Tick handler is attached here, after InitializeFilterBoxes has already started
            // the timer. The timer only ticks from the message loop, so the handler is in place by
            // the first tick.
            SetupDebounce();
			// A failed check only warns; the form still loads, and balances show "Click to
			// Refresh" later.
			if (!QuickBooksHelper.IsQuickBooksReady()) MessageBox.Show(
				"Unable to load account balances.\nQuickBooks not open or not available.\n" +
				"Open QuickBooks/close dialog boxes if you would like to see balances.", 
				"QuickBooks Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Load table into form
        private void LoadTable(DataTable table, bool startup = false)
        {
            try
            {
                dgvAccounts.SuspendLayout();
                dgvAccounts.AutoGenerateColumns = true;
                // Unbinding first lets AutoGenerateColumns rebuild the columns from the new
                // table's schema.
                dgvAccounts.DataSource = null;
				accountsTable = table;
				accountView = new DataView(accountsTable);
				bindingSource.DataSource = accountView;
                dgvAccounts.DataSource = bindingSource;
                // FormatTable indexes three columns by name; if one is missing, the resulting
                // exception lands in the generic catch below.
                FormatTable();
				// Counts the whole table, not the filtered view; UpdateSearch overwrites this with
				// the view count.
				lblRecordCount.Text = $"{table.Rows.Count} Records";
				dgvAccounts.ResumeLayout();
                // Runs again because rebinding produced fresh columns with default visibility,
                // width and order.
                RestoreColumnPrefs();
                // Only the search-all text is reapplied. UpdateSearch then rebuilds the filter
                // from every box, column boxes included.
                RefreshSearch();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("An error occurred while loading data:\n" + ex.Message, "SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		// Reload table from database, choose if reloading active or inactive accounts
        public void ReloadTable()
        {
			// Reloads whichever set, active or inactive, btnShowInactive_Click last chose.
			if (showingActive)
            {
				LoadTable(DatabaseHelper.QueryAccountsTable(true));
			} else
            {
				LoadTable(DatabaseHelper.QueryAccountsTable(false));
			}
        }

		// Refresh a specific row (uses account number)
		private void RefreshRow(Account account)
        {
            // A null account or an empty number leaves both the table and the grid unchanged.
            if (account == null || string.IsNullOrEmpty(account.AcctNo)) return;

            // The account number goes in through the @acctNo parameter; the joined service columns
            // come back in the same row.
            string query = $@"  SELECT {DbCfg.AccountCols}
                                FROM {DbCfg.AccountsTbl} A
                                LEFT JOIN {DbCfg.ServiceTbl} S ON S.SERV_ID = A.SERV_ID AND S.ACCT_NO = A.ACCT_NO
                                WHERE A.ACCT_NO = @acctNo";

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@acctNo", account.AcctNo);
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Only the first matching local row is updated. If the account is not in
                        // the loaded set, for example an inactive account while showing active
                        // ones, nothing changes.
                        DataRow[] matchingRows = accountsTable.Select($"ACCT_NO = '{account.AcctNo}'");

                        if (matchingRows.Length > 0)
                        {
                            DataRow row = matchingRows[0];

                            // Copies every returned column that the local table also has; columns
                            // found only in the query result are ignored.
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string columnName = reader.GetName(i);
                                if (accountsTable.Columns.Contains(columnName))
                                {
                                    object value = reader[i];
                                    row[columnName] = value != DBNull.Value ? value : DBNull.Value;
                                }
                            }
                        }
                    }
                }
            }

            // Get the row that shows this account & refresh it
            int index = dgvAccounts.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["ACCT_NO"].Value?.ToString() == account.AcctNo)?.Index ?? -1;

            if (index != -1)
            {
                dgvAccounts.InvalidateRow(index);
            }
        }

		// Reload a selected row 
        public static void RefreshSelectedAccount()
        {
			// Get an existing instance if the form is open
			FormAccounts form = Application.OpenForms["FormAccounts"] as FormAccounts;
			// Does nothing when the accounts form is not open. With no current row, LoadAccount
			// clears the panels and RefreshRow returns early.
			if (form != null)
			{
				Account account = form.GetSelectedAccount();
				form.LoadAccount(account);
				form.RefreshRow(account);
			}
		}

		// Get selected account form MAIN form
        public Account GetSelectedAccount()
        {
            // A new Account is built on every call, so callers compare accounts by AcctNo, not by
            // reference.
            Account acct = null;
			if (dgvAccounts.CurrentRow != null && dgvAccounts.CurrentRow.Cells["ACCT_NO"].Value != null)
			{
				acct = new Account(dgvAccounts.CurrentRow.Cells["ACCT_NO"].Value.ToString());
			}
			return acct;
        }

		// Convenient function to access from any child form that was opened by the main form
		public static Account GetGlobalAccount()
		{
			// Looks the form up by its Name, so it returns null whenever the accounts form is
			// closed.
			FormAccounts form = Application.OpenForms["FormAccounts"] as FormAccounts;
			if (form != null)
			{
				return form.GetSelectedAccount();
			}
			return null;
		}
		#endregion


		#region UI

		// Creates placeholder filtering boxes for the column data
		private void InitializeFilterBoxes()
        {
            // Rebuilding from scratch drops any text typed in the old boxes.
            pnlFilters.Controls.Clear();
            filterBoxes.Clear();
            pnlFilters.HorizontalScroll.Maximum = 2000;

			// Create a filter box for each column in the dgv 
            foreach (DataGridViewColumn col in dgvAccounts.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
			{
				if (col.Visible)
				{
					PlaceholderTextBox filterBox = new PlaceholderTextBox
					{
						Name = "txtFilter_" + col.Name,
						Placeholder = col.HeaderText + "...",
						Height = pnlFilters.Height,
						Width = col.Width,
						Margin = new Padding(0),
						Tag = col.Name // Store column name
					};

					// The box Name pairs it with PositionFilterBoxes' lookup, and Tag gives
					// UpdateSearch the column to filter.
					filterBox.TextChanged += TxtFilter_TextChanged;
					filterBox.KeyDown += TxtFilter_KeyDown; // Handle Esc key
					pnlFilters.Controls.Add(filterBox);
					filterBoxes.Add(filterBox);
				}
			}
			RefreshFilterPositions();
        }

		// Adjust position of placeholder filter boxes based on dgv column order and horizontal scroll
		private void PositionFilterBoxes()
        {
			pnlFilters.SuspendLayout();
            // Example: with row headers hidden, as set in InitializeComponent, columns 100 and 80
            // px wide, and a horizontal scroll of 30, the first box lands at x = -30 and the
            // second at x = 70.
            int position = dgvAccounts.RowHeadersVisible ? dgvAccounts.RowHeadersWidth : 0; // Starts with actual pixel width of row headers
			int scroll = dgvAccounts.HorizontalScrollingOffset; // Accounts for horizontal scroll
			foreach (DataGridViewColumn col in dgvAccounts.Columns.Cast<DataGridViewColumn>().OrderBy(c => (c.DisplayIndex)))
			{
				if (col.Visible)
				{
					var searchBox = pnlFilters.Controls[$"txtFilter_{col.Name}"] as PlaceholderTextBox;
					if (searchBox != null)
					{
						searchBox.Location = new Point((position - scroll), 0); // Assigns x pos to sum of yet to be adjusted boxes
						searchBox.Width = col.Width; // Immediately adjusts to current col width
						position += col.Width; // Updates position to allow below box to stand by/await adjustment
					}
				}
			}
			pnlFilters.ResumeLayout();
		}

        // Restarts the debounce timer so filter boxes are repositioned once changes settle
        private void RefreshFilterPositions()
        {
			debounceTimer.Stop(); // Hold off adjustment until debounce count down finishes (optimized for rapid column changes)
			// Stopping before starting restarts the interval, so a burst of width, order or scroll
			// changes collapses into a single repositioning.
			debounceTimer.Start();
        }

		// Prevents spamming per pixel when updating placeholder box location
        private void SetupDebounce()
        {
			debounceTimer.Interval = 1;
            debounceTimer.Tick += (s, e) =>
            {
				// Stopping on the first tick makes each restart produce one PositionFilterBoxes
				// call.
				debounceTimer.Stop();
                PositionFilterBoxes();
            };
        }

		// Update DVG using DataView filters of every filter box; columnName is the box searched in (null for search all)
		private void UpdateSearch(string columnName = null)
        {
			// Called from Task.Run, so all filter work is marshalled back to the UI thread. When
			// ClearSearch calls it on the UI thread, Invoke runs it directly.
			this.Invoke((MethodInvoker)(() =>
			{
				// Set dgv row filter to user inputs, a row must match the text of each box that holds one
				var filters = new List<string>();
				foreach (PlaceholderTextBox box in filterBoxes.Append(phtxtSearchAll))
				{
					string boxColumn = box.Tag?.ToString(); // None for the search-all box
					// A box that shows its placeholder counts as empty. Brackets, * and % are
					// wrapped in brackets so DataView LIKE treats them as literals; for example
					// "5*" becomes "5[*]".
					string filterValue = box.Text == box.Placeholder ? "" : Regex.Replace(box.Text.Trim(), @"[\[\]*%]", "[$0]"); // Brackets and wildcards match as typed
					if (string.IsNullOrEmpty(filterValue)) continue;
					if (!string.IsNullOrEmpty(boxColumn))
					{										// Names first or last specifically filtered at the start of the string to avoid mix ups with accounts exactly matching input 
						// FIRST and LAST match from the start of the value, so "Ann" finds "Anna"
						// but not "Joann". Quotes are doubled, so "O'Neil" becomes [LAST] LIKE
						// 'O''Neil%'.
						if (boxColumn.Equals("FIRST") || boxColumn.Equals("LAST")) filters.Add($"[{boxColumn}] LIKE '{filterValue.Replace("'", "''")}%'");
						else filters.Add($"[{boxColumn}] LIKE '%{filterValue.Replace("'", "''")}%'"); // Otherwise, still use wild card for all inputs = default
					}
					else
					{ // Search all columns, generic
						var searchConditions = new List<string>();
						// Covers every table column, including ones hidden in the grid, each
						// converted to text before the substring match.
						foreach (DataColumn col in accountsTable.Columns)
						{
							searchConditions.Add($"CONVERT([{col.ColumnName}], System.String) LIKE '%{filterValue.Replace("'", "''")}%'");
						}
						filters.Add($"({string.Join(" OR ", searchConditions)})");
					}
				}
				// Each non-empty box adds one condition and all are ANDed, so a row must satisfy
				// every box; no conditions gives an empty filter that shows all rows.
				accountView.RowFilter = string.Join(" AND ", filters);
				btnClearFilters.Visible = filters.Count > 0;
				lblRecordCount.Text = $"{accountView.Count} Records";

				if (dgvAccounts.Rows.Count > 0) // Refocus on the first line after the search is done and cell selection changed to the first line
				{
					// The search column's box exists only for a visible column, so its cell in the
					// first row can take focus.
					if (columnName != null) dgvAccounts.CurrentCell = dgvAccounts.Rows[0].Cells[columnName];
					else dgvAccounts.CurrentCell = dgvAccounts.Rows[0].Cells[0];
					// Called directly because the current cell may not change, for example when
					// the first row was already current. The account-number check in the handler
					// still skips a reload for the same account.
					dgvAccounts_SelectionChanged(dgvAccounts, EventArgs.Empty); // Manually call on selection change in case of data change without user data input e.g. select item in dgv -> balance load -> click search
				}
			}));
		}

		// Clears search for the entire dgv
		private void ClearSearch()
        {
			btnClearFilters.Visible = false;
			// Clearing always resets the sort to account number ascending, replacing any sort that
			// column searches applied.
			dgvAccounts.Sort(dgvAccounts.Columns["ACCT_NO"], ListSortDirection.Ascending); // Organized by acct no on display
            UpdateSearch(null);
        }

		// Allows refresh of search manually to avoid line removal and cell change on data mod
		private void RefreshSearch()
        {
			// Does nothing when the search-all box shows its placeholder.
			if (phtxtSearchAll.Text != phtxtSearchAll.Placeholder) 
			{ // Refresh search everything on reset to fix column refocus and account selection reset after data mod
				string searchText = phtxtSearchAll.Text; // Store input
				phtxtSearchAll.Clear();
				// Clearing and restoring raises TextChanged twice; the second call cancels the
				// first one's pending wait, so one UpdateSearch runs with the restored text.
				phtxtSearchAll.Text = searchText; // Restore input, store momentarily, clear & restore to avoid refocus on first line -> account inspect as much as possible 
			} 
		}
		#endregion

		#region Events


		// Searches data based on filter box input, called by placeholderbox event
		private async void TxtFilter_TextChanged(object sender, EventArgs e)
        {
			// Ignore if resetting boxes
            if (clearingFilters) return;
			// Ignore if box is locked
            if (sender is PlaceholderTextBox searchBox && !searchBox.IsLocked)
			{
				btnClearFilters.Visible = true;
				string columnName = searchBox.Tag?.ToString();
                // Typing in a column box sorts the grid by that column ascending before the filter
                // applies.
                dgvAccounts.Sort(dgvAccounts.Columns[columnName], ListSortDirection.Ascending); // Each search re-sorts & refocuses on first cell

				// Cancel previous search first to avoid repeated calls potentially slowing UI performance
				filterCancelTokenSource?.Cancel();
                filterCancelTokenSource = new CancellationTokenSource();
				var token = filterCancelTokenSource.Token;

				// Wait before filtering to avoid spamming per keystroke and let computer do its thing
				try
				{
					await Task.Delay(200, token);
					if (token.IsCancellationRequested) return;
					// UpdateSearch hands its work straight back to the UI thread, so the
					// background task only waits on it.
					await Task.Run(() => UpdateSearch(columnName), token);
				}
				catch (TaskCanceledException) { } // Silently ignore task cancellation
				catch (Exception ex)
				{
					// Failures go to the console only; the grid keeps its previous filter.
					Console.WriteLine("Error in column search: " + ex.Message);
				}
			}
        }

		// Searches data based on search-all box input, called by placeholderbox event
		private async void phtxtSearchAll_TextChanged(object sender, EventArgs e)
        {
			// The search-all box does not change the sort, unlike column boxes.
			if (!clearingFilters && !phtxtSearchAll.IsLocked)
			{
				btnClearFilters.Visible = true;

				// Cancel previous search first to avoid repeated calls potentially slowing UI performance
				searchCancelTokenSource?.Cancel();
				searchCancelTokenSource = new CancellationTokenSource();
				var token = searchCancelTokenSource.Token;

				// Wait before filtering to avoid spamming per keystroke and let computer do its thing
				try
				{ 
					await Task.Delay(200, token);
					if (token.IsCancellationRequested) return;
					await Task.Run(() => UpdateSearch(), token);
				}
				catch (TaskCanceledException) { } // Silently ignore task cancellation
				catch (Exception ex)
				{
					Console.WriteLine("Error in search: " + ex.Message);
				}
			}
		}

		// Clears filter text boxes by pressing escape with focus in box
		// Clears entire search with no input
		private void TxtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by the column boxes and the search-all box, which InitializeComponent wires
            // to this same handler.
            if (e.KeyCode == Keys.Escape)
            {
                var searchBox = sender as PlaceholderTextBox;
				// The flag makes both TextChanged handlers ignore the clear; ClearSearch then runs
				// one UpdateSearch that keeps the other boxes' filters.
				clearingFilters = true;
                this.ActiveControl = null;
				searchBox.Clear();
				searchBox.ShowPlaceholder();
				clearingFilters = false;
				ClearSearch();
				// Stops the Escape key from reaching the box after it is cleared.
				e.SuppressKeyPress = true;
            }
        }

		// Populates form based off selected account
		private void LoadAccount(Account acct)
        {
			if (acct == null || string.IsNullOrEmpty(acct.AcctNo)) ClearAccountView();
			else
			{
				lblUtilityError.Visible = false;
				// Must run before the notes text is set, so the box is read-only and
				// rtbNotes_TextChanged does not mark the loaded text as an unsaved edit.
				AbortNotes();
				DisplayServiceInfo(acct);
				DisplayHistoryInfo(acct.AcctNo);
				// Contact text has one field group per line: name, both address lines,
				// city/state/zip, then the three phones and email.
				rtbContact.Text = $" {acct.First} {acct.Middle} {acct.Last}\n {acct.Address1} {acct.Address2}\n {acct.City}, {acct.State} {acct.Zip}\n {acct.CellPhone}" +
					$"\n {acct.HomePhone}\n {acct.WorkPhone}\n" + $"{acct.Email}";
				LoadBalance(acct);
				// A DBNull note passes this check and shows as an empty string.
				if (dgvAccounts.CurrentRow != null && dgvAccounts.CurrentRow.Cells["CUSTNOTE"].Value != null)
				{
					rtbNotes.Text = dgvAccounts.CurrentRow.Cells["CUSTNOTE"].Value.ToString();
				}
				btnEditNotes.Visible = true;
			}
        }
		//				Balance functionality		//

		// Populates balance label with refresh on click, otherwise grabs from prepopulated dictionary 
		private void LoadBalance(Account acct)
		{
			if (refresh)
			{
				// The result is discarded here; the lookups below call GetCustomerBalances again.
				QuickBooksHelper.GetCustomerBalances();
			}

			if (!QuickBooksHelper.IsCustomerBalanceNull())
			{
				if (!QuickBooksHelper.IsCustomerBalanceNull() && QuickBooksHelper.GetCustomerBalances().ContainsKey(acct.AcctNo))
				{
					// Formatted as currency with two decimals in the current culture; for example,
					// 123.4 becomes "$123.40" under en-US.
					lblBalance.Text = $"Balance: {QuickBooksHelper.GetCustomerBalances()[acct.AcctNo].ToString("C2")}";
				}
				else
				{
					lblBalance.Text = $"Balance: Customer not found";
				}
			}
			else
			{
				lblBalance.Text = $"Balance: Click to Refresh";
				// With no balances loaded, fetching stops until lblBalance_Click sets the flag
				// again.
				refresh = false;
			}
		}

		// Begins balance refresh for the selected account
		private void lblBalance_Click(object sender, EventArgs e)
		{
			// Re-enables fetching, asks the helper to refresh, and warns if the source is not
			// ready before showing the result.
			refresh = true;
			QuickBooksHelper.RefreshCustomerBalances();
			if (!QuickBooksHelper.IsQuickBooksReady())
			{
				MessageBox.Show("QuickBooks not open/ready!", "QuickBooks Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			LoadBalance(GetSelectedAccount());
		}
		// End balance functionality

		//	Begin Service Info		// 

		// Populate panel0 
		public void DisplayServiceInfo(Account acct)
        {
            // Clearing first empties the meter labels, which the loop below relies on to find a
            // free one.
            ClearServices();

			Service service = acct.GetService(); // Sets panel0 to service info
			if (service != null)
			{
				lblServiceAddr.Text = service.ServiceAddr;
				lblServiceSuffix.Text = service.Suffix;
				lblServiceId.Text = service.ServiceId;
			}

			List<Utility> utilities = acct.GetUtilities(); // Sets panels 1 - 4 to utility info based on account
            // With no utilities, only the service fields are shown and all utility rows stay
            // hidden.
            if (utilities == null) return;
            
            // Example: five utilities show the error label, fill rows 1–4, and the fifth exits the
            // loop when utilityCount reaches 4.
            lblUtilityError.Visible = utilities.Count > 4; // More than 4 utilities = data/connection error

			int utilityCount = 0;
            foreach (Utility utility in utilities)
            {
				if (utilityCount > 3) return; // Exits out of the loop after 4 assigned panels

                // Only the first two utilities that have meter numbers get a label, in list order.
                // A name of "WATER" gives the tooltip "Water meter #".
                if (!string.IsNullOrEmpty(utility.MeterNo)) // If the meter isn't null, store it in the label & make visible
				{
					if (lblMeterNo1.Text == "")
					{
						lblMeterNo1.Text = utility.MeterNo;
						lblMeterNo1.Visible = true;
						toolTip.SetToolTip(lblMeterNo1, $"{CultureInfo.CurrentCulture.TextInfo.ToTitleCase(utility.Name.ToLower())} meter #");
					}
					else if (lblMeterNo2.Text == "")
					{
						lblMeterNo2.Text = utility.MeterNo;
						lblMeterNo2.Visible = true;
						toolTip.SetToolTip(lblMeterNo2, $"{CultureInfo.CurrentCulture.TextInfo.ToTitleCase(utility.Name.ToLower())} meter #");
					}
				}

				// Controls are found by name with the suffix 1–4, matching the rows built in
				// InitializeComponent.
				Panel tabRow = this.Controls.Find($"pnlRow{utilityCount + 1}", true).FirstOrDefault() as Panel;
				Label nameLabel = this.Controls.Find($"lblUtility{utilityCount + 1}", true).FirstOrDefault() as Label;
				Label rateCodeLabel = this.Controls.Find($"lblRate{utilityCount + 1}", true).FirstOrDefault() as Label;
				PictureBox statusPb = this.Controls.Find($"pbStatus{utilityCount + 1}", true).FirstOrDefault() as PictureBox;
				PictureBox utilityPb = this.Controls.Find($"pbService{utilityCount + 1}", true).FirstOrDefault() as PictureBox;

				nameLabel.Text = utility.Name;
				rateCodeLabel.Text = utility.RateCode;
				// Any status other than exactly "ACTIVE" shows the x icon.
				statusPb.Image = utility.Status.Equals("ACTIVE") ? Properties.Resources.icons8_status_32 : Properties.Resources.icons8_x_32;
				utilityPb.Image = utility.Icon;

				tabRow.Visible = true;
				// ClearServices hid the rows, so the row and each child are made visible again.
				foreach (Control control in tabRow.Controls) control.Visible = true;
				utilityCount++;
            }
        }

		// Populate usage history table 
		public void DisplayHistoryInfo(string acctNo)
        {
            ugvHistory.DataSource = DatabaseHelper.QueryRecentUsage(acctNo, 36);
            ugvHistory.DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Regular);
            // The history grid's width is split evenly over its shown columns, less 2 px each. For
            // example, width 823 with 8 columns and the 3 designer-hidden ones gives 823 / 5 - 2 =
            // 162.
            int width = (ugvHistory.Width / (ugvHistory.Columns.Count - ugvHistory.HiddenColumns.Length)) - 2;
            foreach (DataGridViewColumn column in ugvHistory.Columns)
            {
                column.Width = width;
            }
        }

        /// <summary>
        /// Resets every detail panel to blank, and also hides the notes buttons and the
        /// clear-filters button.
        /// </summary>
        private void ClearAccountView()
        {
            ClearServices();
            ugvHistory.DataSource = null;
            lblBalance.Text = "";
            rtbContact.Text = "";
            rtbNotes.Text = "";
            btnEditNotes.Visible = false;
            btnSaveNotes.Visible = false;
            btnClearFilters.Visible = false;
			lblUtilityError.Visible = false;
		}

        // Clears fields on panel 0 and panels 1-4
        private void ClearServices()
        {
            DeselectUtility();
            // These children are the four row panels; their inner controls keep their own
            // visibility.
            foreach (Control control in pnlUtilities.Controls) control.Visible = false;
            lblMeterNo1.Visible = false;
            lblMeterNo2.Visible = false;

            lblMeterNo1.Text = "";
            lblMeterNo2.Text = "";
            lblServiceAddr.Text = "";
			lblServiceSuffix.Text = "";
			lblServiceId.Text = "";
        }

        // Hide select columns and format headers
		private void FormatTable()
		{
			// These columns stay in the table, so search-all still matches their contents.
			dgvAccounts.Columns["FNAME"].Visible = false;
			dgvAccounts.Columns["REV_FNAME"].Visible = false;
			dgvAccounts.Columns["ADDR"].Visible = false;
			UIConstants.FormatHeaderCells(ref dgvAccounts);
		}
		#endregion

		#region Buttons

		// Opens form to load usage history
		private void btnEnlarge_Click(object sender, EventArgs e)
        {
            Account account = GetSelectedAccount();
            // Opens only when an account is selected and its history has at least one row; the
            // window is owned by this form and is not modal.
            if (account == null || string.IsNullOrEmpty(account.AcctNo) || ugvHistory.Rows.Count < 1) return;
            FormAcctHistory f = new FormAcctHistory(account);
			f.Center(this);
			f.Show(this);
        }

		// Toggles showing previous customers/inactive accounts
        public void btnShowInactive_Click(object sender, EventArgs e)
        {
            // Save & change button appearance
            btnShowInactive.ButtonText = showingActive ? "Show Active" : "Show Inactive";
            // The look is chosen from the state before the toggle: leaving the active view turns
            // the button blue with "Show Active".
            btnShowInactive.DefaultColor = showingActive ? Color.DodgerBlue : Color.White;
            btnShowInactive.FocusHighlightColor = showingActive ? Color.FromArgb(40, 72, 255) : Color.FromArgb(10,132,255);
            btnShowInactive.HoverColor = showingActive ? Color.FromArgb(40, 72, 255) : Color.WhiteSmoke;
            btnShowInactive.ModernTextColor = showingActive ? Color.White : Color.Black;
            
            // Change bool
            showingActive = !showingActive;

            // Load table based on bool stat
            if (showingActive) LoadTable(DatabaseHelper.GetAccountsTable());
            else LoadTable(DatabaseHelper.QueryAccountsTable(false));
            
		}

		// Opens details popup on dgv double click
		private void dgvAccounts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header double-clicks have RowIndex -1 and open nothing.
			if (e.RowIndex >= 0)
			{
				Account acct = GetSelectedAccount();

				// Create the details form
				FormAccountInfo f = new FormAccountInfo(acct);
				f.Center(this);
				f.Text = $"{acct.AcctNo} Account Info";

				// Set owner so the form stays above the main form
				f.Owner = this;
				f.Show();
				f.ActiveControl = null;
			}
		}

		// Opens form to edit service info, a similar panel in a non modal popup
		private void lblServiceId_Click(object sender, EventArgs e)
        {
			// Returns when nothing is selected or the account has no service; otherwise it opens a
			// non-modal editor for that service id, owned by this form.
			if (GetSelectedAccount() == null || GetSelectedAccount().GetService() == null) return;

			DALNETEC.SubForms.FormCreateService f = new DALNETEC.SubForms.FormCreateService(GetSelectedAccount().GetService().ServiceId);
			f.Center(this);
			f.Show(this);
		}

		//			Begin Notes Functionality			// 


		// Save notes
		private void SaveNotes()
        {
			rtbNotes.ReadOnly = true;
            rtbNotes.BackgroundColor = Color.WhiteSmoke;
            rtbNotes.Invalidate();
            btnSaveNotes.Visible = false;
            // Cleared before the write so no later selection change prompts for these notes again.
            unsavedNotesSelection = null;
            // The account number's quotes are doubled inside the WHERE text passed to UpdateCell.
            DatabaseHelper.UpdateCell(DbCfg.AccountsTbl, "CUSTNOTE", rtbNotes.Text, $"ACCT_NO = '{GetSelectedAccount().AcctNo.Replace("'", "''")}'");
            // Pulls the saved row back so the grid's CUSTNOTE cell, which LoadAccount reads,
            // matches the database.
            RefreshRow(GetSelectedAccount());
        }

		// Cancel notes
		private void AbortNotes()
        {
			// Locks the box without writing; the unsaved text stays until the next LoadAccount
			// replaces it.
			rtbNotes.ReadOnly = true;
            rtbNotes.BackgroundColor = Color.WhiteSmoke;
            rtbNotes.Invalidate();
            btnSaveNotes.Visible = false;
            unsavedNotesSelection = null;
        }

		// On edit notes, show save button and save current selection to check for unsaved changes
		private void rtbNotes_TextChanged(object sender, EventArgs e)
		{
			if (!rtbNotes.ReadOnly)
			{
				btnSaveNotes.Visible = true;
				// Records the cell being edited so a later selection change can return to it and
				// ask.
				unsavedNotesSelection = dgvAccounts.CurrentCell;
			}
		}

		// Enable edit mode for notes textbox
		private void btnEditNotes_Click(object sender, EventArgs e)
        {
			// Only unlocks the box; the save button appears on the first change.
			rtbNotes.ReadOnly = false;
			rtbNotes.BackgroundColor = Color.White;
			rtbNotes.Invalidate();
		}

		// Updates notes in database
		private void btnSaveNotes_Click(object sender, EventArgs e)
        {
			SaveNotes(); 
        }
		//			End Notes Functionality			// 

		//			Begin Utility Panel Functionality			// 

		// On double click, opens associated utility meter info
		private void pnlRow_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int index = GetSelectedUtilityIndex(sender);
			if (index < 0) return;
			// Index comes from the clicked control's name and was checked against the utility
			// count, then opens a modal meter dialog.
			FormMeterInfo f = new FormMeterInfo(GetSelectedAccount().GetUtilities()[index]);
			f.Owner = this;
			f.ShowDialog();
		}

		// On single click, highlights selected row
		private void pnlRow_MouseClick(object sender, MouseEventArgs e)
        {
			// An invalid index yields "pnlRow0", which Find does not match, so the click does
			// nothing.
			string targetPanel = "pnlRow" + (GetSelectedUtilityIndex(sender) + 1);
			Panel row = this.Controls.Find(targetPanel, true)?.FirstOrDefault() as Panel;
			if (row == null) return;
			DeselectUtility();
			row.BackColor = Color.LightBlue;
		}

		// Retrieves selected utility row from control name
		private int GetSelectedUtilityIndex(object sender)
		{
			Control row = sender as Control;
			// Uses the last character of the control name. For example, "lblRate3" gives 3, then
			// index 2. Every control in a row ends in that row's digit, and a name without a
			// trailing digit gives -1.
			if (!int.TryParse(row.Name.Substring(row.Name.Length - 1), out int index)) return -1;
			index--; // Accounts for user not starting at 0
			if (index >= GetSelectedAccount().GetUtilities().Count) return -1; // Ensures index is within the account's utilities
			return index;
		}

		// Resets color of utility rows to default
		private void DeselectUtility()
        {
			// The cast assumes every child of pnlUtilities is a Panel, as the four row panels are.
			foreach (Panel control in pnlUtilities.Controls) control.BackColor = Color.White;
		}
        #endregion

        #region Preferences

        // Restores user's saved column preferences
        private void RestoreColumnPrefs()
        {
            // Set column visibility to user's preferences
            RestoreColumnVisibility();
            // Order matters: widths and order are applied after visibility, which may have just
            // unhidden columns.
            RestoreColumnWidths();
            RestoreColumnOrder();
        }

        private void RestoreColumnVisibility()
        {
            string hiddenColumns = Properties.Settings.Default.HiddenColumns;
			if (!string.IsNullOrEmpty(hiddenColumns))
			{
				// When the setting is non-empty, it decides the visibility of every column,
				// overriding FormatTable's hides for columns not in the list.
				cmsAccounts.Items["unhideAllColumnsToolStripMenuItem"].Enabled = true; // Enable unhide all columns since we're hiding some columns
				string[] cols = hiddenColumns.Split(',');
				foreach (DataGridViewColumn col in dgvAccounts.Columns)
				{
					col.Visible = !cols.Contains(col.Name);
				}
			}
		}

        private void SaveColumnVisibility()
        {
			// Saved as a comma-separated list of column names, the same format
			// RestoreColumnVisibility splits.
			string hiddenColumns = string.Join(",", dgvAccounts.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible)
			   .Select(c => c.Name));
			Properties.Settings.Default.HiddenColumns = hiddenColumns;
			Properties.Settings.Default.Save();
        }

        private void RestoreColumnWidths()
        {
            // Set column widths if user has saved some
			if (!string.IsNullOrEmpty(Properties.Settings.Default.ColumnWidths))
			{
				// Widths are matched by column index, not name; extra entries or extra columns are
				// skipped by the loop bound, and a non-numeric entry throws FormatException.
				int[] widths = Properties.Settings.Default.ColumnWidths.Split(',').Select(int.Parse).ToArray();
				for (int i = 0; i < widths.Length && i < dgvAccounts.Columns.Count; i++)
				{
					dgvAccounts.Columns[i].Width = widths[i];
				}
			}
		}

        private void SaveColumnWidths()
        {
			// Written in column-index order, matching how RestoreColumnWidths reads them back.
			string widths = string.Join(",", dgvAccounts.Columns.Cast<DataGridViewColumn>().Select(c => c.Width));
			Properties.Settings.Default.ColumnWidths = widths;
			Properties.Settings.Default.Save();
		}

		private void RestoreColumnOrder()
		{
			string colOrder = Properties.Settings.Default.ColumnOrder;
			if (!string.IsNullOrEmpty(colOrder))
			{
				string[] cols = colOrder.Split(',');
				int index = 0;
				foreach (string col in cols)
				{
					var column = dgvAccounts.Columns[col];
					if (column != null && index < dgvAccounts.Columns.Count)
						column.DisplayIndex = Array.IndexOf(cols, col); 
					index++;
				}
			}
		}

		private void SaveColumnOrder()
		{
			// Stores names sorted by display index, which RestoreColumnOrder turns back into
			// positions.
			var cols = dgvAccounts.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name);
			string colOrder = string.Join(",", cols);
			Properties.Settings.Default.ColumnOrder = colOrder;
			Properties.Settings.Default.Save();
		}
		#endregion

		#region dgvAccountsEvents

		// Readjust placeholder textbox positions if main table column width change
		private void dgvAccounts_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			RefreshFilterPositions();
		}

		// Readjust placeholder textbox positions if main table column display index change
		private void dgvAccounts_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			RefreshFilterPositions();
		}

		// Hides selected column
		private void hideColumnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Enabled even if no column ends up hidden; the boxes are rebuilt so the hidden
			// column's box and its text are dropped.
			unhideAllColumnsToolStripMenuItem.Enabled = true;
			if (selectedColumnIndex >= 0 && selectedColumnIndex < dgvAccounts.Columns.Count)
			{
				dgvAccounts.Columns[selectedColumnIndex].Visible = false;
			}
			InitializeFilterBoxes();
		}

		// Unhides all hidden columns
		private void unhideAllColumnsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			unhideAllColumnsToolStripMenuItem.Enabled = false;
			foreach (DataGridViewColumn col in dgvAccounts.Columns)
			{
				col.Visible = true;
			}
			// Shows every column, including the ones FormatTable hides, and rebuilds the boxes to
			// match.
			InitializeFilterBoxes();
		}

		// Loads account info/service info/history/balance whenever account cell selection changes
		private void dgvAccounts_SelectionChanged(object sender, EventArgs e)
        {
			// Save & disable selected cell & indicate if unsaved changes exist on change
            DataGridViewCell prev = dgvAccounts.CurrentCell;
			// The handler is detached while the current cell moves back to the edited account, so
			// the move does not re-enter it.
			if (unsavedNotesSelection != null)
            {
				dgvAccounts.SelectionChanged -= dgvAccounts_SelectionChanged;
                dgvAccounts.CurrentCell = unsavedNotesSelection;
				var result = MessageBox.Show($"Unsaved changes to notes, would you like to save?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (result)
				{
					case DialogResult.Yes:
						SaveNotes();
						dgvAccounts.CurrentCell = prev;
						break;
					case DialogResult.No:
						AbortNotes(); // Cancel notes upon deciding not to save
                        dgvAccounts.CurrentCell = prev;
						break;
					// On Cancel, the grid stays on the edited account and nothing is reloaded.
					default:
						dgvAccounts.SelectionChanged += dgvAccounts_SelectionChanged; // Reenable selection events
						return;
				}
				dgvAccounts.SelectionChanged += dgvAccounts_SelectionChanged;
			}

            // Run load operation on selection changed to populate account
            var acct = GetSelectedAccount();
			// Moving between cells of the same account keeps the panels as they are.
			if (prevAccount != null && (GetSelectedAccount() != null && prevAccount.AcctNo == acct.AcctNo)) return; // Don't reload if Acct No matches prev
			if (acct != null)
            {
				prevAccount = acct;
				LoadAccount(GetSelectedAccount());
			}
            else
            {
				prevAccount = null;
				ClearAccountView();
			} 
		}

		// On right click, selects the clicked cell and tracks its column for the context menu
		private void dgvAccounts_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				var hitTest = dgvAccounts.HitTest(e.X, e.Y);
				int rowIndex = hitTest.RowIndex;
				int colIndex = hitTest.ColumnIndex;
				// A column-header click gives a column index with row -1, so Hide Column works
				// while Copy is disabled.
				selectedColumnIndex = colIndex;
				if (rowIndex >= 0 && colIndex >= 0)
				{
					copyToolStripMenuItem.Enabled = true;
					dgvAccounts.CurrentCell = dgvAccounts.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
				}
				else
				{
					copyToolStripMenuItem.Enabled = false;
				}
			}
		}


		// On horizontal scroll, recalculate position of filter boxes
		private void dgvAccounts_Scroll(object sender, ScrollEventArgs e)
		{
			// Vertical scrolling does not move the boxes.
			if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				RefreshFilterPositions();
			}
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = dgvAccounts.CurrentCell?.Value?.ToString();
			if (string.IsNullOrEmpty(text)) Clipboard.Clear(); // The clipboard takes no empty text
			else Clipboard.SetText(text);
		}

		// Clears all filters/lines present on the dgv and reloads table
		private void btnClearFilters_Click(object sender, EventArgs e)
		{
			// The flag keeps each box's clear from starting its own search; ClearSearch then
			// applies the now-empty filter once.
			clearingFilters = true;
			foreach (var filterBox in filterBoxes)
			{
				filterBox.Clear();
				filterBox.ShowPlaceholder();
			}
			phtxtSearchAll.Clear();
			phtxtSearchAll.ShowPlaceholder();
			clearingFilters = false;
			ClearSearch();
		}
		#endregion

		#region Apex

		// Refreshes account table
		private void btnRefresh_Click(object sender, EventArgs e)
        {
			// Keeps the current active or inactive choice.
			ReloadTable();
		}

		// Saves column preferences
		public void SavePrefs()
        {
			// Each save writes the settings to disk separately; nothing is persisted until this
			// runs.
			SaveColumnWidths();
			SaveColumnVisibility();
			SaveColumnOrder();
		}

		// Exits
		private void btnClose_Click(object sender, EventArgs e)
        {
			// Preferences are saved first because Environment.Exit ends the process with code 0
			// right after ExitThread.
			SavePrefs();
			Application.ExitThread();
			Environment.Exit(0);
		}
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the context menu and tooltip, which Dispose releases with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView dgvAccounts;
        private Label lblAccounts;
        private Label lblHistory;
        private ContextMenuStrip cmsAccounts;
        private ToolStripMenuItem hideColumnToolStripMenuItem;
        private Label lblNotes;
        private Label label1;
        private Panel pnlFilters;
        /// <summary>
        /// No Tag is set, which is how UpdateSearch tells it apart from the column boxes.
        /// </summary>
        private PlaceholderTextBox phtxtSearchAll;
        private Button btnEditNotes;
        private Button btnClearFilters;
        private Label lblServiceAddr;
        private Label lblServiceId;
        private Label lblMeterNo1;
        private Label lblUtility;
        private Panel pnlUtilities;
        private Label lblRateCode;
        private Label lblStatus;
        private Panel pnlNotes;
        private Panel pnlServiceInfo;
        private Panel pnlHistory;
        private Panel pnlAccounts;
        private ToolStripMenuItem unhideAllColumnsToolStripMenuItem;
        private Label lblRecordCount;
        private ToolStripMenuItem copyToolStripMenuItem;
        private Label lblRate1;
        private Label lblUtility1;
        private PictureBox pbService1;
        private PictureBox pbStatus1;
        private Panel pnlRow1;
        private Label lblRate2;
        private Label lblUtility2;
        private PictureBox pbService2;
        private PictureBox pbStatus2;
        private Panel pnlRow2;
        private Label lblRate3;
        private Label lblUtility3;
        private PictureBox pbService3;
        private PictureBox pbStatus3;
        private Panel pnlRow3;
        private Label lblRate4;
        private Label lblUtility4;
        private PictureBox pbService4;
        private PictureBox pbStatus4;
        private Panel pnlRow4;
        private Label lblMeterNo2;
        private Panel pnlContactInfo;
        private Label lblContact;
        /// <summary>
        /// Its HiddenColumns list is the count DisplayHistoryInfo subtracts when sizing columns.
        /// </summary>
        private UsageGridView ugvHistory;
        private ToolTip toolTip;
        private Button btnRefresh;
        private Label lblBalance;
        private Label lblUtilityError;
        private ModernButton btnClose;
        private ModernRichTextBox rtbNotes;
        private ModernButton btnSaveNotes;
        private ModernRichTextBox rtbContact;
        private ModernButton btnEnlarge;
        private ModernButton btnShowInactive;
        private ModernPanel pnlServiceInfoBox;
        private Panel pnlDivider;
        private Label lblServiceSuffix;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control inside a utility row shares the row's click handlers and ends its name in
        /// the row digit that GetSelectedUtilityIndex reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccounts));
            this.dgvAccounts = new DataGridView();
            this.cmsAccounts = new ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.hideColumnToolStripMenuItem = new ToolStripMenuItem();
            this.unhideAllColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.lblAccounts = new Label();
            this.lblHistory = new Label();
            this.lblNotes = new Label();
            this.label1 = new Label();
            this.pnlFilters = new Panel();
            this.lblStatus = new Label();
            this.lblRateCode = new Label();
            this.pnlUtilities = new Panel();
            this.pnlRow4 = new Panel();
            this.pbStatus4 = new PictureBox();
            this.pbService4 = new PictureBox();
            this.lblUtility4 = new Label();
            this.lblRate4 = new Label();
            this.pnlRow3 = new Panel();
            this.pbStatus3 = new PictureBox();
            this.pbService3 = new PictureBox();
            this.lblUtility3 = new Label();
            this.lblRate3 = new Label();
            this.pnlRow2 = new Panel();
            this.pbStatus2 = new PictureBox();
            this.pbService2 = new PictureBox();
            this.lblUtility2 = new Label();
            this.lblRate2 = new Label();
            this.pnlRow1 = new Panel();
            this.pbStatus1 = new PictureBox();
            this.pbService1 = new PictureBox();
            this.lblUtility1 = new Label();
            this.lblRate1 = new Label();
            this.lblMeterNo2 = new Label();
            this.lblMeterNo1 = new Label();
            this.lblServiceId = new Label();
            this.lblUtility = new Label();
            this.lblServiceAddr = new Label();
            this.btnClearFilters = new Button();
            this.btnEditNotes = new Button();
            this.pnlNotes = new Panel();
            this.btnSaveNotes = new ModernButton();
            this.rtbNotes = new ModernRichTextBox();
            this.pnlServiceInfo = new Panel();
            this.pnlServiceInfoBox = new ModernPanel();
            this.pnlDivider = new Panel();
            this.lblUtilityError = new Label();
            this.pnlHistory = new Panel();
            this.btnEnlarge = new ModernButton();
            this.lblBalance = new Label();
            this.ugvHistory = new UsageGridView();
            this.pnlAccounts = new Panel();
            this.btnShowInactive = new ModernButton();
            this.btnRefresh = new Button();
            this.lblRecordCount = new Label();
            this.phtxtSearchAll = new PlaceholderTextBox();
            this.pnlContactInfo = new Panel();
            this.rtbContact = new ModernRichTextBox();
            this.lblContact = new Label();
            this.toolTip = new ToolTip(this.components);
            this.btnClose = new ModernButton();
            this.lblServiceSuffix = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).BeginInit();
            this.cmsAccounts.SuspendLayout();
            this.pnlUtilities.SuspendLayout();
            this.pnlRow4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService4)).BeginInit();
            this.pnlRow3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService3)).BeginInit();
            this.pnlRow2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService2)).BeginInit();
            this.pnlRow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService1)).BeginInit();
            this.pnlNotes.SuspendLayout();
            this.pnlServiceInfo.SuspendLayout();
            this.pnlServiceInfoBox.SuspendLayout();
            this.pnlHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugvHistory)).BeginInit();
            this.pnlAccounts.SuspendLayout();
            this.pnlContactInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAccounts
            // 
            this.dgvAccounts.AllowUserToAddRows = false;
            this.dgvAccounts.AllowUserToDeleteRows = false;
            this.dgvAccounts.AllowUserToOrderColumns = true;
            this.dgvAccounts.AllowUserToResizeRows = false;
            this.dgvAccounts.BackgroundColor = Color.Gainsboro;
            this.dgvAccounts.BorderStyle = BorderStyle.Fixed3D;
            this.dgvAccounts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccounts.ContextMenuStrip = this.cmsAccounts;
            this.dgvAccounts.GridColor = Color.Gainsboro;
            this.dgvAccounts.Location = new Point(0, 59);
            this.dgvAccounts.Name = "dgvAccounts";
            this.dgvAccounts.ReadOnly = true;
            this.dgvAccounts.RowHeadersVisible = false;
            this.dgvAccounts.Size = new Size(1703, 475);
            this.dgvAccounts.TabIndex = 0;
            this.dgvAccounts.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvAccounts_CellMouseDoubleClick);
            this.dgvAccounts.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.dgvAccounts_ColumnDisplayIndexChanged);
            this.dgvAccounts.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvAccounts_ColumnWidthChanged);
            this.dgvAccounts.Scroll += new ScrollEventHandler(this.dgvAccounts_Scroll);
            this.dgvAccounts.SelectionChanged += new EventHandler(this.dgvAccounts_SelectionChanged);
            this.dgvAccounts.MouseDown += new MouseEventHandler(this.dgvAccounts_MouseDown);
            // 
            // cmsAccounts
            // 
            this.cmsAccounts.Items.AddRange(new ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.hideColumnToolStripMenuItem,
            this.unhideAllColumnsToolStripMenuItem});
            this.cmsAccounts.Name = "cmsAccounts";
            this.cmsAccounts.Size = new Size(181, 70);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(180, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // hideColumnToolStripMenuItem
            // 
            this.hideColumnToolStripMenuItem.Name = "hideColumnToolStripMenuItem";
            this.hideColumnToolStripMenuItem.Size = new Size(180, 22);
            this.hideColumnToolStripMenuItem.Text = "Hide Column";
            this.hideColumnToolStripMenuItem.Click += new EventHandler(this.hideColumnToolStripMenuItem_Click);
            // 
            // unhideAllColumnsToolStripMenuItem
            // 
            this.unhideAllColumnsToolStripMenuItem.Enabled = false;
            this.unhideAllColumnsToolStripMenuItem.Name = "unhideAllColumnsToolStripMenuItem";
            this.unhideAllColumnsToolStripMenuItem.Size = new Size(180, 22);
            this.unhideAllColumnsToolStripMenuItem.Text = "Unhide All Columns";
            this.unhideAllColumnsToolStripMenuItem.Click += new EventHandler(this.unhideAllColumnsToolStripMenuItem_Click);
            // 
            // lblAccounts
            // 
            this.lblAccounts.AutoSize = true;
            this.lblAccounts.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAccounts.Location = new Point(3, 6);
            this.lblAccounts.Name = "lblAccounts";
            this.lblAccounts.Size = new Size(91, 25);
            this.lblAccounts.TabIndex = 2;
            this.lblAccounts.Text = "Accounts";
            // 
            // lblHistory
            // 
            this.lblHistory.AutoSize = true;
            this.lblHistory.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHistory.Location = new Point(3, 0);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Size = new Size(75, 25);
            this.lblHistory.TabIndex = 2;
            this.lblHistory.Text = "History";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.Location = new Point(3, 2);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new Size(63, 25);
            this.lblNotes.TabIndex = 2;
            this.lblNotes.Text = "Notes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(114, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Service Info";
            // 
            // pnlFilters
            // 
            this.pnlFilters.Location = new Point(0, 33);
            this.pnlFilters.Margin = new Padding(0);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new Size(1703, 25);
            this.pnlFilters.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new Point(292, 90);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(52, 21);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            // 
            // lblRateCode
            // 
            this.lblRateCode.AutoSize = true;
            this.lblRateCode.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRateCode.Location = new Point(183, 90);
            this.lblRateCode.Name = "lblRateCode";
            this.lblRateCode.Size = new Size(81, 21);
            this.lblRateCode.TabIndex = 0;
            this.lblRateCode.Text = "Rate Code";
            // 
            // pnlUtilities
            // 
            this.pnlUtilities.Controls.Add(this.pnlRow4);
            this.pnlUtilities.Controls.Add(this.pnlRow3);
            this.pnlUtilities.Controls.Add(this.pnlRow2);
            this.pnlUtilities.Controls.Add(this.pnlRow1);
            this.pnlUtilities.Location = new Point(0, 114);
            this.pnlUtilities.Name = "pnlUtilities";
            this.pnlUtilities.Size = new Size(347, 138);
            this.pnlUtilities.TabIndex = 1;
            // 
            // pnlRow4
            // 
            this.pnlRow4.Controls.Add(this.pbStatus4);
            this.pnlRow4.Controls.Add(this.pbService4);
            this.pnlRow4.Controls.Add(this.lblUtility4);
            this.pnlRow4.Controls.Add(this.lblRate4);
            this.pnlRow4.Location = new Point(2, 103);
            this.pnlRow4.Name = "pnlRow4";
            this.pnlRow4.Size = new Size(343, 26);
            this.pnlRow4.TabIndex = 2;
            this.pnlRow4.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow4.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus4
            // 
            this.pbStatus4.BackColor = Color.Transparent;
            this.pbStatus4.Image = ((Image)(resources.GetObject("pbStatus4.Image")));
            this.pbStatus4.Location = new Point(318, 3);
            this.pbStatus4.Name = "pbStatus4";
            this.pbStatus4.Size = new Size(20, 20);
            this.pbStatus4.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbStatus4.TabIndex = 1;
            this.pbStatus4.TabStop = false;
            this.pbStatus4.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus4.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService4
            // 
            this.pbService4.BackColor = Color.Transparent;
            this.pbService4.Image = ((Image)(resources.GetObject("pbService4.Image")));
            this.pbService4.Location = new Point(9, 3);
            this.pbService4.Name = "pbService4";
            this.pbService4.Size = new Size(20, 20);
            this.pbService4.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbService4.TabIndex = 1;
            this.pbService4.TabStop = false;
            this.pbService4.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService4.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility4
            // 
            this.lblUtility4.AutoSize = true;
            this.lblUtility4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUtility4.Location = new Point(35, 3);
            this.lblUtility4.Name = "lblUtility4";
            this.lblUtility4.Size = new Size(52, 20);
            this.lblUtility4.TabIndex = 0;
            this.lblUtility4.Text = "Water";
            this.lblUtility4.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility4.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate4
            // 
            this.lblRate4.AutoSize = true;
            this.lblRate4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRate4.Location = new Point(180, 3);
            this.lblRate4.Name = "lblRate4";
            this.lblRate4.Size = new Size(33, 20);
            this.lblRate4.TabIndex = 0;
            this.lblRate4.Text = "W1";
            this.lblRate4.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate4.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pnlRow3
            // 
            this.pnlRow3.Controls.Add(this.pbStatus3);
            this.pnlRow3.Controls.Add(this.pbService3);
            this.pnlRow3.Controls.Add(this.lblUtility3);
            this.pnlRow3.Controls.Add(this.lblRate3);
            this.pnlRow3.Location = new Point(2, 71);
            this.pnlRow3.Name = "pnlRow3";
            this.pnlRow3.Size = new Size(343, 26);
            this.pnlRow3.TabIndex = 2;
            this.pnlRow3.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow3.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus3
            // 
            this.pbStatus3.BackColor = Color.Transparent;
            this.pbStatus3.Image = ((Image)(resources.GetObject("pbStatus3.Image")));
            this.pbStatus3.Location = new Point(318, 3);
            this.pbStatus3.Name = "pbStatus3";
            this.pbStatus3.Size = new Size(20, 20);
            this.pbStatus3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbStatus3.TabIndex = 1;
            this.pbStatus3.TabStop = false;
            this.pbStatus3.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus3.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService3
            // 
            this.pbService3.BackColor = Color.Transparent;
            this.pbService3.Image = ((Image)(resources.GetObject("pbService3.Image")));
            this.pbService3.Location = new Point(9, 3);
            this.pbService3.Name = "pbService3";
            this.pbService3.Size = new Size(20, 20);
            this.pbService3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbService3.TabIndex = 1;
            this.pbService3.TabStop = false;
            this.pbService3.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService3.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility3
            // 
            this.lblUtility3.AutoSize = true;
            this.lblUtility3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUtility3.Location = new Point(35, 3);
            this.lblUtility3.Name = "lblUtility3";
            this.lblUtility3.Size = new Size(52, 20);
            this.lblUtility3.TabIndex = 0;
            this.lblUtility3.Text = "Water";
            this.lblUtility3.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility3.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate3
            // 
            this.lblRate3.AutoSize = true;
            this.lblRate3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRate3.Location = new Point(180, 3);
            this.lblRate3.Name = "lblRate3";
            this.lblRate3.Size = new Size(33, 20);
            this.lblRate3.TabIndex = 0;
            this.lblRate3.Text = "W1";
            this.lblRate3.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate3.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pnlRow2
            // 
            this.pnlRow2.Controls.Add(this.pbStatus2);
            this.pnlRow2.Controls.Add(this.pbService2);
            this.pnlRow2.Controls.Add(this.lblUtility2);
            this.pnlRow2.Controls.Add(this.lblRate2);
            this.pnlRow2.Location = new Point(2, 39);
            this.pnlRow2.Name = "pnlRow2";
            this.pnlRow2.Size = new Size(343, 26);
            this.pnlRow2.TabIndex = 2;
            this.pnlRow2.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow2.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus2
            // 
            this.pbStatus2.BackColor = Color.Transparent;
            this.pbStatus2.Image = ((Image)(resources.GetObject("pbStatus2.Image")));
            this.pbStatus2.Location = new Point(318, 3);
            this.pbStatus2.Name = "pbStatus2";
            this.pbStatus2.Size = new Size(20, 20);
            this.pbStatus2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbStatus2.TabIndex = 1;
            this.pbStatus2.TabStop = false;
            this.pbStatus2.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus2.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService2
            // 
            this.pbService2.BackColor = Color.Transparent;
            this.pbService2.Image = ((Image)(resources.GetObject("pbService2.Image")));
            this.pbService2.Location = new Point(9, 3);
            this.pbService2.Name = "pbService2";
            this.pbService2.Size = new Size(20, 20);
            this.pbService2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbService2.TabIndex = 1;
            this.pbService2.TabStop = false;
            this.pbService2.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService2.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility2
            // 
            this.lblUtility2.AutoSize = true;
            this.lblUtility2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUtility2.Location = new Point(35, 3);
            this.lblUtility2.Name = "lblUtility2";
            this.lblUtility2.Size = new Size(52, 20);
            this.lblUtility2.TabIndex = 0;
            this.lblUtility2.Text = "Water";
            this.lblUtility2.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility2.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate2
            // 
            this.lblRate2.AutoSize = true;
            this.lblRate2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRate2.Location = new Point(180, 3);
            this.lblRate2.Name = "lblRate2";
            this.lblRate2.Size = new Size(33, 20);
            this.lblRate2.TabIndex = 0;
            this.lblRate2.Text = "W1";
            this.lblRate2.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate2.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pnlRow1
            // 
            this.pnlRow1.Controls.Add(this.pbStatus1);
            this.pnlRow1.Controls.Add(this.pbService1);
            this.pnlRow1.Controls.Add(this.lblUtility1);
            this.pnlRow1.Controls.Add(this.lblRate1);
            this.pnlRow1.Location = new Point(2, 7);
            this.pnlRow1.Name = "pnlRow1";
            this.pnlRow1.Size = new Size(343, 26);
            this.pnlRow1.TabIndex = 2;
            this.pnlRow1.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pnlRow1.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbStatus1
            // 
            this.pbStatus1.BackColor = Color.Transparent;
            this.pbStatus1.Image = ((Image)(resources.GetObject("pbStatus1.Image")));
            this.pbStatus1.Location = new Point(318, 3);
            this.pbStatus1.Name = "pbStatus1";
            this.pbStatus1.Size = new Size(20, 20);
            this.pbStatus1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbStatus1.TabIndex = 1;
            this.pbStatus1.TabStop = false;
            this.pbStatus1.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbStatus1.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // pbService1
            // 
            this.pbService1.BackColor = Color.Transparent;
            this.pbService1.Image = ((Image)(resources.GetObject("pbService1.Image")));
            this.pbService1.Location = new Point(9, 3);
            this.pbService1.Name = "pbService1";
            this.pbService1.Size = new Size(20, 20);
            this.pbService1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbService1.TabIndex = 1;
            this.pbService1.TabStop = false;
            this.pbService1.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.pbService1.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblUtility1
            // 
            this.lblUtility1.AutoSize = true;
            this.lblUtility1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUtility1.Location = new Point(35, 3);
            this.lblUtility1.Name = "lblUtility1";
            this.lblUtility1.Size = new Size(52, 20);
            this.lblUtility1.TabIndex = 0;
            this.lblUtility1.Text = "Water";
            this.lblUtility1.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblUtility1.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblRate1
            // 
            this.lblRate1.AutoSize = true;
            this.lblRate1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRate1.Location = new Point(180, 3);
            this.lblRate1.Name = "lblRate1";
            this.lblRate1.Size = new Size(33, 20);
            this.lblRate1.TabIndex = 0;
            this.lblRate1.Text = "W1";
            this.lblRate1.MouseClick += new MouseEventHandler(this.pnlRow_MouseClick);
            this.lblRate1.MouseDoubleClick += new MouseEventHandler(this.pnlRow_MouseDoubleClick);
            // 
            // lblMeterNo2
            // 
            this.lblMeterNo2.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMeterNo2.Location = new Point(234, 54);
            this.lblMeterNo2.Name = "lblMeterNo2";
            this.lblMeterNo2.Size = new Size(102, 20);
            this.lblMeterNo2.TabIndex = 0;
            this.lblMeterNo2.Text = "12345678";
            this.lblMeterNo2.TextAlign = ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.lblMeterNo2, "Sewer meter number");
            // 
            // lblMeterNo1
            // 
            this.lblMeterNo1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMeterNo1.Location = new Point(234, 34);
            this.lblMeterNo1.Name = "lblMeterNo1";
            this.lblMeterNo1.Size = new Size(102, 20);
            this.lblMeterNo1.TabIndex = 0;
            this.lblMeterNo1.Text = "12345678";
            this.lblMeterNo1.TextAlign = ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.lblMeterNo1, "Water meter number");
            // 
            // lblServiceId
            // 
            this.lblServiceId.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceId.Location = new Point(230, 10);
            this.lblServiceId.Name = "lblServiceId";
            this.lblServiceId.RightToLeft = RightToLeft.No;
            this.lblServiceId.Size = new Size(106, 20);
            this.lblServiceId.TabIndex = 0;
            this.lblServiceId.Text = "1995-0000";
            this.lblServiceId.TextAlign = ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.lblServiceId, "Service ID");
            this.lblServiceId.Click += new EventHandler(this.lblServiceId_Click);
            // 
            // lblUtility
            // 
            this.lblUtility.AutoSize = true;
            this.lblUtility.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUtility.Location = new Point(39, 90);
            this.lblUtility.Name = "lblUtility";
            this.lblUtility.Size = new Size(51, 21);
            this.lblUtility.TabIndex = 0;
            this.lblUtility.Text = "Utility";
            // 
            // lblServiceAddr
            // 
            this.lblServiceAddr.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceAddr.Location = new Point(11, 10);
            this.lblServiceAddr.Name = "lblServiceAddr";
            this.lblServiceAddr.Size = new Size(225, 20);
            this.lblServiceAddr.TabIndex = 0;
            this.lblServiceAddr.Text = "123 N STREET";
            this.toolTip.SetToolTip(this.lblServiceAddr, "Service address");
            // 
            // btnClearFilters
            // 
            this.btnClearFilters.BackColor = Color.Transparent;
            this.btnClearFilters.BackgroundImage = ((Image)(resources.GetObject("btnClearFilters.BackgroundImage")));
            this.btnClearFilters.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClearFilters.FlatAppearance.BorderSize = 0;
            this.btnClearFilters.FlatStyle = FlatStyle.Flat;
            this.btnClearFilters.Location = new Point(1184, 6);
            this.btnClearFilters.Name = "btnClearFilters";
            this.btnClearFilters.Size = new Size(28, 28);
            this.btnClearFilters.TabIndex = 11;
            this.btnClearFilters.TabStop = false;
            this.toolTip.SetToolTip(this.btnClearFilters, "Clear all search filters");
            this.btnClearFilters.UseVisualStyleBackColor = false;
            this.btnClearFilters.Click += new EventHandler(this.btnClearFilters_Click);
            // 
            // btnEditNotes
            // 
            this.btnEditNotes.BackColor = Color.Transparent;
            this.btnEditNotes.BackgroundImage = ((Image)(resources.GetObject("btnEditNotes.BackgroundImage")));
            this.btnEditNotes.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEditNotes.FlatAppearance.BorderSize = 0;
            this.btnEditNotes.FlatStyle = FlatStyle.Flat;
            this.btnEditNotes.Location = new Point(366, 0);
            this.btnEditNotes.Name = "btnEditNotes";
            this.btnEditNotes.Size = new Size(28, 28);
            this.btnEditNotes.TabIndex = 11;
            this.toolTip.SetToolTip(this.btnEditNotes, "Edit customer notes");
            this.btnEditNotes.UseVisualStyleBackColor = false;
            this.btnEditNotes.Click += new EventHandler(this.btnEditNotes_Click);
            // 
            // pnlNotes
            // 
            this.pnlNotes.Controls.Add(this.btnSaveNotes);
            this.pnlNotes.Controls.Add(this.lblNotes);
            this.pnlNotes.Controls.Add(this.btnEditNotes);
            this.pnlNotes.Controls.Add(this.rtbNotes);
            this.pnlNotes.Location = new Point(903, 794);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new Size(394, 122);
            this.pnlNotes.TabIndex = 13;
            // 
            // btnSaveNotes
            // 
            this.btnSaveNotes.BackColor = Color.Transparent;
            this.btnSaveNotes.BorderColor = Color.Gainsboro;
            this.btnSaveNotes.BorderRadius = 6;
            this.btnSaveNotes.BorderThickness = 0F;
            this.btnSaveNotes.ButtonImage = Properties.Resources.icons8_save_32;
            this.btnSaveNotes.ButtonText = "";
            this.btnSaveNotes.Cursor = Cursors.Hand;
            this.btnSaveNotes.DefaultColor = Color.White;
            this.btnSaveNotes.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnSaveNotes.Font = new Font("Segoe UI", 11F);
            this.btnSaveNotes.HoverColor = Color.WhiteSmoke;
            this.btnSaveNotes.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSaveNotes.ImagePaddingRight = 0;
            this.btnSaveNotes.ImageSize = new Size(28, 28);
            this.btnSaveNotes.ImageTintColor = Color.DodgerBlue;
            this.btnSaveNotes.Location = new Point(364, 93);
            this.btnSaveNotes.ModernTextColor = Color.Black;
            this.btnSaveNotes.Name = "btnSaveNotes";
            this.btnSaveNotes.Size = new Size(28, 28);
            this.btnSaveNotes.TabIndex = 1001;
            this.btnSaveNotes.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnSaveNotes, "Save customer notes");
            this.btnSaveNotes.Click += new EventHandler(this.btnSaveNotes_Click);
            // 
            // rtbNotes
            // 
            this.rtbNotes.BackColor = Color.Transparent;
            this.rtbNotes.BackgroundColor = Color.WhiteSmoke;
            this.rtbNotes.BorderColor = Color.LightGray;
            this.rtbNotes.BorderRadius = 6;
            this.rtbNotes.BorderThickness = 1.2F;
            this.rtbNotes.Font = new Font("Segoe UI", 11F);
            this.rtbNotes.ForegroundColor = Color.Black;
            this.rtbNotes.Location = new Point(0, 30);
            this.rtbNotes.Name = "rtbNotes";
            this.rtbNotes.Padding = new Padding(10, 6, 10, 6);
            this.rtbNotes.ReadOnly = true;
            this.rtbNotes.Size = new Size(394, 92);
            this.rtbNotes.TabIndex = 1001;
            this.rtbNotes.TextValue = "";
            this.rtbNotes.TextChanged += new EventHandler(this.rtbNotes_TextChanged);
            // 
            // pnlServiceInfo
            // 
            this.pnlServiceInfo.Controls.Add(this.label1);
            this.pnlServiceInfo.Controls.Add(this.pnlServiceInfoBox);
            this.pnlServiceInfo.Controls.Add(this.lblUtilityError);
            this.pnlServiceInfo.Location = new Point(1368, 579);
            this.pnlServiceInfo.Name = "pnlServiceInfo";
            this.pnlServiceInfo.Size = new Size(347, 312);
            this.pnlServiceInfo.TabIndex = 14;
            // 
            // pnlServiceInfoBox
            // 
            this.pnlServiceInfoBox.BackColor = Color.Transparent;
            this.pnlServiceInfoBox.BackgroundFill = Color.White;
            this.pnlServiceInfoBox.BorderColor = Color.LightGray;
            this.pnlServiceInfoBox.BorderRadius = 12;
            this.pnlServiceInfoBox.BorderThickness = 1.2F;
            this.pnlServiceInfoBox.Controls.Add(this.pnlDivider);
            this.pnlServiceInfoBox.Controls.Add(this.lblStatus);
            this.pnlServiceInfoBox.Controls.Add(this.lblServiceSuffix);
            this.pnlServiceInfoBox.Controls.Add(this.lblServiceAddr);
            this.pnlServiceInfoBox.Controls.Add(this.lblRateCode);
            this.pnlServiceInfoBox.Controls.Add(this.lblUtility);
            this.pnlServiceInfoBox.Controls.Add(this.lblServiceId);
            this.pnlServiceInfoBox.Controls.Add(this.pnlUtilities);
            this.pnlServiceInfoBox.Controls.Add(this.lblMeterNo1);
            this.pnlServiceInfoBox.Controls.Add(this.lblMeterNo2);
            this.pnlServiceInfoBox.Location = new Point(0, 30);
            this.pnlServiceInfoBox.Name = "pnlServiceInfoBox";
            this.pnlServiceInfoBox.Size = new Size(347, 256);
            this.pnlServiceInfoBox.TabIndex = 1001;
            // 
            // pnlDivider
            // 
            this.pnlDivider.BackColor = Color.LightGray;
            this.pnlDivider.Location = new Point(0, 112);
            this.pnlDivider.Name = "pnlDivider";
            this.pnlDivider.Size = new Size(347, 1);
            this.pnlDivider.TabIndex = 1004;
            // 
            // lblUtilityError
            // 
            this.lblUtilityError.BackColor = Color.White;
            this.lblUtilityError.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUtilityError.ForeColor = Color.Red;
            this.lblUtilityError.Location = new Point(3, 282);
            this.lblUtilityError.Name = "lblUtilityError";
            this.lblUtilityError.Size = new Size(341, 22);
            this.lblUtilityError.TabIndex = 2;
            this.lblUtilityError.Text = "Account Error: 4+ Utilities Found";
            this.lblUtilityError.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblUtilityError, "Service address");
            // 
            // pnlHistory
            // 
            this.pnlHistory.Controls.Add(this.btnEnlarge);
            this.pnlHistory.Controls.Add(this.lblBalance);
            this.pnlHistory.Controls.Add(this.ugvHistory);
            this.pnlHistory.Controls.Add(this.lblHistory);
            this.pnlHistory.Location = new Point(12, 579);
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Size = new Size(823, 337);
            this.pnlHistory.TabIndex = 15;
            // 
            // btnEnlarge
            // 
            this.btnEnlarge.BackColor = Color.Transparent;
            this.btnEnlarge.BorderColor = Color.Gainsboro;
            this.btnEnlarge.BorderRadius = 6;
            this.btnEnlarge.BorderThickness = 1.2F;
            this.btnEnlarge.ButtonImage = null;
            this.btnEnlarge.ButtonText = "Enlarge";
            this.btnEnlarge.Cursor = Cursors.Hand;
            this.btnEnlarge.DefaultColor = Color.White;
            this.btnEnlarge.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnEnlarge.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEnlarge.ForeColor = Color.Black;
            this.btnEnlarge.HoverColor = Color.WhiteSmoke;
            this.btnEnlarge.ImageAlign = ContentAlignment.MiddleRight;
            this.btnEnlarge.ImagePaddingRight = 4;
            this.btnEnlarge.ImageSize = new Size(32, 32);
            this.btnEnlarge.ImageTintColor = null;
            this.btnEnlarge.Location = new Point(725, 311);
            this.btnEnlarge.ModernTextColor = Color.Black;
            this.btnEnlarge.Name = "btnEnlarge";
            this.btnEnlarge.Size = new Size(98, 26);
            this.btnEnlarge.TabIndex = 1001;
            this.btnEnlarge.TabStop = false;
            this.btnEnlarge.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnEnlarge, "Open usage history in another window");
            this.btnEnlarge.Click += new EventHandler(this.btnEnlarge_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new Point(0, 312);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(289, 23);
            this.lblBalance.TabIndex = 18;
            this.lblBalance.Text = "Balance: $123.45";
            this.lblBalance.Click += new EventHandler(this.lblBalance_Click);
            // 
            // ugvHistory
            // 
            this.ugvHistory.AllowUserToAddRows = false;
            this.ugvHistory.AllowUserToDeleteRows = false;
            this.ugvHistory.AllowUserToResizeColumns = false;
            this.ugvHistory.AllowUserToResizeRows = false;
            this.ugvHistory.BackgroundColor = Color.Gainsboro;
            this.ugvHistory.BorderStyle = BorderStyle.Fixed3D;
            this.ugvHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ugvHistory.GridColor = Color.Gainsboro;
            this.ugvHistory.HiddenColumns = new string[] {
        "PRIOR_READ",
        "PRIOR_DATE",
        "TRAN_DATE"};
            this.ugvHistory.Location = new Point(0, 27);
            this.ugvHistory.MultiSelect = false;
            this.ugvHistory.Name = "ugvHistory";
            this.ugvHistory.ReadOnly = true;
            this.ugvHistory.RowHeadersVisible = false;
            this.ugvHistory.RowTemplate.Height = 28;
            this.ugvHistory.ScrollBars = ScrollBars.Vertical;
            this.ugvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ugvHistory.Size = new Size(823, 282);
            this.ugvHistory.TabIndex = 18;
            // 
            // pnlAccounts
            // 
            this.pnlAccounts.Controls.Add(this.btnShowInactive);
            this.pnlAccounts.Controls.Add(this.btnRefresh);
            this.pnlAccounts.Controls.Add(this.lblRecordCount);
            this.pnlAccounts.Controls.Add(this.dgvAccounts);
            this.pnlAccounts.Controls.Add(this.lblAccounts);
            this.pnlAccounts.Controls.Add(this.pnlFilters);
            this.pnlAccounts.Controls.Add(this.phtxtSearchAll);
            this.pnlAccounts.Controls.Add(this.btnClearFilters);
            this.pnlAccounts.Location = new Point(12, 4);
            this.pnlAccounts.Name = "pnlAccounts";
            this.pnlAccounts.Size = new Size(1703, 569);
            this.pnlAccounts.TabIndex = 16;
            // 
            // btnShowInactive
            // 
            this.btnShowInactive.BackColor = Color.Transparent;
            this.btnShowInactive.BorderColor = Color.Gainsboro;
            this.btnShowInactive.BorderRadius = 6;
            this.btnShowInactive.BorderThickness = 1.2F;
            this.btnShowInactive.ButtonImage = null;
            this.btnShowInactive.ButtonText = "Show Inactive";
            this.btnShowInactive.Cursor = Cursors.Hand;
            this.btnShowInactive.DefaultColor = Color.White;
            this.btnShowInactive.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnShowInactive.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnShowInactive.ForeColor = Color.Black;
            this.btnShowInactive.HoverColor = Color.WhiteSmoke;
            this.btnShowInactive.ImageAlign = ContentAlignment.MiddleRight;
            this.btnShowInactive.ImagePaddingRight = 4;
            this.btnShowInactive.ImageSize = new Size(32, 32);
            this.btnShowInactive.ImageTintColor = null;
            this.btnShowInactive.Location = new Point(1579, 537);
            this.btnShowInactive.ModernTextColor = Color.Black;
            this.btnShowInactive.Name = "btnShowInactive";
            this.btnShowInactive.Size = new Size(124, 26);
            this.btnShowInactive.TabIndex = 1002;
            this.btnShowInactive.TabStop = false;
            this.btnShowInactive.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnShowInactive, "Toggle between types of accounts stored");
            this.btnShowInactive.Click += new EventHandler(this.btnShowInactive_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.Transparent;
            this.btnRefresh.BackgroundImage = Properties.Resources.icons8_refresh_32;
            this.btnRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Location = new Point(1676, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(24, 24);
            this.btnRefresh.TabIndex = 19;
            this.btnRefresh.TabStop = false;
            this.toolTip.SetToolTip(this.btnRefresh, "Refresh table");
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.AutoSize = true;
            this.lblRecordCount.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordCount.Location = new Point(3, 537);
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new Size(97, 21);
            this.lblRecordCount.TabIndex = 17;
            this.lblRecordCount.Text = "999 Records";
            // 
            // phtxtSearchAll
            // 
            this.phtxtSearchAll.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.phtxtSearchAll.ForeColor = SystemColors.GrayText;
            this.phtxtSearchAll.IsLocked = false;
            this.phtxtSearchAll.Location = new Point(524, 7);
            this.phtxtSearchAll.Name = "phtxtSearchAll";
            this.phtxtSearchAll.Placeholder = "Search All...";
            this.phtxtSearchAll.PlaceholderColor = SystemColors.GrayText;
            this.phtxtSearchAll.Size = new Size(654, 24);
            this.phtxtSearchAll.TabIndex = 10;
            this.phtxtSearchAll.TabStop = false;
            this.phtxtSearchAll.Text = "Search All...";
            this.toolTip.SetToolTip(this.phtxtSearchAll, "Search through all columns");
            this.phtxtSearchAll.TextChanged += new EventHandler(this.phtxtSearchAll_TextChanged);
            this.phtxtSearchAll.KeyDown += new KeyEventHandler(this.TxtFilter_KeyDown);
            // 
            // pnlContactInfo
            // 
            this.pnlContactInfo.Controls.Add(this.rtbContact);
            this.pnlContactInfo.Controls.Add(this.lblContact);
            this.pnlContactInfo.Location = new Point(900, 579);
            this.pnlContactInfo.Name = "pnlContactInfo";
            this.pnlContactInfo.Size = new Size(397, 187);
            this.pnlContactInfo.TabIndex = 17;
            // 
            // rtbContact
            // 
            this.rtbContact.BackColor = Color.Transparent;
            this.rtbContact.BackgroundColor = Color.White;
            this.rtbContact.BorderColor = Color.LightGray;
            this.rtbContact.BorderRadius = 6;
            this.rtbContact.BorderThickness = 1.2F;
            this.rtbContact.Font = new Font("Segoe UI", 11F);
            this.rtbContact.ForegroundColor = Color.Black;
            this.rtbContact.Location = new Point(0, 30);
            this.rtbContact.Name = "rtbContact";
            this.rtbContact.Padding = new Padding(10, 6, 10, 6);
            this.rtbContact.ReadOnly = true;
            this.rtbContact.Size = new Size(397, 157);
            this.rtbContact.TabIndex = 1001;
            this.rtbContact.Text = "Name\nAddress\nState\nPhone1\nPhone2\nPhone3\nEmail";
            this.rtbContact.TextValue = "Name\nAddress\nState\nPhone1\nPhone2\nPhone3\nEmail";
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new Point(3, 2);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new Size(119, 25);
            this.lblContact.TabIndex = 2;
            this.lblContact.Text = "Contact Info";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BorderColor = Color.Gainsboro;
            this.btnClose.BorderRadius = 6;
            this.btnClose.BorderThickness = 1.2F;
            this.btnClose.ButtonImage = null;
            this.btnClose.ButtonText = "Close";
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.DefaultColor = Color.White;
            this.btnClose.FocusHighlightColor = Color.FromArgb(10, 132, 255);
            this.btnClose.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.HoverColor = Color.WhiteSmoke;
            this.btnClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btnClose.ImagePaddingRight = 4;
            this.btnClose.ImageSize = new Size(32, 32);
            this.btnClose.ImageTintColor = null;
            this.btnClose.Location = new Point(1640, 922);
            this.btnClose.ModernTextColor = Color.Black;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 26);
            this.btnClose.TabIndex = 1000;
            this.btnClose.TabStop = false;
            this.btnClose.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.btnClose, "Closes the software and saves user preferences");
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblServiceSuffix
            // 
            this.lblServiceSuffix.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceSuffix.Location = new Point(11, 30);
            this.lblServiceSuffix.Name = "lblServiceSuffix";
            this.lblServiceSuffix.Size = new Size(225, 20);
            this.lblServiceSuffix.TabIndex = 0;
            this.lblServiceSuffix.Text = "APT 2";
            // 
            // FormAccounts
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1728, 951);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlContactInfo);
            this.Controls.Add(this.pnlAccounts);
            this.Controls.Add(this.pnlHistory);
            this.Controls.Add(this.pnlServiceInfo);
            this.Controls.Add(this.pnlNotes);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAccounts";
            this.Text = "Accounts";
            this.Load += new EventHandler(this.Accounts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).EndInit();
            this.cmsAccounts.ResumeLayout(false);
            this.pnlUtilities.ResumeLayout(false);
            this.pnlRow4.ResumeLayout(false);
            this.pnlRow4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService4)).EndInit();
            this.pnlRow3.ResumeLayout(false);
            this.pnlRow3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService3)).EndInit();
            this.pnlRow2.ResumeLayout(false);
            this.pnlRow2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService2)).EndInit();
            this.pnlRow1.ResumeLayout(false);
            this.pnlRow1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbService1)).EndInit();
            this.pnlNotes.ResumeLayout(false);
            this.pnlNotes.PerformLayout();
            this.pnlServiceInfo.ResumeLayout(false);
            this.pnlServiceInfo.PerformLayout();
            this.pnlServiceInfoBox.ResumeLayout(false);
            this.pnlServiceInfoBox.PerformLayout();
            this.pnlHistory.ResumeLayout(false);
            this.pnlHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugvHistory)).EndInit();
            this.pnlAccounts.ResumeLayout(false);
            this.pnlAccounts.PerformLayout();
            this.pnlContactInfo.ResumeLayout(false);
            this.pnlContactInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
