/*
 * Links each MMDMS account to a QuickBooks customer, then rewrites those customers' names and
 * account numbers in QuickBooks. The constructor fills a table whose D_ columns hold the MMDMS
 * values and whose C_ columns hold the linked QuickBooks values. It matches rows by account number
 * and then by first and last name, and queues the rows that need changes in toUpdate. Unclaimed
 * customers stay in the right grid, where a double-click links one to a selected unmatched row,
 * and the rename button then sends one CustomerMod request per queued row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using DALNETEC.Helpers;
using DALNETEC.SubForms;

namespace DALNETEC.Settings;

public class FormRemapCusts : Form
{
	/// <summary>
	/// Rows are kept in D_NAME order and stay aligned index-for-index with the dgvMapped rows,
	/// which the cell handlers rely on.
	/// </summary>
	private DataTable table;

	/// <summary>
	/// QuickBooks customers not yet linked to any row; each match removes its customer, so one
	/// customer cannot be claimed twice.
	/// </summary>
	private List<Customer> customers;

	private List<DataRow> toUpdate;

	private int errorCount;

	private IContainer components;

	private DataGridView dgvMapped;

	private Label lblErrorCount;

	private DataGridView dgvCustomers;

	private Label lblMapped;

	private Label lblUnmapped;

	private ModernButton btnRename;

	private ToolTip toolTip;

	private CheckBox cbRenameFullNameOnly;

	public FormRemapCusts()
	{
		InitializeComponent();
		// Yes leaves the checkbox clear, so first, middle and last names are also sent; Cancel
		// closes the form before any QuickBooks data is loaded.
		switch (MessageBox.Show("Would you like individual First/Middle/Last fields of QuickBooks customers to also be renamed?\n\nIf you select 'NO', only their FULL NAME field and Account number will be replaced.", "Field Rename", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
		{
		case DialogResult.No:
			cbRenameFullNameOnly.Checked = true;
			break;
		case DialogResult.Cancel:
			Close();
			return;
		}
		table = new DataTable();
		table.Columns.Add("D_ACCT");
		table.Columns.Add("D_LAST");
		table.Columns.Add("D_MIDDLE");
		table.Columns.Add("D_FIRST");
		table.Columns.Add("D_NAME");
		table.Columns.Add("C_NAME");
		table.Columns.Add("C_ACCT");
		table.Columns.Add("C_LAST");
		table.Columns.Add("C_MIDDLE");
		table.Columns.Add("C_FIRST");
		// Order matters here: the desired rows must be loaded and sorted before matching, and the
		// table that sorting replaces must exist before it is bound.
		LoadDesiredCustomers();
		LoadCurrentCustomerNames();
		dgvMapped.DataSource = table;
		FormatMap();
		dgvCustomers.DataSource = customers;
		FormatCustomers();
	}

	private void LoadDesiredCustomers()
	{
		foreach (Customer customer in QuickBooksHelper.GetAccountsAsQbCustomers())
		{
			table.Rows.Add(customer.AcctNo, customer.Last, customer.Middle, customer.First, customer.FullName, "Missing", "Missing", "Missing", "Missing", "Missing");
		}
		if (table.Rows.Count > 0)
		{
			// CopyToDataTable builds a new table, so the field is replaced; the empty check is
			// needed because CopyToDataTable throws on an empty sequence.
			table = table.AsEnumerable().OrderBy((DataRow r) => r.Field<string>("D_NAME")).CopyToDataTable();
		}
	}

	private void LoadCurrentCustomerNames()
	{
		toUpdate = new List<DataRow>();
		customers = QuickBooksHelper.GetAllQbCustomers();
		List<DataRow> unmatchedRows = new List<DataRow>();
		foreach (DataRow row in table.Rows)
		{
			// The first pass matches on exact account number, and rows with no match are deferred
			// so the name pass only sees customers that no account match claimed.
			List<Customer> acctMatches = customers.FindAll((Customer c) => c.AcctNo == row["D_ACCT"].ToString());
			if (acctMatches.Count == 0)
			{
				unmatchedRows.Add(row);
			}
			if (acctMatches.Count == 1)
			{
				row["C_NAME"] = acctMatches[0].FullName;
				row["C_ACCT"] = acctMatches[0].AcctNo;
				row["C_LAST"] = acctMatches[0].Last;
				row["C_MIDDLE"] = acctMatches[0].Middle;
				row["C_FIRST"] = acctMatches[0].First;
				customers.Remove(acctMatches[0]);
				// A row with a single account match is queued only if some compared field differs;
				// see HasIdenticalInfo.
				if (!HasIdenticalInfo(row))
				{
					toUpdate.Add(row);
				}
			}
			else if (acctMatches.Count > 1)
			{
				row["C_NAME"] = "Multiple matches";
				row["C_ACCT"] = "Multiple matches";
				row["C_LAST"] = "Multiple matches";
				row["C_MIDDLE"] = "Multiple matches";
				row["C_FIRST"] = "Multiple matches";
				errorCount++;
			}
		}
		foreach (DataRow item in unmatchedRows)
		{
			// The second pass looks for an exact, case-sensitive match on first and last name, and
			// a single match is linked and queued without the identical check.
			List<Customer> nameMatches = customers.FindAll((Customer c) => c.First == item["D_FIRST"].ToString() && c.Last == item["D_LAST"].ToString());
			if (nameMatches.Count == 1)
			{
				item["C_NAME"] = nameMatches[0].FullName;
				item["C_ACCT"] = nameMatches[0].AcctNo;
				item["C_LAST"] = nameMatches[0].Last;
				item["C_MIDDLE"] = nameMatches[0].Middle;
				item["C_FIRST"] = nameMatches[0].First;
				customers.RemoveAll((Customer c) => ReferenceEquals(c, nameMatches[0]));
				toUpdate.Add(item);
			}
			else if (nameMatches.Count > 1)
			{
				item["C_NAME"] = "Multiple matches";
				item["C_ACCT"] = "Multiple matches";
				item["C_LAST"] = "Multiple matches";
				item["C_MIDDLE"] = "Multiple matches";
				item["C_FIRST"] = "Multiple matches";
				errorCount++;
			}
			else
			{
				errorCount++;
			}
		}
		lblErrorCount.Text = $"Errors: {errorCount}";
	}

	private void ApplyQuickBooksRenames()
	{
		// Returns without renaming when IsQuickBooksReady reports false, and the form stays open.
		if (!QuickBooksHelper.IsQuickBooksReady())
		{
			return;
		}
		// The progress form receives this source, and the loop checks it before each row, so a
		// cancel stops the remaining requests.
		CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
		FormProgressUpdate formProgressUpdate = new FormProgressUpdate("QuickBooks Customer Rename Progress", cancellationTokenSource);
		formProgressUpdate.ItemCount = toUpdate.Count;
		formProgressUpdate.Show(this);
		List<string> failed = new List<string>();
		int currentIndex = 0;
		foreach (DataRow item in toUpdate)
		{
			if (cancellationTokenSource.IsCancellationRequested)
			{
				MessageBox.Show("Action cancelled by user");
				break;
			}
			string currentName = item["C_NAME"].ToString().Trim();
			string desiredName = item["D_NAME"].ToString().Trim();
			string desiredAcct = item["D_ACCT"].ToString().Trim();
			// The record is looked up by the current linked name, and a CustomerMod needs both its
			// ListID and its EditSequence, so a row missing either one fails without sending.
			var (listId, editSequence) = QuickBooksHelper.GetCustomerIdentifiers(currentName);
			if (string.IsNullOrEmpty(listId) || string.IsNullOrEmpty(editSequence))
			{
				failed.Add(item["C_NAME"].ToString());
				continue;
			}
			// Each value is XML-escaped. The name element is omitted when the desired name is
			// blank, and the first, middle and last elements are omitted when full-name-only is
			// checked.
			string nameXml = ((!string.IsNullOrWhiteSpace(desiredName)) ? ("<Name>" + SecurityElement.Escape(desiredName) + "</Name>") : string.Empty);
			string firstXml = (cbRenameFullNameOnly.Checked ? string.Empty : ("<FirstName>" + SecurityElement.Escape(item["D_FIRST"].ToString().Trim()) + "</FirstName>"));
			string middleXml = (cbRenameFullNameOnly.Checked ? string.Empty : ("<MiddleName>" + SecurityElement.Escape(item["D_MIDDLE"].ToString().Trim()) + "</MiddleName>"));
			string lastXml = (cbRenameFullNameOnly.Checked ? string.Empty : ("<LastName>" + SecurityElement.Escape(item["D_LAST"].ToString().Trim()) + "</LastName>"));
			string acctXml = ((desiredAcct != null) ? ("<AccountNumber>" + SecurityElement.Escape(desiredAcct) + "</AccountNumber>") : string.Empty);
			if (!string.IsNullOrEmpty(nameXml) || !string.IsNullOrEmpty(acctXml))
			{
				string requestXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?qbxml version=\"16.0\"?>\r\n<QBXML>\r\n  <QBXMLMsgsRq onError=\"stopOnError\">\r\n    <CustomerModRq>\r\n      <CustomerMod>\r\n        <ListID>" + listId + "</ListID>\r\n        <EditSequence>" + editSequence + "</EditSequence>\r\n        " + nameXml + "\r\n        " + firstXml + "\r\n        " + middleXml + "\r\n        " + lastXml + "\r\n        " + acctXml + "\r\n      </CustomerMod>\r\n    </CustomerModRq>\r\n  </QBXMLMsgsRq>\r\n</QBXML>";
				string displayName = item["C_NAME"].ToString();
				formProgressUpdate.Status = "Renaming account " + displayName + " in QuickBooks";
				formProgressUpdate.CurrentIndex = currentIndex;
				// Failed sends are collected for the summary, and after a successful send a 50 ms
				// pause comes before the next request.
				if (!QuickBooksHelper.TryAddSendingToQb(requestXml, "CustomerModRs"))
				{
					failed.Add(displayName);
				}
				else
				{
					Thread.Sleep(50);
				}
				// Counts the rows for which a request was sent, whether it succeeded or failed;
				// this count drives the progress bar and the success message.
				currentIndex++;
			}
		}
		formProgressUpdate.Close();
		if (failed.Count > 0)
		{
			string failedNames = "";
			// At most 16 names are listed, so with 20 failures the box shows 16 names followed by
			// an ellipsis line.
			foreach (string name in failed.Take(16))
			{
				failedNames = failedNames + name + "\n";
			}
			if (failed.Count > 16)
			{
				failedNames += "...\n";
			}
			MessageBox.Show($"Failed to rename {failed.Count} accounts for:\n{failedNames}\nTry renaming manually via QuickBooks", "Rename Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		else
		{
			MessageBox.Show($"Successfully renamed all {currentIndex} accounts!");
		}
		Close();
	}

	/// <summary>
	/// True when full name and account match and, unless full-name-only is checked, last, middle
	/// and first match too; a row that differs only in middle name counts as identical only when
	/// the box is checked.
	/// </summary>
	private bool HasIdenticalInfo(DataRow row)
	{
		if (!(row["C_NAME"].ToString() == row["D_NAME"].ToString()) || !(row["C_ACCT"].ToString() == row["D_ACCT"].ToString()))
		{
			return false;
		}
		if (!cbRenameFullNameOnly.Checked)
		{
			if (row["D_LAST"].ToString() == row["C_LAST"].ToString() && row["D_MIDDLE"].ToString() == row["C_MIDDLE"].ToString())
			{
				return row["D_FIRST"].ToString() == row["C_FIRST"].ToString();
			}
			return false;
		}
		return true;
	}

	private void dgvMapped_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
	{
		// Colors follow the C_NAME marker: Missing gets the error color, Multiple matches gets the
		// unread color, and a linked row with nothing to change gets the estimated color.
		string linkedName = dgvMapped.Rows[e.RowIndex].Cells["C_NAME"].Value?.ToString();
		Color? color = null;
		if (linkedName.ToUpper().Contains("MISSING"))
		{
			color = UIConstants.ColorError;
		}
		else if (linkedName.ToUpper().Contains("MULTIPLE"))
		{
			color = UIConstants.ColorUnread;
		}
		else if (HasIdenticalInfo(table.Rows[e.RowIndex]))
		{
			color = UIConstants.ColorEstimated;
		}
		if (color.HasValue)
		{
			e.CellStyle.BackColor = color.Value;
		}
	}

	private void dgvCustomers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		// Acts only when both a mapped row and a customer row are selected, and only when the
		// mapped row shows Missing or Multiple matches.
		if (dgvMapped.SelectedCells.Count >= 1 && dgvCustomers.SelectedCells.Count >= 1 && !dgvCustomers.SelectedCells[0].OwningRow.IsNewRow)
		{
			DataGridViewRow mappedRow = dgvMapped.SelectedCells[0].OwningRow;
			string linkedName = mappedRow.Cells["C_NAME"].Value.ToString().ToUpper();
			if (!linkedName.Contains("MISSING") && !linkedName.Contains("MULTIPLE"))
			{
				return;
			}
			DataGridViewRow customerRow = dgvCustomers.SelectedCells[0].OwningRow;
			// Only the name and account are copied, so C_LAST, C_MIDDLE and C_FIRST keep their
			// marker text.
			DataRow row = table.Rows[mappedRow.Index];
			row["C_NAME"] = customerRow.Cells["FullName"].Value.ToString();
			row["C_ACCT"] = customerRow.Cells["AcctNo"].Value.ToString();
			mappedRow.DefaultCellStyle.BackColor = UIConstants.ColorModified;
			toUpdate.Add(row);
			errorCount--;
			lblErrorCount.Text = $"Errors: {errorCount}";
			int index = customerRow.Index;
			// A List raises no change notification, so the grid is unbound and rebound to a fresh
			// copy; the removed index still matches because this grid cannot be sorted.
			dgvCustomers.DataSource = null;
			customers.RemoveAt(index);
			dgvCustomers.DataSource = customers.ToList();
			FormatCustomers();
		}
	}

	private void FormatMap()
	{
		dgvMapped.Columns["D_ACCT"].Visible = false;
		dgvMapped.Columns["D_LAST"].Visible = false;
		dgvMapped.Columns["D_MIDDLE"].Visible = false;
		dgvMapped.Columns["D_FIRST"].Visible = false;
		dgvMapped.Columns["D_NAME"].HeaderText = "MMDMS Account Name";
		dgvMapped.Columns["C_NAME"].HeaderText = "Linked QuickBooks Name";
		dgvMapped.Columns["C_ACCT"].HeaderText = "Old QB Acct#";
		dgvMapped.Columns["D_NAME"].Width = 300;
		dgvMapped.Columns["C_NAME"].Width = 300;
		dgvMapped.Columns["C_ACCT"].Width = 100;
		// Sorting is disabled so that grid row indexes keep matching the table and list indexes.
		foreach (DataGridViewColumn column in dgvMapped.Columns)
		{
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
	}

	private void FormatCustomers()
	{
		dgvCustomers.Columns["First"].Visible = false;
		dgvCustomers.Columns["Middle"].Visible = false;
		dgvCustomers.Columns["Last"].Visible = false;
		dgvCustomers.Columns["Balance"].Visible = false;
		dgvCustomers.Columns["BillTo"].Visible = false;
		dgvCustomers.Columns["FullName"].Width = 300;
		dgvCustomers.Columns["AcctNo"].Width = 75;
		foreach (DataGridViewColumn column in dgvCustomers.Columns)
		{
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
	}

	private void btnRename_Click(object sender, EventArgs e)
	{
		if (toUpdate.Count < 1)
		{
			MessageBox.Show("No rows to rename!");
		}
		else if (MessageBox.Show($"{toUpdate.Count} QuickBooks customers will be renamed to their MMDMS account name and their account numbers will be overwritten with their MMDMS account number.\n\nClick OK if you wish to continue.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
		{
			ApplyQuickBooksRenames();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the designer layout; the full-name-only checkbox is created disabled, so only the
	/// startup question sets it.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRemapCusts));
		dgvMapped = new DataGridView();
		lblErrorCount = new Label();
		dgvCustomers = new DataGridView();
		lblMapped = new Label();
		lblUnmapped = new Label();
		cbRenameFullNameOnly = new CheckBox();
		toolTip = new ToolTip(components);
		btnRename = new ModernButton();
		((ISupportInitialize)dgvMapped).BeginInit();
		((ISupportInitialize)dgvCustomers).BeginInit();
		SuspendLayout();
		dgvMapped.AllowUserToAddRows = false;
		dgvMapped.AllowUserToDeleteRows = false;
		dgvMapped.AllowUserToResizeColumns = false;
		dgvMapped.AllowUserToResizeRows = false;
		dgvMapped.BackgroundColor = Color.Gainsboro;
		dgvMapped.BorderStyle = BorderStyle.Fixed3D;
		dgvMapped.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvMapped.GridColor = Color.Gainsboro;
		dgvMapped.Location = new Point(12, 45);
		dgvMapped.MultiSelect = false;
		dgvMapped.Name = "dgvMapped";
		dgvMapped.ReadOnly = true;
		dgvMapped.RowHeadersVisible = false;
		dgvMapped.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dgvMapped.Size = new Size(720, 575);
		dgvMapped.TabIndex = 1;
		toolTip.SetToolTip(dgvMapped, "All 'ACTIVE' MMDMS accounts and the\r\nQuickBooks customer they are linked to.");
		dgvMapped.CellFormatting += dgvMapped_CellFormatting;
		lblErrorCount.AutoSize = true;
		lblErrorCount.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblErrorCount.Location = new Point(12, 623);
		lblErrorCount.Name = "lblErrorCount";
		lblErrorCount.Size = new Size(77, 21);
		lblErrorCount.TabIndex = 2;
		lblErrorCount.Text = "Errors: 99";
		dgvCustomers.AllowUserToAddRows = false;
		dgvCustomers.AllowUserToDeleteRows = false;
		dgvCustomers.AllowUserToResizeColumns = false;
		dgvCustomers.AllowUserToResizeRows = false;
		dgvCustomers.BackgroundColor = Color.Gainsboro;
		dgvCustomers.BorderStyle = BorderStyle.Fixed3D;
		dgvCustomers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvCustomers.GridColor = Color.Gainsboro;
		dgvCustomers.Location = new Point(759, 45);
		dgvCustomers.MultiSelect = false;
		dgvCustomers.Name = "dgvCustomers";
		dgvCustomers.ReadOnly = true;
		dgvCustomers.RowHeadersVisible = false;
		dgvCustomers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		dgvCustomers.Size = new Size(395, 575);
		dgvCustomers.TabIndex = 3;
		toolTip.SetToolTip(dgvCustomers, "QuickBooks customers that are not\r\nyet mapped to an MMDMS account.");
		dgvCustomers.CellMouseDoubleClick += dgvCustomers_CellMouseDoubleClick;
		lblMapped.Font = new Font("Segoe UI Semibold", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblMapped.Location = new Point(12, 19);
		lblMapped.Name = "lblMapped";
		lblMapped.Size = new Size(720, 23);
		lblMapped.TabIndex = 4;
		lblMapped.Text = "Mapped Names";
		lblMapped.TextAlign = ContentAlignment.MiddleCenter;
		toolTip.SetToolTip(lblMapped, "All 'ACTIVE' MMDMS accounts and the");
		lblUnmapped.Font = new Font("Segoe UI Semibold", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblUnmapped.Location = new Point(759, 19);
		lblUnmapped.Name = "lblUnmapped";
		lblUnmapped.Size = new Size(395, 23);
		lblUnmapped.TabIndex = 5;
		lblUnmapped.Text = "Unmapped QuickBooks Customers";
		lblUnmapped.TextAlign = ContentAlignment.MiddleCenter;
		toolTip.SetToolTip(lblUnmapped, "QuickBooks customers that are not");
		cbRenameFullNameOnly.AutoSize = true;
		cbRenameFullNameOnly.Enabled = false;
		cbRenameFullNameOnly.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cbRenameFullNameOnly.Location = new Point(468, 631);
		cbRenameFullNameOnly.Name = "cbRenameFullNameOnly";
		cbRenameFullNameOnly.Size = new Size(199, 25);
		cbRenameFullNameOnly.TabIndex = 1006;
		cbRenameFullNameOnly.Text = "Rename full name ONLY";
		toolTip.SetToolTip(cbRenameFullNameOnly, "Will not rename individual First/Middle/List\r\nfields in QuickBooks if checked.");
		cbRenameFullNameOnly.UseVisualStyleBackColor = true;
		btnRename.BackColor = SystemColors.Window;
		btnRename.BorderColor = Color.Gainsboro;
		btnRename.BorderRadius = 6;
		btnRename.BorderThickness = 1.2f;
		btnRename.ButtonImage = null;
		btnRename.ButtonText = "Rename QB Customers";
		btnRename.Cursor = Cursors.Hand;
		btnRename.DefaultColor = Color.DodgerBlue;
		btnRename.FocusHighlightColor = Color.FromArgb(40, 72, 255);
		btnRename.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		btnRename.ForeColor = Color.Black;
		btnRename.HoverColor = Color.FromArgb(40, 72, 255);
		btnRename.ImageAlign = ContentAlignment.MiddleRight;
		btnRename.ImagePaddingRight = 4;
		btnRename.ImageSize = new Size(32, 32);
		btnRename.ImageTintColor = null;
		btnRename.Location = new Point(289, 626);
		btnRename.ModernTextColor = Color.White;
		btnRename.Name = "btnRename";
		btnRename.Size = new Size(173, 34);
		btnRename.TabIndex = 1005;
		btnRename.TabStop = false;
		btnRename.TextAlign = ContentAlignment.MiddleLeft;
		toolTip.SetToolTip(btnRename, resources.GetString("btnRename.ToolTip"));
		btnRename.Click += btnRename_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(1166, 672);
		Controls.Add(cbRenameFullNameOnly);
		Controls.Add(btnRename);
		Controls.Add(lblUnmapped);
		Controls.Add(lblMapped);
		Controls.Add(dgvCustomers);
		Controls.Add(lblErrorCount);
		Controls.Add(dgvMapped);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		Name = "FormRemapCusts";
		Text = "Remap Customer Names";
		((ISupportInitialize)dgvMapped).EndInit();
		((ISupportInitialize)dgvCustomers).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
