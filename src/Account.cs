/*
 * Reads, edits, links and archives customer accounts stored in SQL Server, and builds QuickBooks
 * XML for them. An Account is filled either by querying the accounts table by account number or
 * from a DataRow. Its service location and utilities are loaded on first request and cached in
 * private fields. Connecting, disconnecting and refreshing clear that cache so the next call
 * queries again. Static helpers do the table-wide work: linking, unlinking, archiving and picking
 * an unused account number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DALNETEC
{
    // Represents the view Account in the database
    public class Account
    {
        // Account attributes
        public string AcctNo { get; set; }
        public string Last { get; set; }
        public string First { get; set; }
        public string Middle { get; set; }
        public string Spouse { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string CellPhone { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public string CareOf { get; set; }
        public DateTime AddDate { get; set; }
        public string Category { get; set; }
        
        // Account service location
        private Service service;
        // Account utilities
        private List<Utility> utilities;
        /// <summary>
        /// Not assigned anywhere in this class; it is only a holder for callers.
        /// </summary>
        public Exception Ex { get; set; }

        public string QbFullname
        {
            get
            {
                // A new Customer is built from the current name parts and account number on every
                // read, so the name always reflects the latest property values.
                Customer customer = new Customer(this.First, this.Middle, this.Last, this.AcctNo);

                return customer.FullName;
            }
        }

        // Constructors

        // Constructs and populates attributes of an Account object given its Account Number
        public Account(string acctNo)
        {
            // The account number is sent as the @AcctNo parameter, while the table name comes from
            // configuration and is interpolated.
            string query = $"SELECT * FROM {DbCfg.AccountsTbl} WHERE ACCT_NO = @AcctNo";

            using (SqlConnection connection = new SqlConnection(DbCfg.ConnectionString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@AcctNo", acctNo);

                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // If no row matches, every property keeps its default: strings stay null
                        // and AddDate is DateTime.MinValue. If several rows match, the last one
                        // read wins.
                        while (reader.Read())
                        {
                            // Populate attributes from the reader
                            this.AcctNo = reader.IsDBNull(reader.GetOrdinal("ACCT_NO")) ? "" : reader.GetString(reader.GetOrdinal("ACCT_NO"));
                            this.Last = reader.IsDBNull(reader.GetOrdinal("LAST")) ? "" : reader.GetString(reader.GetOrdinal("LAST"));
                            this.First = reader.IsDBNull(reader.GetOrdinal("FIRST")) ? "" : reader.GetString(reader.GetOrdinal("FIRST"));
                            this.Middle = reader.IsDBNull(reader.GetOrdinal("MIDDLE")) ? "" : reader.GetString(reader.GetOrdinal("MIDDLE"));
                            this.Spouse = reader.IsDBNull(reader.GetOrdinal("SPOUSE")) ? "" : reader.GetString(reader.GetOrdinal("SPOUSE"));
                            this.Address1 = reader.IsDBNull(reader.GetOrdinal("ADDR1")) ? "" : reader.GetString(reader.GetOrdinal("ADDR1"));
                            this.Address2 = reader.IsDBNull(reader.GetOrdinal("ADDR2")) ? "" : reader.GetString(reader.GetOrdinal("ADDR2"));
                            this.City = reader.IsDBNull(reader.GetOrdinal("CITY")) ? "" : reader.GetString(reader.GetOrdinal("CITY"));
                            this.State = reader.IsDBNull(reader.GetOrdinal("STATE")) ? "" : reader.GetString(reader.GetOrdinal("STATE"));
                            this.Zip = reader.IsDBNull(reader.GetOrdinal("ZIP")) ? "" : reader.GetString(reader.GetOrdinal("ZIP"));
                            this.HomePhone = reader.IsDBNull(reader.GetOrdinal("H_PHONE")) ? "" : reader.GetString(reader.GetOrdinal("H_PHONE"));
                            this.WorkPhone = reader.IsDBNull(reader.GetOrdinal("W_PHONE")) ? "" : reader.GetString(reader.GetOrdinal("W_PHONE"));
                            this.CellPhone = reader.IsDBNull(reader.GetOrdinal("C_PHONE")) ? "" : reader.GetString(reader.GetOrdinal("C_PHONE"));
                            this.Email = reader.IsDBNull(reader.GetOrdinal("EMAIL")) ? "" : reader.GetString(reader.GetOrdinal("EMAIL"));
                            this.Notes = reader.IsDBNull(reader.GetOrdinal("CUSTNOTE")) ? "" : reader.GetString(reader.GetOrdinal("CUSTNOTE"));
                            this.CareOf = reader.IsDBNull(reader.GetOrdinal("CARE_OF")) ? "" : reader.GetString(reader.GetOrdinal("CARE_OF"));
                            // A NULL ADD_DATE becomes today's date rather than a default, matching
                            // how UpdateAccount treats a null ADD_DATE.
                            this.AddDate = reader.IsDBNull(reader.GetOrdinal("ADD_DATE")) ? DateTime.Today : reader.GetDateTime(reader.GetOrdinal("ADD_DATE"));
                            this.Category = reader.IsDBNull(reader.GetOrdinal("CATEGORY")) ? "" : reader.GetString(reader.GetOrdinal("CATEGORY"));
                        }
                    }
                }
            }
        }



        // Constructs given a DataRow row containing the account entities
        public Account(DataRow row)
        {
            // Set account attributes from the DataRow
            AcctNo = row["ACCT_NO"].ToString();
            // DBNull.ToString() returns an empty string, so NULL columns become "" here as in the
            // reader constructor. Spouse, CareOf and AddDate are not read from the row and keep
            // their defaults.
            Last = row["LAST"].ToString();
            First = row["FIRST"].ToString();
            Middle = row["MIDDLE"].ToString();
            Address1 = row["ADDR1"].ToString();
            Address2 = row["ADDR2"].ToString();
            City = row["CITY"].ToString();
            State = row["STATE"].ToString();
            Zip = row["ZIP"].ToString();
            HomePhone = row["H_PHONE"].ToString();
            WorkPhone = row["W_PHONE"].ToString();
            CellPhone = row["C_PHONE"].ToString();
            Email = row["EMAIL"].ToString();
            Notes = row["CUSTNOTE"].ToString();
            Category = row["CATEGORY"].ToString();
        }

        public Service GetService()
        {
            // Only a non-null result is reused, so an account with no service row queries the
            // database again on every call.
            if (service != null)
                return service;

            Service loadedService = null;
            string query = $"SELECT * FROM {DbCfg.ServiceTbl} WHERE ACCT_NO = @AcctNo;";

            using (SqlConnection connection = new SqlConnection(DbCfg.ConnectionString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    // Use parameterized query for the ACCT_NO
                    command.Parameters.AddWithValue("@AcctNo", this.AcctNo);

                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // With several service rows for the account, only the last one read is
                        // kept.
                        while (reader.Read())
                        {
                            loadedService = new Service(reader);
                        }
                    }
                }
            }

            // Caching here lets GetUtilities call GetService once per utility row without
            // repeating the query once a service exists.
            this.service = loadedService;
            return loadedService;
        }

        public void RefreshService()
        {
            // Clearing the cache forces the next GetService call to re-read the service table. The
            // cached utilities are left as they are.
            this.service = null;
        }

        public List<Utility> GetUtilities()
        {

            // An empty list is not null, so an account with no utilities is cached after the first
            // call and never re-queried.
            if (utilities != null)
                return utilities;

            List<Utility> loadedUtilities = new List<Utility>();

            // Rows come back grouped by SERV_STAT and then UTILITY, and that order is kept in the
            // cached list.
            string query = $"SELECT {DbCfg.UtilityCols} FROM {DbCfg.UtilityTbl} WHERE ACCT_NO = @acctNo ORDER BY SERV_STAT, UTILITY";

            using (SqlConnection connection = new SqlConnection(DbCfg.ConnectionString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    // Add the accountId as a parameter
                    command.Parameters.AddWithValue("@acctNo", AcctNo);

                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each Utility receives this account's service, which may be null when
                            // no service row exists.
                            loadedUtilities.Add(new Utility(reader, GetService()));
                        }
                    }
                }
            }

            utilities = loadedUtilities;
            return loadedUtilities;
        }


        public bool UpdateAccount(Dictionary<string, object> columnValues)
        {
            // The account number is embedded as a literal with single quotes doubled, so "O'NEIL"
            // is written as 'O''NEIL'. The column values themselves go to DatabaseHelper.UpdateRow
            // as a dictionary.
            bool success = DatabaseHelper.UpdateRow(
                DbCfg.AccountsTbl,
                columnValues,
                $"ACCT_NO = '{AcctNo?.Replace("'", "''")}'"
            );

            // Properties change only after the database write succeeds, so a failed update leaves
            // the object matching the old row.
            if (success)
            {
                // Update attributes that actually changed
                foreach (var kvp in columnValues)
                {
                    var colKey = kvp.Key;
                    var colValue = kvp.Value;

                    // The match is case-sensitive. Keys without a case, such as ACCT_NO or
                    // SERV_ID, are written to the database but not mirrored into properties.
                    switch (colKey)
                    {
                        case "LAST":
                            Last = colValue?.ToString() ?? "";
                            break;

                        case "FIRST":
                            First = colValue?.ToString() ?? "";
                            break;

                        case "MIDDLE":
                            Middle = colValue?.ToString() ?? "";
                            break;

                        case "SPOUSE":
                            Spouse = colValue?.ToString() ?? "";
                            break;

                        case "ADDR1":
                            Address1 = colValue?.ToString() ?? "";
                            break;

                        case "ADDR2":
                            Address2 = colValue?.ToString() ?? "";
                            break;

                        case "CITY":
                            City = colValue?.ToString() ?? "";
                            break;

                        case "STATE":
                            State = colValue?.ToString() ?? "";
                            break;

                        case "ZIP":
                            Zip = colValue?.ToString() ?? "";
                            break;

                        case "H_PHONE":
                            HomePhone = colValue?.ToString() ?? "";
                            break;

                        case "W_PHONE":
                            WorkPhone = colValue?.ToString() ?? "";
                            break;

                        case "C_PHONE":
                            CellPhone = colValue?.ToString() ?? "";
                            break;

                        case "EMAIL":
                            Email = colValue?.ToString() ?? "";
                            break;

                        case "CARE_OF":
                            CareOf = colValue?.ToString() ?? "";
                            break;

                        case "ADD_DATE":
                            // Convert.ToDateTime accepts a DateTime or a parseable string and
                            // throws on anything else, after the database row has already been
                            // changed.
                            AddDate = colValue != null ? Convert.ToDateTime(colValue) : DateTime.Today;
                            break;

                        case "CUSTNOTE":
                            Notes = colValue?.ToString() ?? "";
                            break;

                        case "CATEGORY":
                            Category = colValue?.ToString() ?? "";
                            break;
                    }
                }
            }
            return success;
        }


        public string ToQbXml(string qbFullname = null)
        {
            // Formatting is left to QuickBooksHelper; a null qbFullname is passed through
            // unchanged.
            return QuickBooksHelper.AccountToQbXml(this, qbFullname);
        }

        // Convert the Account object to QuickBooks Web Connector XML (Customer Modification)
        public string ToQbUpdateXml(string listId)
        {
            // Send a QBXML request to QuickBooks for the current Customer ListID
            string requestXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                                "<?qbxml version=\"13.0\"?>" +
                                "<QBXML>" +
                                    "<QBXMLMsgsRq onError=\"stopOnError\">" +
                                        "<CustomerQueryRq>" +
                                            $"<ListID>{listId}</ListID>" +
                                        "</CustomerQueryRq>" +
                                    "</QBXMLMsgsRq>" +
                                "</QBXML>";

            // A modify request needs the customer's current ListID and EditSequence, so the
            // customer is first queried by the given ListID.
            string response = QuickBooksHelper.SendToQuickBooks(requestXml);
            // A null response returns null without showing any message.
            if (response == null)
                return null;

            XmlDocument doc = new XmlDocument();
            // LoadXml throws an XmlException if the response is not well-formed XML.
            doc.LoadXml(response);

            // The XPath searches the whole response, so the first CustomerRet found is used
            // wherever it appears.
            XmlNode customerRet = doc.SelectSingleNode("//CustomerRet");
            if (customerRet == null)
            {
                MessageBox.Show(
                    "QuickBooks Error:\n" +
                    "Customer not found!",
                    "QuickBooks Error",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return null;
            }

            string qbListId = customerRet["ListID"]?.InnerText;
            string qbEditSequence = customerRet["EditSequence"]?.InnerText;

            // Either value being absent or empty stops the update, because QuickBooks rejects a
            // modify request without both.
            if (string.IsNullOrEmpty(qbListId) || string.IsNullOrEmpty(qbEditSequence))
            {
                MessageBox.Show(
                    "QuickBooks Error:\n" +
                    "Missing ListID or EditSequence from QuickBooks response.", 
                    "QuickBooks Error", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return null;
            }

            // Build the update XML using the returned ListID and EditSequence.
            return QuickBooksHelper.AccountToQbXmlUpdate(this, qbListId, qbEditSequence);
        }

        // Connect given service location
        public void ConnectServiceLoc(string servId)
        {
            // Both caches are cleared afterwards because the service and utility rows now point at
            // a different account.
            ConnectServiceLocToAccount(servId, this.AcctNo);
            this.service = null;
            this.utilities = null;
        }

        // Connect service location with account number
        public static void ConnectServiceLocToAccount
            (string servId, string acctNo)
        {
            // Doubling single quotes keeps the service ID inside its SQL string literal; for
            // example A-1'2 becomes 'A-1''2'.
            string safeServId = servId?.Replace("'", "''");

            // Updates the account, its service location and all associated utilities
            string query =
                $@"  UPDATE {DbCfg.AccountsTbl}
                SET SERV_ID = '{safeServId}'
                WHERE ACCT_NO = @param;
                UPDATE {DbCfg.ServiceTbl}
                SET ACCT_NO = @param
                WHERE SERV_ID = '{safeServId}';
                UPDATE {DbCfg.UtilityTbl}
                SET ACCT_NO = @param
                WHERE SERV_ID = '{safeServId}';";

            // Execute the query
            DatabaseHelper.ExecuteQuery(query, acctNo);
        }

        /// <summary>
        /// Clearing both caches makes the next GetService and GetUtilities calls reflect the
        /// unlinked state.
        /// </summary>
        public void DisconnectServiceLoc()
        {
            DisconnectServiceLocFromAccount(this.AcctNo);
            this.service = null;
            this.utilities = null;
        }

        /// <summary>
        /// Service and utility rows are matched by ACCT_NO, not SERV_ID, so every row pointing at
        /// this account is unlinked, whichever service location it belongs to.
        /// </summary>
        public static void DisconnectServiceLocFromAccount(string acctNo)
        {
            // Unlinks the account, its service location and all associated utilities
            string query =
                $@"  UPDATE {DbCfg.AccountsTbl}
                SET SERV_ID = NULL
                WHERE ACCT_NO = @param;
                UPDATE {DbCfg.ServiceTbl}
                SET ACCT_NO = NULL
                WHERE ACCT_NO = @param;
                UPDATE {DbCfg.UtilityTbl}
                SET ACCT_NO = NULL
                WHERE ACCT_NO = @param;";

            // Execute the query
            DatabaseHelper.ExecuteQuery(query, acctNo);
        }

        // Archive the account and remove it from the database
        public bool Archive()
        {
            return Account.ArchiveAccount(this.AcctNo);
        }

        /// <summary>
        /// INSERT ... SELECT * relies on the archive table having the same column count and order
        /// as the accounts table.
        /// </summary>
        public static bool ArchiveAccount(string acctNo)
        {
            // Copies the account to the archive table, then deletes it from the accounts table once it is copied
            string query = $@"  INSERT INTO {DbCfg.ArchivedAccountsTbl}
                SELECT * FROM {DbCfg.AccountsTbl}
                WHERE ACCT_NO = @param;";
            string delete = $@"  DELETE FROM {DbCfg.AccountsTbl}
                WHERE ACCT_NO = @param;";

            // A non-null result from either call returns false. Because || short-circuits, a
            // non-null result from the insert skips the delete.
            if (DatabaseHelper.ExecuteQuery(query, acctNo) != null || DatabaseHelper.ExecuteQuery(delete, acctNo) != null)
                return false;
            // The account row is already gone, so here only the service and utility links are
            // cleared.
            DisconnectServiceLocFromAccount(acctNo);
            return true;

        }

        // Generates an account number
        public static string GenerateAcctNo(string servId)
        {
            // Used when the service ID has no hyphen, giving a base of 00000.
            string baseNumber = "0000"; // Default base number

            // Extract the numeric parts of the service number after the first hyphen
            string[] parts = servId.Split('-');
            // For example, "A-12-3" splits into A, 12 and 3, so the base number is "123". "A-45"
            // gives "45". A null servId throws on Split.
            if (parts.Length > 2)
            {
                // Get the numeric portion of the service number for the base number
                baseNumber = parts[1] + parts[2];
            }
            else if (parts.Length > 1)
            {
                // Only the second segment is used; anything before the first hyphen is always
                // dropped.
                baseNumber = parts[1];
            }

            // Generate the base account number with a leading zero
            string baseAcctNo = "0" + baseNumber.PadRight(4, '0');  // Ensure the base account number has at least 4 digits

            // Increment the last character until the account number is unused
            char c = '0';
            // The first candidate ends in '0', so "A-12-3" first tries 012300.
            string acctNo = baseAcctNo + c;
            while (AccountExists(acctNo))
            {
                // Incrementing the char moves the suffix through the following characters, giving
                // 012301, 012302 and so on until a number is free.
                c++;
                acctNo = baseAcctNo + c;
            }

            return acctNo; // Return the unique account number
        }

        // Checks if an account number exists in the database
        public static bool AccountExists(string acctNo)
        {
            // Existence is checked against the account-number registry table, not the accounts
            // table.
            string query = $"SELECT COUNT(*) FROM {DbCfg.AcctNoRegistryTbl} WHERE ACCT_NO = @AcctNo;";

            using (SqlConnection connection = new SqlConnection(DbCfg.ConnectionString))
            {
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@AcctNo", acctNo);

                    connection.Open();
                    // SQL Server returns COUNT(*) as int, so the direct cast matches the scalar's
                    // type.
                    int count = (int)command.ExecuteScalar();
                    return count > 0;
                }
            }
        }
    }
}
