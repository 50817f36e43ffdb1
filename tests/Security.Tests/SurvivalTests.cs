using System.Linq;
using DXVision;
using ZX.Entities;
using Xunit;

namespace Security.Tests
{
    public class SurvivalTests
    {
        internal static GameDriver StartSurvival(string name)
        {
            var driver = GameDriver.AtTitleMenu();
            driver.Click("ClicNewSurvival");
            driver.Type(name);
            driver.Key(DXKeys.Return);
            driver.Frames(30);
            driver.Key(DXKeys.Return);
            Assert.NotNull(driver.WaitFor<SelectionController>());
            WaitForTheOpening(driver);
            return driver;
        }

        /// <summary>Runs a level's start until the player has control.</summary>
        internal static void WaitForTheOpening(GameDriver driver)
        {
            // A message may open at the level's start (the opening waits on it): read and closed.
            driver.Frames(60);
            if (DXVision.GUI.DXModalScreen.IsInModal)
                driver.Key(DXKeys.Return);
            // The opening (camera zoom, then the bottom panel sliding in) ends by giving the player control.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
            var opening = typeof(SelectionController).GetField("isDataLoaded", flags);
            var panel = (DXObject)typeof(SelectionController).GetField("bottomPanel", flags).GetValue(driver.Game.CurrentGameSystem);
            for (int i = 0; i < 1000 && ((bool)opening.GetValue(null) || panel.Animation.Animating || !driver.Game.InputEnabled); i++)
                driver.Frames(1);
            // The opening pauses the game: the fog shows what the colony sees after a second or so of game time.
            double started = driver.Game.GameTime;
            for (int i = 0; i < 300 && driver.Game.GameTime < started + 1500; i++)
                driver.Frames(1);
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

            // F10 takes a picture of the map under a progress window, which closes once the picture is saved.
            driver.Key(DXKeys.F10);
            var window = MessageBoxes.ActiveWindow;
            Assert.NotNull(window);
            for (int i = 0; i < 1000 && window.Scene != null; i++)
                driver.Frames(1);
            Assert.NotEmpty(System.IO.Directory.GetFiles(driver.Game.ImagesFolder, "Survivor*"));
            Assert.Null(window.Scene);
        }

        [Fact]
        public void ASelectedSoldierWalksWhereItIsOrderedAndPauseStopsTime()
        {
            var driver = StartSurvival("Walker");
            driver.ClickAt(driver.Game.EntitiesOfType<SoldierRegular>().First().Position, DXMouseState.TButton.Left);
            // the click selects the unit drawn on top there
            var soldier = Assert.Single(ZX.Components.CSelectable.SelectedObjects).Entity;

            var target = DXWorldGrid.GetNearestAvailableAndPlayableCell(new System.Drawing.Point(soldier.Cell.X - 4, soldier.Cell.Y - 3), true, 20).Value;
            var destination = DXWorldGrid.PointFromCell_Center(target);
            driver.ClickAt(destination, DXMouseState.TButton.Right);
            for (int i = 0; i < 60 && soldier.Position.DistanceTo(destination) > 1.5f; i++)
                driver.Frames(10);
            Assert.True(soldier.Position.DistanceTo(destination) <= 1.5f, "soldier at " + soldier.Position + ", ordered to " + target);

            driver.Key(DXKeys.Space);
            double paused = driver.Game.GameTime;
            driver.Frames(30);
            Assert.Equal(paused, driver.Game.GameTime);
            driver.Key(DXKeys.Space);
            driver.Frames(30);
            Assert.True(driver.Game.GameTime > paused);
        }

        [Fact]
        public void TheLevelsRavensFlyAboutByThemselves()
        {
            var driver = StartSurvival("Watcher");
            var ravens = driver.Game.EntitiesOfType<Raven>().ToList();
            var start = ravens.Select(r => r.Position).ToList();
            driver.Frames(300);

            Assert.NotEmpty(ravens);
            Assert.Contains(ravens, r => r.Position.DistanceTo(start[ravens.IndexOf(r)]) > 1);
        }

        [Fact]
        public void SoldiersShootDownTheInfectedThatComeAtThemAndANestTheyAreSentAt()
        {
            var driver = StartSurvival("Defender");
            var soldier = driver.Game.EntitiesOfType<SoldierRegular>().First();
            var infected = Enumerable.Range(0, 2).Select(i =>
            {
                var zombie = (ZXEntity)DXProject.Current.EntityTemplateFromName("ZombieWeakA").CreateInstance();
                zombie.Position = new System.Drawing.PointF(soldier.Position.X + 6, soldier.Position.Y + i);
                lock (DXGame.SyncLogic)
                    zombie.AddToScene();
                return zombie;
            }).ToList();

            for (int i = 0; i < 40 && infected.Any(z => z.GetLife().IsAlive); i++)
                driver.Frames(10);
            Assert.All(infected, z => Assert.False(z.GetLife().IsAlive, z + " life " + z.GetLife().Life));
            Assert.True(soldier.GetLife().IsAlive);

            // A nest where they came from, right clicked with the soldiers on screen selected (a double click on one, another
            // soldier beside it): each soldier is sent to attack it, its attack path drawn, and it is hit.
            var second = (ZXEntity)DXProject.Current.EntityTemplateFromName("SoldierRegular").CreateInstance();
            second.Position = new System.Drawing.PointF(soldier.Position.X, soldier.Position.Y + 2);
            lock (DXGame.SyncLogic)
                second.AddToScene();
            CommandTests.Select(driver, soldier);
            var pixel = System.Drawing.Point.Round(DXMouseState.Current.WindowPosition);
            System.Threading.Thread.Sleep(System.Windows.Forms.SystemInformation.DoubleClickTime);
            for (int i = 0; i < 2; i++)
            {
                driver.Game.Engine_MouseDown(pixel, DXMouseState.TButton.Left);
                driver.Game.Engine_MouseUp(pixel, DXMouseState.TButton.Left);
            }
            driver.Frames(1);
            var soldiers = ZX.Components.CSelectable.SelectedObjects.Select(s => (ZXEntity)s.Entity).ToList();
            Assert.True(soldiers.Count > 1 && soldiers.All(s => s is SoldierRegular), soldiers.Count + " selected");
            var nest = (ZXEntity)DXProject.Current.EntityTemplateFromName("DoomBuildingSmall").CreateInstance();
            nest.Position = new System.Drawing.PointF(soldier.Position.X + 6, soldier.Position.Y);
            lock (DXGame.SyncLogic)
                nest.AddToScene();
            CommandTests.ClickOn(driver, nest, DXMouseState.TButton.Right);
            Assert.All(soldiers, s =>
            {
                Assert.IsType<ZX.Commands.Attack>(s.GetCommandable().GetCurrentCommand());
                Assert.Same(nest, s.GetCommandable().commandTarget.TargetEntity.Entity);
                Assert.Equal(ZX.Components.CRallyPoint.TMode.Attack, s.GetComponent<ZX.Components.CRallyPoint>().Mode);
            });
            for (int i = 0; i < 30 && nest.GetLife().HasFullLife; i++)
                driver.Frames(10);
            Assert.False(nest.GetLife().HasFullLife);
        }

        [Fact]
        public void AGatheringBuildingCostsItsPriceAndFillsTheStock()
        {
            var driver = StartSurvival("Gatherer");
            var level = ZX.ZXLevelState.GetCurrent();
            int wood = level.Wood;
            // A sawmill stands by the woods: a generated map may have none in the colony's reach, so a row is planted there.
            var woods = TerrainResourceMap.GetCurrent();
            var centre = driver.Game.EntitiesOfType<CommandCenter>().First().Cell;
            for (int y = -3; y <= 3; y++)
                woods.TerrainResourceCells[centre.X + 5, centre.Y + y] = ZX.ZXTerrainResourceType.Wood;
            CommandTests.Construct<Sawmill>(driver, false, 12, c => Enumerable.Range(0, 25).Any(j => DXWorldGrid.ExistCell(c.X - 2 + j % 5, c.Y - 2 + j / 5) && woods[c.X - 2 + j % 5, c.Y - 2 + j / 5] == ZX.ZXTerrainResourceType.Wood));
            Assert.Equal(wood - 20, level.Wood);

            // Built, then a generation later (28 s of game time) the stock has the wood cut around it: waited by game time,
            // which a frame takes more or less of.
            double placed = driver.Game.GameTime;
            for (int i = 0; i < 1000 && driver.Game.GameTime < placed + 180000 && level.Wood <= wood - 20; i++)
                driver.Frames(10);
            Assert.True(level.Wood > wood - 20, "wood " + level.Wood);
        }

        [Fact]
        public void ASavedColonyLoadsBackWithItsBuildingAndClock()
        {
            var ids = typeof(DXEntity).GetField("lastID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var colony = new SavedColony { FirstEntityId = (ulong)ids.GetValue(null) };
            var driver = StartSurvival("Keeper");
            var level = ZX.ZXLevelState.GetCurrent();
            colony.TentCells = CommandTests.Construct<TentHouse>(driver, false).CellArea;
            driver.Frames(60);
            var soldier = driver.Game.EntitiesOfType<SoldierRegular>().First();
            lock (DXGame.SyncLogic)
                soldier.GetLife().TryApplyDamage(7, false, ZX.ZXDamageType.Shot);
            driver.Frames(5);

            // Twenty minutes after its last reminder the level saves itself (its autosave), then the game's process ends.
            colony.Clock = level.ElapsedGameMS;
            colony.Wood = level.Wood;
            colony.SoldierId = soldier.ID;
            colony.SoldierLife = soldier.GetLife().Life;
            ((SelectionController)driver.Game.CurrentGameSystem).LastAutoSaveTime = DXScene.Current.VirtualTimeInt - 1200000;
            driver.Frames(1);
            GameDriver.AtTitleMenu();
            Assert.Single(driver.Game.FindSaveFilesById("Keeper"));
            // A new process loads it: a domain of its own, whose entity ids count again from where this colony's began.
            NewDomain.Run(LoadTheColony, colony);
        }

        /// <summary>What the player left of the colony, for the new domain that loads it.</summary>
        [System.Serializable]
        sealed class SavedColony
        {
            public ulong FirstEntityId, SoldierId;
            public System.Drawing.Rectangle TentCells;
            public long Clock;
            public int Wood, SoldierLife;
        }

        static void LoadTheColony()
        {
            var colony = (SavedColony)System.AppDomain.CurrentDomain.GetData("data");
            var driver = GameDriver.AtTitleMenu();
            typeof(DXEntity).GetField("lastID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, colony.FirstEntityId);
            // The title menu's Load, then the list's first game (the newest) with Return.
            Assert.True(driver.Button("ClicLoadGame").Enabled, "the Load button is off");
            driver.Click("ClicLoadGame");
            driver.Key(DXKeys.Return);
            Assert.NotNull(driver.WaitFor<SelectionController>());
            driver.Frames(10);

            Assert.Equal("Keeper", ZX.ZXGameState.GetCurrent().Name);
            var level = ZX.ZXLevelState.GetCurrent();
            var tent = Assert.Single(driver.Game.EntitiesOfType<TentHouse>());
            Assert.Equal(colony.TentCells, tent.CellArea);
            Assert.True(level.ElapsedGameMS >= colony.Clock, level.ElapsedGameMS + " < " + colony.Clock);
            Assert.Equal(colony.Wood, level.Wood);
            Assert.Single(driver.Game.EntitiesOfType<CommandCenter>());
            Assert.Equal(colony.SoldierLife, driver.Game.EntitiesOfType<SoldierRegular>().Single(s => s.ID == colony.SoldierId).GetLife().Life);

            // The tent, still rising, goes on once the game is resumed and is finished.
            Assert.True(tent.IsBeingBuilt);
            driver.Key(DXKeys.Space);
            for (int i = 0; i < 150 && tent.IsBeingBuilt; i++)
                driver.Frames(10);
            Assert.False(tent.IsBeingBuilt, tent + " life " + tent.GetLife().Life);
        }

        [Fact]
        public void LosingTheCommandCentreEndsInDefeat()
        {
            var driver = StartSurvival("Loser");
            var centre = driver.Game.EntitiesOfType<CommandCenter>().First();
            lock (DXGame.SyncLogic)
                centre.GetLife().TryApplyDamage(100000, false, ZX.ZXDamageType.Shot);
            for (int i = 0; i < 30 && ZX.ZXLevelState.GetCurrent().EndStatus != ZX.ZXLevelEndStatusType.Lost; i++)
                driver.Frames(10);
            Assert.Equal(ZX.ZXLevelEndStatusType.Lost, ZX.ZXLevelState.GetCurrent().EndStatus);

            // The results come a second later; their button takes the player back to the title menu.
            for (int i = 0; i < 60 && !(driver.Game.InputEnabled && driver.Button("ShowDialogThenReset") != null); i++)
                driver.Frames(10);
            driver.Click("ShowDialogThenReset");
            Assert.NotNull(driver.WaitFor<MainMenuSystem>());
        }

        [Fact]
        public void AMayorIsElectedWhenTheColonyReachesTheFirstSlot()
        {
            var driver = StartSurvival("Elector");
            var level = ZX.ZXLevelState.GetCurrent();
            // Three tents house the thirty colonists the first slot asks for.
            for (int n = 0; n < 3; n++)
            {
                CommandTests.Construct<TentHouse>(driver, false);
                driver.Frames(5);
            }
            Assert.Equal(3, driver.Game.EntitiesOfType<TentHouse>().Count());

            // Once they are built the colony elects its mayor among the candidates of the first rank.
            DXVision.GUI.DXListView candidates = null;
            for (int i = 0; i < 100 && candidates == null; i++)
            {
                driver.Frames(10);
                candidates = driver.Shown().OfType<DXVision.GUI.DXListView>().LastOrDefault();
            }
            Assert.True(candidates != null, "colonists " + level.GetColonists());
            candidates.SelectedIndex = 0;
            driver.Click("CreateSelectionWindowWithOptions");
            var mayor = Assert.Single(level.Mayors);
            Assert.Equal(1, mayor.Level);
        }
    }
}
