/*
 * Models one utility on a service account: rate, status, meter and sizing details, an icon, and
 * the latest meter readings. Instances come from a reader already positioned on a row, from a
 * query by account number and utility code, or from three bare values. UpdateUtility writes
 * changed columns through DatabaseHelper and copies them into the instance only on success. The
 * four reading properties share one lazy query: whichever is read first runs
 * EnsureReadValuesLoaded, which fills all four fields and then caches them behind a flag.
 */
using DALNETEC.Properties;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;

namespace DALNETEC
{
    public class Utility
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public int UtilityPk { get; set; }
        public string RateCode { get; set; }
        public string Status { get; set; }        
        public Bitmap Icon { get; set; }
        public string MeterNo { get; set; }
        public string Note { get; set; }
        public Service Parent { get; set; }
        public string ReadSeq { get; set; }
        public string Size { get; set; }
        public int Dials { get; set; }
        public int Edus { get; set; }        
        public DateTime InstallDate { get; set; }

        // Lazy-loaded read fields
        private int curRead;
        /// <summary>
        /// Each reading getter may open a database connection on first access; reading more than
        /// one costs a single query because all four fields are filled together.
        /// </summary>
        public int CurRead
        {
            get
            {
                EnsureReadValuesLoaded();
                return curRead;
            }
        }

        private int priorRead;
        public int PriorRead
        {
            get
            {
                EnsureReadValuesLoaded();
                return priorRead;
            }
        }

        /// <summary>
        /// Stays null when no reading row exists, the column is null, no service id is set, or the
        /// utility is not WATER or SEWER.
        /// </summary>
        private DateTime? curDate;
        public DateTime? CurDate
        {
            get
            {
                EnsureReadValuesLoaded();
                return curDate;
            }
        }

        private DateTime? priorDate;
        public DateTime? PriorDate
        {
            get
            {
                EnsureReadValuesLoaded();
                return priorDate;
            }
        }

        /// <summary>
        /// The reader must be on a row that has every column named below, since GetOrdinal throws
        /// for a missing column; null columns fall back to empty text, 0, six dials, one EDU or
        /// today's date.
        /// </summary>
        public Utility(SqlDataReader reader, Service parent)
        {
            Parent = parent;
            Code = reader.IsDBNull(reader.GetOrdinal("UTILITY")) ? "" : reader.GetString(reader.GetOrdinal("UTILITY"));
            // Trim removes these digits only from both ends, so 1WATER gives WATER while a digit
            // inside the code, or any other digit such as 3, stays.
            Name = Code.Trim('1', '2', '4', '5', '7');
            UtilityPk = reader.IsDBNull(reader.GetOrdinal("UTIL_PK")) ? 0 : reader.GetInt32(reader.GetOrdinal("UTIL_PK"));
            RateCode = reader.IsDBNull(reader.GetOrdinal("RATE_CODE")) ? "" : reader.GetString(reader.GetOrdinal("RATE_CODE"));
            Status = reader.IsDBNull(reader.GetOrdinal("SERV_STAT")) ? "" : reader.GetString(reader.GetOrdinal("SERV_STAT"));            
            MeterNo = reader.IsDBNull(reader.GetOrdinal("METER_NO")) ? "" : reader.GetString(reader.GetOrdinal("METER_NO"));
            Note = reader.IsDBNull(reader.GetOrdinal("NOTES")) ? "" : reader.GetString(reader.GetOrdinal("NOTES"));
            ReadSeq = reader.IsDBNull(reader.GetOrdinal("READ_SEQ")) ? "" : reader.GetString(reader.GetOrdinal("READ_SEQ"));
            Size = reader.IsDBNull(reader.GetOrdinal("SIZE")) ? "" : reader.GetString(reader.GetOrdinal("SIZE"));
            Dials = reader.IsDBNull(reader.GetOrdinal("NO_OF_DIAL")) ? 6 : reader.GetInt32(reader.GetOrdinal("NO_OF_DIAL"));
            Edus = reader.IsDBNull(reader.GetOrdinal("NO_OF_MIN")) ? 1 : reader.GetInt32(reader.GetOrdinal("NO_OF_MIN"));
            InstallDate = reader.IsDBNull(reader.GetOrdinal("INSTALL_DA")) ? DateTime.Today : reader.GetDateTime(reader.GetOrdinal("INSTALL_DA"));
            // The match is exact and case-sensitive; every name other than WATER or SEWER gets the
            // tools icon.
            if (Name.Equals("WATER"))
            {
                this.Icon = Resources.icons8_water_32;
            }
            else if (Name.Equals("SEWER"))
            {
                this.Icon = Resources.icons8_manhole_cover_321;
            }
            else
            {
                this.Icon = Resources.icons8_tools_32;
            }
        }

        /// <summary>
        /// Sets only code, rate code, size and one EDU; Name, Parent and Icon stay null, so unless
        /// Parent is assigned later the reading properties never query and return 0 or null.
        /// </summary>
        public Utility(string code, string rateCode, string size)
        {
            this.Code = code;
            this.RateCode = rateCode;
            this.Edus = 1;
            this.Size = size;
        }

        /// <summary>
        /// Every matching row overwrites the previous one, so the last row read wins; with no match
        /// all properties keep their defaults, including a null Parent and Name, and unlike the
        /// reader constructor no icon is chosen.
        /// </summary>
        public Utility(string acctNo, string utilityCode)
        {
            string sqlCmd = $"SELECT * FROM {DbCfg.UtilityTbl} WHERE ACCT_NO = @acctNo AND UTILITY = @utility";
            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sqlCmd, conn))
            {
                // Null arguments go in as DBNull, and since an equals comparison with NULL is
                // never true, they match no row.
                cmd.Parameters.AddWithValue("@acctNo", (object)acctNo ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@utility", (object)utilityCode ?? DBNull.Value);
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var servId = reader.IsDBNull(reader.GetOrdinal("SERV_ID")) ? "" : reader.GetString(reader.GetOrdinal("SERV_ID"));
                        // Parent is built from the row's service id and then given the requested
                        // account number; the reading query later reads Parent.ServiceId.
                        Parent = new Service(servId);
                        Parent.AcctNo = acctNo;
                        Code = reader.IsDBNull(reader.GetOrdinal("UTILITY")) ? "" : reader.GetString(reader.GetOrdinal("UTILITY"));
                        Name = Code.Trim('1', '2', '4', '5', '7');
                        UtilityPk = reader.IsDBNull(reader.GetOrdinal("UTIL_PK")) ? 0 : reader.GetInt32(reader.GetOrdinal("UTIL_PK"));
                        RateCode = reader.IsDBNull(reader.GetOrdinal("RATE_CODE")) ? "" : reader.GetString(reader.GetOrdinal("RATE_CODE"));
                        Status = reader.IsDBNull(reader.GetOrdinal("SERV_STAT")) ? "" : reader.GetString(reader.GetOrdinal("SERV_STAT"));
                        MeterNo = reader.IsDBNull(reader.GetOrdinal("METER_NO")) ? "" : reader.GetString(reader.GetOrdinal("METER_NO"));
                        Note = reader.IsDBNull(reader.GetOrdinal("NOTES")) ? "" : reader.GetString(reader.GetOrdinal("NOTES"));
                        ReadSeq = reader.IsDBNull(reader.GetOrdinal("READ_SEQ")) ? "" : reader.GetString(reader.GetOrdinal("READ_SEQ"));
                        Size = reader.IsDBNull(reader.GetOrdinal("SIZE")) ? "" : reader.GetString(reader.GetOrdinal("SIZE"));
                        Dials = reader.IsDBNull(reader.GetOrdinal("NO_OF_DIAL")) ? 6 : reader.GetInt32(reader.GetOrdinal("NO_OF_DIAL"));
                        Edus = reader.IsDBNull(reader.GetOrdinal("NO_OF_MIN")) ? 1 : reader.GetInt32(reader.GetOrdinal("NO_OF_MIN"));
                        InstallDate = reader.IsDBNull(reader.GetOrdinal("INSTALL_DA")) ? DateTime.Today : reader.GetDateTime(reader.GetOrdinal("INSTALL_DA"));
                    }
                }
            }
        }

        public bool UpdateUtility(Dictionary<string, Object> columnValues)
        {
            // UtilityPk is an int written inside quotes, so a key of 42 gives UTIL_PK = '42'.
            string whereCondition = string.Format("UTIL_PK = '{0}'", this.UtilityPk);
            bool success = DatabaseHelper.UpdateRow(DbCfg.UtilityTbl, columnValues, whereCondition);
            // The in-memory fields change only after the database update succeeded, so a failed
            // update leaves the object as it was.
            if (success)
            {
                // update the fields of this instance
                foreach (var kvp in columnValues) 
                {
                    string column = kvp.Key;
                    object val = kvp.Value;                    
                    // Keys are matched case-sensitively; keys not listed, such as UTILITY, are
                    // passed to the update but not mirrored, so Code, Name and the cached readings
                    // keep their old values.
                    switch (column) 
                    {
                        case "RATE_CODE":
                            RateCode = val?.ToString() ?? ""; break;
                        case "SERV_STAT":
                            Status = val?.ToString() ?? ""; break;
                        case "NOTES":
                            Note = val?.ToString() ?? ""; break;
                        case "READ_SEQ":
                            ReadSeq = val?.ToString() ?? ""; break;
                        case "SIZE":
                            Size = val?.ToString() ?? ""; break;
                        case "METER_NO":
                            MeterNo = val?.ToString() ?? ""; break;
                        case "INSTALL_DA":
                            // A null value resets these differently from the constructors: dials
                            // and EDUs become -1 rather than 6 and 1, for example a null
                            // NO_OF_DIAL sets Dials to -1.
                            InstallDate = (val != null) ? Convert.ToDateTime(val) : DateTime.Today; break;
                        case "NO_OF_DIAL":
                            Dials = (val != null) ? Convert.ToInt32(val) : -1; break;
                        case "NO_OF_MIN":
                            Edus = (val != null) ? Convert.ToInt32(val) : -1; break;

                    }                                        
                }
            }
            return success;
        }
        private bool readValuesLoaded = false;

        private void EnsureReadValuesLoaded()
        {
            // These early exits leave the flag false, so every later access repeats the check and
            // the fields keep 0 or null.
            if (readValuesLoaded || string.IsNullOrEmpty(Parent?.ServiceId))
                return;

            if (Name != "WATER" && Name != "SEWER") // only for metered utility
                return;

            string query = $"SELECT * FROM {DbCfg.LatestUsageVw} WHERE SERV_ID = @servId AND UTILITY = @utility;";

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@servId", Parent.ServiceId);
                cmd.Parameters.AddWithValue("@utility", (object)Code ?? DBNull.Value);

                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is used; if the view has none, the fields stay at 0 and
                    // null but the flag is still set below, so the query is not retried.
                    if (reader.Read())
                    {
                        this.curRead = reader["CUR_READ"] != DBNull.Value ? Convert.ToInt32(reader["CUR_READ"]) : 0;
                        this.priorRead = reader["PRIOR_READ"] != DBNull.Value ? Convert.ToInt32(reader["PRIOR_READ"]) : 0;
                        this.curDate = reader["CUR_DATE"] != DBNull.Value ? Convert.ToDateTime(reader["CUR_DATE"]) : (DateTime?)null;
                        this.priorDate = reader["PRIOR_DATE"] != DBNull.Value ? Convert.ToDateTime(reader["PRIOR_DATE"]) : (DateTime?)null;
                    }
                }
            }

            // Reached only when the query ran without throwing; a failed connection or query
            // leaves the flag false so the next access tries again.
            readValuesLoaded = true;
        }
    }
}
