/*
 * Declares five report tables with their columns built in code, plus one adapter per table that
 * fills it from SQL Server. Every adapter derives from TableAdapterBase, which shares a connection
 * and a fill routine that clears the table before running the query. The date-ranged adapters take
 * start and end as text and parse them. Table and view names come from DbCfg and are spliced into
 * the query text, while all values go in as SQL parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DALNETEC
{
    /// <summary>
    /// The reports' typed data set (its .xsd is gone), in its plainest form: the tables PrintableDoc binds.
    /// </summary>
    public class v2_MDMSDBDataSet : DataSet
    {
        public BillsDataTable Bills { get; } = new BillsDataTable();
        public UsageSummaryDataTable UsageSummary { get; } = new UsageSummaryDataTable();
        public AcctServCountsDataTable AcctServCounts { get; } = new AcctServCountsDataTable();
        public DEPWaterUsageDataTable DEPWaterUsage { get; } = new DEPWaterUsageDataTable();
        public AccountsDataTable Accounts { get; } = new AccountsDataTable();

        public v2_MDMSDBDataSet()
        {
            DataSetName = "v2_MDMSDBDataSet";
            // Adding the tables to Tables makes them reachable by name through the set. The
            // properties return the same instances.
            Tables.AddRange(new DataTable[] { Bills, UsageSummary, AcctServCounts, DEPWaterUsage, Accounts });
        }

        // Text columns, then typed ones
        static void AddColumns(DataTable table, string[] text, params (string name, Type type)[] typed)
        {
            // A column added by name alone gets the type string, so every text column here is a
            // string column.
            foreach (var name in text) table.Columns.Add(name);
            foreach (var (name, type) in typed) table.Columns.Add(name, type);
        }

        // Route sheet rows: one per service
        public class BillsDataTable : DataTable
        {
            /// <summary>
            /// CUR_READ is held as text, and only CUR_DATE is typed.
            /// </summary>
            public BillsDataTable() : base("Bills") =>
                AddColumns(this, new[] { "ROUTE_NO", "READ_SEQ", "SERV_ID", "ACCT_NO", "REV_FNAME", "ADDR", "METER_NO", "CUR_READ" },
                    ("CUR_DATE", typeof(DateTime)));
        }

        // Usage by utility, rate and meter size
        public class UsageSummaryDataTable : DataTable
        {
            public UsageSummaryDataTable() : base("UsageSummary") =>
                AddColumns(this, new[] { "UTILITY", "RATE_CODE", "Name", "Size" },
                    ("SERVICES", typeof(int)), ("ACT_USAGE", typeof(long)), ("BILL_USAGE", typeof(long)));
        }

        // Accounts and services read, by utility
        public class AcctServCountsDataTable : DataTable
        {
            public AcctServCountsDataTable() : base("AcctServCounts") =>
                AddColumns(this, new[] { "UTILITY" }, ("ACCOUNTS", typeof(int)), ("SERVICES", typeof(int)));
        }

        // Water usage by month
        public class DEPWaterUsageDataTable : DataTable
        {
            /// <summary>
            /// This table has no text columns, so an empty array is passed for them.
            /// </summary>
            public DEPWaterUsageDataTable() : base("DEPWaterUsage") =>
                AddColumns(this, new string[0], ("MONTH_START", typeof(DateTime)), ("SERVICES", typeof(int)),
                    ("ACT_USAGE", typeof(long)), ("BILL_USAGE", typeof(long)));
        }

        // Accounts with their service location; STATUS is Active while the account has one
        public class AccountsDataTable : DataTable
        {
            public AccountsDataTable() : base("Accounts") =>
                AddColumns(this, new[] { "ACCT_NO", "REV_FNAME", "ADDR1", "ADDR2", "CITY", "STATE", "ZIP",
                    "H_PHONE", "W_PHONE", "C_PHONE", "EMAIL", "SERV_ID", "ADDR", "ROUTE_NO", "STATUS" });
        }
    }
}

namespace DALNETEC.v2_MDMSDBDataSetTableAdapters
{
    /// <summary>
    /// What the data set's adapters share: the connection, and a fill that clears the table and runs a query.
    /// </summary>
    public abstract class TableAdapterBase
    {
        /// <summary>
        /// Each adapter instance creates its own connection from DbCfg.ConnectionString unless the
        /// caller assigns another.
        /// </summary>
        public SqlConnection Connection { get; set; } = new SqlConnection(DbCfg.ConnectionString);

        protected int Fill(DataTable table, string query, Dictionary<string, object> parameters = null)
        {
            // Clearing first makes every fill replace the rows instead of appending to them. The
            // return value is the number of rows added.
            table.Clear();
            using (var cmd = new SqlCommand(query, Connection))
            using (var adapter = new SqlDataAdapter(cmd))
            {
                // A null dictionary means no parameters. AddWithValue infers the SQL type from
                // each value, so the DateTime bounds go in as dates rather than text.
                foreach (var p in parameters ?? new Dictionary<string, object>())
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                // SqlDataAdapter.Fill opens the connection if it is closed and closes it again
                // afterwards, so callers need not open it.
                return adapter.Fill(table);
            }
        }

        // Dates come as text (DateTime.ToString()); a range's end day counts whole
        protected static Dictionary<string, object> Range(string start, string end) => new Dictionary<string, object>
        {
            { "@start", DateTime.Parse(start) },
            { "@end", DateTime.Parse(end).Date.AddDays(1) },
        };
    }

    public class BillsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// No date range: reads the whole route sheet view, ordered by route, then read sequence,
        /// then service.
        /// </summary>
        public int Fill(v2_MDMSDBDataSet.BillsDataTable dataTable) => Fill(dataTable,
            $@"SELECT ROUTE_NO, READ_SEQ, SERV_ID, ACCT_NO, REV_FNAME, ADDR, METER_NO, CUR_READ, CUR_DATE
               FROM {DbCfg.RouteSheetVw}
               ORDER BY ROUTE_NO, READ_SEQ, SERV_ID");
    }

    public class UsageSummaryTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Services are counted once per group, and usage is summed as BIGINT so large totals fit
        /// the long columns. The LEFT JOINs keep usage rows with no rate or meter match, and those
        /// rows group under a null Name or Size.
        /// </summary>
        public int Fill(v2_MDMSDBDataSet.UsageSummaryDataTable dataTable, string start, string end) => Fill(dataTable,
            $@"SELECT U.UTILITY, U.RATE_CODE, R.[DESC] AS Name, T.SIZE AS Size, COUNT(DISTINCT U.SERV_ID) AS SERVICES,
                      SUM(CAST(U.ACT_USAGE AS BIGINT)) AS ACT_USAGE, SUM(CAST(U.BILL_USAGE AS BIGINT)) AS BILL_USAGE
               FROM {DbCfg.UsageHistoryTbl} U
               LEFT JOIN {DbCfg.RateCodesTbl} R ON R.RATE_CODE = U.RATE_CODE
               LEFT JOIN {DbCfg.UtilityTbl} T ON T.SERV_ID = U.SERV_ID AND T.UTILITY = U.UTILITY
               WHERE U.CUR_DATE >= @start AND U.CUR_DATE < @end
               GROUP BY U.UTILITY, U.RATE_CODE, R.[DESC], T.SIZE
               ORDER BY U.UTILITY, U.RATE_CODE, T.SIZE", Range(start, end));
    }

    public class AcctServCountsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// An account or service read under two utilities is counted once in each utility's row.
        /// </summary>
        public int Fill(v2_MDMSDBDataSet.AcctServCountsDataTable dataTable, string start, string end) => Fill(dataTable,
            $@"SELECT UTILITY, COUNT(DISTINCT ACCT_NO) AS ACCOUNTS, COUNT(DISTINCT SERV_ID) AS SERVICES
               FROM {DbCfg.UsageHistoryTbl}
               WHERE CUR_DATE >= @start AND CUR_DATE < @end
               GROUP BY UTILITY
               ORDER BY UTILITY", Range(start, end));
    }

    public class DEPWaterUsageTableAdapter : TableAdapterBase
    {
        // One row per month from start up to end (the end excluded), with the water read in it
        public int Fill(v2_MDMSDBDataSet.DEPWaterUsageDataTable dataTable, string start, string end)
        {
            // Unlike Range, the end is used as given, so it is an exclusive bound. Unreadable text
            // makes DateTime.Parse throw.
            DateTime from = DateTime.Parse(start), to = DateTime.Parse(end);
            var months = new List<string>();
            var parameters = new Dictionary<string, object> { { "@m0", from } };
            // One derived row per month, where @m0 is the start and each @m(i+1) ends month i and
            // starts month i+1. For a start on day 15 and an end on day 10 two months later, the
            // rows run from the 15th to the 15th, then from the 15th to the end, which cuts off
            // the last month.
            for (int i = 0; from.AddMonths(i) < to; i++)
            {
                months.Add($"SELECT @m{i} AS MONTH_START, @m{i + 1} AS MONTH_END");
                // Each bound is computed from the start with AddMonths(i + 1), not from the
                // previous bound. So a start on the 31st gives the 28th or 29th in February and
                // returns to the 31st in March.
                parameters["@m" + (i + 1)] = from.AddMonths(i + 1) < to ? from.AddMonths(i + 1) : to;
            }
            // An end at or before the start yields no months. The table is then cleared and 0
            // returned without a query, since an empty UNION list would leave the FROM clause
            // empty.
            if (months.Count == 0) { dataTable.Clear(); return 0; }
            // The LEFT JOIN keeps months with no water reads. Those months get 0 services from
            // COUNT(DISTINCT) and 0 usage through COALESCE.
            return Fill(dataTable,
                $@"SELECT M.MONTH_START, COUNT(DISTINCT U.SERV_ID) AS SERVICES,
                          COALESCE(SUM(CAST(U.ACT_USAGE AS BIGINT)), 0) AS ACT_USAGE, COALESCE(SUM(CAST(U.BILL_USAGE AS BIGINT)), 0) AS BILL_USAGE
                   FROM ({string.Join(" UNION ALL ", months)}) M
                   LEFT JOIN {DbCfg.UsageHistoryTbl} U ON U.UTILITY = '1WATER' AND U.CUR_DATE >= M.MONTH_START AND U.CUR_DATE < M.MONTH_END
                   GROUP BY M.MONTH_START
                   ORDER BY M.MONTH_START", parameters);
        }
    }

    public class AccountsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Accounts without a matching service row keep null service columns and get STATUS
        /// Inactive. The join also requires the service's ACCT_NO to match, so a SERV_ID that
        /// belongs to another account's service also gives Inactive.
        /// </summary>
        public int Fill(v2_MDMSDBDataSet.AccountsDataTable dataTable) => Fill(dataTable,
            $@"SELECT A.ACCT_NO, A.REV_FNAME, A.ADDR1, A.ADDR2, A.CITY, A.STATE, A.ZIP,
                      A.H_PHONE, A.W_PHONE, A.C_PHONE, A.EMAIL, S.SERV_ID, S.ADDR, S.ROUTE_NO,
                      CASE WHEN S.SERV_ID IS NULL THEN 'Inactive' ELSE 'Active' END AS STATUS
               FROM {DbCfg.AccountsTbl} A
               LEFT JOIN {DbCfg.ServiceTbl} S ON S.SERV_ID = A.SERV_ID AND S.ACCT_NO = A.ACCT_NO
               ORDER BY A.ACCT_NO");
    }
}
