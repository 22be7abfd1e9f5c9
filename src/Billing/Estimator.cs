using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DALNETEC.Billing
{
    /// <summary>
    /// Estimates a meter's usage from its own water usage history around the same time of year
    /// </summary>
    public class Estimator
    {
        // how many days either side of the read date's anniversary count as the same time of year
        private const int SeasonDays = 31;

        private readonly FormBilling billingForm;
        /// <summary>
        /// Estimates are cached by account number. They depend on the read date and the factor, so
        /// both setters clear the cache.
        /// </summary>
        private readonly Dictionary<string, int> estimates = new Dictionary<string, int>();
        private Dictionary<string, List<(DateTime date, double usage)>> history;
        private Dictionary<string, (string status, string servId, string routeNo, string dialCount)> meterData;
        private DateTime? readDate;
        private float adjust;

        /// <summary>
        /// The factor estimates are scaled by (see <see cref="AdjustmentToFloat(int)"/>)
        /// </summary>
        public float Adjust
        {
            set
            {
                adjust = value;
                estimates.Clear();
            }
        }

        /// <summary>
        /// The date estimates are made for (else the detected read date, see <see cref="DetectDate"/>)
        /// </summary>
        public DateTime ReadDate
        {
            set
            {
                readDate = value;
                estimates.Clear();
            }
        }

        public Estimator(FormBilling form)
        {
            billingForm = form;
            adjust = AdjustmentToFloat(Properties.Settings.Default.EstimateAdjFactor);
        }

        /// <summary>
        /// Converts an adjustment percent (-50 to 50) to the factor estimates are multiplied by
        /// </summary>
        public static float AdjustmentToFloat(int percent)
        {
            // For example, 10 gives 1.1 and -25 gives 0.75.
            return 1f + percent / 100f;
        }

        /// <summary>
        /// The read date of the readings being verified: the most common date among them, else today
        /// </summary>
        public string DetectDate()
        {
            return DetectReadDate().ToString("MM/dd/yyyy");
        }

        private DateTime DetectReadDate()
        {
            DataTable table = billingForm.EditData?.Table;
            if (table == null || !table.Columns.Contains("DATE"))
                return DateTime.Today;

            // Takes the most frequent parseable date, with the time dropped so readings from one
            // day group together. On a tie the date seen first wins, since the sort is stable.
            return table.AsEnumerable()
                .Select(row => DateTime.TryParse(row["DATE"].ToString(), out DateTime date) ? date.Date : (DateTime?)null)
                .Where(date => date != null)
                .GroupBy(date => date.Value)
                .OrderByDescending(group => group.Count())
                .Select(group => group.Key)
                .DefaultIfEmpty(DateTime.Today)
                .First();
        }

        /// <summary>
        /// The predicted usage of an account's water meter for the read date
        /// </summary>
        public int GetEstimate(string acctNo)
        {
            if (string.IsNullOrEmpty(acctNo))
                return 0;

            if (!estimates.TryGetValue(acctNo, out int estimate))
            {
                // History is queried once and then kept. The read date falls back to the detected
                // one only when none was set, and then stays fixed.
                history ??= QueryHistory();
                readDate ??= DetectReadDate();

                // An account with no history leaves usages null, which estimates as 0.
                history.TryGetValue(acctNo, out var usages);
                estimate = EstimateUsage(usages, readDate.Value, Properties.Settings.Default.EstimateYearLimit, adjust);
                estimates[acctNo] = estimate;
            }
            return estimate;
        }

        /// <summary>
        /// Fills an unread row of the Verify & Edit grid with the prior reading plus the estimate
        /// </summary>
        /// <param name="row">The grid row</param>
        /// <param name="overwrite">Estimate the row even when it holds a reading</param>
        public void EstimateSingle(DataGridViewRow row, bool overwrite)
        {
            var cells = row.Cells;
            // Without overwrite, only rows still holding the ESTIMATE placeholder are filled.
            if (!overwrite && cells["READING"].Value?.ToString() != "ESTIMATE")
                return;

            meterData ??= DatabaseHelper.QueryMeterData();

            // A blank or unparseable prior reading counts as 0.
            int.TryParse(cells["CUR_READ"].Value?.ToString(), out int priorRead);
            int reading = priorRead + GetEstimate(cells["ACCT_NO"].Value.ToString());

            if (string.IsNullOrEmpty(cells["DATE"].Value?.ToString()))
                cells["DATE"].Value = DetectDate();

            // EditTable works the usage out of the new reading
            cells["READING"].Value = PadReading(reading, DialCount(meterData, cells["METER_NO"].Value?.ToString()));
            cells["FLAG"].Value = "ESTIMATE";

            billingForm.EditData.UnreadRows.Remove(row);
        }

        /// <summary>
        /// Estimates every row still without a reading
        /// </summary>
        public void EstimateAllMissing()
        {
            // Iterates a copy, because EstimateSingle removes each estimated row from UnreadRows,
            // and changing the list mid-loop would throw.
            foreach (DataGridViewRow row in billingForm.EditData.UnreadRows.ToList())
            {
                EstimateSingle(row, false);
            }
        }

        /// <summary>
        /// Creates the meter data of an estimated input: an estimated reading for every active meter of the routes
        /// </summary>
        /// <param name="routes">The routes to estimate</param>
        /// <param name="readDate">The date of the estimated readings</param>
        /// <param name="yearLimit">How many years of history to use</param>
        /// <param name="adjust">The factor estimates are scaled by</param>
        /// <returns>A table with the meter number, reading and date columns of an imported CSV</returns>
        public static DataTable CreateEstimateAllMeterData(List<int> routes, DateTime readDate, int yearLimit, float adjust)
        {
            DataTable table = new DataTable();
            table.Columns.Add(FileCfg.ImportMeterNoHeader);
            table.Columns.Add(FileCfg.ImportReadingHeader);
            table.Columns.Add(FileCfg.ImportDateHeader);

            List<string> routeNos = DatabaseHelper.GetRoutes()
                .Where(route => int.TryParse(route, out int routeNo) && routes.Contains(routeNo))
                .ToList();
            if (routeNos.Count == 0)
                return table;

            var history = QueryHistory();
            var meterData = DatabaseHelper.QueryMeterData();
            var meters = new HashSet<string>();

            foreach (DataRow row in DatabaseHelper.QueryRoutesTable(routeNos).Rows)
            {
                string meterNo = row["METER_NO"].ToString();
                // Rows without a meter number are skipped, and a meter listed more than once gets
                // only one estimate.
                if (meterNo == "" || !meters.Add(meterNo))
                    continue;

                history.TryGetValue(row["ACCT_NO"].ToString(), out var usages);
                int.TryParse(row["CUR_READ"].ToString(), out int priorRead);
                int reading = priorRead + EstimateUsage(usages, readDate, yearLimit, adjust);

                table.Rows.Add(meterNo, PadReading(reading, DialCount(meterData, meterNo)), readDate.ToString("MM/dd/yyyy"));
            }

            return table;
        }

        /// <summary>
        /// Averages the usage read around the same time of year in each of the past years (else every usage
        /// within those years) and scales it by the adjustment
        /// </summary>
        private static int EstimateUsage(List<(DateTime date, double usage)> usages, DateTime readDate, int yearLimit, float adjust)
        {
            if (usages == null)
                return 0;

            // With yearLimit 2 the window starts 2 years and 31 days before the read date, so the
            // earliest anniversary keeps its full season.
            DateTime earliest = readDate.AddYears(-yearLimit).AddDays(-SeasonDays);
            // Usage dated on or after the read date is never used.
            var inRange = usages.Where(u => u.date < readDate && u.date >= earliest).ToList();
            // Keeps usage within 31 days either side of each anniversary, from 1 to yearLimit
            // years back.
            var sameSeason = inRange.Where(u => Enumerable.Range(1, yearLimit)
                .Any(years => Math.Abs((u.date - readDate.AddYears(-years)).TotalDays) <= SeasonDays)).ToList();

            var basis = sameSeason.Count > 0 ? sameSeason : inRange;
            if (basis.Count == 0)
                return 0;

            // Math.Round rounds halves to even. An average of 40 with factor 1.1 gives 44, while
            // 12.5 gives 12.
            return (int)Math.Round(basis.Average(u => u.usage) * adjust);
        }

        /// <summary>
        /// Water usage history by account, without the rollover and changeout rows
        /// </summary>
        private static Dictionary<string, List<(DateTime date, double usage)>> QueryHistory()
        {
            // The REF_NO IS NULL test keeps rows that have no reference, since NOT IN alone
            // rejects NULL in SQL.
            string query = $@"SELECT ACCT_NO, ACT_USAGE, CUR_DATE FROM {DbCfg.UsageHistoryTbl}
                              WHERE UTILITY = '1WATER'
                              AND (REF_NO IS NULL OR REF_NO NOT IN ('CHANGEOUT', 'ROLLOVER'))";

            var history = new Dictionary<string, List<(DateTime date, double usage)>>();
            foreach (DataRow row in DatabaseHelper.QueryData(query).Rows)
            {
                // Rows whose CUR_DATE is not a date, such as a database null, or whose usage does
                // not parse are skipped.
                if (row["CUR_DATE"] is not DateTime date || !double.TryParse(row["ACT_USAGE"].ToString(), out double usage))
                    continue;

                string acctNo = row["ACCT_NO"].ToString();
                if (!history.TryGetValue(acctNo, out var usages))
                    history[acctNo] = usages = new List<(DateTime date, double usage)>();
                usages.Add((date, usage));
            }
            return history;
        }

        private static int DialCount(Dictionary<string, (string status, string servId, string routeNo, string dialCount)> meterData, string meterNo)
        {
            if (meterNo != null && meterData.TryGetValue(meterNo, out var meter) && int.TryParse(meter.dialCount, out int dials))
                return dials;
            // Unknown meters and missing or unparseable dial counts are padded to 6 dials.
            return 6;
        }

        /// <summary>
        /// Writes a reading with leading zeros across the meter's dials, as the readers record it
        /// </summary>
        private static string PadReading(int reading, int dials)
        {
            // PadLeft never truncates: 123 on 6 dials gives 000123, and a reading longer than its
            // dials is written in full.
            return reading.ToString().PadLeft(dials, '0');
        }
    }
}
