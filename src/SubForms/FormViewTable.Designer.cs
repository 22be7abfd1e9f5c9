namespace DALNETEC.SubForms
{
    partial class FormViewTable
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewTable));
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.archiveRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblEquals = new System.Windows.Forms.Label();
            this.lblRecords = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrint = new ModernButton();
            this.ddColumns = new ModernComboBox();
            this.btnSave = new ModernButton();
            this.btnEdit = new ModernButton();
            this.btnArchive = new ModernButton();
            this.txtFilter = new ModernPlaceholderTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTable
            // 
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AllowUserToOrderColumns = true;
            this.dgvTable.AllowUserToResizeRows = false;
            this.dgvTable.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable.ContextMenuStrip = this.contextMenuStrip;
            this.dgvTable.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvTable.Location = new System.Drawing.Point(12, 12);
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.Size = new System.Drawing.Size(1240, 615);
            this.dgvTable.TabIndex = 0;
            this.dgvTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellValueChanged);
            this.dgvTable.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvTable_ColumnDisplayIndexChanged);
            this.dgvTable.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvTable_ColumnWidthChanged);
            this.dgvTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTable_DataError);
            this.dgvTable.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvTable_RowPostPaint);
            this.dgvTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTable_MouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archiveRowToolStripMenuItem,
            this.editRowToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(141, 48);
            // 
            // archiveRowToolStripMenuItem
            // 
            this.archiveRowToolStripMenuItem.Name = "archiveRowToolStripMenuItem";
            this.archiveRowToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.archiveRowToolStripMenuItem.Text = "Archive Row";
            this.archiveRowToolStripMenuItem.Click += new System.EventHandler(this.archiveRowToolStripMenuItem_Click);
            // 
            // editRowToolStripMenuItem
            // 
            this.editRowToolStripMenuItem.Name = "editRowToolStripMenuItem";
            this.editRowToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.editRowToolStripMenuItem.Text = "Edit Row";
            this.editRowToolStripMenuItem.Click += new System.EventHandler(this.editRowToolStripMenuItem_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.Location = new System.Drawing.Point(11, 642);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(45, 21);
            this.lblFilter.TabIndex = 2;
            this.lblFilter.Text = "Filter";
            // 
            // lblEquals
            // 
            this.lblEquals.AutoSize = true;
            this.lblEquals.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEquals.Location = new System.Drawing.Point(240, 641);
            this.lblEquals.Name = "lblEquals";
            this.lblEquals.Size = new System.Drawing.Size(25, 25);
            this.lblEquals.TabIndex = 2;
            this.lblEquals.Text = "=";
            // 
            // lblRecords
            // 
            this.lblRecords.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecords.Location = new System.Drawing.Point(1125, 624);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(127, 23);
            this.lblRecords.TabIndex = 4;
            this.lblRecords.Text = "999";
            this.lblRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip.SetToolTip(this.lblRecords, "Record count");
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPrint.BorderRadius = 6;
            this.btnPrint.BorderThickness = 1.2F;
            this.btnPrint.ButtonImage = Properties.Resources.icons8_print_32;
            this.btnPrint.ButtonText = "Print";
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DefaultColor = System.Drawing.Color.White;
            this.btnPrint.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            this.btnPrint.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPrint.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.ImagePaddingRight = 4;
            this.btnPrint.ImageSize = new System.Drawing.Size(32, 32);
            this.btnPrint.ImageTintColor = null;
            this.btnPrint.Location = new System.Drawing.Point(965, 641);
            this.btnPrint.ModernTextColor = System.Drawing.Color.Black;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(92, 34);
            this.btnPrint.TabIndex = 1009;
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ddColumns
            // 
            this.ddColumns.BackColor = System.Drawing.Color.Transparent;
            this.ddColumns.BackgroundFill = System.Drawing.Color.White;
            this.ddColumns.BorderColor = System.Drawing.Color.LightGray;
            this.ddColumns.BorderRadius = 6;
            this.ddColumns.BorderThickness = 1.2F;
            this.ddColumns.DataSource = null;
            this.ddColumns.DisplayMember = "";
            this.ddColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddColumns.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.ddColumns.Location = new System.Drawing.Point(62, 641);
            this.ddColumns.Name = "ddColumns";
            this.ddColumns.Padding = new System.Windows.Forms.Padding(1);
            this.ddColumns.PlaceholderText = "Column";
            this.ddColumns.SelectedIndex = -1;
            this.ddColumns.SelectedItem = null;
            this.ddColumns.Size = new System.Drawing.Size(171, 27);
            this.ddColumns.TabIndex = 1008;
            this.ddColumns.ValueMember = "";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Window;
            this.btnSave.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSave.BorderRadius = 6;
            this.btnSave.BorderThickness = 1.2F;
            this.btnSave.ButtonImage = null;
            this.btnSave.ButtonText = "Save";
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.DefaultColor = System.Drawing.Color.DodgerBlue;
            this.btnSave.FocusHighlightColor = System.Drawing.Color.FromArgb(40, 72, 255);
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(40, 72, 255);
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImagePaddingRight = 4;
            this.btnSave.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSave.ImageTintColor = null;
            this.btnSave.Location = new System.Drawing.Point(1190, 650);
            this.btnSave.ModernTextColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 34);
            this.btnSave.TabIndex = 1007;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnEdit.BorderRadius = 6;
            this.btnEdit.BorderThickness = 1.2F;
            this.btnEdit.ButtonImage = Properties.Resources.icons8_edit_32;
            this.btnEdit.ButtonText = "Edit";
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.DefaultColor = System.Drawing.Color.White;
            this.btnEdit.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnEdit.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.ImagePaddingRight = 4;
            this.btnEdit.ImageSize = new System.Drawing.Size(32, 32);
            this.btnEdit.ImageTintColor = null;
            this.btnEdit.Location = new System.Drawing.Point(697, 641);
            this.btnEdit.ModernTextColor = System.Drawing.Color.Black;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(110, 34);
            this.btnEdit.TabIndex = 1006;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEdit.Click += new System.EventHandler(this.editRowToolStripMenuItem_Click);
            // 
            // btnArchive
            // 
            this.btnArchive.BackColor = System.Drawing.Color.Transparent;
            this.btnArchive.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnArchive.BorderRadius = 6;
            this.btnArchive.BorderThickness = 1.2F;
            this.btnArchive.ButtonImage = Properties.Resources.icons8_trash_32;
            this.btnArchive.ButtonText = "Archive";
            this.btnArchive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArchive.DefaultColor = System.Drawing.Color.White;
            this.btnArchive.FocusHighlightColor = System.Drawing.Color.FromArgb(10, 132, 255);
            this.btnArchive.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnArchive.HoverColor = System.Drawing.Color.WhiteSmoke;
            this.btnArchive.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnArchive.ImagePaddingRight = 4;
            this.btnArchive.ImageSize = new System.Drawing.Size(32, 32);
            this.btnArchive.ImageTintColor = null;
            this.btnArchive.Location = new System.Drawing.Point(581, 641);
            this.btnArchive.ModernTextColor = System.Drawing.Color.Black;
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(110, 34);
            this.btnArchive.TabIndex = 1005;
            this.btnArchive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.BackColor = System.Drawing.Color.Transparent;
            this.txtFilter.BackgroundColor = System.Drawing.Color.White;
            this.txtFilter.BorderColor = System.Drawing.Color.LightGray;
            this.txtFilter.BorderRadius = 6;
            this.txtFilter.BorderThickness = 1.2F;
            this.txtFilter.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtFilter.ForegroundColor = System.Drawing.SystemColors.WindowText;
            this.txtFilter.Location = new System.Drawing.Point(270, 641);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.txtFilter.Placeholder = "Value";
            this.txtFilter.PlaceholderColor = System.Drawing.SystemColors.GrayText;
            this.txtFilter.Size = new System.Drawing.Size(150, 27);
            this.txtFilter.TabIndex = 1003;
            this.txtFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFilter.TextValue = "";
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            // 
            // FormViewTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 691);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.dgvTable);
            this.Controls.Add(this.ddColumns);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnArchive);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lblRecords);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.lblEquals);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormViewTable";
            this.Text = "View Table";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormViewTable_FormClosing);
            this.Load += new System.EventHandler(this.FormViewTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvTable;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblEquals;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem archiveRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editRowToolStripMenuItem;
        private ModernPlaceholderTextBox txtFilter;
        private ModernButton btnArchive;
        private ModernButton btnEdit;
        private ModernButton btnSave;
        private ModernComboBox ddColumns;
        private ModernButton btnPrint;
    }
}
