/*
 * Reads config.json from the application's base directory into one static AppConfig that other
 * code reads through ConfigManager.Config. Load must run before Config is used, because Config is
 * null until Load has parsed a file. The JSON is mapped case-insensitively onto nested sections
 * for database, QuickBooks, file import, billing and company settings. DatabaseConfig supplies
 * default file paths and builds its connection strings on first read when the JSON gives none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.Json;
using System.Windows.Forms;

namespace DALNETEC.Helpers;

[EditorBrowsable(EditorBrowsableState.Never)]
public static class ConfigManager
{
    /// <summary>
    /// Only Load sets this, so readers see null until a call to Load has read the file.
    /// </summary>
    public static AppConfig Config { get; private set; }

    public static void Load()
    {
        string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.json");

        // A missing file shows an error box and returns without throwing, and Config keeps
        // whatever value it had.
        if (!File.Exists(configPath))
        {
            MessageBox.Show("Missing config file.", "Config Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Read and parse errors are not caught here, so an unreadable file or malformed JSON
        // throws to whoever called Load.
        string json = File.ReadAllText(configPath);
        // Case-insensitive matching lets keys such as "database" or "DATABASE" bind to the
        // Database property, and keys with no matching property are ignored.
        Config = JsonSerializer.Deserialize<AppConfig>(json, new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        });
    }
}

#region Config Classes

public class AppConfig
{
    public DatabaseConfig Database { get; set; }
    public QuickBooksConfig QuickBooks { get; set; }
    public FileConfig File { get; set; }
    public BillingConfig Billing { get; set; }
    public CompanyConfig Company { get; set; }
}

public class DatabaseConfig
{
    /// <summary>
    /// These initializers stay in effect for any key the JSON omits, since the serializer only sets
    /// the properties it finds.
    /// </summary>
    public string DatabaseName { get; set; } = "MMDMS_prod";
    public string MdfPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database\\MMDMSdb.mdf");
    public string LdfPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database\\MMDMSdb_log.ldf");

    /// <summary>
    /// Null means not yet initialized, so the getter fills this on first read unless a value was
    /// already assigned, for example from the JSON.
    /// </summary>
    private string connectionString;
    public string ConnectionString
    {
        get
        {
            if (connectionString == null)
                InitConnectionStrings();
            return connectionString;
        }
        set => connectionString = value;
    }

    private string masterConnectionString;
    public string MasterConnectionString
    {
        get
        {
            if (masterConnectionString == null)
                InitConnectionStrings();
            return masterConnectionString;
        }
        set => masterConnectionString = value;
    }

    /// <summary>
    /// Assigns both strings through their setters, so one getter call initializes both fields.
    /// </summary>
    private void InitConnectionStrings()
    {
        ConnectionString = "Server=(LocalDB)\\MSSQLLocalDB;Database=MMDMS_Prod;Trusted_Connection=True;Connect Timeout=3;";
        MasterConnectionString = "Server=(LocalDB)\\MSSQLLocalDB;Database=master;Trusted_Connection=True;Connect Timeout=3;";
    }

    public string SavedEditTbl   { get; set; }
    public string AccountsTbl    { get; set; }
    public string UsageHistoryTbl { get; set; }
    public string ServiceTbl     { get; set; }
    public string UtilityTbl     { get; set; }
    public string TransTbl       { get; set; }
    public string RateCodesTbl   { get; set; }
    public string RateAmountsTbl { get; set; }
    public string AcctNoRegistryTbl { get; set; }
    public string LatestUsageVw  { get; set; }
    public string BillingVw      { get; set; }
    public string RouteSheetVw   { get; set; }
    public string DEPWaterUsageVw { get; set; }
    public string ArchivedAccountsTbl { get; set; }
    public string ArchivedServiceTbl { get; set; }
    public string ArchivedUtilityTbl { get; set; }
    public string AccountCols    { get; set; }
    public string UsageCols      { get; set; }
    public string UtilityCols    { get; set; }
}

public class QuickBooksConfig
{
    public bool BreakdownPenalty { get; set; }
    public bool FlatRatePenalty { get; set; }
    public decimal PenaltyCharge { get; set; }
    public decimal ErrorAllow { get; set; }
    public string WaterUsageItem { get; set; }
    public string SewerUsageItem { get; set; }
    public string WaterImpItem { get; set; }
    public string SewerImpItem { get; set; }
    public string PenaltyItem { get; set; }
    public string WaterPenaltyItem { get; set; }
    public string SewerPenaltyItem { get; set; }
    public string WaterImpPenaltyItem { get; set; }
    public string SewerImpPenaltyItem { get; set; }
    public string InvoiceTemplate { get; set; }
    /// <summary>
    /// Built fresh on each read from QbCfg's five item names, with null, empty and whitespace-only
    /// entries removed, so two configured names give a two-entry list. The setter discards its
    /// value, so neither assignment nor deserialized input changes the result.
    /// </summary>
    public List<string> QbItems
    {
        get
        {
            List<string> cfgItems = new()
            {
                QbCfg.WaterUsageItem,
                QbCfg.SewerUsageItem,
                QbCfg.WaterImpItem,
                QbCfg.SewerImpItem,
                QbCfg.PenaltyItem
            };
            cfgItems.RemoveAll(s => string.IsNullOrWhiteSpace(s));
            return cfgItems;
        }
        set { }
    }
}

public class FileConfig
{
    public string ImportMeterNoHeader { get; set; }
    public string ImportReadingHeader { get; set; }
    public string ImportDateHeader { get; set; }
}

public class BillingConfig
{
    public string ExtraCharges { get; set; }
    public int GracePeriodDays { get; set; }
    public decimal PenaltyRate { get; set; }
    public string MeterSizes { get; set; }
}

public class CompanyConfig
{
    public string Name { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
}
#endregion
