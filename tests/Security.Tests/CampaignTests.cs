using DXVision;
using Xunit;

namespace Security.Tests
{
    public class CampaignTests
    {
        [Fact]
        public void ANewCampaignIsSavedAndOpensItsMap()
        {
            var driver = GameDriver.AtTitleMenu();
            driver.Click("ClicCampaign");
            driver.Type("Colonist" + System.DateTime.Now.Ticks % 100000);
            driver.Key(DXKeys.Return);

            Assert.NotNull(driver.WaitFor<CampaignMapScreen>());
            Assert.True(ZX.ZXGameState.GetCurrent().InCampaign);
        }
    }
}
