// Stand-in for the DXVision engine: the scene. It holds the world root object (seen through the camera) and the
// screen layer (GUI, in window pixels); each frame it advances animations, scripts and effects and runs the objects'
// render hooks; it dispatches mouse and keys to the object under the pointer / the focused object; Engine_Draw draws
// every visible object as its outline and its text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using DXVision.GUI;

namespace DXVision
{
    public class DXScene
    {
        /// <summary>Height of the virtual screen the game is designed for, in virtual units.</summary>
        private const float VirtualHeight = 720f;

        private static DXScene _Current;

        /// <summary>The scene shown (created on first use).</summary>
        public static DXScene Current
        {
            get => _Current ?? (_Current = new DXScene());
            set => _Current = value;
        }

        /// <summary>The window's render area, in pixels (the screen parameters' render area).</summary>
        public static RectangleF ScreenArea
        {
            get
            {
                RectangleF r = DXScreenParameters.Current.RenderArea;
                return r.Width > 0 && r.Height > 0 ? r : new RectangleF(0, 0, 1280, 720);
            }
        }
        /// <summary>Pixels per virtual unit (the screen height over 720).</summary>
        public static float ScreenVirtualUnit => ScreenArea.Height / VirtualHeight;
        public static float ScreenVirtualRatio => ScreenVirtualUnit;
        public static float Unit => ScreenVirtualUnit;
        public static SizeF ScreenVirtualSize => new SizeF(ScreenArea.Width / ScreenVirtualUnit, VirtualHeight);
        public static RectangleF ScreenVirtualArea => new RectangleF(PointF.Empty, ScreenVirtualSize);
        public static DXQuality4Type ShaderQuality { get; set; }

        private DXObject _Root;
        private readonly DXObject _Screen = new DXObject("Screen");
        private readonly DXObject _PostProcessingObject = new DXObject("PostProcessing");
        private readonly List<DXScript> _Scripts = new List<DXScript>();
        private readonly List<Func<double, bool>> _Effects = new List<Func<double, bool>>();
        private readonly List<Action> _Deferred = new List<Action>();
        private readonly Stopwatch _Clock = Stopwatch.StartNew();
        private long _LastTicks = -1;
        private RectangleF _CameraArea = ScreenArea;
        private HashSet<DXObject> _Hovered = new HashSet<DXObject>();
        private DXObject _PressedObject;
        private DXObject _DragObject;
        private Point _DragLast;
        private int _SceneThread = -1;

        public DXScene()
        {
            _Root = new DXObject("Root");
            _Root.Engine_SetScene(this);
            _Screen.Size = ScreenArea.Size;
            _Screen.Engine_SetScene(this);
            _Current = this;
        }

        // ---- objects ----
        /// <summary>The world root, drawn through the camera.</summary>
        public DXObject RootObject => _Root;
        /// <summary>The object holding the keyboard focus (an edit box clicked last).</summary>
        internal DXObject FocusedObject { get; set; }

        /// <summary>Makes root the scene's world root object.</summary>
        public void Init(DXObject root)
        {
            if (root == null) return;
            if (_Root != null && _Root != root) _Root.Engine_SetScene(null);
            root.RemoveFromParent();
            _Root = root;
            _CameraArea = ScreenArea;
            _Screen.Size = ScreenArea.Size;
            root.Engine_SetScene(this);
        }

        /// <summary>Removes every object (world and screen layer), scripts and effects (the post-processing hook too).</summary>
        public void Clear(bool disposeObjects)
        {
            _Screen.RemoveAllChildren();
            if (_Root != null) _Root.Engine_SetScene(null);
            _Root = new DXObject("Root");
            _Root.Engine_SetScene(this);
            _Scripts.Clear();
            _Effects.Clear();
            OnPostProcessing = null;
            _Hovered.Clear();
            _PressedObject = null;
            FocusedObject = null;
            ModalStackClear();
        }

        private static void ModalStackClear()
        {
            DXModalScreen.Engine_Forget();
        }

        /// <summary>Adds an object to the screen layer (window pixel coordinates), above the world, or to parent when given.</summary>
        public void AddObject(DXObject o, DXObject parent = null)
        {
            (parent ?? _Screen).AddObject(o);
        }

        internal DXObject Engine_ScreenLayer => _Screen;

        public DXObject ObjectByID(string id)
        {
            return _Screen.ObjectByID(id) ?? (_Root?.ID == id ? _Root : _Root?.ObjectByID(id));
        }

        internal void Engine_ObjectRemoved(DXObject o)
        {
            _Hovered.Remove(o);
            o.Engine_MouseOver = false;
            if (_PressedObject == o) _PressedObject = null;
            if (_DragObject == o) _DragObject = null;
            if (FocusedObject == o) FocusedObject = null;
        }

        internal void Engine_Defer(Action a)
        {
            lock (_Deferred) _Deferred.Add(a);
        }

        internal void Engine_AddEffect(Func<double, bool> effect)
        {
            _Effects.Add(effect);
        }

        // ---- camera: the part of the root's coordinates shown in the screen area ----
        public RectangleF CameraArea
        {
            get => _CameraArea;
            set
            {
                if (value.Width > 0 && value.Height > 0) _CameraArea = value;
            }
        }

        public PointF CameraCenter
        {
            get => new PointF(_CameraArea.X + _CameraArea.Width / 2, _CameraArea.Y + _CameraArea.Height / 2);
            set => _CameraArea = new RectangleF(value.X - _CameraArea.Width / 2, value.Y - _CameraArea.Height / 2, _CameraArea.Width, _CameraArea.Height);
        }

        /// <summary>Centres the camera on a point with the given width (the height follows the screen's shape).</summary>
        public void SetCameraCenter(PointF center, float width)
        {
            if (width <= 0) width = _CameraArea.Width;
            float height = width * ScreenArea.Height / ScreenArea.Width;
            _CameraArea = new RectangleF(center.X - width / 2, center.Y - height / 2, width, height);
        }

        internal PointF Engine_RootToPixel(PointF p)
        {
            float f = ScreenArea.Width / _CameraArea.Width;
            return new PointF(ScreenArea.X + (p.X - _CameraArea.X) * f, ScreenArea.Y + (p.Y - _CameraArea.Y) * f);
        }

        internal PointF Engine_PixelToRoot(PointF p)
        {
            float f = _CameraArea.Width / ScreenArea.Width;
            return new PointF(_CameraArea.X + (p.X - ScreenArea.X) * f, _CameraArea.Y + (p.Y - ScreenArea.Y) * f);
        }

        /// <summary>The pointer position in the root's (world scene) coordinates.</summary>
        public PointF MousePosition => Engine_PixelToRoot(DXInputState.Current.Mouse.WindowPosition);

        // ---- look and post processing (kept as values; nothing is drawn but outlines) ----
        public Color BackgroundColor { get; set; } = Color.Black;
        public bool GlobalLightEnable { get; set; }
        public Color GlobalLightColor { get; set; } = Color.White;
        public float GlobalLightZ { get; set; }
        public bool GlobalLightUseMaxValue { get; set; }
        public float GlobalLightUseMaxDimension { get; set; }
        public float PostProcessingMaxZ { get; set; } = float.MaxValue;
        /// <summary>Called each frame with the object standing for the rendered screen below PostProcessingMaxZ.</summary>
        public Action<DXObject> OnPostProcessing { get; set; }
        public event Action EventPreRender;

        // ---- time ----
        /// <summary>Milliseconds the scene has run.</summary>
        public int VirtualTimeInt { get; private set; }
        /// <summary>Milliseconds of the last frame.</summary>
        public int ElapsedTime { get; private set; } = 16;
        /// <summary>The frame rate relative to 60 fps (1 at 60 fps).</summary>
        public float FrameSpeed => ElapsedTime <= 0 ? 1f : (1000f / 60f) / ElapsedTime;
        /// <summary>The last frame's length relative to a 60 fps frame.</summary>
        public float Factor60FPS => ElapsedTime / (1000f / 60f);
        /// <summary>Frames run so far.</summary>
        public int Render_Iteration { get; private set; }

        /// <summary>Starts a script; the scene advances it each frame until it ends.</summary>
        public void StartScript(DXScript script)
        {
            if (script == null) return;
            script.Start();
            if (!_Scripts.Contains(script)) _Scripts.Add(script);
        }

        /// <summary>Checks that the caller runs on the scene's frame thread (the thread of the last frame).</summary>
        public void CheckSceneThread()
        {
            if (_SceneThread != -1 && _SceneThread != System.Threading.Thread.CurrentThread.ManagedThreadId)
                Debug.WriteLine("DXScene: called outside the scene thread");
        }

        /// <summary>True when the caller is not the scene's frame thread (e.g. a loading thread) while frames run.</summary>
        internal bool Engine_IsOffSceneThread => _SceneThread != -1 && _SceneThread != System.Threading.Thread.CurrentThread.ManagedThreadId;

        /// <summary>Starts a frame, before the game's logic runs: the scene's time advances, so the whole frame sees one time.</summary>
        internal void Engine_StartFrame()
        {
            _SceneThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            long now = _Clock.ElapsedMilliseconds;
            int elapsed = _LastTicks < 0 ? 16 : (int)Math.Max(0, Math.Min(250, now - _LastTicks));
            _LastTicks = now;
            ElapsedTime = elapsed;
            VirtualTimeInt += elapsed;
        }

        /// <summary>One frame: animations, scripts and effects advance; then the render hooks run.</summary>
        public void Engine_Frame()
        {
            int elapsed = ElapsedTime;
            Render_Iteration++;
            DXInputState.Current.Engine_StartFrame(Render_Iteration);
            _Screen.Size = ScreenArea.Size;

            RunDeferred();
            foreach (var o in AllObjects().ToList())
            {
                var a = o.Engine_AnimationOrNull;
                if (a != null && a.Engine_IsRunning) a.Engine_Frame(o, elapsed);
            }
            foreach (var s in _Scripts.ToList())
            {
                if (s.Advance(elapsed)) _Scripts.Remove(s);
            }
            foreach (var e in _Effects.ToList())
            {
                if (e(elapsed)) _Effects.Remove(e);
            }
            RunDeferred();
            RenderScene();
            RunDeferred();
        }

        /// <summary>Runs the pre-render event, the objects' render hooks and the post-processing callback.</summary>
        public void RenderScene()
        {
            EventPreRender?.Invoke();
            _Root?.Engine_Render();
            _Screen.Engine_Render();
            if (OnPostProcessing != null)
            {
                _PostProcessingObject.Area = ScreenArea;
                OnPostProcessing(_PostProcessingObject);
            }
        }

        private void RunDeferred()
        {
            List<Action> list;
            lock (_Deferred)
            {
                if (_Deferred.Count == 0) return;
                list = _Deferred.ToList();
                _Deferred.Clear();
            }
            foreach (var a in list) a();
        }

        private IEnumerable<DXObject> AllObjects()
        {
            if (_Root != null)
            {
                yield return _Root;
                foreach (var d in Descendants(_Root)) yield return d;
            }
            foreach (var d in Descendants(_Screen)) yield return d;
        }

        private static IEnumerable<DXObject> Descendants(DXObject o)
        {
            var stack = new Stack<DXObject>();
            stack.Push(o);
            while (stack.Count > 0)
            {
                var x = stack.Pop();
                foreach (var c in x.Children)
                {
                    yield return c;
                    stack.Push(c);
                }
            }
        }

        // ---- hit testing ----
        /// <summary>Every visible object whose area contains the pixel point, topmost first (screen layer first).</summary>
        internal List<DXObject> ObjectsAtPixel(PointF p)
        {
            var list = new List<DXObject>();
            var top = DXModalScreen.Engine_TopModal;
            if (top != null && top.Scene == this)
            {
                HitAll(top, p, list);
                return list;
            }
            HitAll(_Screen, p, list);
            if (_Root != null) HitAll(_Root, p, list);
            return list;
        }

        private static void HitAll(DXObject o, PointF p, List<DXObject> list)
        {
            if (!o.Visible) return;
            bool inside = o.Width > 0 && o.Height > 0 && o.PixelArea.Contains(p);
            if (o.Clip && !inside) return;
            // Children above the parent: highest Z first, later added first.
            var children = o.Children.Select((c, i) => (c, i)).OrderByDescending(x => x.c.Z).ThenByDescending(x => x.i).Select(x => x.c).ToList();
            foreach (var c in children) HitAll(c, p, list);
            // An object picked as a unit's is not while the unit's physics is off: one taken out of play, as into a
            // building, shows but is not picked.
            if (inside && o.Engine_HasOwnPixels && !(o.PixelVisibilityMode == DXObject.TPixelVisibilityMode.Unit && o.Entity?.PhysicsDisabled == true)) list.Add(o);
        }

        /// <summary>The objects at the pointer, as found by the last pointer move.</summary>
        public List<DXObject> LastObjectsAtMousePixel { get; private set; } = new List<DXObject>();

        public List<DXObject> CurrentObjectsAtMousePixel => ObjectsAtPixel(DXInputState.Current.Mouse.WindowPosition);

        /// <summary>The topmost object taking the mouse under the pointer; the root when none does.</summary>
        public DXObject CurrentObjectAtMouse
        {
            get
            {
                var hit = CurrentObjectsAtMousePixel.FirstOrDefault(o => o.Engine_TakesMouse);
                if (hit != null) return hit;
                return DXModalScreen.Engine_TopModal ?? _Root;
            }
        }

        // ---- input ----
        /// <summary>True while a modal of this scene is open (it takes all the mouse input).</summary>
        private bool ModalOpen => DXModalScreen.Engine_TopModal?.Scene == this;

        private List<DXObject> MouseChain(PointF p)
        {
            var objects = ObjectsAtPixel(p);
            LastObjectsAtMousePixel = objects;
            var chain = new List<DXObject>();
            var hit = objects.FirstOrDefault(o => o.Engine_TakesMouse);
            for (var o = hit; o != null; o = o.Parent) chain.Add(o);
            return chain;
        }

        public bool Engine_MouseMove(Point p)
        {
            DXInputState.Current.Engine_SetMousePosition(p);
            if (_DragObject != null && DXInputState.Current.Mouse.LeftButtonPressed)
            {
                var last = _DragLast;
                _DragLast = p;
                _DragObject.Engine_Drag(last, p);
            }
            var chain = MouseChain(p);
            var now = new HashSet<DXObject>(chain);
            foreach (var o in _Hovered.Where(o => !now.Contains(o)).ToList()) o.Engine_MouseLeave();
            foreach (var o in chain.Where(o => !_Hovered.Contains(o)).Reverse().ToList()) o.Engine_MouseEnter();
            _Hovered = now;
            return chain.Count > 0 && chain[0] != _Root;
        }

        public bool Engine_MouseDown(Point p, DXMouseState.TButton button)
        {
            DXInputState.Current.Engine_SetMousePosition(p);
            DXInputState.Current.Engine_SetMouseButton(button, true);
            var chain = MouseChain(p);
            if (button == DXMouseState.TButton.Left)
            {
                var focus = chain.FirstOrDefault(o => o is DXEditBoxObject);
                if (FocusedObject != focus) FocusedObject = focus;
                _DragObject = chain.FirstOrDefault(o => o.MouseDragEnabled);
                _DragLast = p;
            }
            foreach (var o in chain)
            {
                if (!o.Visible) continue;
                if (o.Engine_MouseDown(button))
                {
                    if (button == DXMouseState.TButton.Left) _PressedObject = o;
                    return o != _Root || ModalOpen;
                }
            }
            return (chain.Count > 0 && chain[0] != _Root) || ModalOpen;
        }

        public bool Engine_MouseUp(Point p, DXMouseState.TButton button)
        {
            DXInputState.Current.Engine_SetMousePosition(p);
            DXInputState.Current.Engine_SetMouseButton(button, false);
            var chain = MouseChain(p);
            bool handled = false;
            if (button == DXMouseState.TButton.Left) _DragObject = null;
            if (button == DXMouseState.TButton.Left && _PressedObject != null)
            {
                var pressed = _PressedObject;
                _PressedObject = null;
                handled = pressed.Engine_MouseUp(button);
                if (chain.Contains(pressed)) return handled && pressed != _Root;
            }
            foreach (var o in chain)
            {
                if (o.Engine_MouseUp(button)) return o != _Root || ModalOpen;
            }
            return handled || ModalOpen;
        }

        public bool Engine_MouseWheel(Point p, int delta)
        {
            DXInputState.Current.Engine_SetMouseWheel(delta);
            foreach (var o in MouseChain(p))
            {
                if (o.Engine_MouseWheel(delta)) return true;
            }
            return ModalOpen;
        }

        private IEnumerable<DXObject> KeyTargets()
        {
            if (FocusedObject != null && FocusedObject.Scene == this) yield return FocusedObject;
            var top = DXModalScreen.Engine_TopModal;
            if (top != null && top.Scene == this)
            {
                yield return top;
                yield break;
            }
            yield return _Screen;
            if (_Root != null) yield return _Root;
        }

        public bool Engine_KeyDown(DXKeys key)
        {
            DXInputState.Current.Engine_SetKey(key, true);
            foreach (var o in KeyTargets().ToList())
            {
                if (o.Visible && o.Engine_KeyDown(key)) return true;
            }
            return false;
        }

        public bool Engine_KeyUp(DXKeys key)
        {
            DXInputState.Current.Engine_SetKey(key, false);
            foreach (var o in KeyTargets().ToList())
            {
                if (o.Visible && o.Engine_KeyUp(key)) return true;
            }
            return false;
        }

        public bool Engine_KeyPress(char c)
        {
            var f = FocusedObject;
            return f != null && f.Scene == this && f.PreComputedVisible && f.Engine_KeyPress(c);
        }

        // ---- drawing: outlines and texts only ----
        private static readonly Font DrawFont = new Font(FontFamily.GenericSansSerif, 9f);

        public void Engine_Draw(Graphics g)
        {
            g.Clear(BackgroundColor);
            try
            {
                if (_Root != null) DrawObject(g, _Root);
                DrawObject(g, _Screen);
            }
            catch (InvalidOperationException)
            {
                // The tree changed while it was drawn (a frame ran on another thread): the next paint draws it.
            }
        }

        private static void DrawObject(Graphics g, DXObject o)
        {
            if (!o.Visible || o.Opacity <= 0) return;
            var children = o.Children.Select((c, i) => (c, i)).OrderBy(x => x.c.Z).ThenBy(x => x.i).Select(x => x.c).ToList();
            foreach (var c in children.Where(c => c.DrawBeforeParent)) DrawObject(g, c);
            var r = o.PixelArea;
            bool sized = r.Width > 0 && r.Height > 0 && r.Width < 100000 && r.Height < 100000;
            if (sized)
            {
                Color color = o.Border != null ? o.Border.Color : Color.FromArgb(96, 160, 160, 160);
                using (var pen = new Pen(color))
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
            string text = o.Engine_Text;
            if (!string.IsNullOrEmpty(text) && Math.Abs(r.X) < 100000 && Math.Abs(r.Y) < 100000)
            {
                if (sized) g.DrawString(text, DrawFont, Brushes.White, r);
                else g.DrawString(text, DrawFont, Brushes.White, r.Location);
            }
            foreach (var c in children.Where(c => !c.DrawBeforeParent)) DrawObject(g, c);
        }

        /// <summary>Draws the scene into a new bitmap of the given size.</summary>
        public Bitmap RenderToBitmap(Size size)
        {
            var bmp = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (var g = Graphics.FromImage(bmp))
            {
                g.ScaleTransform(bmp.Width / Math.Max(1f, ScreenArea.Width), bmp.Height / Math.Max(1f, ScreenArea.Height));
                Engine_Draw(g);
            }
            return bmp;
        }

        /// <summary>Draws an object tree (outlines and texts) into a bitmap width pixels wide showing area of its coordinates.</summary>
        public static Bitmap RenderObjectToBitmap(DXObject o, int width, RectangleF area)
        {
            if (area.Width <= 0 || area.Height <= 0) area = o.InnerArea;
            int height = Math.Max(1, (int)Math.Round(width * area.Height / Math.Max(1e-6f, area.Width)));
            var bmp = new Bitmap(Math.Max(1, width), height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                float f = width / area.Width;
                g.ScaleTransform(f, f);
                g.TranslateTransform(-area.X, -area.Y);
                using (var pen = new Pen(Color.Gray, 1 / f))
                {
                    foreach (var c in Descendants(o))
                    {
                        if (!c.Visible) continue;
                        var r = o.ObjectPointToObjectPoint(c, PointF.Empty);
                        g.DrawRectangle(pen, r.X, r.Y, c.Width, c.Height);
                    }
                }
            }
            return bmp;
        }
    }
}
