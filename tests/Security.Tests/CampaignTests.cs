using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX;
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

        /// <summary>A new campaign's map, its hero chosen and its first explanations read.</summary>
        internal static GameDriver OpenNewCampaign(string name)
        {
            var driver = GameDriver.AtTitleMenu();
            driver.Click("ClicCampaign");
            driver.Type(name + System.DateTime.Now.Ticks % 100000);
            driver.Key(DXKeys.Return);
            Assert.NotNull(driver.WaitFor<CampaignMapScreen>());
            for (int i = 0; i < 300 && (!ZXCampaignState.CurrentCampaignState().IsHeroChosen || !ZXGameAccount.GetCurrent().TutorialCampaignPanelMissionsShowed || DXModalScreen.IsInModal); i++)
            {
                driver.Frames(1);
                if (driver.Button("OnFirstHeroClick") != null)
                    MouseTests.ClickOn(driver, driver.Button("OnFirstHeroClick"), DXMouseState.TButton.Left);
                else if (DXModalScreen.IsInModal)
                    driver.Key(DXKeys.Return);
            }
            return driver;
        }

        /// <summary>The first mission, started from its icon at the chosen difficulty (and past the reminder of research left to buy).</summary>
        static GameDriver StartFirstMission(string name)
        {
            var driver = OpenNewCampaign(name);
            StartMission(driver, "M01");
            return driver;
        }

        /// <summary>The mission started from its icon, its window's questions answered yes.</summary>
        static void StartMission(GameDriver driver, string id)
        {
            MouseTests.ClickOn(driver, driver.Shown().First(o => o.ID == id), DXMouseState.TButton.Left);
            driver.Frames(30);
            for (int i = 0; i < 3 && !(driver.Game.CurrentGameSystem is SelectionController); i++)
            {
                driver.Key(DXKeys.Return);
                driver.Frames(30);
            }
            Assert.NotNull(driver.WaitFor<SelectionController>());
            SurvivalTests.WaitForTheOpening(driver);
        }

        /// <summary>The mission played on, each message read and closed, until the campaign map is back and takes clicks
        /// (once it has shown the missions that opened).</summary>
        static void PlayOnToTheMap(GameDriver driver)
        {
            var enabled = typeof(CampaignMapScreen).GetField("isMissionSelectionEnabled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            for (int i = 0; i < 3000 && !(driver.Game.CurrentGameSystem is CampaignMapScreen && (bool)enabled.GetValue(driver.Game.CurrentGameSystem) && !DXModalScreen.IsInModal); i++)
            {
                driver.Frames(1);
                if (DXModalScreen.IsInModal)
                    driver.Key(DXKeys.Return);
            }
            Assert.NotNull(driver.WaitFor<CampaignMapScreen>());
        }

        [Fact]
        public void AMissionStartedFromItsIconPutsItsLevelInPlay()
        {
            var driver = StartFirstMission("Starter");

            Assert.Equal("M01", DXLevel.Current.Name);
            Assert.Equal("M01", ZXMission.Current().ID);
            Assert.Single(driver.Game.EntitiesOfType<ZX.Entities.CommandCenter>());
            Assert.Equal(2, driver.Game.EntitiesOfType<ZX.Entities.SoldierRegular>().Count());
        }

        [Fact]
        public void AMissionWonReturnsToTheMapWithItsRewardAndTheNextMissionOpen()
        {
            var driver = StartFirstMission("Winner");
            int points = ZXCampaignState.CurrentCampaignState().ResearchPoints;
            // Its goal is a day alive: time runs faster until the victory, read and closed, gives way to the map.
            driver.Game.GameSpeed = 20;
            PlayOnToTheMap(driver);
            driver.Game.GameSpeed = 1;

            var campaign = ZXCampaignState.CurrentCampaignState();
            Assert.True(campaign.IsMissionCompleted(campaign.GetCampaign().FindMission("M01")));
            Assert.Equal(points + 100, campaign.ResearchPoints);
            Assert.True(campaign.IsMissionAvailable(campaign.GetCampaign().FindMission("T01")));
        }

        [Fact]
        public void ATacticMissionWonAtItsExitReturnsToTheMapWithAPerkToChooseAndNewsToRead()
        {
            var driver = StartFirstMission("Tactician");
            driver.Game.GameSpeed = 20;
            PlayOnToTheMap(driver);
            driver.Game.GameSpeed = 1;
            StartMission(driver, "T01");
            Assert.Equal("T01", DXLevel.Current.Name);

            // The level opens on the hero, who is clicked; the view is scrolled down to the exit, and the hero sent there by a
            // right click on it.
            var hero = ZX.Entities.Hero.FindHero();
            var exit = ZX.Entities.MapEntrance.FindExit();
            Assert.True(DXScene.ScreenArea.Contains(hero.SceneObject.PixelArea));
            driver.ClickAt(hero.Position, DXMouseState.TButton.Left);
            driver.Game.Engine_KeyDown(DXKeys.Down);
            for (int i = 0; i < 300 && exit.SceneObject.PixelArea.Bottom > DXScene.ScreenArea.Height / 2; i++)
                driver.Frames(1);
            driver.Game.Engine_KeyUp(DXKeys.Down);
            Assert.True(DXScene.ScreenArea.Contains(exit.SceneObject.PixelArea));
            MouseTests.ClickOn(driver, exit.SceneObject, DXMouseState.TButton.Right);
            PlayOnToTheMap(driver);

            var campaign = ZXCampaignState.CurrentCampaignState();
            Assert.True(campaign.IsMissionCompleted(campaign.GetCampaign().FindMission("T01")));
            Assert.True(campaign.HeroPerksAvailable > 0);
            Assert.Contains(ZXNews.allNews, news => news.Unlocked && !news.Watched);
        }

        [Fact]
        public void AResearchBoughtWithThePointsUnlocksItsEntity()
        {
            var driver = OpenNewCampaign("Researcher");
            driver.Click("OpenResearchSection");
            // The first time, the section shows how it is used.
            for (int i = 0; i < 300 && (!ZXGameAccount.GetCurrent().TutorialCampaignPanelResearchShowed || DXModalScreen.IsInModal); i++)
            {
                driver.Frames(1);
                if (DXModalScreen.IsInModal)
                    driver.Key(DXKeys.Return);
            }
            var campaign = ZXCampaignState.CurrentCampaignState();
            Assert.False(campaign.IsEntityAvailable(typeof(ZX.Entities.Ranger)));

            var tree = driver.Shown().OfType<ZX.GUI.OTechTree>().Single();
            MouseTests.ClickOn(driver, tree.Tree.Items.Single(item => item.ID == "R01").ScnObject, DXMouseState.TButton.Left);
            Assert.True(campaign.IsEntityAvailable(typeof(ZX.Entities.Ranger)));
            // R02 follows R01 in the tree: bought next with the points left.
            MouseTests.ClickOn(driver, tree.Tree.Items.Single(item => item.ID == "R02").ScnObject, DXMouseState.TButton.Left);
            Assert.True(campaign.IsResearchUnlocked("R02"));
            Assert.Equal(0, campaign.ResearchPoints);
        }
    }
}
