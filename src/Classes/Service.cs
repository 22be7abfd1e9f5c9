/*
 * Represents one service location row and moves its data between the database and the program. An
 * instance is filled in one of three ways: from a reader the caller has already positioned, by its
 * own query on the id, or from values passed in. GetUtilities then reads that service's utilities
 * once and keeps them. UpdateService writes the given columns and copies the saved values back
 * into the properties. The static IsServiceLocAvailable checks a location by id without building
 * an instance, and every property read from the database turns a NULL column into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DALNETEC
{

    //Service is a place that is being provided water or other utilities
    //A person or business can have multiple services attached
    //Each service belongs to one route. Id: ROUTE_NO
    public class Service
    {
        public string ServiceId { get; set; }
        /// <summary>
        /// Joins number and street with one space and leaves out Suffix, City, State and Zip; for
        /// number "12" and street "Main" it gives "12 Main", and an empty number gives " Main" with
        /// a leading space.
        /// </summary>
        public string ServiceAddr 
        { 
            get 
            {
                return AddrNumber + " " + AddrName;
            } 
        }
        public string AddrNumber { get; set; }
        public string AddrName { get; set; }

        public string Suffix { get; set; }

        public string RouteNo { get; set; }
        public string Notes { get; set; }

        public string City { get; set; }

        public string State { get; set; }
        public string Zip { get; set; }

        public string AcctNo { get; set; }
        
        /// <summary>
        /// Holds the utilities after the first GetUtilities call; null means they have not been
        /// read yet.
        /// </summary>
        private List<Utility> utilities=null;

        // Constructor that initializes the Service properties from a SQL data reader.
        public Service(System.Data.SqlClient.SqlDataReader reader)
        {
            // Reads the row the caller has already moved to with Read, and neither advances nor
            // closes the reader. All ten columns must exist in the result, since GetOrdinal throws
            // for a missing name, and each must hold text for GetString.
            ServiceId = reader.IsDBNull(reader.GetOrdinal("SERV_ID")) ? "" : reader.GetString(reader.GetOrdinal("SERV_ID"));
            AddrNumber = reader.IsDBNull(reader.GetOrdinal("NUMBER")) ? "" : reader.GetString(reader.GetOrdinal("NUMBER"));
            AddrName = reader.IsDBNull(reader.GetOrdinal("STREET")) ? "" : reader.GetString(reader.GetOrdinal("STREET"));
            Suffix = reader.IsDBNull(reader.GetOrdinal("SUFFIX")) ? "" : reader.GetString(reader.GetOrdinal("SUFFIX"));
            RouteNo = reader.IsDBNull(reader.GetOrdinal("ROUTE_NO")) ? "" : reader.GetString(reader.GetOrdinal("ROUTE_NO"));
            Notes = reader.IsDBNull(reader.GetOrdinal("SERV_NOTES")) ? "" : reader.GetString(reader.GetOrdinal("SERV_NOTES"));
            City = reader.IsDBNull(reader.GetOrdinal("CITY")) ? "" : reader.GetString(reader.GetOrdinal("CITY"));
            State = reader.IsDBNull(reader.GetOrdinal("STATE")) ? "" : reader.GetString(reader.GetOrdinal("STATE"));
            Zip = reader.IsDBNull(reader.GetOrdinal("ZIP")) ? "" : reader.GetString(reader.GetOrdinal("ZIP"));
            AcctNo = reader.IsDBNull(reader.GetOrdinal("ACCT_NO")) ? "" : reader.GetString(reader.GetOrdinal("ACCT_NO"));
        }
        /// <summary>
        /// Builds an instance from values only, without the database; route, notes, city, state,
        /// zip and account number stay null. A call with just an id picks the one-argument
        /// constructor below, because C# prefers the overload that needs no defaults filled in, so
        /// pass at least a second argument to reach this one.
        /// </summary>
        public Service(string servId, string addrNumber = "", string addrName = "", string suffix = "")
        {
            ServiceId = servId;
            AddrNumber = addrNumber;
            AddrName = addrName;
            Suffix = suffix;
        }
        // Constructor that loads the service from the database by its id
        public Service(string servId)
        {
            // If no row matches, every property, ServiceId included, stays null rather than empty;
            // if several rows match, the loop leaves the last row's values.
            string query = $"SELECT * FROM {DbCfg.ServiceTbl} WHERE SERV_ID = @serv_id";
            using (var conn = new System.Data.SqlClient.SqlConnection(DbCfg.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@serv_id", servId);
                conn.Open();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) 
                    { 
                        ServiceId = reader.IsDBNull(reader.GetOrdinal("SERV_ID")) ? "" : reader.GetString(reader.GetOrdinal("SERV_ID"));
                        AddrNumber = reader.IsDBNull(reader.GetOrdinal("NUMBER")) ? "" : reader.GetString(reader.GetOrdinal("NUMBER"));
                        AddrName = reader.IsDBNull(reader.GetOrdinal("STREET")) ? "" : reader.GetString(reader.GetOrdinal("STREET"));
                        Suffix = reader.IsDBNull(reader.GetOrdinal("SUFFIX")) ? "" : reader.GetString(reader.GetOrdinal("SUFFIX"));
                        RouteNo = reader.IsDBNull(reader.GetOrdinal("ROUTE_NO")) ? "" : reader.GetString(reader.GetOrdinal("ROUTE_NO"));
                        Notes = reader.IsDBNull(reader.GetOrdinal("SERV_NOTES")) ? "" : reader.GetString(reader.GetOrdinal("SERV_NOTES"));
                        City = reader.IsDBNull(reader.GetOrdinal("CITY")) ? "" : reader.GetString(reader.GetOrdinal("CITY"));
                        State = reader.IsDBNull(reader.GetOrdinal("STATE")) ? "" : reader.GetString(reader.GetOrdinal("STATE"));
                        Zip = reader.IsDBNull(reader.GetOrdinal("ZIP")) ? "" : reader.GetString(reader.GetOrdinal("ZIP"));
                        AcctNo = reader.IsDBNull(reader.GetOrdinal("ACCT_NO")) ? "" : reader.GetString(reader.GetOrdinal("ACCT_NO"));
                    }
                }
            }
        }
        public List<Utility> GetUtilities()
        {
            // The cached list is returned as the same instance, so a caller that changes it
            // changes the cache, and rows added to the database later are not seen by this object.
            // An empty result is cached too.
            if (utilities!=null) 
                return utilities;

            var list = new List<Utility>();
            string query = $"SELECT {DbCfg.UtilityCols} FROM {DbCfg.UtilityTbl} WHERE SERV_ID = @serv_id ORDER BY UTILITY";

            using (var conn = new System.Data.SqlClient.SqlConnection(DbCfg.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@serv_id", ServiceId);
                conn.Open();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(new Utility(reader, this));
                    }
                }
            }
            utilities=list;
            return list;
        }
        
        public bool UpdateService(Dictionary<string, object> columnValues)
        {
            // The row is chosen by ServiceId written into the WHERE text with each single quote
            // doubled, so an id A'B becomes the literal 'A''B'; a null id is treated as empty.
            bool saved=DatabaseHelper.UpdateRow(DbCfg.ServiceTbl, columnValues, "SERV_ID = '" + (ServiceId ?? "").Replace("'", "''") + "'");
            // Properties change only when the update reports success, so after a failed save the
            // object still shows its old values. Keys must match the column names exactly, case
            // included; SERV_ID and any key not listed below leave the properties untouched, and a
            // null value becomes an empty string.
            if(saved)
                foreach (var kvp in columnValues)
                {
                    switch (kvp.Key)
                    {
                        case "NUMBER":
                            AddrNumber = kvp.Value?.ToString() ?? ""; break;
                        case "STREET":
                            AddrName = kvp.Value?.ToString() ?? ""; break;
                        case "SUFFIX":
                            Suffix = kvp.Value?.ToString() ?? ""; break;
                        case "ROUTE_NO":
                            RouteNo = kvp.Value?.ToString() ?? ""; break;
                        case "SERV_NOTES":
                            Notes = kvp.Value?.ToString() ?? ""; break;
                        case "CITY":
                            City = kvp.Value?.ToString() ?? ""; break;
                        case "STATE":
                            State = kvp.Value?.ToString() ?? ""; break;
                        case "ZIP":
                            Zip = kvp.Value?.ToString() ?? ""; break;
                        case "ACCT_NO":
                            AcctNo = kvp.Value?.ToString() ?? ""; break;
                    }
                }
            return saved;
        }
        public static bool IsServiceLocAvailable(string servId)
        {
            using (var conn = new System.Data.SqlClient.SqlConnection(DbCfg.ConnectionString))
            {
                conn.Open();

                string query = @"   SELECT ACCT_NO
                                    FROM ServiceLocs
                                    WHERE SERV_ID = @ServId";

                using (var cmd = new System.Data.SqlClient.SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@ServId", servId);

                    object result = cmd.ExecuteScalar();

                    if (result == null)
                        return false; // service loc does not exist

                    // ExecuteScalar returns null when no row matches, giving false; otherwise the
                    // location counts as available only when the first match's ACCT_NO is NULL,
                    // empty or whitespace.
                    return result == DBNull.Value || string.IsNullOrWhiteSpace(result.ToString());
                }
            }
        }
    }
}
