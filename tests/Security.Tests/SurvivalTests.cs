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
    

        [Fact]
        public void ASelectedSoldierWalksWhereItIsOrderedAndPauseStopsTime()
        {
            var driver = StartSurvival("Walker");
            var soldier = driver.Game.EntitiesOfType<SoldierRegular>().First();
            driver.ClickAt(soldier.Position, DXMouseState.TButton.Left);
            Assert.Contains(soldier.GetSelectable(), ZX.Components.CSelectable.SelectedObjects);

            var target = new System.Drawing.Point(soldier.Cell.X - 6, soldier.Cell.Y - 4);
            driver.ClickAt(DXWorldGrid.PointFromCell_Center(target), DXMouseState.TButton.Right);
            driver.Frames(300);
            // It walks seven cells; it may stop a cell or two short, where the others it walks with leave it room.
            Assert.True(soldier.Position.DistanceTo(DXWorldGrid.PointFromCell_Center(target)) < 2.5f, "soldier at " + soldier.Position + ", ordered to " + target);

            driver.Key(DXKeys.Space);
            double paused = driver.Game.GameTime;
            driver.Frames(30);
            Assert.Equal(paused, driver.Game.GameTime);
            driver.Key(DXKeys.Space);
            driver.Frames(30);
            Assert.True(driver.Game.GameTime > paused);
        }
    }
}
