using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Threading;
using DXVision;
using DXVision.GUI;

namespace Security.Tests
{
    /// <summary>Runs the game's frames in the test's process and plays a user's actions. The game starts
    /// once a process, as the program does; each test begins at the title menu.</summary>
    sealed class GameDriver
    {
        public readonly GameMain Game;
        static GameDriver instance;

        public static GameDriver AtTitleMenu()
        {
            if (instance == null)
                instance = new GameDriver();
            else if (!(instance.Game.CurrentGameSystem is MainMenuSystem))
            {
                // As from the pause menu: the game paused, what its last frame queued runs before the level goes.
                instance.Game.Paused = true;
                instance.Frames(1);
                instance.Game.ReturnToMainMenu(null, true);
            }
            instance.WaitFor<MainMenuSystem>();
            // The menu fades its buttons in two seconds after it is shown.
            instance.Frames(160);
            return instance;
        }

        GameDriver()
        {
            // Saves, account and configuration of this run only (ApplicationData under Mono); a new domain keeps them, as a new process would.
            string run = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Security.Tests");
            if (Environment.GetEnvironmentVariable("XDG_CONFIG_HOME")?.StartsWith(run) != true)
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(run, Guid.NewGuid().ToString("N")));
            Launcher.Platform = new DXPlatform_Desktop.DXPlatform_DirectX();
            Game = new GameMain();
            Game.Engine_Start();
        }

        DXObject closedModal;

        public void Frames(int n)
        {
            for (int i = 0; i < n && !Game.Disposing; i++)
            {
                Game.Engine_Frame();
                Thread.Sleep(16);
                // A survival's generator names are hidden, so its "Missing Generator" window opens now and then (README): read and closed.
                var modal = DXModalScreen.Engine_TopModal;
                if (modal != null && modal != closedModal && Tree(modal).OfType<DXTextObject>().Any(t => t.Text?.StartsWith("Missing Generator") == true))
                {
                    closedModal = modal;
                    Key(DXKeys.Return);
                }
            }
        }

        static IEnumerable<DXObject> Tree(DXObject o)
        {
            return new[] { o }.Concat(o.Children.ToList().SelectMany(Tree));
        }

        static bool Shown(DXObject o)
        {
            for (; o != null; o = o.Parent)
                if (!o.Visible) return false;
            return true;
        }

        public IEnumerable<DXObject> Shown() => Tree(DXScene.Current.Engine_ScreenLayer).Concat(Tree(DXScene.Current.RootObject)).Where(Shown);

        /// <summary>The shown button whose Activated handler is the named method (or lambda of it).</summary>
        public DXButton Button(string handler)
        {
            var field = typeof(DXButton).GetField("Activated", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return Shown().OfType<DXButton>().LastOrDefault(b => (field.GetValue(b) as Delegate)?.GetInvocationList().Any(d => d.Method.Name.Contains(handler)) == true);
        }

        public void Click(string handler)
        {
            var button = Button(handler) ?? throw new InvalidOperationException("no button " + handler);
            button.Activate();
            Frames(10);
        }

        public void Key(DXKeys key)
        {
            Game.Engine_KeyDown(key);
            Frames(1);
            Game.Engine_KeyUp(key);
            Frames(10);
        }

        /// <summary>A click of the mouse button at the window point under the world point p.</summary>
        public void ClickAt(System.Drawing.PointF p, DXMouseState.TButton button)
        {
            var pixel = MoveTo(p);
            Game.Engine_MouseDown(pixel, button);
            Frames(1);
            Game.Engine_MouseUp(pixel, button);
            Frames(1);
        }

        /// <summary>The mouse moved to the window point under the world point p.</summary>
        public Point MoveTo(System.Drawing.PointF p)
        {
            var pixel = Point.Round(DXScene.Current.Engine_RootToPixel(DXWorldGrid.ScenePointFromWorldPoint(p)));
            Game.Engine_MouseMove(pixel);
            Frames(2);
            return pixel;
        }

        public void Type(string text)
        {
            Shown().OfType<DXEditBoxObject>().Last().Text = "";
            foreach (char c in text)
                Game.Engine_KeyPress(c);
        }

        /// <summary>Back at the title menu (after a save and exit), the newest save loaded.</summary>
        public T LoadTheSave<T>() where T : class
        {
            WaitFor<MainMenuSystem>();
            Frames(160);
            Click("ClicLoadGame");
            Key(DXKeys.Return);
            return WaitFor<T>();
        }

        /// <summary>Runs frames until the game shows the system T, loaded.</summary>
        public T WaitFor<T>(int seconds = 180) where T : class
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!(Game.CurrentGameSystem is T && !Game.IsLoading) && clock.Elapsed.TotalSeconds < seconds)
                Frames(1);
            return Game.IsLoading ? null : Game.CurrentGameSystem as T;
        }
    }
}
