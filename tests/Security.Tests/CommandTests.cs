/*
 * Plays survival levels through the game's own input to check commands: a hit's damage and the
 * alert for an attack off screen, training and cancelling a queued unit, repair, upgrade and
 * demolition, putting a soldier into a watch tower and unloading it, and a research unlocking the
 * market. Every test starts its own survival through SurvivalTests.StartSurvival and then acts
 * mostly by mouse moves, clicks and keys fed to the engine between driven frames, so selection,
 * the command panel and placement behave as they do for a player. The helpers build on one
 * another: Construct selects the command centre with Select, presses the build cell with Press,
 * then finds a cell by moving the cursor. ClickOn and Select are also used by SurvivalTests.
 */
using System;
using System.Linq;
using System.Reflection;
using DXVision;
using ZX;
using ZX.Commands;
using ZX.Entities;
using ZX.Systems;
using Xunit;

namespace Security.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Reaches the private instance fields commandsManager and QueueGrid of the current
        /// SelectionController.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The panel's cell of the command, clicked.</summary>
        static void Press(GameDriver driver, Func<ZXCommand, bool> which)
        {
            // The current game system is read as a SelectionController, so this works only while a
            // level is in play.
            var panel = (ZX.GUI.ZXControlCommandsManager)typeof(SelectionController).GetField("commandsManager", Hidden).GetValue(driver.Game.CurrentGameSystem);
            // Scans the panel as five columns by three rows: i runs 0 to 14 with column i % 5 and
            // row i / 5, so i = 7 is cell [2, 1]. The first visible cell whose tag is a command
            // accepted by which is taken; if none matches, First throws and the test fails.
            var cell = Enumerable.Range(0, 15).Select(i => panel[i % 5, i / 5]).First(c => c.Visible && c.Tag is ZXCommand && which((ZXCommand)c.Tag));
            MouseTests.ClickOn(driver, cell.ScnObject, DXMouseState.TButton.Left);
        }

        /// <summary>A click on the entity, the view first scrolled to it and the pointer on a part of it that shows (within the
        /// given object's area, by default the entity's own), as a player does.</summary>
        internal static void ClickOn(GameDriver driver, ZXEntity entity, DXMouseState.TButton button, DXObject within = null)
        {
            // Centres the camera on the entity so that its scene object is on screen before its
            // pixel area is read.
            DXScene.Current.CameraCenter = DXWorldGrid.ScenePointFromWorldPoint(entity.Position);
            driver.Frames(2);
            // By default the entity's own area; a caller can aim at another object's area, such as
            // a soldier drawn inside a tower.
            var area = (within ?? entity.SceneObject).PixelArea;
            // Splits the area into a 5 by 5 grid of cell centres and tries them nearest the middle
            // first, by Manhattan distance from index 12: the centre, then its four neighbours,
            // with the corners last (i = 0 is at distance 4). Each point is hovered for two frames
            // and kept once the selection controller reports this entity under the mouse. If no
            // point hits, FirstOrDefault gives (0, 0) and the click lands there.
            var pixel = Enumerable.Range(0, 25).OrderBy(i => Math.Abs(i % 5 - 2) + Math.Abs(i / 5 - 2))
                .Select(i => System.Drawing.Point.Round(new System.Drawing.PointF(area.X + area.Width * (i % 5 + 0.5f) / 5, area.Y + area.Height * (i / 5 + 0.5f) / 5)))
                .FirstOrDefault(p => { driver.Game.Engine_MouseMove(p); driver.Frames(2); return SelectionController.GetInstance().MouseEntity == entity; });
            // Down and up come at the same pixel with a frame between them, so the game handles
            // them as two separate events.
            driver.Game.Engine_MouseDown(pixel, button);
            driver.Frames(1);
            driver.Game.Engine_MouseUp(pixel, button);
            driver.Frames(1);
        }

        /// <summary>The entity clicked, and it alone selected.</summary>
        internal static void Select(GameDriver driver, ZXEntity entity)
        {
            ClickOn(driver, entity, DXMouseState.TButton.Left);
            // Single fails if the click selected nothing or several objects; Same checks that the
            // one selected is this entity.
            Assert.Same(entity, Assert.Single(ZX.Components.CSelectable.SelectedObjects).Entity);
        }

        /// <summary>
        /// Checks done before each batch of ten frames, running at most frames frames. On timeout
        /// it returns quietly, so callers assert the condition afterwards.
        /// </summary>
        static void WaitUntil(GameDriver driver, Func<bool> done, int frames = 1000)
        {
            for (int i = 0; i < frames && !done(); i += 10)
                driver.Frames(10);
        }

        [Fact]
        public void AHitTakesItsDamageAndAnAttackOffScreenRaisesAnAlert()
        {
            var driver = SurvivalTests.StartSurvival("Alerted");
            // The camera scrolled away from the colony, as the arrow key held down does.
            driver.Game.Engine_KeyDown(DXKeys.Left);
            driver.Frames(60);
            driver.Game.Engine_KeyUp(DXKeys.Left);
            var soldier = driver.Game.EntitiesOfType<SoldierRegular>().First();
            // The soldier's cell must be out of the camera's view for the alert to be about an
            // attack off screen.
            Assert.False(DXScene.Current.CameraArea.Contains(DXWorldGrid.ScenePointFromWorldCell(soldier.Cell)));

            // Three infected appear one world unit to the soldier's right, at Y offsets -1, 0 and
            // +1 (i - 1 for i = 0, 1, 2).
            var infected = Enumerable.Range(0, 3).Select(i =>
            {
                var zombie = (ZXEntity)DXProject.Current.EntityTemplateFromName("ZombieWeakA").CreateInstance();
                zombie.Position = new System.Drawing.PointF(soldier.Position.X + 1, soldier.Position.Y + i - 1);
                lock (DXGame.SyncLogic)
                    zombie.AddToScene();
                return zombie;
            }).ToList();

            // A hit takes off its damage: the soldiers' first hits leave the infected hurt, not dead.
            bool hurt = false;
            // Checked every frame for up to 300 frames and stops at the first infected that is
            // alive with less than 60 life.
            for (int i = 0; i < 300 && !hurt; i++)
            {
                driver.Frames(1);
                hurt = infected.Any(z => z.GetLife().IsAlive && z.GetLife().Life < 60);
            }
            Assert.True(hurt, string.Join(", ", infected.Select(z => z.GetLife().Life)));
            WaitUntil(driver, () => MapAlertService.GetInstance().GetMapEvents().Any(e => e.EventType == ZXMapEventType.UnitsAttacked), 300);
            // Single also requires that the repeated hits raised only one UnitsAttacked event.
            var alert = Assert.Single(MapAlertService.GetInstance().GetMapEvents(), e => e.EventType == ZXMapEventType.UnitsAttacked);
            Assert.NotNull(alert.Message);
        }

        [Fact]
        public void AUnitTrainedTakesItsTimeAndAQueuedOneCancelledIsRefunded()
        {
            var driver = SurvivalTests.StartSurvival("Trainer");
            var centre = driver.Game.EntitiesOfType<CommandCenter>().First();
            int price = Train.FindForType(typeof(Ranger)).GetResourcesCostOfCommand(centre).Value.Gold;
            var level = ZXLevelState.GetCurrent();
            // Two prices are added so that both orders can be paid whatever the level's starting
            // gold.
            level.AddGold(2 * price);
            int gold = level.Gold, rangers = driver.Game.EntitiesOfType<Ranger>().Count();
            Select(driver, centre);

            Press(driver, c => c is Train t && t.EntityType == typeof(Ranger));
            Press(driver, c => c is Train t && t.EntityType == typeof(Ranger));
            // Both presses are paid at once. Only one order sits in OrdersQueued, the other being
            // the one in training.
            Assert.Equal(gold - 2 * price, level.Gold);
            Assert.Single(centre.GetCommandable().OrdersQueued);

            // The queue's second cell is the queued order: a click cancels it.
            var queue = (DXVision.GUI.DXGridLayout)typeof(SelectionController).GetField("QueueGrid", Hidden).GetValue(driver.Game.CurrentGameSystem);
            MouseTests.ClickOn(driver, queue[1, 0].Object, DXMouseState.TButton.Left);
            Assert.Empty(centre.GetCommandable().OrdersQueued);
            // The cancelled order's full price comes back, leaving only the first one paid.
            Assert.Equal(gold - price, level.Gold);

            // Thirty frames later no ranger is out yet, so training takes time; the new ranger is
            // then awaited for up to 1000 frames.
            driver.Frames(30);
            Assert.Equal(rangers, driver.Game.EntitiesOfType<Ranger>().Count());
            WaitUntil(driver, () => driver.Game.EntitiesOfType<Ranger>().Count() > rangers);
            Assert.Equal(rangers + 1, driver.Game.EntitiesOfType<Ranger>().Count());
        }

        /// <summary>The building of that type placed from the command centre's panel on the nearest cell around it (within
        /// range, and where wanted) that the cursor allows where the map shows, not under a panel's button; risen unless asked otherwise.</summary>
        internal static T Construct<T>(GameDriver driver, bool risen = true, int range = 7, Func<System.Drawing.Point, bool> wanted = null) where T : Structure
        {
            var centre = driver.Game.EntitiesOfType<CommandCenter>().First();
            var before = driver.Game.EntitiesOfType<T>().ToList();
            Select(driver, centre);
            Press(driver, c => c is Build b && b.EntityType == typeof(T));
            // With range 7, side is 15, a square of 225 cells centred on the centre's cell; index
            // i maps to (X - range + i % side, Y - range + i / side).
            int side = 2 * range + 1;
            var cell = Enumerable.Range(0, side * side).Select(i => new System.Drawing.Point(centre.Cell.X - range + i % side, centre.Cell.Y - range + i / side))
                .Where(wanted ?? (c => true)).OrderBy(c => c.DistanceTo(centre.Cell))
                .First(c => { driver.MoveTo(DXWorldGrid.PointFromCell_Center(c)); return DXScene.Current.CurrentObjectAtMouse == DXIsometricGridObject.Current && ZXEntity.PlacementError == null; });
            driver.ClickAt(DXWorldGrid.PointFromCell_Center(cell), DXMouseState.TButton.Left);
            // A right click ends the placing of more.
            driver.ClickAt(DXWorldGrid.PointFromCell_Center(cell), DXMouseState.TButton.Right);
            driver.Frames(10);
            // Exactly one new building of type T must have appeared; Single fails on none or on
            // more.
            var building = driver.Game.EntitiesOfType<T>().Except(before).Single();
            if (risen)
            {
                WaitUntil(driver, () => !building.IsBeingBuilt, 2000);
                Assert.False(building.IsBeingBuilt);
            }
            return building;
        }

        [Fact]
        public void ABuildingIsRepairedUpgradedAndDemolished()
        {
            var driver = SurvivalTests.StartSurvival("Mender");
            var tent = Construct<TentHouse>(driver);
            // Twenty shot damage gives the repair something to restore.
            tent.GetLife().TryApplyDamage(20, false, ZXDamageType.Shot);
            Select(driver, tent);
            driver.Key(DXKeys.R);
            WaitUntil(driver, () => tent.GetLife().HasFullLife);
            Assert.True(tent.GetLife().HasFullLife, "life " + tent.GetLife().Life);

            // The panel, refreshed as a frame starts, offers the upgrade from the frame after the repair's end.
            driver.Frames(1);
            // U upgrades the selected tent; the tent must then be gone and exactly one cottage
            // stand in its place.
            driver.Key(DXKeys.U);
            WaitUntil(driver, () => driver.Game.EntitiesOfType<CottageHouse>().Any(), 2000);
            var cottage = driver.Game.EntitiesOfType<CottageHouse>().Single();
            Assert.Empty(driver.Game.EntitiesOfType<TentHouse>());

            // Demolished, it gives back half its cost.
            var level = ZXLevelState.GetCurrent();
            // The cost is read before demolition, while the cottage still exists.
            var cost = ZXResourcesCost.FromEntity(cottage);
            int wood = level.Wood, stone = level.Stone;
            Select(driver, cottage);
            driver.Key(DXKeys.Delete);
            driver.Frames(10);
            Assert.Empty(driver.Game.EntitiesOfType<CottageHouse>());
            // The refund is integer halves: a cost of 15 wood gives back 7.
            Assert.Equal(wood + cost.Wood / 2, level.Wood);
            Assert.Equal(stone + cost.Stone / 2, level.Stone);
        }

        [Fact]
        public void ASoldierGoesIntoAWatchTowerAndIsUnloaded()
        {
            var driver = SurvivalTests.StartSurvival("Garrison");
            ZXLevelState.GetCurrent().AddWood(20);
            // Drawn in front of the command centre (past its middle), whose image would cover it.
            var front = driver.Game.EntitiesOfType<CommandCenter>().First().CellArea;
            // For example, with the centre's area at (10, 10) and width 4, only cells with X + Y
            // above 24 are accepted.
            var tower = Construct<WatchTowerWood>(driver, wanted: c => c.X + c.Y > front.X + front.Y + front.Width);
            var holder = tower.GetComponent<ZX.Components.CUnitsHolder>();
            var soldier = driver.Game.EntitiesOfType<SoldierRegular>().First();
            Select(driver, soldier);
            // A right click on the tower with the soldier selected sends the soldier in; holder's
            // slot count shows its arrival.
            ClickOn(driver, tower, DXMouseState.TButton.Right);
            WaitUntil(driver, () => holder.NSlotsUsed == 1);
            Assert.Equal(1, holder.NSlotsUsed);

            // The tower clicked where the soldier inside shows on it.
            ClickOn(driver, tower, DXMouseState.TButton.Left, soldier.SceneObject);
            Assert.Same(tower, Assert.Single(ZX.Components.CSelectable.SelectedObjects).Entity);
            Press(driver, c => c is ExtractAllUnitsFromHolder);
            // The unload point is three world units to the tower's left.
            driver.ClickAt(new System.Drawing.PointF(tower.Position.X - 3, tower.Position.Y), DXMouseState.TButton.Left);
            driver.Frames(10);
            Assert.Equal(0, holder.NSlotsUsed);
            Assert.False(tower.CellArea.Contains(soldier.Cell), "the soldier stands at " + soldier.Cell);
        }

        [Fact]
        public void AResearchUnlocksTheMarketWhichIsBuiltAndTrades()
        {
            var driver = SurvivalTests.StartSurvival("Trader");
            var centre = driver.Game.EntitiesOfType<CommandCenter>().First();
            var market = Build.FindByType(typeof(Market));
            // The market cannot be started before the research.
            Assert.False(market.CanStart(centre));
            Select(driver, centre);
            Press(driver, c => c is TechMarket);
            WaitUntil(driver, () => market.CanStart(centre));
            Assert.True(market.CanStart(centre));

            var building = Construct<Market>(driver);
            // Five wood to sell, and room for the gold.
            var level = ZXLevelState.GetCurrent();
            level.AddWood(5);
            // Gold is set to zero, so any gold held after the sale comes from it.
            level.AddGold(-level.Gold);
            int wood = level.Wood;
            Select(driver, building);
            Press(driver, c => c is SellWood);
            // The press sells the five wood at once, with no frames run in between.
            Assert.Equal(wood - 5, level.Wood);
            Assert.True(level.Gold > 0);
        }
    }
}
