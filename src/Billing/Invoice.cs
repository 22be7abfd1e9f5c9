using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DALNETEC
{
    /// <summary>
    /// The charges of one account for one reading: a transaction per minimum, flat charge, usage tier
    /// and penalty, computed from the Rates table, and the usage row of the water meter.
    /// The rules are in the README ("Billing rules").
    /// </summary>
    public class Invoice
    {
        private const string Water = "1WATER";
        private const string Sewer = "2SEWER";
        private const string Penalty = "7PENALTY";

        private readonly DataRow reading;

        public string ServId { get; }
        public string AcctNo { get; }
        public string TranCode { get; }
        public string RouteNo { get; }
        public DateTime[] Dates { get; }
        public List<Utility> Utilities { get; }
        public decimal? PrevBalance { get; }
        public int Usage { get; }
        public List<Transaction> Transactions { get; } = new List<Transaction>();
        public string RefNo { get; private set; }

        public decimal Amount => Transactions.Sum(t => t.Amount);
        public bool HasPenalty => Transactions.Any(t => t.TranCode == "PC");

        /// <param name="tranCode">TRAN_CODE of the charges ("AC"); penalties are "PC"</param>
        /// <param name="dates">[0] transaction, [1] post and [2] due date</param>
        /// <param name="utilities">the account's active utilities</param>
        /// <param name="reading">the Verify &amp; Edit row of the reading (METER_NO, CUR_READ, CUR_DATE, READING, DATE, FLAG), or null</param>
        /// <param name="prevBalance">the customer's QuickBooks balance before this invoice; null: no penalty is assessed</param>
        /// <param name="usage">gallons used, read on the water meter</param>
        public Invoice(string servId, string acctNo, string tranCode, string routeNo, DateTime[] dates,
            List<Utility> utilities, DataRow reading, decimal? prevBalance, int usage)
        {
            ServId = servId;
            AcctNo = acctNo;
            TranCode = tranCode;
            RouteNo = string.IsNullOrEmpty(routeNo) ? ReadCol(reading, "ROUTE_NO") ?? "" : routeNo;
            Dates = dates;
            Utilities = utilities ?? new List<Utility>();
            this.reading = reading;
            PrevBalance = prevBalance;
            Usage = usage;

            DataTable rates = DatabaseHelper.GetRateTable();
            foreach (Utility utility in Utilities)
            {
                AddCharges(utility, rates);
            }
            AddPenalty();
        }

        /// <summary>
        /// Numbers the invoice and adds its transactions and the water meter's usage to the bill cycle.
        /// </summary>
        public void AddToBillCycle()
        {
            if (RefNo == null)
            {
                RefNo = NextRefNo().ToString();
            }
            int cycle = BillCycle.GetCycle();

            foreach (Transaction t in Transactions)
            {
                t.HowPaid = RefNo;
                BillCycle.AddTransRow(t.ServId, t.AcctNo, t.Utility.Code, t.TranCode, t.RouteNo, t.Utility.RateCode, t.Desc,
                    t.PayType, t.HowPaid, t.Utility.Size,
                    cycle, t.Utility.Edus,
                    t.Dates[0], t.Dates[1], t.Dates[2],
                    t.Amount);
            }

            Utility meter = Utilities.FirstOrDefault(u => u.Code == Water);
            if (meter != null)
            {
                string meterNo = ReadCol(reading, "METER_NO") ?? meter.MeterNo ?? "";
                bool known = meter.Parent != null && !string.IsNullOrEmpty(meter.Parent.ServiceId);
                if (!int.TryParse(ReadCol(reading, "CUR_READ"), out int priorRead))
                    priorRead = known ? meter.CurRead : 0;
                if (!int.TryParse(ReadCol(reading, "READING"), out int curRead))
                    curRead = priorRead + Usage;
                if (!DateTime.TryParse(ReadCol(reading, "DATE"), out DateTime curDate))
                    curDate = Dates[0];
                if (!DateTime.TryParse(ReadCol(reading, "CUR_DATE"), out DateTime priorDate))
                    priorDate = known && meter.CurDate.HasValue ? meter.CurDate.Value : curDate;

                // After a meter changeout the usage also holds what the old meter registered
                int actUsage = BillCycle.ChangeoutDict.TryGetValue(meterNo, out int oldUsage) ? Usage - oldUsage : Usage;

                BillCycle.AddUsageRows(meter.Code, ServId, AcctNo, meter.RateCode,
                    actUsage.ToString(), Usage.ToString(), meterNo, priorRead.ToString(), curRead.ToString(),
                    ReadCol(reading, "FLAG") ?? "PHYSICAL", RefNo, cycle,
                    Dates[0], priorDate, curDate);
            }
        }

        #region Charges
        private void AddCharges(Utility utility, DataTable rates)
        {
            DataRow[] rows = rates.Select($"RATE_CODE = '{(utility.RateCode ?? "").Replace("'", "''")}'");
            if (rows.Length == 0)
                return;

            bool isUsage = utility.Code == Water || utility.Code == Sewer;
            DataRow min = FindRate(rows, SizeRateNum(utility)) ?? FindRate(rows, "01");
            int included = 0;
            if (min != null)
            {
                included = ToInt(min["END_RANGE"]);
                decimal amount = Math.Round(ToDecimal(min["RATEAMT"]) * Math.Max(utility.Edus, 1), 2, MidpointRounding.AwayFromZero);
                AddTransaction(utility, TranCode, isUsage ? "MIN" : "FLT", amount);
            }
            if (!isUsage)
                return;

            for (int tier = 1; tier <= 4; tier++)
            {
                DataRow row = FindRate(rows, tier.ToString("D3"));
                if (row == null)
                    continue;

                int beg = Math.Max(ToInt(row["BEG_RANGE"]), included);
                int gallons = Math.Min(Usage, ToInt(row["END_RANGE"])) - beg;
                if (gallons > 0)
                {
                    decimal amount = Math.Round(ToDecimal(row["RATEAMT"]) * gallons / 1000m, 2, MidpointRounding.AwayFromZero);
                    AddTransaction(utility, TranCode, $"TIER {tier}", amount);
                }
            }
        }

        /// <summary>
        /// With sized service, W1 and S1 take their minimum from the size rate: RATENUM is the
        /// position of the meter size in Billing.MeterSizes (01 for the first).
        /// </summary>
        private string SizeRateNum(Utility utility)
        {
            if (BillCfg.ExtraCharges != "SizedService" || (utility.RateCode != "W1" && utility.RateCode != "S1"))
                return null;

            // sewer has no meter of its own: it is sized by the water meter unless it carries a size
            string size = utility.Size;
            if (string.IsNullOrWhiteSpace(size))
                size = Utilities.FirstOrDefault(u => u.Code == Water)?.Size;

            List<string> sizes = BillCfg.MeterSizes.Split(',').Select(s => s.Trim()).ToList();
            int index = sizes.IndexOf((size ?? "").Replace("\"", "").Trim());
            return index < 0 ? null : (index + 1).ToString("D2");
        }

        /// <summary>
        /// A penalty on the part of the QuickBooks balance that is past due: the balance less the
        /// bills whose due date plus the grace period has not passed by the transaction date.
        /// </summary>
        private void AddPenalty()
        {
            if (PrevBalance == null || PrevBalance <= 0)
                return;

            decimal pastDue = PrevBalance.Value - QueryAmountInGrace();
            if (pastDue <= 0)
                return;

            decimal penalty = QbCfg.FlatRatePenalty
                ? QbCfg.PenaltyCharge
                : Math.Round(pastDue * BillCfg.PenaltyRate, 2, MidpointRounding.AwayFromZero);
            if (penalty <= 0)
                return;

            var charges = Transactions.GroupBy(t => t.Utility)
                .Select(g => (Utility: g.Key, Amount: g.Sum(t => t.Amount)))
                .Where(c => c.Amount > 0).ToList();
            decimal total = charges.Sum(c => c.Amount);

            if (!QbCfg.BreakdownPenalty || total <= 0)
            {
                AddTransaction(new Utility(Penalty, "", ""), "PC", "PEN", penalty);
                return;
            }

            // Broken down: each utility carries its share of the penalty, the last one the rest
            decimal left = penalty;
            for (int i = 0; i < charges.Count; i++)
            {
                decimal share = i == charges.Count - 1
                    ? left
                    : Math.Round(penalty * charges[i].Amount / total, 2, MidpointRounding.AwayFromZero);
                left -= share;
                AddTransaction(charges[i].Utility, "PC", "PEN", share);
            }
        }

        /// <summary>
        /// What the account was billed by posted invoices still within their due period and grace:
        /// Transactions keep only the post date, so their due date is taken as that post date
        /// plus the post-to-due interval of this invoice.
        /// </summary>
        private decimal QueryAmountInGrace()
        {
            DateTime cutoff = Dates[0].Date.AddDays(-BillCfg.GracePeriodDays) - (Dates[2].Date - Dates[1].Date);
            string query = $"SELECT SUM(AMOUNT) FROM {DbCfg.TransTbl} WHERE ACCT_NO = @acctNo AND POST_DATE >= @cutoff";

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@acctNo", AcctNo ?? "");
                cmd.Parameters.AddWithValue("@cutoff", cutoff);
                conn.Open();
                object result = cmd.ExecuteScalar();
                return result == null || result == DBNull.Value ? 0 : Convert.ToDecimal(result);
            }
        }

        private void AddTransaction(Utility utility, string tranCode, string desc, decimal amount)
        {
            Transactions.Add(new Transaction(ServId, AcctNo, utility, tranCode, RouteNo, Dates, desc, amount, null, null));
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The next invoice number: one above the highest numeric REF_NO posted or already in this bill cycle.
        /// </summary>
        private static int NextRefNo()
        {
            int max = BillCycle.TransTable.AsEnumerable().Select(r => r["REF_NO"])
                .Concat(BillCycle.UsageTable.AsEnumerable().Select(r => r["REF_NO"]))
                .Select(v => int.TryParse(v?.ToString(), out int n) ? n : 0)
                .DefaultIfEmpty(0).Max();
            if (max > 0)
                return max + 1;

            using (SqlConnection conn = new SqlConnection(DbCfg.ConnectionString))
            {
                conn.Open();
                foreach (string table in new[] { DbCfg.UsageHistoryTbl, DbCfg.TransTbl })
                {
                    string query = $"SELECT MAX(CAST(REF_NO AS INT)) FROM {table} WHERE ISNUMERIC(REF_NO) = 1 AND REF_NO IS NOT NULL";
                    using (SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        object result = cmd.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                            max = Math.Max(max, Convert.ToInt32(result));
                    }
                }
            }
            return max + 1;
        }

        private static DataRow FindRate(DataRow[] rows, string rateNum) =>
            rateNum == null ? null : rows.FirstOrDefault(r => r["RATENUM"].ToString().Trim() == rateNum);

        private static string ReadCol(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                return null;
            string value = row[column].ToString();
            return value == "" ? null : value;
        }

        private static int ToInt(object value) =>
            value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);

        private static decimal ToDecimal(object value) =>
            value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        #endregion
    }
}
