/*
 * Round-trips saved data: a new level file written with a soldier, a level event script and a
 * preview image, then loaded back; and a campaign saved from its map menu, then reopened through
 * the title menu's load. The level file goes to the temp folder under a random name.
 */
using System;
using System.IO;
using System.Linq;
using DXVision;
using ZX;
using ZX.Editor;
using ZX.Entities;
using ZX.GameSystems;
using Xunit;

namespace Security.Tests
{
    public class SaveTests
    {
        [Fact]
        public void ALevelWithAUnitAndAScriptOpensAgainWithBoth()
        {
            // A soldier that took part in play (so it has its body, as in the editor's scene), in a new level file.
            SurvivalTests.StartSurvival("Mapper");
            var level = new ZXModFileCustomLevel { PreviewImage = new System.Drawing.Bitmap(30, 20) };
            level.Level.AddEntity(DXLevel.Current.Entities.OfType<SoldierRegular>().First());
            var levelEvent = new ZXLevelEvent();
            levelEvent.Script.RootAction.AddChild(new ZXAction_GiveResources());
            ((ZXLevelExtension)level.Level.Extension).LevelEvents.Add(levelEvent);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tablevel");
            new ZXModFileProject { ModFile = level }.Save(file);

            var opened = (ZXModFileCustomLevel)ZXFile<ZXModFileProject>.Load(file).ModFile;
            // The file is deleted before the checks, so a failing assertion leaves no file behind.
            File.Delete(file);
            Assert.Single(opened.Level.Entities.OfType<SoldierRegular>());
            Assert.IsType<ZXAction_GiveResources>(Assert.Single(((ZXLevelExtension)opened.Level.Extension).LevelEvents.Single().Script.Actions));
            Assert.Equal(new System.Drawing.Size(30, 20), opened.PreviewImage.Size);
        }

        [Fact]
        public void ACampaignSavedFromItsMapLoadsWithItsStats()
        {
            var driver = CampaignTests.OpenNewCampaign("Statistician");
            // The map's menu: save and back to the title menu.
            driver.Click("OnMenuClick");
            driver.Click("SaveAndReturnToMainMenu");
            Assert.NotNull(driver.LoadTheSave<CampaignMapScreen>());
            // Three hundred frames pass before the stats click, so the loaded screen has finished
            // coming up.
            driver.Frames(300);
            driver.Click("OnStatsClick");
            // The stats window is found by its title, which is the campaign victory text looked up
            // by its key.
            Assert.Contains(driver.Shown().OfType<ZX.GUI.ZXWindow>(), w => w.Title == GameComponentBase.LookupText("ZXMission_VictoryTitleCampaign"));
        }
    }
}
