// Stand-in for the DXVision engine: the platform layer. It runs a game in ONE Windows Forms window that draws
// every visible object as its outline and its text (DXScene.Engine_Draw) and passes mouse and keys to the game;
// without a display it runs the same loop headless. The nested types name the platform families.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DXVision
{
    public abstract class DXPlatform
    {
        /// <summary>Desktop Windows platform family (the DirectX desktop platform is one).</summary>
        public class Windows : DXPlatform { }
        public class Android : DXPlatform { }
        public class Linux : DXPlatform { }
        public class Mac : DXPlatform { }
        public class Web : DXPlatform { }

        /// <summary>Frame period of the loop: 60 frames a second.</summary>
        const double FrameMs = 1000.0 / 60.0;

        public static DXPlatform Current { get; set; }

        readonly CursorManager cursorManager = new CursorManager();
        GameWindow window;

        protected DXPlatform()
        {
            Current = this;
        }

        public IDXNativeCursorManager GetCursorManager()
        {
            return cursorManager;
        }

        /// <summary>The control the game draws into (null while headless or not running).</summary>
        public Control GetRenderer()
        {
            return window;
        }

        /// <summary>True when a window can be shown: on Unix an X display must be named.</summary>
        static bool HasDisplay()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
            return Environment.UserInteractive;
        }

        /// <summary>Runs the game until it is disposed: in a window, or headless without a display.</summary>
        internal void Run(DXGame game)
        {
            Current = this;
            if (HasDisplay())
            {
                GameWindow form = null;
                try
                {
                    form = new GameWindow(game, true);
                }
                catch (Exception e)
                {
                    DXLog.Write("No window could be created, running headless", e);
                }
                if (form != null)
                {
                    window = form;
                    game.Window = form;
                    game.Engine_Start();
                    form.StartLoop();
                    Application.Run(form);
                    window = null;
                    game.Window = null;
                    if (!game.Disposing)
                        game.Dispose();
                    return;
                }
            }
            RunHeadless(game);
        }

        static void RunHeadless(DXGame game)
        {
            game.Engine_Start();
            double next = DXHelper_Environment.Ticks + FrameMs;
            while (!game.Disposing)
            {
                RunFrame(game);
                next = DXTimer.Wait(next, FrameMs, 1u);
            }
        }

        /// <summary>Runs one frame; an error in it is logged and the game goes on with the next frame.</summary>
        static void RunFrame(DXGame game)
        {
            try
            {
                game.Engine_Frame();
            }
            catch (Exception e) when (!DXGame.IsDebuggerAttached)
            {
                DXLog.Write("Error in frame " + game.FrameInt, e);
            }
        }

        /// <summary>Runs the game in a borderless child form driven by the caller's message loop.</summary>
        internal IntPtr RunAsControl(DXGame game)
        {
            Current = this;
            var form = new GameWindow(game, false);
            window = form;
            game.Window = form;
            game.Engine_Start();
            form.StartLoop();
            return form.Handle;
        }

        /// <summary>The game's window: a timer runs the frames; each paint draws the current scene.</summary>
        internal sealed class GameWindow : Form
        {
            readonly DXGame game;
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            internal GameWindow(DXGame game, bool topLevel)
            {
                this.game = game;
                DoubleBuffered = true;
                KeyPreview = true;
                BackColor = Color.Black;
                if (topLevel)
                {
                    Text = "DXVision";
                    StartPosition = FormStartPosition.CenterScreen;
                    ClientSize = DXScreenParameters.Current.RenderArea.Size;
                    if (DXScreenParameters.Current is DXScreenParameters_Window && DXScreenParameters_Window.Current.FullBorderless)
                        FormBorderStyle = FormBorderStyle.None;
                }
                else
                {
                    TopLevel = false;
                    FormBorderStyle = FormBorderStyle.None;
                }
                timer.Interval = (int)FrameMs;
                timer.Tick += OnTick;
            }

            /// <summary>Closes the window from any thread.</summary>
            internal void Engine_Close()
            {
                if (IsDisposed)
                    return;
                if (InvokeRequired)
                    BeginInvoke(new Action(Close));
                else
                    Close();
            }

            internal void StartLoop()
            {
                DXScreenParameters.Current.Engine_SetRenderSize(ClientSize);
                timer.Start();
            }

            void OnTick(object sender, EventArgs e)
            {
                if (game.Disposing)
                {
                    timer.Stop();
                    return;
                }
                RunFrame(game);
                DXInputState.Current.Engine_SetMouseWheel(0);
                Invalidate();
            }

            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                if (ClientSize.Width > 0 && ClientSize.Height > 0)
                    DXScreenParameters.Current.Engine_SetRenderSize(ClientSize);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(BackColor);
                if (!game.Visible)
                    return;
                try
                {
                    lock (DXGame.SyncDrawing)
                        DXScene.Current?.Engine_Draw(e.Graphics);
                }
                catch (Exception ex) when (!DXGame.IsDebuggerAttached)
                {
                    DXLog.Write("Error drawing the scene", ex);
                }
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                timer.Stop();
                base.OnFormClosed(e);
                if (!game.Disposing)
                    game.Dispose();
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                game.Engine_MouseMove(e.Location);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                DXMouseState.TButton button;
                if (ToButton(e.Button, out button))
                    game.Engine_MouseDown(e.Location, button);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                DXMouseState.TButton button;
                if (ToButton(e.Button, out button))
                    game.Engine_MouseUp(e.Location, button);
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);
                DXInputState.Current.Engine_SetMouseWheel(e.Delta);
                game.Engine_MouseWheel(e.Location, e.Delta);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                DXInputState.Current.Engine_SetModifiers(e.Shift, e.Control, e.Alt);
                game.Engine_KeyDown(ToKey(e.KeyCode));
            }

            protected override void OnKeyUp(KeyEventArgs e)
            {
                base.OnKeyUp(e);
                DXInputState.Current.Engine_SetModifiers(e.Shift, e.Control, e.Alt);
                game.Engine_KeyUp(ToKey(e.KeyCode));
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                base.OnKeyPress(e);
                game.Engine_KeyPress(e.KeyChar);
            }

            protected override void OnDeactivate(EventArgs e)
            {
                base.OnDeactivate(e);
                DXInputState.Current.Engine_Reset();
            }

            protected override bool IsInputKey(Keys keyData)
            {
                return true;
            }

            static bool ToButton(MouseButtons buttons, out DXMouseState.TButton button)
            {
                switch (buttons)
                {
                    case MouseButtons.Left: button = DXMouseState.TButton.Left; return true;
                    case MouseButtons.Right: button = DXMouseState.TButton.Right; return true;
                    case MouseButtons.Middle: button = DXMouseState.TButton.Middle; return true;
                    case MouseButtons.XButton1: button = DXMouseState.TButton.XButton1; return true;
                    case MouseButtons.XButton2: button = DXMouseState.TButton.XButton2; return true;
                    default: button = DXMouseState.TButton.Left; return false;
                }
            }

            /// <summary>DXKeys carry the Windows virtual-key codes; the Control key reads as DXKeys.Control.</summary>
            static DXKeys ToKey(Keys keyCode)
            {
                if (keyCode == Keys.ControlKey || keyCode == Keys.LControlKey || keyCode == Keys.RControlKey)
                    return DXKeys.Control;
                if (keyCode == Keys.LShiftKey || keyCode == Keys.RShiftKey)
                    return DXKeys.ShiftKey;
                return (DXKeys)(int)keyCode;
            }
        }

        /// <summary>Cursors are kept as descriptions of where they came from; the window shows the system arrow.</summary>
        sealed class CursorManager : IDXNativeCursorManager
        {
            public object LoadNativeCursorFromFile(string path, SizeF hotSpot)
            {
                return new NativeCursor(path, null, hotSpot);
            }

            public object CreateNativeCursorFromBitmap(Bitmap bitmap, Size size, Point hotSpot)
            {
                return new NativeCursor(null, size, new SizeF(size.Width == 0 ? 0 : (float)hotSpot.X / size.Width, size.Height == 0 ? 0 : (float)hotSpot.Y / size.Height));
            }
        }

        sealed class NativeCursor
        {
            internal readonly string File;
            internal readonly Size? Size;
            internal readonly SizeF HotSpot;

            internal NativeCursor(string file, Size? size, SizeF hotSpot)
            {
                File = file;
                Size = size;
                HotSpot = hotSpot;
            }

            public override string ToString()
            {
                return "Cursor " + (File ?? Size.ToString()) + " @" + HotSpot;
            }
        }
    }
}
