// Stand-in for the DXVision engine: a scene object, a node of the object tree (children, ids, bounds, visibility,
// parent/child coordinates, image attributes kept as plain values, mouse/key events).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXObject
    {
        public enum TBlendMode { Normal, Default, None, Nothing, Standard, Blend, Add, Additive, AsAdditive50, BrightColor, Lighten, NormalColorAdd, One, Overlay, Screen }

        public enum TPixelVisibilityMode
        {
            None, Auto, Never, Touch, PreferPixel, HighestOnly, VisibleBecauseSceneIsVisible, CannotSelectBehindTransparentPixels,
            Disabled, ExistPixelInAnySprite, Fractional, IgnoringSceneObject, NotOutsideParent, Opaque, ParentAreaInsert,
            PassToParent, Position, Radial, ReadPixels, Rectangle, TransparentPixels, Unit, Visibility, Visible, VisibleIfLessThanPixelLimit
        }

        public enum TImageFilter { None, Point, Linear, Bilinear, Nearest, HighQuality, Bloom, DX_None, Useless }

        public enum TOptimization
        {
            None, NormalZ, UnderCamera, DontOptimize, IfPureStatic, IfRenderingStatic, IgnoreInvisible, NoSaveViewAndContent,
            OptimizedNoFill, OptimizedWithTransparent, Positions_Sizes, Small, Static, StreamDataPerEachVertex, WhenIdle
        }

        private List<DXObject> _Children = new List<DXObject>();
        private DXObject _Parent;
        private DXScene _Scene;
        private DXObjectState _State = new DXObjectState();
        private float _Z;
        private float _ScalingX = 1f, _ScalingY = 1f;
        private object _Cursor;
        private DXAnimation _Animation;
        private int _Placeholders;
        internal bool Engine_MouseOver;
        /// <summary>A modal opened while no scene existed (kept in the modal stack until shown).</summary>
        internal bool Engine_Pending;

        public DXObject()
        {
        }

        public DXObject(string id)
        {
            ID = id;
        }

        public DXObject(string id, DXImage image)
        {
            ID = id;
            Image = image;
            if (image != null) Size = image.Size;
        }

        public DXObject(DXImage image) : this(null, image)
        {
        }

        public DXObject(string id, DXProjectImage image)
        {
            ID = id;
            if (image != null)
            {
                image.SetImageFor(this);
                Size = image.Size;
            }
        }

        public DXObject(DXProjectImage image) : this(null, image)
        {
        }

        /// <summary>An object filled with a colour.</summary>
        public DXObject(Color color)
        {
            Image = DXImage.FromColor(color);
        }

        // ---- tree ----
        public string ID { get; set; }
        public object Tag { get; set; }
        public DXObject Parent => _Parent;
        public DXScene Scene => _Scene;
        public List<DXObject> Children => _Children;
        public bool HasChildren => _Children.Count > 0;
        public bool Editable { get; set; } = true;
        public bool DisableEditionInDesigner { get; set; }
        public DXEntity Entity { get; set; }
        public bool SaveInThePoolWhenRemovedFromScene { get; set; }

        public float Z
        {
            get => _Z;
            set => _Z = value;
        }

        public bool Visible
        {
            get => _State.Visible;
            set => _State.Visible = value;
        }

        /// <summary>Visible, and every ancestor visible too.</summary>
        public bool PreComputedVisible
        {
            get
            {
                for (DXObject o = this; o != null; o = o._Parent)
                {
                    if (!o.Visible) return false;
                }
                return true;
            }
        }

        public void AddObject(DXObject child)
        {
            if (child == null || child == this) return;
            if (child._Parent != null) child._Parent.Engine_RemoveChild(child);
            _Children.Add(child);
            child._Parent = this;
            if (_Scene != null) child.Engine_SetScene(_Scene);
        }

        internal void Engine_RemoveChild(DXObject child)
        {
            if (_Children.Remove(child))
            {
                child._Parent = null;
                if (child._Scene != null) child.Engine_SetScene(null);
            }
        }

        public void RemoveFromParent()
        {
            _Parent?.Engine_RemoveChild(this);
        }

        public void RemoveFromScene()
        {
            RemoveFromParent();
            if (_Scene != null) Engine_SetScene(null);
        }

        public void RemoveAllChildren()
        {
            foreach (var c in _Children.ToList()) Engine_RemoveChild(c);
        }

        /// <summary>Moves the object under another parent keeping its position on screen.</summary>
        public void ChangeParent(DXObject newParent)
        {
            PointF pixel = ObjectPointToPixelPoint(new PointF(0, 0));
            RemoveFromParent();
            if (newParent == null) return;
            newParent.AddObject(this);
            PointF local = newParent.PixelPointToObjectPoint(pixel);
            Location = local;
        }

        internal void Engine_SetScene(DXScene scene)
        {
            if (_Scene == scene) return;
            if (_Scene != null)
            {
                foreach (var c in _Children.ToList()) c.Engine_SetScene(null);
                var old = _Scene;
                // The object is told while it still sees the scene it leaves (to unhook from it).
                OnSceneRemoved();
                _Scene = null;
                old.Engine_ObjectRemoved(this);
            }
            if (scene != null)
            {
                _Scene = scene;
                OnSceneAdded();
                foreach (var c in _Children.ToList()) c.Engine_SetScene(scene);
            }
        }

        /// <summary>The descendant with the id; as the designed content is not available, a blank one is created the
        /// first time it is asked for.</summary>
        public DXObject this[string id]
        {
            get => Engine_GetOrCreate(id);
            set => Engine_Replace(id, value);
        }

        /// <summary>Puts newObject in the place (id, location, size when set, Z, visibility, parent) of the descendant with the id.</summary>
        internal DXObject Engine_Replace(string id, DXObject newObject)
        {
            var old = Engine_GetOrCreate(id);
            if (newObject == null || old == newObject) return newObject;
            var parent = old.Parent ?? this;
            newObject.RemoveFromParent();
            newObject.ID = id;
            newObject.Z = old.Z;
            newObject.Location = old.Location;
            if (old.Width > 0 && old.Height > 0) newObject.Size = old.Size;
            newObject.Visible = old.Visible;
            old.RemoveFromParent();
            parent.AddObject(newObject);
            return newObject;
        }

        internal DXObject Engine_GetOrCreate(string id)
        {
            var o = ObjectByID(id);
            if (o != null || id == null) return o;
            var child = new DXObject_ProjectClip(id);
            child.Area = Engine_LayoutArea(id) ?? Engine_PlaceholderArea(_Placeholders++);
            AddObject(child);
            return child;
        }

        /// <summary>The area in this object that the layout of the clip it belongs to (the nearest clip object holding it) gives the part.</summary>
        private RectangleF? Engine_LayoutArea(string id)
        {
            for (var o = this; o != null; o = o._Parent)
            {
                var clip = (o as DXObject_ProjectClip)?.CurrentClip;
                if (clip == null) continue;
                if (!clip.Engine_PartAreas.TryGetValue(id, out var f)) return null;
                return ObjectAreaToObjectArea(o, new RectangleF(f.X * o.Width, f.Y * o.Height, f.Width * o.Width, f.Height * o.Height));
            }
            return null;
        }

        /// <summary>The n-th cell of a grid of square cells over the object, eight to its shorter side but never under 16 units on
        /// screen (so that a part deep in small ones stays clickable; an entity's object out of the scene has no scale on screen
        /// yet), row by row from the top left, the rows going on below the object once it is full: the area of a child made on
        /// first lookup, apart from its siblings.</summary>
        private RectangleF Engine_PlaceholderArea(int n)
        {
            float side = Math.Min(Width, Height) / 8;
            if (side <= 0) return RectangleF.Empty;
            float pixels = PixelArea.Width / Width;
            for (var o = this; o != null && _Scene == null; o = o._Parent)
                if (o.Entity != null) pixels = 0;
            if (pixels > 0) side = Math.Max(side, DXScene.Unit * 16 / pixels);
            int columns = Math.Max(1, (int)(Width / side));
            return new RectangleF(n % columns * side, n / columns * side, side, side);
        }

        /// <summary>Adds the object to a parent, by default the current scene's root object.</summary>
        public void AddToScene(DXObject parent = null)
        {
            var p = parent ?? DXScene.Current?.RootObject;
            if (p != null && p != this) p.AddObject(this);
        }

        /// <summary>Loads the object's images ahead of use (nothing to load in the stand-in).</summary>
        public void PreLoad()
        {
        }

        /// <summary>Fits the object's size to its image's proportions inside the current size.</summary>
        public void ScaleImage()
        {
            if (Image == null) return;
            SizeF img;
            try { img = Image.Size; } catch { return; }
            if (img.Width <= 0 || img.Height <= 0 || Width <= 0 || Height <= 0) return;
            float f = Math.Min(Width / img.Width, Height / img.Height);
            var c = Center;
            Size = new SizeF(img.Width * f, img.Height * f);
            Center = c;
        }

        public DXObject ObjectByID(string id)
        {
            if (id == null) return null;
            foreach (var c in _Children)
            {
                if (c.ID == id) return c;
            }
            foreach (var c in _Children)
            {
                var r = c.ObjectByID(id);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>All descendants, lowest Z first (the drawing order).</summary>
        public IEnumerable<DXObject> DescendantsZAscending
        {
            get
            {
                foreach (var c in _Children.OrderBy(c => c.Z))
                {
                    yield return c;
                    foreach (var d in c.DescendantsZAscending) yield return d;
                }
            }
        }

        public virtual DXObject Clone()
        {
            var o = (DXObject)MemberwiseClone();
            o._Children = new List<DXObject>();
            o._Parent = null;
            o._Scene = null;
            o._State = _State.Clone();
            o._Animation = null;
            o.Engine_MouseOver = false;
            foreach (var c in _Children) o.AddObject(c.Clone());
            return o;
        }

        // ---- state and geometry ----
        public DXObjectState State
        {
            get => _State;
            set
            {
                _State = value ?? new DXObjectState();
            }
        }

        public float X { get => _State.Area.X; set { var a = _State.Area; a.X = value; _State.Area = a; } }
        public float Y { get => _State.Area.Y; set { var a = _State.Area; a.Y = value; _State.Area = a; } }

        public float Width
        {
            get => _State.Area.Width;
            set => Size = new SizeF(value, Height);
        }

        public float Height
        {
            get => _State.Area.Height;
            set => Size = new SizeF(Width, value);
        }

        public SizeF Size
        {
            get => _State.Area.Size;
            set
            {
                var old = _State.Area.Size;
                var a = _State.Area;
                a.Size = value;
                _State.Area = a;
                if (old != value)
                {
                    Engine_ApplyAnchors(old);
                    Engine_SizeChanged();
                }
            }
        }

        /// <summary>Children with anchors follow the parent's edges when the parent is resized.</summary>
        private void Engine_ApplyAnchors(SizeF oldSize)
        {
            float dw = Width - oldSize.Width, dh = Height - oldSize.Height;
            foreach (var c in _Children)
            {
                var an = c.State.Anchors;
                if (an == DXObjectState.TAnchor.None) continue;
                bool l = (an & (DXObjectState.TAnchor.Left | DXObjectState.TAnchor.LEFT | DXObjectState.TAnchor.StickLeft)) != 0;
                bool r = (an & (DXObjectState.TAnchor.Right | DXObjectState.TAnchor.RIGHT | DXObjectState.TAnchor.StickRight)) != 0;
                bool t = (an & (DXObjectState.TAnchor.Top | DXObjectState.TAnchor.TOP | DXObjectState.TAnchor.StickTop)) != 0;
                bool b = (an & (DXObjectState.TAnchor.Bottom | DXObjectState.TAnchor.BOTTOM | DXObjectState.TAnchor.StickBottom)) != 0;
                var a = c.Area;
                if (l && r) a.Width += dw; else if (r) a.X += dw; else if (!l) a.X += dw / 2;
                if (t && b) a.Height += dh; else if (b) a.Y += dh; else if (!t) a.Y += dh / 2;
                c.Area = a;
            }
        }

        public void SetSizeReScalingChildren(SizeF size)
        {
            float fx = Width == 0 ? 1 : size.Width / Width;
            float fy = Height == 0 ? 1 : size.Height / Height;
            var a = _State.Area;
            a.Size = size;
            _State.Area = a;
            foreach (var c in _Children)
            {
                c.Area = new RectangleF(c.X * fx, c.Y * fy, c.Width * fx, c.Height * fy);
            }
        }

        /// <summary>The object's rectangle in its parent's coordinates.</summary>
        public RectangleF Area
        {
            get => _State.Area;
            set
            {
                Location = value.Location;
                Size = value.Size;
            }
        }

        public PointF Location
        {
            get => _State.Area.Location;
            set { var a = _State.Area; a.Location = value; _State.Area = a; }
        }

        public float Left { get => X; set => X = value; }
        public float Top { get => Y; set => Y = value; }
        public float Right { get => X + Width; set => X = value - Width; }
        public float Bottom { get => Y + Height; set => Y = value - Height; }
        public float CenterX { get => X + Width / 2; set => X = value - Width / 2; }
        public float CenterY { get => Y + Height / 2; set => Y = value - Height / 2; }
        /// <summary>The larger side; setting it scales the size keeping its proportions.</summary>
        public float MaxDimension
        {
            get => Math.Max(Width, Height);
            set
            {
                float m = Math.Max(Width, Height);
                if (m <= 0) Size = new SizeF(value, value);
                else Size = new SizeF(Width * value / m, Height * value / m);
            }
        }

        public PointF Center { get => new PointF(CenterX, CenterY); set { CenterX = value.X; CenterY = value.Y; } }
        public PointF TopLeft { get => new PointF(X, Y); set => Location = value; }
        public PointF TopRight { get => new PointF(Right, Y); set { Right = value.X; Y = value.Y; } }
        public PointF BottomLeft { get => new PointF(X, Bottom); set { X = value.X; Bottom = value.Y; } }
        public PointF BottomRight { get => new PointF(Right, Bottom); set { Right = value.X; Bottom = value.Y; } }
        public PointF TopCenter { get => new PointF(CenterX, Y); set { CenterX = value.X; Y = value.Y; } }
        public PointF BottomCenter { get => new PointF(CenterX, Bottom); set { CenterX = value.X; Bottom = value.Y; } }
        public PointF MiddleLeft { get => new PointF(X, CenterY); set { X = value.X; CenterY = value.Y; } }
        public PointF MiddleCenter { get => Center; set => Center = value; }
        public PointF MiddleRight { get => new PointF(Right, CenterY); set { Right = value.X; CenterY = value.Y; } }

        /// <summary>The object's rectangle in its own coordinates.</summary>
        public RectangleF InnerArea => new RectangleF(0, 0, Width, Height);
        public PointF InnerCenter => new PointF(Width / 2, Height / 2);
        public PointF InnerTopLeft => new PointF(0, 0);
        public PointF InnerTopCenter => new PointF(Width / 2, 0);
        public PointF InnerTopRight => new PointF(Width, 0);
        public PointF InnerMiddleLeft => new PointF(0, Height / 2);
        public PointF InnerMiddleRight => new PointF(Width, Height / 2);
        public PointF InnerBottomLeft => new PointF(0, Height);
        public PointF InnerBottomCenter => new PointF(Width / 2, Height);
        public PointF InnerBottomRight => new PointF(Width, Height);

        /// <summary>The rectangle covering the object and all its visible descendants, in its own coordinates.</summary>
        public RectangleF TotalInnerAreaWithChilds
        {
            get
            {
                RectangleF r = InnerArea;
                foreach (var c in _Children)
                {
                    if (!c.Visible) continue;
                    var ca = c.TotalInnerAreaWithChilds;
                    var p1 = c.ObjectPointToParentPoint(ca.Location);
                    var p2 = c.ObjectPointToParentPoint(new PointF(ca.Right, ca.Bottom));
                    r = RectangleF.Union(r, RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y)));
                }
                return r;
            }
        }

        public float ScalingX { get => _ScalingX; set => _ScalingX = value; }
        public float ScalingY { get => _ScalingY; set => _ScalingY = value; }
        public float ScalingXY { get => _ScalingX; set { _ScalingX = value; _ScalingY = value; } }
        public bool FlipX { get; set; }
        public float Angle { get => _State.Angle; set => _State.Angle = value; }
        internal float ShearX { get; private set; }

        /// <summary>Shears the object horizontally keeping its bottom edge fixed (kept as a value; nothing is drawn).</summary>
        public void ApplyShearXFromBottom(float shear)
        {
            ShearX = shear;
        }

        // ---- coordinates: object -> parent -> ... -> scene root (pixels) ----
        /// <summary>Object point to parent point: scaling around the object's centre, flip, then the location.</summary>
        internal PointF ObjectPointToParentPoint(PointF p)
        {
            float sx = FlipX ? -_ScalingX : _ScalingX;
            return new PointF(X + Width / 2 + (p.X - Width / 2) * sx, Y + Height / 2 + (p.Y - Height / 2) * _ScalingY);
        }

        internal PointF ParentPointToObjectPoint(PointF p)
        {
            float sx = FlipX ? -_ScalingX : _ScalingX;
            return new PointF(Width / 2 + (p.X - X - Width / 2) / (sx == 0 ? 1 : sx), Height / 2 + (p.Y - Y - Height / 2) / (_ScalingY == 0 ? 1 : _ScalingY));
        }

        /// <summary>AreaStyle Insert: the object is inserted in the screen, its area is in window pixels whatever its parent.</summary>
        internal bool Engine_InsertedInScreen => (_State.AreaStyle & DXObjectState.TAreaStyle.Insert) != 0;

        /// <summary>False for a plain project clip showing no image or text and handling no mouse event: the clip's drawn
        /// content is not available, so its pixels are only those of its children.</summary>
        internal bool Engine_HasOwnPixels => GetType() != typeof(DXObject_ProjectClip) || Image != null || !string.IsNullOrEmpty(Engine_Text)
            || MouseLeftDown != null || MouseLeftUp != null || MouseRightDown != null || MouseEnter != null || MouseLeave != null || MouseDrag != null || MouseWheel != null;

        public PointF ObjectPointToPixelPoint(PointF p)
        {
            for (DXObject o = this; o != null; o = o._Parent)
            {
                if (o._Parent == null && o._Scene != null && o == o._Scene.RootObject) return o._Scene.Engine_RootToPixel(p);
                p = o.ObjectPointToParentPoint(p);
                if (o.Engine_InsertedInScreen) return p;
            }
            return p;
        }

        public PointF ObjectPointToPixelPoint(PointF p, bool considerCamera)
        {
            return ObjectPointToPixelPoint(p);
        }

        public virtual PointF PixelPointToObjectPoint(PointF p)
        {
            var chain = new List<DXObject>();
            for (DXObject o = this; o != null; o = o._Parent)
            {
                if (o._Parent == null && o._Scene != null && o == o._Scene.RootObject)
                {
                    p = o._Scene.Engine_PixelToRoot(p);
                    break;
                }
                chain.Add(o);
                if (o.Engine_InsertedInScreen) break;
            }
            for (int i = chain.Count - 1; i >= 0; i--) p = chain[i].ParentPointToObjectPoint(p);
            return p;
        }

        public PointF PixelPointToObjectPoint(PointF p, bool considerCamera)
        {
            return PixelPointToObjectPoint(p);
        }

        /// <summary>Converts a point given in another object's coordinates to this object's coordinates.</summary>
        public PointF ObjectPointToObjectPoint(DXObject from, PointF p)
        {
            if (from == null) return p;
            return PixelPointToObjectPoint(from.ObjectPointToPixelPoint(p));
        }

        /// <summary>Converts a rectangle given in another object's coordinates to this object's coordinates.</summary>
        public RectangleF ObjectAreaToObjectArea(DXObject from, RectangleF area, bool considerCamera = false)
        {
            var p1 = ObjectPointToObjectPoint(from, area.Location);
            var p2 = ObjectPointToObjectPoint(from, new PointF(area.Right, area.Bottom));
            return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
        }

        public PointF PixelAreaCenter
        {
            get
            {
                var r = PixelArea;
                return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            }
        }

        /// <summary>The object's rectangle in scene (pixel) coordinates.</summary>
        public RectangleF PixelArea
        {
            get
            {
                var p1 = ObjectPointToPixelPoint(new PointF(0, 0));
                var p2 = ObjectPointToPixelPoint(new PointF(Width, Height));
                return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
            }
        }

        public bool IsPixelAreaVisible
        {
            get
            {
                if (!PreComputedVisible) return false;
                return PixelArea.IntersectsWith(DXScene.ScreenArea);
            }
        }

        public bool IsMouseOverOwnArea => PixelArea.Contains(DXMouseState.Current.WindowPosition);

        /// <summary>True when a point in the scene root's coordinates lies inside the object; never for one locked against edition
        /// in the designer (it is shown only).</summary>
        public bool IsInsidePoint(PointF scenePoint)
        {
            if (DisableEditionInDesigner && DXGame.IsInDesigner)
                return false;
            var s = _Scene ?? DXScene.Current;
            var pixel = s != null ? s.Engine_RootToPixel(scenePoint) : scenePoint;
            return PixelArea.Contains(pixel);
        }

        // ---- image attributes (plain values; nothing is drawn but the outline) ----
        public DXImage Image { get; set; }
        public RectangleF? ImageArea { get; set; }
        public RectangleF? ImageAreaFactor { get => _State.ImageAreaFactor; set => _State.ImageAreaFactor = value; }
        public DXObjectState.TImageStyle ImageStyle { get => _State.ImageStyle; set => _State.ImageStyle = value; }
        public TImageFilter ImageFilter { get; set; }
        public TImageFilter MaskImageFilter { get; set; }
        public SizeF TileSize { get; set; }
        public PointF TileOffset { get; set; }
        public bool TileAligned { get; set; }
        public bool PixelAligned { get; set; }
        public DXImage MaskImage { get; set; }
        public TBlendMode BlendMode { get; set; }
        public DXShaderEffect_Border Border { get; set; }
        public object ShaderEffect { get; set; }
        public float Opacity { get => _State.Opacity; set => _State.Opacity = value; }
        public float Brightness { get => _State.Brightness; set => _State.Brightness = value; }
        public float Contrast { get => _State.Contrast; set => _State.Contrast = value; }
        public float Saturation { get => _State.Saturation; set => _State.Saturation = value; }
        public float HueRotation { get => _State.HueRotation; set => _State.HueRotation = value; }
        public Color ColorHue { get => _State.ColorHue; set => _State.ColorHue = value; }
        public float Blur { get; set; }
        public bool Clip { get; set; }
        public bool DrawBeforeParent { get; set; }
        public bool DrawChildrenFirst { get; set; }
        public bool InheritImageAttributes { get; set; } = true;
        public TOptimization Optimization { get; set; }
        public TPixelVisibilityMode PixelVisibilityMode { get; set; }
        public bool SkipRenderingInNextFrame { get; set; }
        public bool DefaultValueForSkipRenderingInNextFrame { get; set; }

        public void CopyImageAttributesWithParent(DXObject parent)
        {
            if (parent == null) return;
            _State.CopyImageAttributes(parent.State);
        }

        // ---- animation ----
        public DXAnimation Animation
        {
            get
            {
                if (_Animation == null) Animation = new DXAnimation();
                return _Animation;
            }
            set
            {
                _Animation = value;
                if (value != null) value.Engine_Attach(this);
            }
        }

        public bool IsAnimating => _Animation != null && _Animation.Engine_IsRunning;

        internal DXAnimation Engine_AnimationOrNull => _Animation;

        // ---- input ----
        private bool? _MouseClickInteractionEnabled;

        /// <summary>Whether the object takes mouse input. Unset, it does when it has mouse handlers or is interactive.</summary>
        public bool MouseClickInteractionEnabled
        {
            get => _MouseClickInteractionEnabled ?? Engine_TakesMouse;
            set => _MouseClickInteractionEnabled = value;
        }

        private static readonly Dictionary<Type, bool> _OverridesMouse = new Dictionary<Type, bool>();

        /// <summary>True when the pointer stops at this object (and does not pass through to what is below).</summary>
        internal bool Engine_TakesMouse
        {
            get
            {
                if (!Visible) return false;
                if (_MouseClickInteractionEnabled.HasValue) return _MouseClickInteractionEnabled.Value;
                if (MouseLeftDown != null || MouseLeftUp != null || MouseEnter != null || MouseLeave != null || MouseRightDown != null || MouseDrag != null || MouseWheel != null || MouseDragEnabled) return true;
                if (this is DXGUIObjectInteractive) return true;
                var t = GetType();
                lock (_OverridesMouse)
                {
                    if (!_OverridesMouse.TryGetValue(t, out bool r))
                    {
                        const System.Reflection.BindingFlags f = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                        var names = new[] { "OnMouseLeftDown", "OnMouseLeftUp", "OnMouseRightDown", "OnMouseEnter", "OnMouseLeave", "OnMouseWheelObject" };
                        r = t.GetMethods(f).Any(m => names.Contains(m.Name) && m.DeclaringType != typeof(DXObject));
                        _OverridesMouse[t] = r;
                    }
                    return r;
                }
            }
        }

        /// <summary>Called after the size changed (controls lay out their parts).</summary>
        internal virtual void Engine_SizeChanged()
        {
        }

        /// <summary>The text the outline drawing shows for this object (none for plain objects).</summary>
        internal virtual string Engine_Text => null;
        public bool KeyboardInteractionEnabled { get; set; }

        public virtual object Cursor
        {
            get => _Cursor;
            set => _Cursor = value;
        }

        public event Action<DXObject> MouseLeftDown;
        public event Action<DXObject> MouseLeftUp;
        public event Action<DXObject> MouseEnter;
        public event Action<DXObject> MouseLeave;
        public event Action<DXObject> Rendered;
        public event Action<DXObject> MouseRightDown;
        /// <summary>Raised while the left button drags from this object: (object, previous pixel point, current pixel point).</summary>
        public event Action<DXObject, Point, Point> MouseDrag;
        public event Action<DXObject, float> MouseWheel;
        /// <summary>Raised for a released key no child used; a handler returns true when it used the key.</summary>
        public event Func<DXObject, DXKeys, bool> KeyUp;
        public bool MouseDragEnabled { get; set; }
        public bool MouseWheelInteractionEnabled { get; set; }

        internal void Engine_Drag(Point previous, Point current)
        {
            MouseDrag?.Invoke(this, previous, current);
        }

        /// <summary>True when the pixel lies in the object (or, with includeChildren, in a visible descendant not in ignore).</summary>
        public bool ContainsPixel(PointF pixel, bool includeChildren = false, bool onlyVisible = false, IEnumerable<DXObject> ignore = null, bool ignoreSelf = false)
        {
            if (onlyVisible && !PreComputedVisible) return false;
            if (!ignoreSelf && Engine_HasOwnPixels && PixelArea.Contains(pixel)) return true;
            if (!includeChildren) return false;
            foreach (var c in _Children)
            {
                if (!c.Visible || (ignore != null && ignore.Contains(c))) continue;
                if (c.ContainsPixel(pixel, true, onlyVisible, ignore, false)) return true;
            }
            return false;
        }

        public bool ContainsPixelInObjectImage(PointF pixel) => Visible && PixelArea.Contains(pixel);

        /// <summary>The children, lowest Z first.</summary>
        public IEnumerable<DXObject> ChildrenOrderedZAscending => _Children.OrderBy(c => c.Z).ToList();

        protected virtual void OnSceneAdded()
        {
        }

        protected virtual void OnSceneRemoved()
        {
        }

        /// <summary>Called each frame before the object is drawn.</summary>
        protected virtual void OnRender()
        {
        }

        protected virtual void OnMouseEnter()
        {
            MouseEnter?.Invoke(this);
        }

        protected virtual void OnMouseLeave()
        {
            MouseLeave?.Invoke(this);
        }

        /// <summary>Returns true when the object handled the press.</summary>
        protected virtual bool OnMouseLeftDown()
        {
            if (MouseLeftDown == null) return false;
            MouseLeftDown(this);
            return true;
        }

        protected virtual bool OnMouseLeftUp()
        {
            if (MouseLeftUp == null) return false;
            MouseLeftUp(this);
            return true;
        }

        protected virtual bool OnMouseRightDown()
        {
            if (MouseRightDown == null) return false;
            MouseRightDown(this);
            return true;
        }

        protected virtual bool OnMouseWheelObject(int delta)
        {
            if (MouseWheel == null) return false;
            MouseWheel(this, delta / 120f);
            return true;
        }

        /// <summary>Keys go to the children first (topmost first); true when one of them used it.</summary>
        protected virtual bool OnKeyDown(DXKeys key)
        {
            foreach (var c in _Children.OrderByDescending(c => c.Z).ToList())
            {
                if (c.Visible && c.OnKeyDown(key)) return true;
            }
            return false;
        }

        protected virtual bool OnKeyUp(DXKeys key)
        {
            foreach (var c in _Children.OrderByDescending(c => c.Z).ToList())
            {
                if (c.Visible && c.OnKeyUp(key)) return true;
            }
            if (KeyUp != null)
            {
                foreach (Func<DXObject, DXKeys, bool> h in KeyUp.GetInvocationList())
                {
                    if (h(this, key)) return true;
                }
            }
            return false;
        }

        protected virtual bool OnKeyPress(char c)
        {
            return false;
        }

        internal bool Engine_MouseDown(DXMouseState.TButton button)
        {
            if (button == DXMouseState.TButton.Left) return OnMouseLeftDown();
            if (button == DXMouseState.TButton.Right) return OnMouseRightDown();
            return false;
        }

        internal bool Engine_MouseUp(DXMouseState.TButton button)
        {
            if (button == DXMouseState.TButton.Left) return OnMouseLeftUp();
            return false;
        }

        internal bool Engine_MouseWheel(int delta) => OnMouseWheelObject(delta);
        internal void Engine_MouseEnter() { Engine_MouseOver = true; OnMouseEnter(); }
        internal void Engine_MouseLeave() { Engine_MouseOver = false; OnMouseLeave(); }
        internal bool Engine_KeyDown(DXKeys key) => OnKeyDown(key);
        internal bool Engine_KeyUp(DXKeys key) => OnKeyUp(key);
        internal bool Engine_KeyPress(char c) => OnKeyPress(c);

        /// <summary>Runs the per-frame render hook of this object and its visible descendants.</summary>
        internal void Engine_Render()
        {
            if (!Visible) return;
            OnRender();
            Rendered?.Invoke(this);
            SkipRenderingInNextFrame = DefaultValueForSkipRenderingInNextFrame;
            foreach (var c in _Children.ToList()) c.Engine_Render();
        }

        public override string ToString()
        {
            return GetType().Name + (ID != null ? " " + ID : "");
        }
    }
}
