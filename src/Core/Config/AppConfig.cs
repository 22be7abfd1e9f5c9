/*
 * Gives short static names for reading configuration values by section: database, QuickBooks, file
 * import, billing and company. Each property is expression-bodied, so every read goes through
 * ConfigManager.Config again and sees whatever that object holds at the time rather than a copy
 * taken at startup. The classes hold no state of their own.
 */
using DALNETEC.Helpers;
using DALNETEC.Properties;
using System.Collections.Generic;

namespace DALNETEC
{
    #region Static Configuration References
    /// <summary>
    /// Database connection settings and the table and view names used in SQL text and bulk copies.
    /// BillCycle reads ConnectionString, UsageHistoryTbl, TransTbl and SavedEditTbl from here.
    /// </summary>
    public static class DbCfg
    {
        public static string ConnectionString => ConfigManager.Config.Database.ConnectionString;
        public static string MasterConnectionString => ConfigManager.Config.Database.MasterConnectionString;
        public static string DatabaseName => ConfigManager.Config.Database.DatabaseName;
        public static string MdfPath => ConfigManager.Config.Database.MdfPath;
        public static string LdfPath => ConfigManager.Config.Database.LdfPath;
        public static string SavedEditTbl => ConfigManager.Config.Database.SavedEditTbl;
        public static string AccountsTbl => ConfigManager.Config.Database.AccountsTbl;
        public static string UsageHistoryTbl => ConfigManager.Config.Database.UsageHistoryTbl;
        public static string ServiceTbl => ConfigManager.Config.Database.ServiceTbl;
        public static string UtilityTbl => ConfigManager.Config.Database.UtilityTbl;
        public static string TransTbl => ConfigManager.Config.Database.TransTbl;
        public static string RateCodesTbl => ConfigManager.Config.Database.RateCodesTbl;
        public static string RateAmountsTbl => ConfigManager.Config.Database.RateAmountsTbl;
        public static string AcctNoRegistryTbl => ConfigManager.Config.Database.AcctNoRegistryTbl;
        public static string LatestUsageVw => ConfigManager.Config.Database.LatestUsageVw;
        public static string BillingVw => ConfigManager.Config.Database.BillingVw;
        public static string RouteSheetVw => ConfigManager.Config.Database.RouteSheetVw;
        public static string DEPWaterUsageVw => ConfigManager.Config.Database.DEPWaterUsageVw;

        public static string ArchivedAccountsTbl => ConfigManager.Config.Database.ArchivedAccountsTbl;
        public static string ArchivedServiceTbl => ConfigManager.Config.Database.ArchivedServiceTbl;
        public static string ArchivedUtilityTbl => ConfigManager.Config.Database.ArchivedUtilityTbl;

        /// <summary>
        /// These three column settings are strings, not lists, so callers must use them in whatever
        /// form the configuration stores them.
        /// </summary>
        public static string AccountCols => ConfigManager.Config.Database.AccountCols;
        public static string UsageCols => ConfigManager.Config.Database.UsageCols;
        public static string UtilityCols => ConfigManager.Config.Database.UtilityCols;
    }
    /// <summary>
    /// QuickBooks settings. The item names are used as invoice line item identifiers, and in
    /// SendInvoicesToQuickBooks two lines are merged only when their item names are equal.
    /// </summary>
    public static class QbCfg
    {
        public static bool BreakdownPenalty => ConfigManager.Config.QuickBooks.BreakdownPenalty;
        public static bool FlatRatePenalty => ConfigManager.Config.QuickBooks.FlatRatePenalty;
        public static decimal PenaltyCharge => ConfigManager.Config.QuickBooks.PenaltyCharge;
        public static decimal ErrorAllow => ConfigManager.Config.QuickBooks.ErrorAllow;
        public static string WaterUsageItem => ConfigManager.Config.QuickBooks.WaterUsageItem;
        public static string SewerUsageItem => ConfigManager.Config.QuickBooks.SewerUsageItem;
        public static string WaterImpItem => ConfigManager.Config.QuickBooks.WaterImpItem;
        public static string SewerImpItem => ConfigManager.Config.QuickBooks.SewerImpItem;
        public static string PenaltyItem => ConfigManager.Config.QuickBooks.PenaltyItem;
        public static string WaterPenaltyItem => ConfigManager.Config.QuickBooks.WaterPenaltyItem;
        public static string SewerPenaltyItem => ConfigManager.Config.QuickBooks.SewerPenaltyItem;
        public static string WaterImpPenaltyItem => ConfigManager.Config.QuickBooks.WaterImpPenaltyItem;
        public static string SewerImpPenaltyItem => ConfigManager.Config.QuickBooks.SewerImpPenaltyItem;
        public static string InvoiceTemplate => ConfigManager.Config.QuickBooks.InvoiceTemplate;
        public static List<string> QbItems => ConfigManager.Config.QuickBooks.QbItems;
    }
    /// <summary>
    /// Header names read from the configuration and used when importing meter readings.
    /// </summary>
    public static class FileCfg
    {
        public static string ImportMeterNoHeader => ConfigManager.Config.File.ImportMeterNoHeader;
        public static string ImportReadingHeader => ConfigManager.Config.File.ImportReadingHeader;
        public static string ImportDateHeader => ConfigManager.Config.File.ImportDateHeader;
    }
    /// <summary>
    /// Billing rules read on each access, including the grace period in days and the penalty rate.
    /// </summary>
    public static class BillCfg
    {
        public static string ExtraCharges => ConfigManager.Config.Billing.ExtraCharges;
        public static int GracePeriodDays => ConfigManager.Config.Billing.GracePeriodDays;
        public static decimal PenaltyRate => ConfigManager.Config.Billing.PenaltyRate;
        public static string MeterSizes => ConfigManager.Config.Billing.MeterSizes;
    }
    /// <summary>
    /// Company name and address fields, read fresh from the configuration on each access.
    /// </summary>
    public static class CoCfg
    {
        public static string Name => ConfigManager.Config.Company.Name;
        public static string Address => ConfigManager.Config.Company.Address;
        public static string Phone => ConfigManager.Config.Company.Phone;
        public static string City => ConfigManager.Config.Company.City;
        public static string State => ConfigManager.Config.Company.State;
        public static string Zip => ConfigManager.Config.Company.Zip;
    }
    #endregion
}
