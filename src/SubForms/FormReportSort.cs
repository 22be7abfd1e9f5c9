/*
 * A dialog that collects a report sort option, an optional status filter, and a month and year,
 * and hands them back through its public properties. Both constructors build the controls, wire
 * the accept button and fill the date boxes before hiding whatever the caller turned off. When
 * Print Preview is clicked, the handler copies the choices into SelectedSort, SelectedFilter,
 * Month and Year. It sets DialogResult to OK only when a listed month and year are selected, so
 * callers should read the properties only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC.SubForms
{
    public class FormReportSort : Form
    {
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.Label lblReportName;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblYear;

        private ModernButton btnPrintPreview = null!;
        private ModernComboBox ddSortOptions = null!;
        private ModernComboBox ddMonth = null!;
        private ModernComboBox ddYear = null!;
        private ModernComboBox ddFilterOptions = null!;
        private Label lblFilter;

        public string SelectedSort { get; private set; }
        public string? SelectedFilter { get; private set; }

        public int Month { get; private set; }
        public int Year { get; private set; }

        public FormReportSort(
            string reportName,
            List<string> sortOptions,
            string defaultSort,
            bool enableMonth = true,
            bool enableYear = true,
            List<string>? filterOptions = null)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, because btnPrintPreview is only created there.
            AcceptButton = btnPrintPreview.AcceptProxyButton;
            InitDates();
            lblReportName.Text = reportName;

            // Sort dropdown
            ddSortOptions.DataSource = sortOptions;
            ddSortOptions.SelectedItem = defaultSort;
            // A defaultSort missing from sortOptions leaves the index at -1, so the first option
            // is used instead; for example, "Date" with ["Name","Amount"] yields "Name".
            if (ddSortOptions.SelectedIndex < 0)
          	  ddSortOptions.SelectedIndex = 0;

            // With the month box hidden the month is fixed to 1, so the result is January of the
            // chosen year.
            if (!enableMonth)
          	  ddMonth.SelectedItem = 1;

            ddMonth.Visible = enableMonth;
            ddYear.Visible = enableYear;

            lblMonth.Visible = enableMonth;
            lblYear.Visible = enableYear;
	
  	      if(filterOptions == null){
  		      lblFilter.Visible = false;
      		    ddFilterOptions.Visible = false;
  	      } else {
  		      	ddFilterOptions.DataSource = filterOptions;
            	// The first filter is preselected; Month and Year still keep the defaults that
            	// InitDates set, even while hidden.
            	ddFilterOptions.SelectedIndex = 0;
            	ddMonth.Visible = ddYear.Visible = lblMonth.Visible = lblYear.Visible = false; // the filter takes their place
  	      }
        }

        public FormReportSort(
            string reportName,
            bool enableMonth = true,
            bool enableYear = true)
        {
            InitializeComponent();
            AcceptButton = btnPrintPreview.AcceptProxyButton;
            InitDates();

            lblReportName.Text = reportName;
            ddSortOptions.Visible = false;
            lblSort.Visible = false;

            if (!enableMonth)
                ddMonth.SelectedItem = 1;

            ddMonth.Visible = enableMonth;
            ddYear.Visible = enableYear;

            lblMonth.Visible = enableMonth;
            lblYear.Visible = enableYear;

		lblFilter.Visible = false;
    	ddFilterOptions.Visible = false;
        }

        private void InitDates()
        {
            var now = DateTime.Now;

            // Months are added as ints 1 to 12, so the int assignments and casts elsewhere match
            // these items.
            for (int i = 1; i < 13; i++)
                ddMonth.Items.Add(i);

            ddMonth.SelectedItem = now.Month;

            // Five years, counting down from the current one.
            for (int i = now.Year; i > now.Year - 5; i--)
                ddYear.Items.Add(i);

            ddYear.SelectedItem = now.Year;
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // Both are captured before the date check, so they are updated even when the dialog
            // stays open.
            SelectedSort = ddSortOptions.SelectedItem?.ToString()!;
            SelectedFilter = ddFilterOptions.SelectedItem?.ToString();

            ddYear.SelectedIndex = ddYear.FindStringExact(ddYear.Text);    // a year or month typed in the box is the item it names
            ddMonth.SelectedIndex = ddMonth.FindStringExact(ddMonth.Text);
            if (ddYear.SelectedItem == null || ddMonth.SelectedItem == null)
                return; // none in the list (the box cleared): the dialog stays open for one to be picked

            // Day 1 is arbitrary; only the month and year are read back.
            var date = new DateTime(
                (int)ddYear.SelectedItem,
                (int)ddMonth.SelectedItem,
                1);

            Month = date.Month;
            Year = date.Year;

            // Setting DialogResult closes a dialog shown modally with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ddFilterOptions and lblFilter sit at the same positions as the month and year row, which
        /// is why the constructors show only one of the two sets.
        /// </summary>
        private void InitializeComponent()
        {
            lblSort = new System.Windows.Forms.Label();
            lblReportName = new System.Windows.Forms.Label();
            lblMonth = new System.Windows.Forms.Label();
            lblYear = new System.Windows.Forms.Label();
            btnPrintPreview = new ModernButton();
            ddSortOptions = new ModernComboBox();
            ddMonth = new ModernComboBox();
            ddYear = new ModernComboBox();
            ddFilterOptions = new ModernComboBox();
            lblFilter = new Label();
            SuspendLayout();
            // 
            // lblSort
            // 
            lblSort.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSort.Location = new System.Drawing.Point(12, 63);
            lblSort.Name = "lblSort";
            lblSort.Size = new System.Drawing.Size(217, 23);
            lblSort.TabIndex = 7;
            lblSort.Text = "Sort By";
            lblSort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReportName
            // 
            lblReportName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblReportName.Location = new System.Drawing.Point(12, 9);
            lblReportName.Name = "lblReportName";
            lblReportName.Size = new System.Drawing.Size(217, 23);
            lblReportName.TabIndex = 8;
            lblReportName.Text = "Open Balance ReportX";
            lblReportName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMonth
            // 
            lblMonth.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMonth.Location = new System.Drawing.Point(12, 137);
            lblMonth.Name = "lblMonth";
            lblMonth.Size = new System.Drawing.Size(100, 23);
            lblMonth.TabIndex = 9;
            lblMonth.Text = "Month";
            lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYear
            // 
            lblYear.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblYear.Location = new System.Drawing.Point(129, 137);
            lblYear.Name = "lblYear";
            lblYear.Size = new System.Drawing.Size(100, 23);
            lblYear.TabIndex = 12;
            lblYear.Text = "Year";
            lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrintPreview
            // 
            btnPrintPreview.BackColor = System.Drawing.SystemColors.Window;
            btnPrintPreview.BorderColor = System.Drawing.Color.Gainsboro;
            btnPrintPreview.BorderRadius = 6;
            btnPrintPreview.BorderThickness = 1.2F;
            btnPrintPreview.ButtonImage = Properties.Resources.icons8_print_32;
            btnPrintPreview.ButtonText = "Print Preview";
            btnPrintPreview.Cursor = Cursors.Hand;
            btnPrintPreview.DefaultColor = Color.DodgerBlue;
            btnPrintPreview.FocusHighlightColor = Color.FromArgb(40, 72, 255);
            btnPrintPreview.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPrintPreview.ForeColor = Color.Black;
            btnPrintPreview.HoverColor = Color.FromArgb(40, 72, 255);
            btnPrintPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnPrintPreview.ImagePaddingRight = 4;
            btnPrintPreview.ImageSize = new Size(32, 32);
            btnPrintPreview.ImageTintColor = Color.White;
            btnPrintPreview.Location = new System.Drawing.Point(46, 224);
            btnPrintPreview.ModernTextColor = Color.White;
            btnPrintPreview.Name = "btnPrintPreview";
            btnPrintPreview.Size = new System.Drawing.Size(148, 34);
            btnPrintPreview.TabIndex = 13;
            btnPrintPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnPrintPreview.Click += btnPrintPreview_Click;
            // 
            // ddSortOptions
            // 
            ddSortOptions.BackColor = Color.Transparent;
            ddSortOptions.BackgroundFill = Color.White;
            ddSortOptions.BorderColor = Color.LightGray;
            ddSortOptions.BorderRadius = 6;
            ddSortOptions.BorderThickness = 1.2F;
            ddSortOptions.DataSource = null;
            ddSortOptions.DisplayMember = "";
            ddSortOptions.DropDownStyle = ComboBoxStyle.DropDown;
            ddSortOptions.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            ddSortOptions.Location = new System.Drawing.Point(12, 89);
            ddSortOptions.Name = "ddSortOptions";
            ddSortOptions.Padding = new Padding(1);
            ddSortOptions.PlaceholderText = "Select an option";
            ddSortOptions.SelectedIndex = -1;
            ddSortOptions.SelectedItem = null;
            ddSortOptions.Size = new System.Drawing.Size(217, 27);
            ddSortOptions.TabIndex = 14;
            ddSortOptions.ValueMember = "";
            // 
            // ddMonth
            // 
            ddMonth.BackColor = Color.Transparent;
            ddMonth.BackgroundFill = Color.White;
            ddMonth.BorderColor = Color.LightGray;
            ddMonth.BorderRadius = 6;
            ddMonth.BorderThickness = 1.2F;
            ddMonth.DataSource = null;
            ddMonth.DisplayMember = "";
            ddMonth.DropDownStyle = ComboBoxStyle.DropDown;
            ddMonth.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            ddMonth.Location = new System.Drawing.Point(12, 163);
            ddMonth.Name = "ddMonth";
            ddMonth.Padding = new Padding(1);
            ddMonth.PlaceholderText = "Select an option";
            ddMonth.SelectedIndex = -1;
            ddMonth.SelectedItem = null;
            ddMonth.Size = new System.Drawing.Size(100, 27);
            ddMonth.TabIndex = 15;
            ddMonth.ValueMember = "";
            // 
            // ddYear
            // 
            ddYear.BackColor = Color.Transparent;
            ddYear.BackgroundFill = Color.White;
            ddYear.BorderColor = Color.LightGray;
            ddYear.BorderRadius = 6;
            ddYear.BorderThickness = 1.2F;
            ddYear.DataSource = null;
            ddYear.DisplayMember = "";
            ddYear.DropDownStyle = ComboBoxStyle.DropDown;
            ddYear.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            ddYear.Location = new System.Drawing.Point(129, 163);
            ddYear.Name = "ddYear";
            ddYear.Padding = new Padding(1);
            ddYear.PlaceholderText = "Select an option";
            ddYear.SelectedIndex = -1;
            ddYear.SelectedItem = null;
            ddYear.Size = new System.Drawing.Size(100, 27);
            ddYear.TabIndex = 16;
            ddYear.ValueMember = "";
        	// 
		    // ddFilterOptions
		    // 
		    ddFilterOptions.BackColor = Color.Transparent;
		    ddFilterOptions.BackgroundFill = Color.White;
		    ddFilterOptions.BorderColor = Color.LightGray;
		    ddFilterOptions.BorderRadius = 6;
		    ddFilterOptions.BorderThickness = 1.2F;
		    ddFilterOptions.DataSource = null;
		    ddFilterOptions.DisplayMember = "";
		    ddFilterOptions.DropDownStyle = ComboBoxStyle.DropDown;
		    ddFilterOptions.Font = new System.Drawing.Font("Segoe UI", 9.5F);
		    ddFilterOptions.Location = new System.Drawing.Point(12, 163);
		    ddFilterOptions.Name = "ddFilter";
		    ddFilterOptions.Padding = new Padding(1);
		    ddFilterOptions.PlaceholderText = "Show all";
		    ddFilterOptions.SelectedIndex = -1;
		    ddFilterOptions.SelectedItem = null;
		    ddFilterOptions.Size = new System.Drawing.Size(217, 27);
		    ddFilterOptions.TabIndex = 17;
		    ddFilterOptions.ValueMember = "";
		    // 
		    // lblFilter
		    // 
		    lblFilter.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
		    lblFilter.Location = new Point(12, 137);
		    lblFilter.Name = "lblFilter";
		    lblFilter.Size = new Size(217, 23);
		    lblFilter.TabIndex = 18;
		    lblFilter.Text = "Filter by Status";
		    lblFilter.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormReportSort
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(241, 270);
            Controls.Add(ddYear);
            Controls.Add(ddMonth);
            Controls.Add(ddSortOptions);
            Controls.Add(btnPrintPreview);
            Controls.Add(lblYear);
            Controls.Add(lblMonth);
            Controls.Add(lblReportName);
            Controls.Add(lblSort);
            Controls.Add(ddFilterOptions);
            Controls.Add(lblFilter);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FormReportSort";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sort Report";
            ResumeLayout(false);
        }
    }
}
