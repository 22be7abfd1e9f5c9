/*
 * Collects a service ID, utility type, rate, EDU count and optional meter details, then inserts a
 * utility row and, when the meter panel is on, a first usage-history row. Typing in the service ID
 * box sets a flag so that the next mouse click on any other control looks up the service location
 * and fills the shared servId, acctNo and route fields. The Add handler repeats that lookup,
 * validates the inputs, builds the utility code and then inserts. AssignServicePoint must run
 * before the inserts, because both of them read the utility field it sets.
 */
using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Data ;
using System.Data.SqlClient ;
using System.Drawing ;
using System.Windows.Forms ;

namespace DALNETEC.SubForms
{
    public class FormCreateUtility : Form
    {
        /// <summary>
        /// Used as ROUTE_NO when no lookup has succeeded. A successful lookup overwrites it, and
        /// ClearData leaves it alone, so after a failed lookup it keeps the last value that was
        /// found.
        /// </summary>
        private string route = "9" ;
        private string servId ;
        private string acctNo ;
        private string utility ;
        /// <summary>
        /// Becomes true on the first edit of the service ID and is never set back to false here.
        /// From then on, every registered click runs a database lookup.
        /// </summary>
        private bool enteredServId = false ;

        private IContainer components = null ;
        private Button btnAdd ;
        private Button btnClose ;
        private ComboBox ddUtility ;
        private Label label2 ;
        private Label label1 ;
        private TextBox txtServId ;
        private Label label11 ;
        private TextBox txtAcctNo ;
        private ComboBox ddRate ;
        private Label label5 ;
        private Panel pnlMeterInfo ;
        private Label lblReading ;
        private TextBox txtReading ;
        private ComboBox ddMeterSize ;
        private Label lblMeter ;
        private Label lblNotes ;
        private Label lblInstall ;
        private Label lblDial ;
        private Label lblUnit ;
        private Label lblSize ;
        private Label lblReadSeq ;
        private Label lblMeterNo ;
        private TextBox txtNotes ;
        private TextBox txtInstall ;
        private TextBox txtDial ;
        private TextBox txtUnit ;
        private TextBox txtReadSeq ;
        private TextBox txtMeterNo ;
        private TextBox txtEdus ;
        private Label lblEdus ;
        private Label lblServIdWarning ;
        private Label lblAcctNoWarning ;
        private Button btnHasMeter ;

        #region Form Construction and Event Handling
        public FormCreateUtility()
        {
            InitializeComponent() ;
        }
        /// <summary>
        /// Replaces the designer's sample text with real defaults and fills both dropdowns. Setting
        /// ddUtility to index 0 raises SelectedIndexChanged, which enables the fields used by
        /// WATER.
        /// </summary>
        private void FormCreateUtility_Load( object sender , EventArgs e )
        {
            // Populate form's fields.
            string[] utilities = { "WATER" , "SEWER" , "IMPROVEMENTS" , "SEWER IMP" } ;
            foreach ( string utility in utilities )
            {
                _ = ddUtility.Items.Add( utility ) ;
            }
            ddUtility.SelectedIndex = 0 ;

            List<string> rates = DatabaseHelper.QueryRates() ;
            foreach ( string rate in rates )
            {
                _ = ddRate.Items.Add( rate ) ;
            }
            // If no "W1" rate is returned, IndexOf gives -1 and the combo is left with no
            // selection, so ddRate.Text becomes empty and that empty value is what gets saved as
            // RATE_CODE.
            ddRate.SelectedIndex = ddRate.Items.IndexOf("W1") ;

            txtEdus.Text = "1" ;
            lblServIdWarning.Text = "" ;
            lblAcctNoWarning.Text = "" ;
            txtMeterNo.Text = "" ;
            txtReadSeq.Text = "" ;
            ddMeterSize.Text = "" ;
            txtDial.Text = "" ;
            txtInstall.Text = DateTime.Today.ToString("MM/dd/yyyy") ;
            txtNotes.Text = "" ;
            txtReading.Text = "" ;
            // Runs last, once every child control exists. The form's own MouseClick is wired in
            // InitializeComponent, so this only covers the child controls.
            RegisterClickHandlers(this);
        }

        private void btnClose_Click( object sender , EventArgs e )
        {
            this.Close() ;
        }
        #endregion
        
        #region Insert Data into Supporting Tables
        private void btnAdd_Click( object sender , EventArgs e )
        {
            // Look up the service ID as it is now; the Click runs before the MouseClick lookup.
            ctrlAny_MouseClick( sender , null ) ;
            // servId stays null when no lookup has run or the last lookup found nothing. Either
            // case stops here.
            if ( string.IsNullOrWhiteSpace( servId ) )
            {
                MessageBox.Show( "Invalid Service ID" , "Service Location Error" , 
                                 MessageBoxButtons.OK , MessageBoxIcon.Error ) ;
                return ;
            }

            string selectStatement = $"SELECT COUNT(METER_NO) FROM {DbCfg.UtilityTbl} " +
                                     "WHERE METER_NO = @param;" ;
            Dictionary<string , object> param = new Dictionary<string , object>()
            {
                { "param" , txtMeterNo.Text }
            } ;
            // The && short-circuits, so a blank meter number skips the duplicate query. A nonblank
            // number counts as taken when one or more utility rows already hold it.
            if ( !string.IsNullOrWhiteSpace( txtMeterNo.Text ) &&
                 Convert.ToInt32( DatabaseHelper.QueryData( selectStatement , param ).Rows[0][0] ) > 0 )
            {
                // Show error if meter number already exists.
                MessageBox.Show( "Meter number already in use, please use another meter." , "Error" , 
                                 MessageBoxButtons.OK , MessageBoxIcon.Error) ;
                return ;
            }

            // Validate EDU count.
            if ( !int.TryParse( txtEdus.Text , out int edu ) )
            {
                MessageBox.Show( "EDU Count must be whole number." , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error ) ;
                return ;
            }

            // Validate install date.
            if ( !DateTime.TryParse( txtInstall.Text , out DateTime date ) )
            {
                MessageBox.Show( "Invalid install date." , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error ) ;
                return ;
            }

            // Validate reading.
            int read = 0 ;
            // WinForms reports a child as disabled when its parent panel is disabled. So with the
            // meter panel off, or any utility other than WATER, the reading is not parsed and read
            // stays 0.
            if ( txtReading.Enabled && !( int.TryParse( txtReading.Text , out read ) ) )
            {
                MessageBox.Show( "Reading value must be whole number." , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error ) ;
                return ;
            }

            // Sets the utility field that both InsertUtility and InsertFirstUsage read.
            AssignServicePoint() ;

            Exception ex ;
            // Insert values into the utility table.
            if ( (ex = InsertUtility( edu , date )) != null )
            {
                MessageBox.Show( $"Failed to create utility:\n{ex.Message}" , "Error" , MessageBoxButtons.OK , 
                                 MessageBoxIcon.Error );
                return ;
            }

            // If there's meter data to be inserted...
            if ( pnlMeterInfo.Enabled )
            {
                // Insert values into USAGE_HISTORY.
                if ( (ex = InsertFirstUsage( read , date )) != null )
                {
                    MessageBox.Show( $"Successfully created utility, but failed to add first usage:\n" +
                                     $"{ex.Message}" , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                    return ;
                }
            }

            MessageBox.Show( "Successfully created utility!" );
            this.Close() ;
        }

        /// <summary>
        /// Prefixes the utility name with a code chosen by its index. For example, index 0 gives
        /// "1WATER", index 1 gives "2SEWER", index 2 gives "4IMPROVEMENTS" and index 3 gives
        /// "5SEWER IMP".
        /// </summary>
        private void AssignServicePoint()
        {
            string utilCode = "1" ;
            if (ddUtility.SelectedIndex == 3)
            {
                utilCode = "5" ;
            }
            else if (ddUtility.SelectedIndex == 2) 
            {
                utilCode = "4" ;
            }
            else if (ddUtility.SelectedIndex == 1) 
            {
                utilCode = "2" ;
            }
            utility = utilCode + ddUtility.Text ;
        }

        // Insert values into UTILITY table.
        private Exception InsertUtility( int eduCount , DateTime installDate )
        {
            // BEG_READ takes the raw reading text, not the parsed value. UTIL_PK is the current
            // maximum plus one: a maximum of 41 stores "42", and an empty table stores "1". Quote
            // marks are removed from the size, so 5/8" is stored as 5/8. The caller treats a null
            // return from InsertRow as success.
            Dictionary<string , object> columnValues = new Dictionary<string , object>
            {
                // Data from partner's existing utility row.
                { "SERV_ID" , servId } ,
                { "ACCT_NO" , acctNo } ,
                // Data from input fields.
                { "METER_NO" , txtMeterNo.Text } ,
                { "UTILITY" , utility } ,
                { "ROUTE_NO" , route } ,
                { "READ_SEQ" , txtReadSeq.Text } ,
                { "RATE_CODE" , ddRate.Text } ,
                { "NO_OF_MIN" , eduCount } ,
                { "NOTES" , txtNotes.Text } ,
                { "BEG_READ" , txtReading.Text } ,
                { "SERV_STAT" , "ACTIVE" } ,
                { "UTIL_PK" , (QueryMaxPk() + 1).ToString() } , // Ensures that UTIL_PK is still unique.
                { "SIZE" , ddMeterSize.Text.Replace("\"" , "") } ,
                { "NO_OF_DIAL" , txtDial.Text } ,
                { "INSTALL_DA" , installDate.Date } ,
            } ;

            return DatabaseHelper.InsertRow(DbCfg.UtilityTbl, columnValues) ;
        }

        // Insert values into USAGE_HISTORY table.
        private Exception InsertFirstUsage( int reading , DateTime installDate )
        {
            // Writes a zero-usage baseline. The prior and current readings both equal the entered
            // reading, and both dates equal the install date, while TRAN_DATE records the day the
            // row was created.
            DateTime today = DateTime.Today ;
            
            Dictionary<string , object> columnValues = new Dictionary<string , object>
            {
                // Data from input fields.
                { "UTILITY" , utility } ,
                { "SERV_ID" , servId } ,
                { "ACCT_NO" , acctNo } ,
                { "ACT_USAGE" , 0 } ,
                { "RATE_CODE" , ddRate.Text } ,
                { "BILL_USAGE" , 0 } ,
                { "METER_NO" , txtMeterNo.Text } ,
                { "PRIOR_READ" , reading } ,
                { "CUR_READ" , reading } ,
                { "REF_NO" , "NEW UTILITY" } ,
                { "TRAN_DATE" , today } ,
                { "PRIOR_DATE" , installDate.Date } ,
                { "CUR_DATE" , installDate.Date } ,
                { "BILL_CYCLE" , BillCycle.GetCycle() } ,
                { "FLAG" , "PHYSICAL" } ,
            } ;
            return DatabaseHelper.InsertRow(DbCfg.UsageHistoryTbl , columnValues) ;
        }

        // Return max PK from UTILITY table.
        private int QueryMaxPk()
        {
            // Only keys that ISNUMERIC accepts are cast and compared. When no row qualifies, MAX
            // yields NULL.
            string selectCmd = "  SELECT MAX(CAST(UTIL_PK AS INT))\r\n" +
                               $"                                FROM {DbCfg.UtilityTbl}\r\n" +
                               "                                WHERE ISNUMERIC(UTIL_PK) = 1 AND UTIL_PK IS NOT NULL" ;
            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand command = new SqlCommand(selectCmd , conn))
            {
                conn.Open();
                object result = command.ExecuteScalar();
                // A NULL result arrives as DBNull and becomes 0, so the first key assigned is 1.
                return result != DBNull.Value ? Convert.ToInt32(result) : 0;
            }
        }
        #endregion

        #region Specific Control Events
        /// <summary>
        /// Every field is switched back on first, so that changing back to WATER re-enables what an
        /// earlier choice turned off. SEWER loses only the reading, while IMPROVEMENTS and SEWER
        /// IMP also lose notes and read sequence.
        /// </summary>
        private void ddUtility_SelectedIndexChanged( object sender , EventArgs e )
        {
            // Disable fields not used by the selected utility type.
            txtReading.Enabled = txtNotes.Enabled = txtReadSeq.Enabled = true ;
            if ( ddUtility.SelectedIndex != 0 )
            {
                txtReading.Enabled = false ;
            }
            if ( ddUtility.SelectedIndex == 2 || ddUtility.SelectedIndex == 3 )
            {
                txtNotes.Enabled = false ;
                txtReadSeq.Enabled = false ;
            }
        }

        // Recursively register all control's mouse click, excluding special cases...
        // This is so all the fields to be filled are caught when populating with data;
        // otherwise values can be null.
        private void RegisterClickHandlers( Control parent )
        {
            // Walks the whole control tree, so the controls inside pnlMeterInfo are registered as
            // well. Clicks on the two skipped boxes never start a lookup.
            foreach ( Control control in parent.Controls )
            {
                // Skip service ID and account #.
                if ( control != txtAcctNo && control != txtServId )
                {
                    control.MouseClick += ctrlAny_MouseClick ;
                }

                // Handle child controls.
                if (control.HasChildren)
                {
                    RegisterClickHandlers( control );
                }
            }
        }

        // Autofill account number by looking up service ID.
        private void ctrlAny_MouseClick( object sender , MouseEventArgs e )
        {
            // Runs on every click once the flag is set, not only after the text changes, and a
            // match uses only the first row returned.
            if ( enteredServId )
            {
                DataTable dt = LookupPartner( txtServId.Text ) ;
                if ( dt.Rows.Count > 0 )
                {
                    servId = dt.Rows[0]["SERV_ID"].ToString();
                    route = dt.Rows[0]["ROUTE_NO"].ToString();
                    lblServIdWarning.Text = "" ;

                    // A service location can exist without an account. In that case acctNo is set
                    // to null, and the warning shows while servId stays valid.
                    if ( dt.Rows[0]["ACCT_NO"] != DBNull.Value )
                    {
                        acctNo = dt.Rows[0]["ACCT_NO"].ToString() ;
                        txtAcctNo.Text = acctNo ;
                        lblAcctNoWarning.Text = "" ;
                    }
                    else
                    {
                        acctNo = null ;
                        lblAcctNoWarning.Text = "Account not found!" ;
                    }
                }
                else
                {
                    ClearData() ;
                    lblServIdWarning.Text = "Service location not found!" ;
                }
            }
        }

        // Clear service ID and account number.
        private void ClearData()
        {
            // Does not touch route or the service ID warning; the caller sets that warning itself.
            servId = null ;
            acctNo = null ;
            txtAcctNo.Text = "" ;
            lblAcctNoWarning.Text = "" ;
        }
        
        // Look up partnering service point using entered service ID.
        private DataTable LookupPartner( string id )
        {
            // The ID is passed as a parameter, and the table name comes from configuration.
            string selectStatement = $"SELECT ACCT_NO, SERV_ID, ROUTE_NO FROM {DbCfg.ServiceTbl} " +
                                     "WHERE SERV_ID = @param;" ;

            Dictionary<string , object> param = new Dictionary<string, object>()
            {
                { "param" , id }
            } ;
            return DatabaseHelper.QueryData( selectStatement , param ) ;
        }

        private void txtServId_TextChanged( object sender , EventArgs e )
        {
            // Any edit at all, even clearing the box, turns the lookup on.
            enteredServId = true ;
        }

        #endregion

        private void btnHasMeter_Click( object sender , EventArgs e )
        {
            // Toggle meter info control.
            pnlMeterInfo.Enabled ^= true ;
            btnHasMeter.Text = pnlMeterInfo.Enabled ? "Cancel" : "Use Meter" ;
        }

        protected override void Dispose( bool disposing )
        {
            // components stays null unless the designer adds components to it.
            if ( disposing && components != null )
            {
                components.Dispose() ;
            }
            base.Dispose( disposing ) ;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The sample texts and warning captions set here are replaced in FormCreateUtility_Load.
        /// The form's own MouseClick is wired near the end, so clicking the bare form background
        /// also triggers the service ID lookup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( FormCreateUtility ) ) ;
            this.btnAdd = new Button() ;
            this.btnClose = new Button() ;
            this.ddUtility = new ComboBox() ;
            this.label2 = new Label() ;
            this.label1 = new Label() ;
            this.txtServId = new TextBox() ;
            this.label11 = new Label() ;
            this.txtAcctNo = new TextBox() ;
            this.ddRate = new ComboBox() ;
            this.label5 = new Label() ;
            this.pnlMeterInfo = new Panel() ;
            this.lblReading = new Label() ;
            this.txtReading = new TextBox() ;
            this.ddMeterSize = new ComboBox() ;
            this.lblMeter = new Label() ;
            this.lblNotes = new Label() ;
            this.lblInstall = new Label() ;
            this.lblDial = new Label() ;
            this.lblUnit = new Label() ;
            this.lblSize = new Label() ;
            this.lblReadSeq = new Label() ;
            this.lblMeterNo = new Label() ;
            this.txtNotes = new TextBox() ;
            this.txtInstall = new TextBox() ;
            this.txtDial = new TextBox() ;
            this.txtUnit = new TextBox() ;
            this.txtReadSeq = new TextBox() ;
            this.txtMeterNo = new TextBox() ;
            this.txtEdus = new TextBox() ;
            this.lblEdus = new Label() ;
            this.lblServIdWarning = new Label() ;
            this.lblAcctNoWarning = new Label() ;
            this.btnHasMeter = new Button() ;
            this.pnlMeterInfo.SuspendLayout() ;
            this.SuspendLayout() ;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.btnAdd.Location = new Point( 703 , 341 ) ;
            this.btnAdd.Name = "btnAdd" ;
            this.btnAdd.Size = new Size( 85 , 26 ) ;
            this.btnAdd.TabIndex = 9 ;
            this.btnAdd.Text = "Add" ;
            this.btnAdd.UseVisualStyleBackColor = true ;
            this.btnAdd.Click += new EventHandler( this.btnAdd_Click ) ;
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.btnClose.Location = new Point( 612 , 341 ) ;
            this.btnClose.Name = "btnClose" ;
            this.btnClose.Size = new Size( 85 , 26 ) ;
            this.btnClose.TabIndex = 123 ;
            this.btnClose.TabStop = false ;
            this.btnClose.Text = "Close" ;
            this.btnClose.UseVisualStyleBackColor = true ;
            this.btnClose.Click += new EventHandler( this.btnClose_Click ) ;
            // 
            // ddUtility
            // 
            this.ddUtility.DropDownStyle = ComboBoxStyle.DropDownList ;
            this.ddUtility.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.ddUtility.FormattingEnabled = true ;
            this.ddUtility.Location = new Point( 12 , 106 ) ;
            this.ddUtility.Name = "ddUtility" ;
            this.ddUtility.Size = new Size( 150 , 26 ) ;
            this.ddUtility.TabIndex = 3 ;
            this.ddUtility.SelectedIndexChanged += new EventHandler( this.ddUtility_SelectedIndexChanged ) ;
            // 
            // label2
            // 
            this.label2.AutoSize = true ;
            this.label2.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.label2.Location = new Point( 8 , 83 ) ;
            this.label2.Name = "label2" ;
            this.label2.Size = new Size( 51 , 20 ) ;
            this.label2.TabIndex = 106 ;
            this.label2.Text = "Utility:" ;
            // 
            // label1
            // 
            this.label1.AutoSize = true ;
            this.label1.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.label1.Location = new Point( 8 , 9 ) ;
            this.label1.Name = "label1" ;
            this.label1.Size = new Size( 86 , 20 ) ;
            this.label1.TabIndex = 104 ;
            this.label1.Text = "Service ID:" ;
            // 
            // txtServId
            // 
            this.txtServId.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtServId.Location = new Point( 12 , 32 ) ;
            this.txtServId.Name = "txtServId" ;
            this.txtServId.Size = new Size( 150 , 24 ) ;
            this.txtServId.TabIndex = 0 ;
            this.txtServId.TextChanged += new EventHandler( this.txtServId_TextChanged ) ;
            // 
            // label11
            // 
            this.label11.AutoSize = true ;
            this.label11.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.label11.Location = new Point( 182 , 9 ) ;
            this.label11.Name = "label11" ;
            this.label11.Size = new Size( 85 , 20 ) ;
            this.label11.TabIndex = 125 ;
            this.label11.Text = "Account #:" ;
            // 
            // txtAcctNo
            // 
            this.txtAcctNo.Enabled = false ;
            this.txtAcctNo.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtAcctNo.Location = new Point( 186 , 32 ) ;
            this.txtAcctNo.Name = "txtAcctNo" ;
            this.txtAcctNo.Size = new Size( 150 , 24 ) ;
            this.txtAcctNo.TabIndex = 1 ;
            // 
            // ddRate
            // 
            this.ddRate.DropDownStyle = ComboBoxStyle.DropDownList ;
            this.ddRate.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.ddRate.FormattingEnabled = true ;
            this.ddRate.Location = new Point( 186 , 106 ) ;
            this.ddRate.Name = "ddRate" ;
            this.ddRate.Size = new Size( 82 , 26 ) ;
            this.ddRate.TabIndex = 7 ;
            // 
            // label5
            // 
            this.label5.AutoSize = true ;
            this.label5.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.label5.Location = new Point( 182 , 83 ) ;
            this.label5.Name = "label5" ;
            this.label5.Size = new Size( 48 , 20 ) ;
            this.label5.TabIndex = 128 ;
            this.label5.Text = "Rate:" ;
            // 
            // pnlMeterInfo
            // 
            this.pnlMeterInfo.BorderStyle = BorderStyle.FixedSingle ;
            this.pnlMeterInfo.Controls.Add( this.lblReading ) ;
            this.pnlMeterInfo.Controls.Add( this.txtReading ) ;
            this.pnlMeterInfo.Controls.Add( this.ddMeterSize ) ;
            this.pnlMeterInfo.Controls.Add( this.lblMeter ) ;
            this.pnlMeterInfo.Controls.Add( this.lblNotes ) ;
            this.pnlMeterInfo.Controls.Add( this.lblInstall ) ;
            this.pnlMeterInfo.Controls.Add( this.lblDial ) ;
            this.pnlMeterInfo.Controls.Add( this.lblUnit ) ;
            this.pnlMeterInfo.Controls.Add( this.lblSize ) ;
            this.pnlMeterInfo.Controls.Add( this.lblReadSeq ) ;
            this.pnlMeterInfo.Controls.Add( this.lblMeterNo ) ;
            this.pnlMeterInfo.Controls.Add( this.txtNotes ) ;
            this.pnlMeterInfo.Controls.Add( this.txtInstall ) ;
            this.pnlMeterInfo.Controls.Add( this.txtDial ) ;
            this.pnlMeterInfo.Controls.Add( this.txtUnit ) ;
            this.pnlMeterInfo.Controls.Add( this.txtReadSeq ) ;
            this.pnlMeterInfo.Controls.Add( this.txtMeterNo ) ;
            this.pnlMeterInfo.Enabled = false ;
            this.pnlMeterInfo.Location = new Point( 541 , 12 ) ;
            this.pnlMeterInfo.Name = "pnlMeterInfo" ;
            this.pnlMeterInfo.Size = new Size( 247 , 301 ) ;
            this.pnlMeterInfo.TabIndex = 132 ;
            // 
            // lblReading
            // 
            this.lblReading.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblReading.Location = new Point( 7 , 263 ) ;
            this.lblReading.Name = "lblReading" ;
            this.lblReading.Size = new Size( 100 , 20 ) ;
            this.lblReading.TabIndex = 8 ;
            this.lblReading.Text = "Reading:" ;
            this.lblReading.TextAlign = ContentAlignment.TopRight ;
            // 
            // txtReading
            // 
            this.txtReading.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtReading.Location = new Point( 113 , 260 ) ;
            this.txtReading.Name = "txtReading" ;
            this.txtReading.Size = new Size( 119 , 26 ) ;
            this.txtReading.TabIndex = 9 ;
            this.txtReading.Text = "500000" ;
            // 
            // ddMeterSize
            // 
            this.ddMeterSize.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.ddMeterSize.FormattingEnabled = true ;
            this.ddMeterSize.Location = new Point( 113 , 100 ) ;
            this.ddMeterSize.Name = "ddMeterSize" ;
            this.ddMeterSize.Size = new Size( 119 , 26 ) ;
            this.ddMeterSize.TabIndex = 3 ;
            // 
            // lblMeter
            // 
            this.lblMeter.AutoSize = true ;
            this.lblMeter.Font = new Font( "Microsoft Sans Serif" , 14.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblMeter.Location = new Point( 3 , 0 ) ;
            this.lblMeter.Name = "lblMeter" ;
            this.lblMeter.Size = new Size( 93 , 24 ) ;
            this.lblMeter.TabIndex = 1 ;
            this.lblMeter.Text = "Meter Info" ;
            // 
            // lblNotes
            // 
            this.lblNotes.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblNotes.Location = new Point( 7 , 231 ) ;
            this.lblNotes.Name = "lblNotes" ;
            this.lblNotes.Size = new Size( 100 , 20 ) ;
            this.lblNotes.TabIndex = 1 ;
            this.lblNotes.Text = "Notes:" ;
            this.lblNotes.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblInstall
            // 
            this.lblInstall.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblInstall.Location = new Point( 7 , 199 ) ;
            this.lblInstall.Name = "lblInstall" ;
            this.lblInstall.Size = new Size( 100 , 20 ) ;
            this.lblInstall.TabIndex = 1 ;
            this.lblInstall.Text = "Install Date:" ;
            this.lblInstall.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblDial
            // 
            this.lblDial.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblDial.Location = new Point( 7 , 167 ) ;
            this.lblDial.Name = "lblDial" ;
            this.lblDial.Size = new Size( 100 , 20 ) ;
            this.lblDial.TabIndex = 1 ;
            this.lblDial.Text = "Dials #:" ;
            this.lblDial.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblUnit.Location = new Point( 7 , 135 ) ;
            this.lblUnit.Name = "lblUnit" ;
            this.lblUnit.Size = new Size( 100 , 20 ) ;
            this.lblUnit.TabIndex = 1 ;
            this.lblUnit.Text = "Units:" ;
            this.lblUnit.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblSize
            // 
            this.lblSize.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblSize.Location = new Point( 7 , 103 ) ;
            this.lblSize.Name = "lblSize" ;
            this.lblSize.Size = new Size( 100 , 20 ) ;
            this.lblSize.TabIndex = 1 ;
            this.lblSize.Text = "Meter Size:" ;
            this.lblSize.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblReadSeq
            // 
            this.lblReadSeq.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblReadSeq.Location = new Point( 7 , 71 ) ;
            this.lblReadSeq.Name = "lblReadSeq" ;
            this.lblReadSeq.Size = new Size( 100 , 20 ) ;
            this.lblReadSeq.TabIndex = 1 ;
            this.lblReadSeq.Text = "Read Seq:" ;
            this.lblReadSeq.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblMeterNo.Location = new Point( 7 , 39 ) ;
            this.lblMeterNo.Name = "lblMeterNo" ;
            this.lblMeterNo.Size = new Size( 100 , 20 ) ;
            this.lblMeterNo.TabIndex = 1 ;
            this.lblMeterNo.Text = "Meter #:" ;
            this.lblMeterNo.TextAlign = ContentAlignment.TopRight ;
            // 
            // txtNotes
            // 
            this.txtNotes.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtNotes.Location = new Point( 113 , 228 ) ;
            this.txtNotes.Name = "txtNotes" ;
            this.txtNotes.Size = new Size( 119 , 26 ) ;
            this.txtNotes.TabIndex = 7 ;
            this.txtNotes.Text = "Note" ;
            // 
            // txtInstall
            // 
            this.txtInstall.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtInstall.Location = new Point( 113 , 196 ) ;
            this.txtInstall.Name = "txtInstall" ;
            this.txtInstall.Size = new Size( 119 , 26 ) ;
            this.txtInstall.TabIndex = 6 ;
            this.txtInstall.Text = "01/01/2001" ;
            // 
            // txtDial
            // 
            this.txtDial.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtDial.Location = new Point( 113 , 164 ) ;
            this.txtDial.Name = "txtDial" ;
            this.txtDial.Size = new Size( 119 , 26 ) ;
            this.txtDial.TabIndex = 5 ;
            this.txtDial.Text = "3" ;
            // 
            // txtUnit
            // 
            this.txtUnit.Enabled = false ;
            this.txtUnit.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtUnit.Location = new Point( 113 , 132 ) ;
            this.txtUnit.Name = "txtUnit" ;
            this.txtUnit.Size = new Size( 119 , 26 ) ;
            this.txtUnit.TabIndex = 4 ;
            this.txtUnit.Text = "Liters" ;
            // 
            // txtReadSeq
            // 
            this.txtReadSeq.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtReadSeq.Location = new Point( 113 , 68 ) ;
            this.txtReadSeq.Name = "txtReadSeq" ;
            this.txtReadSeq.Size = new Size( 119 , 26 ) ;
            this.txtReadSeq.TabIndex = 2 ;
            this.txtReadSeq.Text = "123" ;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtMeterNo.Location = new Point( 113 , 36 ) ;
            this.txtMeterNo.Name = "txtMeterNo" ;
            this.txtMeterNo.Size = new Size( 119 , 26 ) ;
            this.txtMeterNo.TabIndex = 1 ;
            this.txtMeterNo.Text = "12345678" ;
            // 
            // txtEdus
            // 
            this.txtEdus.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.txtEdus.Location = new Point( 294 , 106 ) ;
            this.txtEdus.Name = "txtEdus" ;
            this.txtEdus.Size = new Size( 102 , 26 ) ;
            this.txtEdus.TabIndex = 134 ;
            this.txtEdus.Text = "123" ;
            // 
            // lblEdus
            // 
            this.lblEdus.Font = new Font( "Microsoft Sans Serif" , 12F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblEdus.Location = new Point( 290 , 83 ) ;
            this.lblEdus.Name = "lblEdus" ;
            this.lblEdus.Size = new Size( 93 , 20 ) ;
            this.lblEdus.TabIndex = 133 ;
            this.lblEdus.Text = "# of EDUs:" ;
            this.lblEdus.TextAlign = ContentAlignment.TopRight ;
            // 
            // lblServIdWarning
            // 
            this.lblServIdWarning.Font = new Font( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblServIdWarning.ForeColor = Color.Red ;
            this.lblServIdWarning.Location = new Point( 12 , 57 ) ;
            this.lblServIdWarning.Name = "lblServIdWarning" ;
            this.lblServIdWarning.Size = new Size( 150 , 20 ) ;
            this.lblServIdWarning.TabIndex = 135 ;
            this.lblServIdWarning.Text = "Service location not found!" ;
            this.lblServIdWarning.TextAlign = ContentAlignment.TopCenter ;
            // 
            // lblAcctNoWarning
            // 
            this.lblAcctNoWarning.Font = new Font( "Microsoft Sans Serif" , 9F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.lblAcctNoWarning.ForeColor = Color.Red ;
            this.lblAcctNoWarning.Location = new Point( 186 , 57 ) ;
            this.lblAcctNoWarning.Name = "lblAcctNoWarning" ;
            this.lblAcctNoWarning.Size = new Size( 150 , 20 ) ;
            this.lblAcctNoWarning.TabIndex = 136 ;
            this.lblAcctNoWarning.Text = "Account not assigned!" ;
            this.lblAcctNoWarning.TextAlign = ContentAlignment.TopCenter ;
            // 
            // btnHasMeter
            // 
            this.btnHasMeter.Font = new Font( "Microsoft Sans Serif" , 11.25F , FontStyle.Regular , GraphicsUnit.Point , ( (byte)( 0 ) ) ) ;
            this.btnHasMeter.Location = new Point( 425 , 12 ) ;
            this.btnHasMeter.Name = "btnHasMeter" ;
            this.btnHasMeter.Size = new Size( 110 , 26 ) ;
            this.btnHasMeter.TabIndex = 137 ;
            this.btnHasMeter.TabStop = false ;
            this.btnHasMeter.Text = "Use Meter" ;
            this.btnHasMeter.UseVisualStyleBackColor = true ;
            this.btnHasMeter.Click += new EventHandler( this.btnHasMeter_Click ) ;
            // 
            // FormCreateUtility
            // 
            this.AutoScaleDimensions = new SizeF( 6F , 13F ) ;
            this.AutoScaleMode = AutoScaleMode.Font ;
            this.ClientSize = new Size( 800 , 374 ) ;
            this.Controls.Add( this.btnHasMeter ) ;
            this.Controls.Add( this.lblAcctNoWarning ) ;
            this.Controls.Add( this.lblServIdWarning ) ;
            this.Controls.Add( this.txtEdus ) ;
            this.Controls.Add( this.lblEdus ) ;
            this.Controls.Add( this.pnlMeterInfo ) ;
            this.Controls.Add( this.ddRate ) ;
            this.Controls.Add( this.label5 ) ;
            this.Controls.Add( this.label11 ) ;
            this.Controls.Add( this.txtAcctNo ) ;
            this.Controls.Add( this.btnAdd ) ;
            this.Controls.Add( this.btnClose ) ;
            this.Controls.Add( this.ddUtility ) ;
            this.Controls.Add( this.label2 ) ;
            this.Controls.Add( this.label1 ) ;
            this.Controls.Add( this.txtServId ) ;
            this.FormBorderStyle = FormBorderStyle.FixedSingle ;
            this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) ) ;
            this.MaximizeBox = false ;
            this.Name = "FormCreateUtility" ;
            this.Text = "Create Utility" ;
            this.Load += new EventHandler( this.FormCreateUtility_Load ) ;
            this.MouseClick += new MouseEventHandler( this.ctrlAny_MouseClick ) ;
            this.pnlMeterInfo.ResumeLayout( false ) ;
            this.pnlMeterInfo.PerformLayout() ;
            this.ResumeLayout( false ) ;
            this.PerformLayout() ;
        }
        #endregion
    }
}
