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
            // A research bought brings its Ranger, which stands with the soldiers by the command centre.
            var driver = OpenNewCampaign("Starter");
            ZXCampaignState.CurrentCampaignState().UnlockResearch("R01");
            StartMission(driver, "M01");

            Assert.Equal("M01", DXLevel.Current.Name);
            Assert.Equal("M01", ZXMission.Current().ID);
            Assert.Single(driver.Game.EntitiesOfType<ZX.Entities.CommandCenter>());
            Assert.Single(driver.Game.EntitiesOfType<ZX.Entities.Ranger>());
            Assert.Equal(2, driver.Game.EntitiesOfType<ZX.Entities.SoldierRegular>().Count());

            // A click at a soldier's drawn centre selects it, the Ranger drawn in front in the next cell or not; clicked soon after
            // the Ranger or the other soldier, it alone.
            MouseTests.ClickOn(driver, driver.Game.EntitiesOfType<ZX.Entities.Ranger>().Single().SceneObject, DXMouseState.TButton.Left);
            foreach (var soldier in driver.Game.EntitiesOfType<ZX.Entities.SoldierRegular>().ToList())
            {
                MouseTests.ClickOn(driver, soldier.SceneObject, DXMouseState.TButton.Left);
                Assert.Same(soldier, Assert.Single(ZX.Components.CSelectable.SelectedObjects).Entity);
            }

            // The view scrolled away, the command centre key selects the command centre, and pressed again centres the camera on it.
            var centre = driver.Game.EntitiesOfType<ZX.Entities.CommandCenter>().Single();
            DXScene.Current.CameraCenter = System.Drawing.PointF.Empty;
            driver.Key(KeyBindings.GetPrimaryKey(ZXKeyboardCommand.CommandCenter));
            Assert.Same(centre, Assert.Single(ZX.Components.CSelectable.SelectedObjects).Entity);
            driver.Key(KeyBindings.GetPrimaryKey(ZXKeyboardCommand.CommandCenter));
            var middle = DXWorldGrid.ScenePointFromWorldPoint(centre.Position);
            Assert.True(DXHelper_Point.Distance(DXScene.Current.CameraCenter, middle) < 0.1, DXScene.Current.CameraCenter + " off " + middle);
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
        public void AMissionsWaveComesFromItsGeneratorAtItsHourAttacksIsFoughtOffAndTheDamageIsRepairedFromThePanel()
        {
            var driver = StartFirstMission("Defender");
            var level = ZXLevelState.GetCurrent();
            var wave = level.LevelEvents.Single();
            var generator = driver.Game.ComponentsOfType<ZX.Components.CUnitGenerator>().Single(g => g.Configuration.Name == wave.Generators).Entity;
            var centre = driver.Game.EntitiesOfType<ZX.Entities.CommandCenter>().Single();
            driver.Game.GameSpeed = 20;
            for (int i = 0; i < 3000 && !driver.Game.EntitiesOfType<ZX.Entities.Zombie>().Any(); i++)
                driver.Frames(1);
            var infected = driver.Game.EntitiesOfType<ZX.Entities.Zombie>().ToList();
            Assert.NotEmpty(infected);
            Assert.True(level.ColonyHours >= wave.StartTimeH, level.ColonyHours + " < " + wave.StartTimeH);
            Assert.All(infected, z => Assert.True(System.Drawing.RectangleF.Inflate(generator.Area, 1, 1).Contains(z.Position), z.Position + " off " + generator.Area));

            // The wave goes for the command centre, whose soldiers kill it.
            for (int i = 0; i < 3000 && driver.Game.EntitiesOfType<ZX.Entities.Zombie>().Any(z => z.GetLife().IsAlive); i++)
                driver.Frames(1);
            driver.Game.GameSpeed = 1;
            Assert.DoesNotContain(driver.Game.EntitiesOfType<ZX.Entities.Zombie>(), z => z.GetLife().IsAlive);
            Assert.True(level.NZombiesDead >= infected.Count, level.NZombiesDead + " dead of " + infected.Count);
            Assert.True(centre.GetLife().IsAlive && centre.GetLife().IsDamaged, "life " + centre.GetLife().Life);

            // The repair-all of the panel, by its key, mends it.
            driver.Frames(10);
            int life = centre.GetLife().Life;
            driver.Key(DXKeys.X);
            Assert.True(centre.IsBeingRepaired);
            for (int i = 0; i < 300 && centre.GetLife().Life == life; i++)
                driver.Frames(1);
            Assert.True(centre.GetLife().Life > life, "life " + life);
        }

        [Fact]
        public void AMissionLostReturnsToTheMapWithTheMissionOpen()
        {
            var driver = StartFirstMission("Loser");
            // The soldiers, boxed, are sent away to the map's far corner, where the view is scrolled; the wave takes the command centre.
            var pixels = driver.Game.EntitiesOfType<ZX.Entities.SoldierRegular>().Select(s => DXScene.Current.Engine_RootToPixel(DXWorldGrid.ScenePointFromWorldPoint(s.Position))).ToList();
            var from = new System.Drawing.Point((int)pixels.Min(p => p.X) - 15, (int)pixels.Min(p => p.Y) - 15);
            var to = new System.Drawing.Point((int)pixels.Max(p => p.X) + 15, (int)pixels.Max(p => p.Y) + 15);
            driver.Game.Engine_MouseMove(from);
            driver.Game.Engine_MouseDown(from, DXMouseState.TButton.Left);
            driver.Frames(1);
            driver.Game.Engine_MouseMove(to);
            driver.Frames(2);
            driver.Game.Engine_MouseUp(to, DXMouseState.TButton.Left);
            driver.Frames(2);
            Assert.Equal(2, ZX.Components.CSelectable.SelectedObjects.Count(s => s.Entity is ZX.Entities.SoldierRegular));
            var corner = new System.Drawing.PointF(DXLevel.Current.NCells - 10, DXLevel.Current.NCells - 10);
            driver.Game.Engine_KeyDown(DXKeys.Down);
            for (int i = 0; i < 300 && !DXScene.Current.CameraArea.Contains(DXWorldGrid.ScenePointFromWorldPoint(corner)); i++)
                driver.Frames(1);
            driver.Game.Engine_KeyUp(DXKeys.Down);
            driver.ClickAt(corner, DXMouseState.TButton.Right);
            // A worn command centre, that the wave finishes.
            driver.Game.EntitiesOfType<ZX.Entities.CommandCenter>().Single().GetLife().Life = 100;
            int points = ZXCampaignState.CurrentCampaignState().ResearchPoints;
            driver.Game.GameSpeed = 20;
            PlayOnToTheMap(driver);
            driver.Game.GameSpeed = 1;

            var campaign = ZXCampaignState.CurrentCampaignState();
            var mission = campaign.GetCampaign().FindMission("M01");
            Assert.False(campaign.IsMissionCompleted(mission));
            Assert.Equal(points, campaign.ResearchPoints);
            Assert.True(campaign.IsMissionAvailable(mission));
            StartMission(driver, "M01");
            Assert.Equal("M01", DXLevel.Current.Name);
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
