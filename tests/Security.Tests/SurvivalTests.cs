using System.Linq;
using DXVision;
using ZX.Entities;
using Xunit;

namespace Security.Tests
{
    public class SurvivalTests
    {
        static GameDriver StartSurvival(string name)
        {
            var driver = GameDriver.AtTitleMenu();
            driver.Click("ClicNewSurvival");
            driver.Type(name);
            driver.Key(DXKeys.Return);
            driver.Frames(30);
            driver.Key(DXKeys.Return);
            Assert.NotNull(driver.WaitFor<SelectionController>());
            // The level's script may open a message at its start: read and closed.
            driver.Frames(60);
            driver.Button("CreateInfoWindow")?.Activate();
            driver.Frames(10);
            return driver;
        }

        [Fact]
        public void NewSurvivalPutsAGeneratedLevelInPlay()
        {
            var driver = StartSurvival("Survivor");
            driver.Frames(30);

            Assert.NotEmpty(driver.Game.EntitiesOfType<CommandCenter>());
            Assert.NotEmpty(driver.Game.EntitiesOfType<Unit>());
            double start = driver.Game.GameTime;
            driver.Frames(60);
            Assert.True(driver.Game.GameTime > start, "the level's time runs");
        }
    

        [Fact]
        public void ASavedLevelLoadsBackWithItsTime()
        {
            var driver = StartSurvival("Saver");
            driver.Frames(120);
            double saved = driver.Game.GameTime;
            driver.Key(DXKeys.Escape);
            driver.Click("RestartLevel");
            driver.WaitFor<MainMenuSystem>();
            driver.Frames(160);

            driver.Click("ClicLoadGame");
            driver.Key(DXKeys.Return);
            Assert.NotNull(driver.WaitFor<SelectionController>());
            Assert.Equal("Saver", ZX.ZXGameState.GetCurrent().Name);
            Assert.True(driver.Game.GameTime >= saved, driver.Game.GameTime + " < " + saved);
            Assert.NotEmpty(driver.Game.EntitiesOfType<CommandCenter>());
        }
    }
}
