/*
 * Holds the working data for one billing cycle in shared static tables and moves it to the
 * database and to QuickBooks. The active cycle number is kept in the application settings:
 * NewBillCycle sets it to one past the highest cycle in usage history, CloseBillCycle sets it to
 * -1, and both discard the in-memory tables. Transaction and usage rows are appended through
 * AddTransRow and AddUsageRows into lazily built tables whose column order those methods must
 * match, and PostTransTable and PostUsageTable then bulk-copy them. SendInvoicesToQuickBooks walks
 * InvoiceTable, pulls each account's rows from TransTable to build invoice lines, and returns the
 * account numbers that were not confirmed as sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DALNETEC.Helpers;
using DALNETEC.Properties;
using DALNETEC.SubForms;
using static DALNETEC.DatabaseHelper;
using static DALNETEC.QuickBooksHelper;

namespace DALNETEC
{
    public class BillCycle
    {
        // BillCycle tables
        static List<string> usageDbColNames = GetColumnNames(DbCfg.UsageHistoryTbl);
        static List<string> transDbColNames = GetColumnNames(DbCfg.TransTbl);

        private static DataTable transTable;
        private static DataTable usageTable;
        private static DataTable invoiceTable;
        /// <summary>
        /// ChangeoutDict is lazily created empty. InvoiceTable and MissingInvoices have no lazy
        /// default and may be null, so their callers check for that.
        /// </summary>
        private static Dictionary<string, int> changeOutDict;
        private static List<string> missingInvoices;

        /// <summary>
        /// Saves the new cycle number before clearing the tables, so a restart after this call
        /// still sees the new cycle.
        /// </summary>
        public static void NewBillCycle()
        {
            Properties.Settings.Default.BillCycle = QueryNextBillCycleIndex();
            Properties.Settings.Default.Save();
            ClearTables();
        }
        /// <summary>
        /// -1 is the value this code stores when no cycle is open. GetCycle returns it until
        /// NewBillCycle runs again.
        /// </summary>
        public static void CloseBillCycle()
        {
            Properties.Settings.Default.BillCycle = -1;
            Properties.Settings.Default.Save();
            ClearTables();
        }
        /// <summary>
        /// Setting TransTable and UsageTable to null makes their getters build fresh, empty tables
        /// with the same schema on the next access. ChangeoutDict behaves the same way, while
        /// InvoiceTable and MissingInvoices stay null.
        /// </summary>
        public static void ClearTables()
        {
            TransTable = null;
            UsageTable = null;
            InvoiceTable = null;
            ChangeoutDict = null;
            MissingInvoices = null;
            ClearTable(DbCfg.SavedEditTbl);
        }
        /// <summary>
        /// Maps each usage-history column to a source column of the same name, so every mapped name
        /// must exist in UsageTable's schema from InitUsageTable.
        /// </summary>
        public static int PostUsageTable()
        {
            SqlBulkCopy bulkCopy = new SqlBulkCopy(DbCfg.ConnectionString);
            foreach (string column in usageDbColNames)
            {
                bulkCopy.ColumnMappings.Add(column, column);
            }

            // Insert data into the database
            int count = InsertIntoTable(DbCfg.UsageHistoryTbl, UsageTable, bulkCopy);
            // Clears the posted rows so they cannot be posted twice. The next read of UsageTable
            // returns a new empty table.
            UsageTable = null;
            return count;
        }
        /// <summary>
        /// Replaces the saved-edit table's contents: it is cleared first, and then every column of
        /// editTable is mapped by name. The inserted row count is discarded.
        /// </summary>
        public static void PostSaveEditTable(DataTable editTable)
        {
            ClearTable(DbCfg.SavedEditTbl);
            SqlBulkCopy bulkCopy = new SqlBulkCopy(DbCfg.ConnectionString);
            foreach (DataColumn column in editTable.Columns)
            {
                bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
            }

            // Insert data into the database
            InsertIntoTable(DbCfg.SavedEditTbl, editTable, bulkCopy);
        }
        /// <summary>
        /// Posts the grouped and summed copy of TransTable rather than its raw rows. TransTable
        /// itself is left populated, so GetAccountTrans can still read it afterwards.
        /// </summary>
        public static int PostTransTable()
        {
            SqlBulkCopy bulkCopy = new SqlBulkCopy(DbCfg.ConnectionString);
            foreach (string column in transDbColNames)
            {
                bulkCopy.ColumnMappings.Add(column, column);
            }

            // Insert data into the database
            int count = InsertIntoTable(DbCfg.TransTbl, GetCompressedTrans(), bulkCopy);

            return count;
        }
        /// <summary>
        /// Collapses transaction rows that share all six key fields into one row whose AMOUNT is
        /// their sum. For example, two WATER rows for one account, post date and reference with
        /// amounts 12.50 and 3.25 become a single row of 15.75. Columns outside the key, such as
        /// DESC or DUE_DATE, are left empty in the result.
        /// </summary>
        private static DataTable GetCompressedTrans()
        {
            // Field<DateTime> and Field<int> throw on DBNull, so every row needs POST_DATE and
            // BILL_CYCLE set.
            var grouped = TransTable.AsEnumerable().GroupBy(row =>
                (
                    SERV_ID: row.Field<string>("SERV_ID"),
                    ACCT_NO: row.Field<string>("ACCT_NO"),
                    UTILITY: row.Field<string>("UTILITY"),
                    POST_DATE: row.Field<DateTime>("POST_DATE"),
                    REF_NO: row.Field<string>("REF_NO"),
                    BILL_CYCLE: row.Field<int>("BILL_CYCLE")
                ));

            var summedRows = grouped.Select(g =>
            {
                // NewRow only builds a detached row with TransTable's schema and does not add it
                // to TransTable.
                var newRow = TransTable.NewRow();
                newRow["SERV_ID"] = g.Key.SERV_ID;
                newRow["ACCT_NO"] = g.Key.ACCT_NO;
                newRow["UTILITY"] = g.Key.UTILITY;
                newRow["POST_DATE"] = g.Key.POST_DATE;
                newRow["REF_NO"] = g.Key.REF_NO;
                newRow["BILL_CYCLE"] = g.Key.BILL_CYCLE;
                newRow["AMOUNT"] = g.Sum(r => r.Field<decimal>("AMOUNT"));
                return newRow;
            });

            // Rows are copied in through ItemArray because a DataRow created by one table cannot
            // be added to another. The lazy summedRows query is enumerated only once, here.
            DataTable compressedTransTable = TransTable.Clone();
            foreach (DataRow updatedRow in summedRows)
            {
                compressedTransTable.Rows.Add(updatedRow.ItemArray);
            }
            return compressedTransTable;
        }
        /// <summary>
        /// Drops every usage and transaction row whose ACCT_NO appears in failed. InvoiceTable is
        /// not touched.
        /// </summary>
        public static void RemoveFailedFromTables(List<string> failed)
        {
            void RemoveFromTable(DataTable t)
            {
                // Matching rows are collected first and removed afterwards, because removing from
                // Rows while a foreach enumerates it throws InvalidOperationException.
                List<DataRow> rows = [];
                foreach (DataRow row in t.Rows)
                {
                    if (failed.Contains(row["ACCT_NO"].ToString()))
                    {
                        rows.Add(row);
                    }
                }

                foreach (DataRow row in rows)
                {
                    t.Rows.Remove(row);
                }

                // Commits the removals so that the deleted rows are not left pending in the
                // table's change state.
                t.AcceptChanges();
            }

            RemoveFromTable(UsageTable);
            RemoveFromTable(TransTable);
        }
        /// <summary>
        /// Counts active customers minus the customers returned as billed. Both queries run on each
        /// call.
        /// </summary>
        public static int QueryMissingCount()
        {
            var activeCustomers = QueryAllCustomers();

            // Get all current customers billed for this cycle
            var billedThisCycle = QueryBilledCustomersFromCycle(-1);

            return activeCustomers.Count - billedThisCycle.Count;
        }
        /// <summary>
        /// Returns null when there are no invoices or QuickBooks is not ready. Otherwise it returns
        /// the account numbers not confirmed as sent, which is an empty list on full success.
        /// </summary>
        public static List<string> SendInvoicesToQuickBooks()
        {
            if (InvoiceTable == null || InvoiceTable.Rows.Count <= 0)
            {
                MessageBox.Show("No invoices to send", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!ShowIsQuickBooksReady())
            {
                return null;
            }

            // Get update on QB customer balances
            RefreshCustomerBalances();

            CancellationTokenSource cts = new CancellationTokenSource();
            FormProgressUpdate progressWin = new FormProgressUpdate("QuickBooks Invoice Progress", cts)
            {
                ItemCount = InvoiceTable.Rows.Count
            };
            FormPreviewBills f = Application.OpenForms["FormPreviewBills"] as FormPreviewBills;

            // if FormPreviewBills exists in memory show progress form as child, otherwise show independently
            if (f != null)
            {
                progressWin.Show(f);
            }
            else
            {
                progressWin.Show();
            }
            // notSent starts with every distinct account in InvoiceTable, keyed by ACCT_NO, and
            // loses an account once any of its sends succeeds. The remaining entries become both
            // the failure message and the return value.
            var notSent = InvoiceTable.AsEnumerable()
                .GroupBy(row => row.Field<string>("ACCT_NO")) // Group by ACCT_NO
                .ToDictionary(g => g.Key, // Use ACCT_NO as the dictionary key
                g => new Customer(g.First().Field<string>("FIRST"),
                g.First().Field<string>("MIDDLE"),
                g.First().Field<string>("LAST"),
                g.First().Field<string>("ACCT_NO"),
                null)
            );
            // Counts rows handled, whether the send succeeded or was skipped. It drives the
            // progress index and the final success count.
            int sent = 0;
            foreach (DataRow row in InvoiceTable.Rows)
            {
                // Checked before each row. After a cancel, the remaining accounts stay in notSent
                // and are reported as failed.
                if (cts.IsCancellationRequested)
                {
                    MessageBox.Show("Action cancelled by user");
                    break;
                }

                // Get customer info
                string first = row["FIRST"].ToString();
                string last = row["LAST"].ToString();
                Address adr = new Address(
                    $"{first} {last}",
                    row["ADDR1"].ToString(),
                    row["City"].ToString(),
                    row["State"].ToString(),
                    row["Zip"].ToString()
                );
                var cstmr = new Customer(first, row["MIDDLE"].ToString(), last, row["ACCT_NO"].ToString(), adr);
                string fullName = cstmr.FullName;

                // Skip creating invoice if customer is already billed for this cycle
                if (MissingInvoices != null && MissingInvoices.Count > 0 && MissingInvoices.Contains(fullName))
                {
                    // Rows whose customer full name appears in MissingInvoices advance the counter
                    // without building or sending an invoice.
                    sent++;
                    continue;
                }

                // Get transactions for customer
                var transList = GetAccountTrans(cstmr.AcctNo);

                // Create qbList
                List<(string Item, string Description, int qty, decimal amount)> qbLines = [];

                // Sorting by the UTILITY code orders the lines by their numeric prefix: water,
                // sewer, improvements, sewer improvements, then penalty.
                foreach (var cItem in transList.AsEnumerable().OrderBy(row => row["UTILITY"].ToString()))
                {
                    bool isUsage = false;
                    string utilityItem;
                    switch (cItem["UTILITY"].ToString())
                    {
                        case "1WATER":
                            utilityItem = QbCfg.WaterUsageItem;
                            isUsage = true;
                            break;
                        case "2SEWER":
                            utilityItem = QbCfg.SewerUsageItem;
                            isUsage = true;
                            break;
                        case "4IMPROVEMENTS":
                            utilityItem = QbCfg.WaterImpItem;
                            break;
                        case "5SEWER IMP":
                            utilityItem = QbCfg.SewerImpItem;
                            break;
                        case "7PENALTY":
                            utilityItem = QbCfg.PenaltyItem;
                            break;
                        default:
                            // This continue applies to the foreach, so a transaction with an
                            // unlisted utility code adds no line at all.
                            continue;
                    }

                    // For usage lines the gallon count comes from the invoice row's DIFF, not from
                    // the transaction. A failed parse leaves it at 0.
                    int gallonsUsed = 1;
                    if (isUsage)
                    {
                        int.TryParse(row["DIFF"].ToString(), out gallonsUsed);
                    }
                    string description = $"{utilityItem} Charge";
                    decimal amount = 0;
                    decimal.TryParse(cItem["AMOUNT"].ToString(), out amount);

                    // Find the index of the matching record (same Utility)
                    int existingIndex = qbLines.FindIndex(x => x.Item == utilityItem);

                    // Several transactions for the same item merge into one charge line with
                    // summed amounts. FindIndex reaches the charge line because it is always added
                    // before its gallons line.
                    if (existingIndex >= 0)
                    {
                        // Increment amount of existing item
                        var existing = qbLines[existingIndex];
                        qbLines[existingIndex] = (utilityItem, description, 1, amount + existing.amount);
                    }
                    else
                    {
                        // Add new record
                        qbLines.Add((utilityItem, description, 1, amount));

                        // Add gallons used line
                        if (isUsage)
                        {
                            // The gallons line is added only with the first usage line of each
                            // item. For example, water charges of 20.00 and 5.00 with DIFF 3000
                            // give a charge line of 25.00 and a line reading "(3000 gallons used)"
                            // with quantity 2999 and amount 0.
                            qbLines.Add((utilityItem, $"({gallonsUsed} gallons used)", gallonsUsed - 1, 0));
                        }
                    }
                }

                progressWin.Status = $"Sending invoice for {fullName}";
                progressWin.CurrentIndex = sent;

                // Dates come from the account's first transaction in TransTable order, so an
                // account with no transactions throws here. Unparsable dates become
                // DateTime.MinValue.
                DateTime.TryParse(transList[0]["POST_DATE"].ToString(), out DateTime postDate);
                DateTime.TryParse(transList[0]["DUE_DATE"].ToString(), out DateTime dueDate);
                Service customerService = new Service(
                        row["SERV_ID"].ToString(),
                        row["NUMBER"].ToString(),
                        row["STREET"].ToString(),
                        row["SUFFIX"].ToString()
                    );

                bool isSuccess = false;
                try
                {
                    isSuccess = TryAddSendingToQb(BuildInvoiceXml(
                        cstmr, 
                        row["REF_NO"].ToString(), 
                        qbLines,
                        postDate,
                        dueDate,
                        forPrint: true,
                        customerService,
                        GetCustomerBalances()[cstmr.AcctNo]
                        ), "InvoiceAddRs");
                }
                catch(Exception ex)
                {
                    // Any exception ends the whole run: the progress window closes and the
                    // exception is rethrown. InvoiceTable and MissingInvoices then keep their
                    // contents.
                    progressWin.Close();
                    MessageBox.Show($"Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }

                // notSent is keyed by account, so one success removes the account even if it has
                // several invoice rows.
                if (isSuccess) 
                    notSent.Remove(row["ACCT_NO"].ToString());
                sent++;
            }
            progressWin.Close();

            if (notSent.Count > 0)
            {
                string failed = "";
                // At most 16 names are listed, and "..." marks any that were left out.
                foreach (var c in notSent.Take(16))
                {
                    failed += $"{c.Value.FullName}\n";
                }
                if (notSent.Count > 16) failed += "...\n";
                MessageBox.Show(
                    $"Failed to send {notSent.Count} invoices to:\n{failed}\n" +
                    $"Validate customers in settings",
                    $"Failed Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show($"Successfully sent all {sent} invoices to QuickBooks!");
            }
            // Cleared after a normal finish or a cancel, so the same invoices are not sent again
            // without rebuilding InvoiceTable.
            InvoiceTable = null;
            MissingInvoices = null;
            return [.. notSent.Keys];
        }
        /// <summary>
        /// Uses exact string matching on ACCT_NO and returns rows in their TransTable insertion
        /// order.
        /// </summary>
        public static List<DataRow> GetAccountTrans(string acctNo)
        {
            return TransTable.AsEnumerable().Where(r => r.Field<string>("ACCT_NO") == acctNo).ToList();
        }
        /// <summary>
        /// Returns the input accounts that already have usage history in the current cycle, not
        /// counting CHANGEOUT or ROLLOVER entries. The HashSet lists each repeated account once.
        /// </summary>
        public static HashSet<string> GetDupes(DataTable input)
        {
            // return just the "ACCT_NO" column from QueryData that were already invoiced
            var billedQuery = $"SELECT ACCT_NO FROM {DbCfg.UsageHistoryTbl} WHERE BILL_CYCLE = {GetCycle()} " +
                $"AND REF_NO != 'CHANGEOUT' " +
                $"AND REF_NO != 'ROLLOVER'";

            var duplicates = QueryData(billedQuery, "ACCT_NO");
            
            HashSet<string> dupesInThisImport = [];

            foreach (DataRow row in input.Rows)
            {
                string acctNo = row["ACCT_NO"].ToString();
                if (duplicates.Contains(acctNo))
                {
                    dupesInThisImport.Add(acctNo);
                }
            }
            return dupesInThisImport;
        }
        /// <summary>
        /// Values are placed by position in InitTransTable's column order, so howPaid is stored in
        /// REF_NO and eduCount in NO_OF_MIN.
        /// </summary>
        public static DataRow AddTransRow(
            string servId, string acctNo, string utility, string tranCode, string routeNo, string rateCode, string desc,
            string payType, string howPaid, string size,
            int billCycle, int eduCount,
            DateTime tranDate, DateTime postDate, DateTime dueDate,
            decimal amount) =>
            TransTable.Rows.Add([
                servId, acctNo, utility, tranCode, routeNo, rateCode, desc,
                payType, howPaid, size,
                billCycle, eduCount,
                tranDate, postDate, dueDate,
                amount]);

        /// <summary>
        /// Values are placed by position in InitUsageTable's column order. BILL_CYCLE is a string
        /// column here, so billCycle is stored as text.
        /// </summary>
        public static DataRow AddUsageRows(
            string utility, string servId, string acctNo, string rateCode,
            string actUsage, string billUsage, string meterNo, string priorRead, string curRead,
            string flag, string refNo, int billCycle,
            DateTime tranDate, DateTime priorDate, DateTime curDate) =>
            UsageTable.Rows.Add([utility, servId, acctNo, rateCode,
                actUsage, billUsage, meterNo, priorRead, curRead, flag, refNo, billCycle,
                tranDate, priorDate, curDate]);

        #region Properties
        /// <summary>
        /// Builds the table and its schema on first read, or on the first read after it was set to
        /// null.
        /// </summary>
        public static DataTable TransTable
        {
            get
            {
                if (transTable == null)
                {
                    transTable = new DataTable();
                    InitTransTable(ref transTable);
                }
                return transTable;
            }
            set => transTable = value;
        }
        public static DataTable UsageTable
        {
            get
            {
                if (usageTable == null)
                {
                    usageTable = new DataTable();
                    InitUsageTable(ref usageTable);
                }
                return usageTable;
            }
            set => usageTable = value;
        }
        /// <summary>
        /// Has no lazy default. Whatever code fills it must set it before SendInvoicesToQuickBooks
        /// is called.
        /// </summary>
        public static DataTable InvoiceTable 
        {
            get => invoiceTable;
            set => invoiceTable = value; 
        }
        public static List<string> MissingInvoices
        {
            get => missingInvoices;
            set => missingInvoices = value;
        }
        public static Dictionary<string, int> ChangeoutDict 
        {
            get
            {
                if (changeOutDict == null)
                {
                    changeOutDict = [];
                }
                return changeOutDict;
            }
            set => changeOutDict = value; 
        }
        #endregion
        #region Table init
        /// <summary>
        /// Returns -1 while no cycle is open, and GetDupes puts this value directly into its SQL
        /// filter.
        /// </summary>
        public static int GetCycle() =>
            Properties.Settings.Default.BillCycle;
        /// <summary>
        /// Columns added without a type default to string. Adding the same column name twice
        /// throws, so this only runs on a new table.
        /// </summary>
        public static void InitTransTable(ref DataTable table)
        {
            foreach (string header in new List<string>()
            { "SERV_ID", "ACCT_NO", "UTILITY", "TRAN_CODE",  "ROUTE_NO",
            "RATE_CODE", "DESC", "PAYTYPE",
            "REF_NO", "SIZE", })
            {
                table.Columns.Add(header);
            }

            table.Columns.Add("BILL_CYCLE", typeof(int));
            table.Columns.Add("NO_OF_MIN", typeof(int));

            table.Columns.Add("TRAN_DATE", typeof(DateTime));
            table.Columns.Add("POST_DATE", typeof(DateTime));
            table.Columns.Add("DUE_DATE", typeof(DateTime));
            table.Columns.Add("AMOUNT", typeof(decimal));
        }
        /// <summary>
        /// Every column in this first list, including BILL_CYCLE, is typed as string.
        /// </summary>
        private static void InitUsageTable(ref DataTable table)
        {
            foreach (string header in new List<string>()
            { "UTILITY", "SERV_ID", "ACCT_NO", "RATE_CODE",
            "ACT_USAGE", "BILL_USAGE", "METER_NO", "PRIOR_READ", "CUR_READ",
            "FLAG", "REF_NO", "BILL_CYCLE" })
            {
                table.Columns.Add(header);
            }

            table.Columns.Add("TRAN_DATE", typeof(DateTime));
            table.Columns.Add("PRIOR_DATE", typeof(DateTime));
            table.Columns.Add("CUR_DATE", typeof(DateTime));
        }
        #endregion
        #region Other
        /// <summary>
        /// MAX over no rows returns NULL, which ExecuteScalar gives back as DBNull, so the first
        /// cycle is 0. If the highest stored cycle is 41, the next one is 42.
        /// </summary>
        private static int QueryNextBillCycleIndex()
        {
            // Get next index of bill cycle
            string cyclesQuery = $@"  SELECT MAX(BILL_CYCLE)
                                FROM {DbCfg.UsageHistoryTbl}
                                WHERE BILL_CYCLE IS NOT NULL";

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(cyclesQuery, conn))
            {
                conn.Open();
                object result = cmd.ExecuteScalar();

                if (result != DBNull.Value)
                {
                    return Convert.ToInt32(result) + 1; // Return next cycle number
                }
                return 0;
            }
        }
        #endregion
    }
}
