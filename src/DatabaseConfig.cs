using System.Data.SqlClient;

namespace DALNETEC
{
    /// <summary>
    /// Static holder of connection strings and database object names, with no instances and no
    /// methods beyond its static constructor.
    /// </summary>
    public static class DatabaseConfig
    {
        /// <summary>
        /// Not readonly, so any code can replace the value after the static constructor sets it.
        /// </summary>
        public static string ConnectionString;

        /// <summary>
        /// Connects to the system master database on the same LocalDB instance that
        /// ConnectionString uses, rather than to a user database.
        /// </summary>
        public const string MasterConnectionString = @"Server=(localdb)\MSSQLLocalDB;Database=master;Trusted_Connection=True;";

        // Define Database Name
        public const string DatabaseName = "DALNETEC_data";

        // Centralized Table Names
        public const string SavedEditTbl = "SavedEditTable";
        public const string AccountsTbl = "Accounts";
        public const string UsageHistoryTbl = "Usages";
        public const string ServiceTbl = "ServiceLocs";
        public const string UtilityTbl = "Utilities";
        public const string TransTbl = "Transactions";
        public const string RateCodesTbl = "RateDescs";
        public const string RateAmountsTbl = "Rates";
        public const string LatestUsageVw = "vLatestUsage";
        public const string BillingVw = "vBillingData";
        public const string RouteSheetVw = "vRouteSheetData";
        public const string DEPWaterUsage = "fDEPWaterUsage";
        public const string ArchivedAccountsTbl = "ArchivedAccounts";
        public const string ArchivedServiceTbl = "ArchivedServiceLocs";
        public const string ArchivedUtilityTbl = "ArchivedUtilities";

        // Standard Column Lists
        public const string AccountCols = "A.ACCT_NO, A.LAST, A.FIRST, A.MIDDLE, A.SPOUSE, A.H_PHONE, A.W_PHONE, A.CUSTNOTE, A.CARE_OF, A.C_PHONE, A.FNAME, A.REV_FNAME, S.ADDR, S.SERV_ID, S.ROUTE_NO, S.SUFFIX, S.NUMBER, S.STREET, S.CITY, S.SERV_DESC, S.PARCEL";
        /// <summary>
        /// Unlike AccountCols, these names carry no table alias, so they suit a single-table query;
        /// AccountCols needs its query to alias tables as A and S.
        /// </summary>
        public const string AccountsInfoCols = "ACCT_NO, LAST, FIRST, MIDDLE, ADDR1, ADDR2, CITY, STATE, ZIP, H_PHONE, W_PHONE, C_PHONE, CUSTNOTE, CATEGORY";
        public const string UsageCols = "UTILITY, METER_NO, BILL_USAGE, PRIOR_READ, PRIOR_DATE, CUR_READ, CUR_DATE, TRAN_DATE, REF_NO";
        public const string UtilityCols = "UTIL_PK, UTILITY, RATE_CODE, SERV_STAT, METER_NO, METER_ON, NOTES, READ_SEQ, SIZE_CODE, NO_OF_DIAL, NO_OF_MIN, INSTALL_DA";

        /// <summary>
        /// Runs once, before ConnectionString is first read; reading a const never triggers it,
        /// because consts are inlined. ADO.NET replaces |DataDirectory| with the application's data
        /// directory, and Connect Timeout is in seconds.
        /// </summary>
        static DatabaseConfig()
        {
            // Points to the LocalDB instance using the .mdf file.
            // We use a connection timeout so the app doesn't hang if SQL Server isn't installed.
            ConnectionString = $@"Data Source=(LocalDB)\MSSQLLocalDB;AttachDbFilename=|DataDirectory|\Database\MMDMSdb.mdf;Integrated Security=True;Connect Timeout=3;";
        }
    }
}
