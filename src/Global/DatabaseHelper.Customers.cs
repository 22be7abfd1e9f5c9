using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DALNETEC
{
    // DatabaseHelper's queries that give Customers (QuickBooks names built from the account's names)
    public static partial class DatabaseHelper
    {
        // Active customers (those billed from vBillingData) with their route
        public static Dictionary<Customer, string> QueryAllCustomers()
        {
            var customers = new Dictionary<Customer, string>();
            foreach (DataRow row in QueryData($"SELECT ACCT_NO, FIRST, MIDDLE, LAST, ROUTE_NO FROM {DbCfg.BillingVw}").Rows)
                customers[ToCustomer(row)] = row["ROUTE_NO"].ToString();
            return customers;
        }

        // Customers of the routes' service locations (null: every account)
        public static List<Customer> QueryAllCustomersFromRoutes(List<int> routes)
        {
            string sql = $@"  SELECT A.ACCT_NO, A.FIRST, A.MIDDLE, A.LAST
                                FROM {DbCfg.AccountsTbl} A";
            if (routes != null)
                sql += $@"
                                JOIN {DbCfg.ServiceTbl} S ON S.SERV_ID = A.SERV_ID
                                WHERE CAST(S.ROUTE_NO AS INT) IN ({(routes.Count > 0 ? string.Join(", ", routes) : "NULL")})";
            sql += " ORDER BY A.ACCT_NO";
            return QueryData(sql).AsEnumerable().Select(ToCustomer).ToList();
        }

        // Customers with readings posted in the bill cycle (-1: the open one), as BillCycle.GetDupes counts them
        public static List<Customer> QueryBilledCustomersFromCycle(int cycle)
        {
            if (cycle == -1)
                cycle = Properties.Settings.Default.BillCycle;
            return QueryData($@"  SELECT ACCT_NO, FIRST, MIDDLE, LAST
                                FROM {DbCfg.AccountsTbl}
                                WHERE ACCT_NO IN (
                                    SELECT ACCT_NO FROM {DbCfg.UsageHistoryTbl}
                                    WHERE BILL_CYCLE = {cycle}
                                    AND REF_NO != 'CHANGEOUT'
                                    AND REF_NO != 'ROLLOVER')
                                ORDER BY ACCT_NO").AsEnumerable().Select(ToCustomer).ToList();
        }

        private static Customer ToCustomer(DataRow row) =>
            new Customer(row["FIRST"].ToString(), row["MIDDLE"].ToString(), row["LAST"].ToString(), row["ACCT_NO"].ToString());
    }
}
