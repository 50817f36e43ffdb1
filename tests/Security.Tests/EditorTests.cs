/*
 * Tests the level editor: one launches the game with -editor under mono as a separate process and
 * reads its error output, the rest build FMain in this process, each through NewDomain.Run, and
 * drive it. Those reach the form's private controls and handlers by reflection with Field and
 * Invoke, call a handler as the window would get an event, and pump the message loop with Pump so
 * the editor can react. NewProject comes first in each, as it shows the form and starts a new
 * project before DXProject.Current and DXScene.Current are read.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DXVision;
using Xunit;
using ZX.Editor;

namespace Security.Tests
{
    public class EditorTests
    {
        [Fact]
        public void TheEditorsStartOpensItsFormWithoutAnError()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // mono runs Security.exe from the test's base directory, with both output streams
            // redirected so they can be read here.
            var start = new ProcessStartInfo("mono", "Security.exe -editor")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            var log = new System.Text.StringBuilder();
            using (var editor = Process.Start(start))
            {
                // Only the error stream is logged; standard output is read too, which keeps its
                // pipe drained, but discarded.
                editor.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
                editor.BeginErrorReadLine();
                editor.BeginOutputReadLine();
                // The editor gets a fixed 15 seconds; it must still be running then, and is killed
                // before the log is checked.
                Thread.Sleep(15000);
                bool running = !editor.HasExited;
                if (running)
                    editor.Kill();
                // WaitForExit without a timeout also waits for the redirected streams to end, so
                // the log is complete.
                editor.WaitForExit();

                Assert.True(running, "the editor closed by itself: " + log);
                Assert.Contains("FMain Started", log.ToString());
                Assert.DoesNotContain("Exception", log.ToString());
            }
        }

        [Fact]
        public void UnitsAndBuildingsArePlacedSelectedMovedAndDeleted()
        {
            NewDomain.Run(PlaceSelectMoveAndDelete);
        }

        static void PlaceSelectMoveAndDelete()
        {
            // Standard error is captured so any message containing Exception written during the
            // test fails it at the end.
            var errors = new System.IO.StringWriter();
            Console.SetError(errors);
            var editor = NewProject();
            Field<TabControl>(editor, "mainTabs").SelectedTab = Field<TabPage>(editor, "mapEditorTab");
            var map = Field<Form>(editor, "editorControl");
            var list = Field<ListBox>(editor, "EntityList");
            foreach (var name in new[] { "SoldierRegular", "Farm" })
            {
                var entity = Place(editor, name);
                Assert.Contains(entity, list.Items.Cast<DXEntity>());

                // A click on it selects it; a drag moves it three cells.
                editor.Editor.EditObject = null;
                var cell = entity.Cell;
                var from = Pixel(entity.Position);
                // A move before the press lets the map see the entity under the pointer.
                Mouse(map, "OnMouseMove", MouseButtons.None, from);
                Mouse(map, "OnMouseDown", MouseButtons.Left, from);
                // EditObject was cleared just before, so this proves the press selected the
                // entity.
                Assert.Same(entity, editor.Editor.EditObject?.Entity);
                var to = Pixel(new PointF(entity.Position.X + 3, entity.Position.Y));
                // The drag goes in four equal steps with integer division: from x 100 to 196 it
                // passes 124, 148, 172 and 196.
                for (int i = 1; i <= 4; i++)
                    Mouse(map, "OnMouseMove", MouseButtons.Left, new Point(from.X + (to.X - from.X) * i / 4, from.Y + (to.Y - from.Y) * i / 4));
                Mouse(map, "OnMouseUp", MouseButtons.Left, to);
                Assert.Equal(new Point(cell.X + 3, cell.Y), entity.Cell);

                // Delete on the map takes the selected entity out of the level and the list.
                Invoke(map, "OnKeyUp", new KeyEventArgs(Keys.Delete));
                Pump(10);
                Assert.DoesNotContain(entity, editor.Level.Entities);
                Assert.DoesNotContain(entity, list.Items.Cast<DXEntity>());
            }
            Assert.DoesNotContain("Exception", errors.ToString());
        }

        [Fact]
        public void EachEntityDoubleClickedInTheListOfASavedProjectIsCentred()
        {
            NewDomain.Run(CentreEachListed);
        }

        static void CentreEachListed()
        {
            var editor = NewProject();
            var list = Field<ListBox>(editor, "EntityList");
            // Saved as File > Save saves an opened project (the map drawer's entities leave the level and come back), in a
            // folder of this run, with the editor's configuration (its recent files, under ApplicationData on Mono), and
            // opened again: it keeps its command centre.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Security.Tests", Guid.NewGuid().ToString("N"));
            // The old value is kept to be restored; null if it was unset, which
            // SetEnvironmentVariable then removes again.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            string saved = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(folder).FullName, "Saved.tablevel");
            // SaveProject and OpenProject are the form's private methods, called with the file's
            // path.
            Invoke(editor, "SaveProject", saved);
            Invoke(editor, "OpenProject", saved);
            Assert.Single(editor.Level.Entities.OfType<ZX.Entities.CommandCenter>());
            // The process's own again (the game's saves folder, that a new domain keeps).
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            System.IO.Directory.Delete(folder, true);
            // The map drawer's entities too (shown but locked), listed after the placed ones; not its unnamed logic entity.
            foreach (var entity in list.Items.Cast<DXEntity>().Where(e => !string.IsNullOrEmpty(e.TemplateName)).ToList())
            {
                Assert.NotNull(entity.SceneObject?.Scene);
                list.SelectedItem = entity;
                // The list is passed as sender, as a real double-click would pass it.
                Invoke(editor, "OnEntityListDoubleClick", list, EventArgs.Empty);
                var centre = DXWorldGrid.ScenePointFromWorldPoint(entity.Position);
                // The camera centre must lie within one unit on each axis of the entity's scene
                // point.
                Assert.True(Math.Abs(DXScene.Current.CameraCenter.X - centre.X) < 1 && Math.Abs(DXScene.Current.CameraCenter.Y - centre.Y) < 1, entity + " at " + DXScene.Current.CameraCenter);
            }
            // A right click on the last one (in the middle of the map window), where no placed entity stands, raises nothing.
            var map = Field<Form>(editor, "editorControl");
            Mouse(map, "OnMouseDown", MouseButtons.Right, new Point(map.ClientSize.Width / 2, map.ClientSize.Height / 2));
        }

        [Fact]
        public void AGeneratorsPropertiesOpenAndTheNewIdHolds()
        {
            NewDomain.Run(EditGeneratorId);
        }

        static void EditGeneratorId()
        {
            var editor = NewProject();
            Field<TabControl>(editor, "mainTabs").SelectedTab = Field<TabPage>(editor, "mapEditorTab");
            var map = Field<Form>(editor, "editorControl");
            // Placed away from the level's command centre, which would cover it.
            DXScene.Current.CameraCenter = DXWorldGrid.ScenePointFromWorldPoint(new PointF(140, 140));
            var generator = Place(editor, "UnitGenerator");
            // Right click on it (the pointer there, as the menu looks for a list row under it), Properties:
            // the dialog's Generator ID row takes C and the dialog is closed.
            var at = Pixel(generator.Position);
            Cursor.Position = map.PointToScreen(at);
            Mouse(map, "OnMouseMove", MouseButtons.None, at);
            Mouse(map, "OnMouseDown", MouseButtons.Right, at);
            var properties = Field<ToolStripMenuItem>(editor, "PropertiesMenuItem");
            Assert.True(properties.Enabled);
            bool edited = false;
            // PerformClick returns only once the properties dialog has closed, so the edit runs
            // from a timer whose ticks reach it every 100 ms while the dialog is open.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FEditObject>().FirstOrDefault(f => f.Visible);
                // Until the dialog is visible, each tick just returns and the next tries again.
                if (dialog == null)
                    return;
                timer.Stop();
                // Climbs to the root so the search covers every category of the grid.
                var root = dialog.propertyGrid.SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                dialog.propertyGrid.SelectedGridItem = Items(root).First(i => i.PropertyDescriptor?.Name == "ID");
                // SetValue is called by name on the grid item with the text C, as if typed.
                Invoke(dialog.propertyGrid.SelectedGridItem, "SetValue", "C", null);
                edited = true;
                dialog.Close();
            };
            timer.Start();
            properties.PerformClick();
            Assert.True(edited);
            Assert.Equal("C", generator.GetComponent<ZX.Components.CUnitGenerator>().Configuration.Name);
        }

        [Fact]
        public void ResourcesArePaintedOnTheMap()
        {
            NewDomain.Run(PaintGold);
        }

        static void PaintGold()
        {
            var editor = NewProject();
            Field<TabControl>(editor, "mainTabs").SelectedTab = Field<TabPage>(editor, "mapEditorTab");
            var map = Field<Form>(editor, "editorControl");
            // The painters tab, the resources painter, a click on its gold pencil; a click on a cell paints it.
            var modes = Field<TabControl>(editor, "MapModeTabs");
            modes.SelectedTab = Field<TabPage>(editor, "paintersTab");
            Pump(10);
            var painters = Field<CheckedListBox>(editor, "PainterList");
            // The one ZXPainterObjects painter in the list is selected; Single throws if there is
            // none or more than one.
            painters.SelectedItem = painters.Items.OfType<ZX.GameSystems.ZXPainterObjects>().Single();
            Pump(10);
            var pencils = Field<DataGridView>(editor, "PencilGrid");
            var gold = pencils.Rows.Cast<DataGridViewRow>().Single(r => ((DXLevelEditorPencil)r.Tag).Value.Equals(ZX.ZXMapLayerObjectType.MineralGold));
            // Column 1's displayed rectangle in the gold row; its centre is pressed and released
            // through the grid's own handlers.
            var r = pencils.GetCellDisplayRectangle(1, gold.Index, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Invoke(pencils, "OnMouseDown", click);
            Invoke(pencils, "OnMouseUp", click);
            Pump(2);
            // The cell under the camera centre, truncated: world point (140.7, 139.2) gives cell
            // (140, 139); its middle, plus 0.5 on each axis, is clicked.
            var cell = Point.Truncate(DXWorldGrid.WorldPointFromScenePoint(DXScene.Current.CameraCenter));
            var at = Pixel(new PointF(cell.X + 0.5f, cell.Y + 0.5f));
            Mouse(map, "OnMouseMove", MouseButtons.None, at);
            Mouse(map, "OnMouseDown", MouseButtons.Left, at);
            Assert.Equal(ZX.ZXMapLayerObjectType.MineralGold, editor.MapDrawer.LayerObjects[cell.X, cell.Y]);
        }

        [Fact]
        public void ARangeCheckedPropertyRefusesAValueOutOfRange()
        {
            NewDomain.Run(EditGenerationSpeed);
        }

        static void EditGenerationSpeed()
        {
            var editor = NewProject();
            // A new level event is added and becomes the selected object of eventPropertyGrid.
            Invoke(editor, "OnAddLevelEventClick", null, EventArgs.Empty);
            var grid = Field<PropertyGrid>(editor, "eventPropertyGrid");
            var levelEvent = (ZX.GameSystems.ZXLevelEvent)grid.SelectedObject;
            // A value typed into the Generation Speed row, [PropValidatorRange(1, 12)].
            var root = grid.SelectedGridItem;
            while (root.Parent != null)
                root = root.Parent;
            // Searches the whole tree from the root for the GenerationSpeed row.
            grid.SelectedGridItem = Items(root).First(i => i.PropertyDescriptor?.Name == "GenerationSpeed");
            Action<string> type = text => Invoke(grid.SelectedGridItem, "SetValue", text, null);
            // 8 lies within 1 to 12 and is kept; 50 is refused and leaves 8.
            type("8");
            Assert.Equal(8, levelEvent.GenerationSpeed);
            type("50");
            Assert.Equal(8, levelEvent.GenerationSpeed);

            // Copied and pasted in the level events' list, an entity of the map selected in its own list, it stands there twice.
            var entities = Field<ListBox>(editor, "EntityList");
            entities.SelectedIndex = entities.Items.Count - 1;
            Invoke(editor, "OnLevelEventListKeyUp", null, new KeyEventArgs(Keys.Control | Keys.C));
            Invoke(editor, "OnLevelEventListKeyUp", null, new KeyEventArgs(Keys.Control | Keys.V));
            Assert.Equal(2, editor.LevelExtension.LevelEvents.Count);
        }

        /// <summary>
        /// Yields the item and then, depth first, everything below it: a root with children A
        /// (holding A1) and B gives root, A, A1, B.
        /// </summary>
        static System.Collections.Generic.IEnumerable<GridItem> Items(GridItem item)
        {
            return new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Items));
        }

        /// <summary>
        /// Designer mode is set before FMain is built; the form is shown and given 60 pumped
        /// frames, about a second, before New Project is clicked.
        /// </summary>
        static FMain NewProject()
        {
            DXGame.IsInDesigner = true;
            var editor = new FMain();
            editor.Show();
            Pump(60);
            Invoke(editor, "OnNewProjectClicked", null, EventArgs.Empty);
            Pump(10);
            return editor;
        }

        /// <summary>From the palette: its category, its template, Place.</summary>
        static DXEntity Place(FMain editor, string name)
        {
            var template = DXProject.Current.EntityTemplateFromName(name);
            var categories = Field<ComboBox>(editor, "CategoryComboBox");
            categories.SelectedItem = categories.Items.Cast<DXProjectCategory>().First(c => c.EntityTemplates.Contains(template));
            Field<ComboBox>(editor, "TemplateComboBox").SelectedItem = template;
            Field<Button>(editor, "addEntityButton").PerformClick();
            Pump(10);
            var entity = editor.Level.Entities.Last();
            Assert.Same(template, entity.Template);
            return entity;
        }

        static Point Pixel(PointF world)
        {
            return Point.Round(DXScene.Current.Engine_RootToPixel(DXWorldGrid.ScenePointFromWorldPoint(world)));
        }

        /// <summary>The map window's own handler of a mouse event, as the window gets it.</summary>
        static void Mouse(Form map, string handler, MouseButtons button, Point pixel)
        {
            // A click count of one and no wheel delta; two frames are pumped after.
            Invoke(map, handler, new MouseEventArgs(button, 1, pixel.X, pixel.Y, 0));
            Pump(2);
        }

        /// <summary>
        /// Each frame handles pending window messages and then sleeps 16 ms, so 10 frames take at
        /// least 160 ms.
        /// </summary>
        static void Pump(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Application.DoEvents();
                Thread.Sleep(16);
            }
        }

        /// <summary>
        /// Finds public or private instance fields by name; a private field of a base class is not
        /// found, and a missing field ends in a NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Finds the method by name only, so an overloaded name throws AmbiguousMatchException;
        /// exceptions from the call come wrapped in TargetInvocationException.
        /// </summary>
        static void Invoke(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }
}
