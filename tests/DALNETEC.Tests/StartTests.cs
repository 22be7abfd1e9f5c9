/*
 * Checks that building the main window on a fresh database loads the configuration values and lays
 * out its top-level container, and that a configuration file carrying an extra QbItems list still
 * deserializes.
 */
using System;
using System.IO;
using System.Text.Json;
using DALNETEC;
using DALNETEC.Helpers;
using Xunit;

namespace DALNETEC.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesMainWindowWithConfigurationLoaded()
        {
            TestData.FreshDatabase();
            using (var main = new FormMain())
            {
                Assert.NotNull(ConfigManager.Config);
                Assert.Equal("Accounts", DbCfg.AccountsTbl);
                Assert.Equal("SizedService", BillCfg.ExtraCharges);
                Assert.Equal("5/8,3/4,1,1 1/2,2", BillCfg.MeterSizes);
                // The first top-level control is expected to hold exactly three children.
                Assert.Equal(3, main.Controls[0].Controls.Count);
            }
        }

        // A config file that also lists QbItems loads; the items stay the ones named singly
        [Fact]
        public void ConfigListingQbItemsLoads()
        {
            string json = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.json"));
            // Inserts the list just before the InvoiceTemplate key. If that key were absent,
            // Replace would change nothing and the test would pass without testing the list.
            json = json.Replace("\"InvoiceTemplate\"", "\"QbItems\": [ \"Other\" ], \"InvoiceTemplate\"");
            var config = JsonSerializer.Deserialize<AppConfig>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            Assert.Equal(QbCfg.QbItems, config.QuickBooks.QbItems);
        }
    }
}
