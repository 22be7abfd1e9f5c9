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
                Assert.Equal(3, main.Controls[0].Controls.Count);
            }
        }
    }
}
