/*
 * Drives the mouse through the game's engine input handlers, so hit testing and the frames between
 * events take part as in play. ClickOn finds where a control shows on screen and clicks there. The
 * first test uses reflection into SelectionController to reach the command grid and the bottom
 * panel. The second checks that the camera still scrolls with the arrow keys after a box drag.
 */
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GUI;
using Xunit;

namespace Security.Tests
{
    /// <summary>What the player clicks in the window: the level's panel, the map, the campaign map.</summary>
    public class MouseTests
    {
        /// <summary>A click of the mouse button at the window point in the middle of the object's part that shows (what
        /// holds it may clip it).</summary>
        internal static void ClickOn(GameDriver driver, DXObject o, DXMouseState.TButton button)
        {
            // The area starts as the object's own pixel area and shrinks to each clipping holder's
            // area on the way up, so a control half hidden in a clipping panel is clicked where it
            // shows.
            var shown = o.PixelArea;
            for (var holder = o.Parent; holder != null; holder = holder.Parent)
                if (holder.Clip)
                    shown.Intersect(holder.PixelArea);
            // For an area at 100,40 that is 60 by 20, the click lands at 130,50.
            var pixel = Point.Round(new PointF(shown.X + shown.Width / 2, shown.Y + shown.Height / 2));
            driver.Game.Engine_MouseMove(pixel);
            // The frames between move, press and release let the game see the hover before the
            // press and the press before the release.
            driver.Frames(2);
            driver.Game.Engine_MouseDown(pixel, button);
            driver.Frames(1);
            driver.Game.Engine_MouseUp(pixel, button);
            driver.Frames(2);
        }

        [Fact]
        public void TheStopCellAndAControlGroupButtonAnswerClicks()
        {
            var driver = SurvivalTests.StartSurvival("Clicker");
            driver.ClickAt(driver.Game.EntitiesOfType<SoldierRegular>().First().Position, DXMouseState.TButton.Left);
            var soldier = (ZXEntity)Assert.Single(CSelectable.SelectedObjects).Entity;
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var commands = (ZXControlCommandsManager)typeof(SelectionController).GetField("commandsManager", flags).GetValue(driver.Game.CurrentGameSystem);
            // The grid is read as five columns by three rows, so i from 0 to 14 gives column i % 5
            // and row i / 5, and exactly one cell must carry the Stop tag.
            var stop = Enumerable.Range(0, 15).Select(i => commands[i % 5, i / 5]).Single(c => c.Tag is Stop);

            var target = DXWorldGrid.GetNearestAvailableAndPlayableCell(new Point(soldier.Cell.X - 6, soldier.Cell.Y - 4), true, 20).Value;
            driver.ClickAt(DXWorldGrid.PointFromCell_Center(target), DXMouseState.TButton.Right);
            // The right click must first give the soldier a command other than Stop, or the later
            // Stop check would prove nothing.
            Assert.IsNotType<Stop>(soldier.GetCommandable().GetCurrentCommand());
            ClickOn(driver, stop.ScnObject, DXMouseState.TButton.Left);
            Assert.IsType<Stop>(soldier.GetCommandable().GetCurrentCommand());

            // a right click on a group button puts the selection in that group
            var panel = (DXObject)typeof(SelectionController).GetField("bottomPanel", flags).GetValue(driver.Game.CurrentGameSystem);
            ClickOn(driver, panel[StringTable.Lookup(-474429244)][StringTable.Lookup(-474429185) + 1], DXMouseState.TButton.Right);
            Assert.Contains(soldier, ZX.ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[0]);
        }

        [Fact]
        public void ArrowsMoveTheCameraAfterABoxDrag()
        {
            var driver = SurvivalTests.StartSurvival("Boxer");
            driver.Game.Engine_MouseMove(new Point(300, 400));
            driver.Game.Engine_MouseDown(new Point(300, 400), DXMouseState.TButton.Left);
            driver.Frames(1);
            driver.Game.Engine_MouseMove(new Point(600, 600));
            driver.Frames(2);
            driver.Game.Engine_MouseUp(new Point(600, 600), DXMouseState.TButton.Left);
            driver.Frames(2);

            float x = DXScene.Current.CameraArea.X;
            driver.Game.Engine_KeyDown(DXKeys.Right);
            driver.Frames(10);
            driver.Game.Engine_KeyUp(DXKeys.Right);
            // Ten frames with Right held must move the camera to the right of where the drag left
            // it.
            Assert.True(DXScene.Current.CameraArea.X > x, "the camera stays at " + x);
        }
    }
}
