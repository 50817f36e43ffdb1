// Stand-in for the DXVision engine: the scene object of the current level. It spans the map, holds the isometric
// layers (bottom, middle, top, above) where the entities' scene objects are placed, and reports map drags,
// double clicks and pointer moves.
using System;
using System.Drawing;

namespace DXVision
{
    public class DXIsometricGridObject : DXObject
    {
        public static DXIsometricGridObject Current { get; set; }

        bool dragging;
        int lastLeftDown = int.MinValue / 2;
        Point lastLeftDownPixel;
        PointF lastMouse;

        internal DXIsometricGridObject(DXLevel level)
        {
            Level = level;
            NCells = level.NCells;
            ID = "World";
            var area = DXWorldGrid.GetSceneSquareArea(NCells, 1f);
            Area = new RectangleF(0f, 0f, area.Right, area.Bottom);
            IsometricBottom = NewLayer("IsometricBottom", 1f);
            IsometricMiddle = NewLayer("IsometricMiddle", 2f);
            IsometricTop = NewLayer("IsometricTop", 3f);
            IsometricAbove = NewLayer("IsometricAbove", 4f);
            BaseAbove = NewLayer("BaseAbove", 5f);
            MouseDrag += (o, previous, current) =>
            {
                if (dragging)
                    return;
                dragging = true;
                MouseDragBegin?.Invoke(this, previous);
            };
        }

        bool entitiesAdded;

        /// <summary>Put in the scene the first time: the level's entities enter it.</summary>
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (entitiesAdded)
                return;
            entitiesAdded = true;
            Level.Engine_AddEntitiesToScene();
        }

        DXObject NewLayer(string id, float z)
        {
            var layer = new IsometricLayer(id)
            {
                Area = new RectangleF(0f, 0f, Width, Height),
                Z = z,
            };
            AddObject(layer);
            return layer;
        }

        /// <summary>A layer holding the entities' scene objects: a pixel read on it gives the world point (in cells) under it.</summary>
        class IsometricLayer : DXObject
        {
            public IsometricLayer(string id) : base(id) { }

            public override PointF PixelPointToObjectPoint(PointF p)
            {
                return DXWorldGrid.WorldPointFromScenePoint(base.PixelPointToObjectPoint(p));
            }
        }

        public DXLevel Level { get; private set; }
        public int NCells { get; private set; }
        public bool GridVisible { get; set; }

        public DXObject IsometricBottom { get; private set; }
        public DXObject IsometricMiddle { get; private set; }
        public DXObject IsometricTop { get; private set; }
        public DXObject IsometricAbove { get; private set; }
        public DXObject BaseAbove { get; private set; }

        /// <summary>A left-button drag over the map starts: (object, pixel where it started).</summary>
        public event Action<DXObject, Point> MouseDragBegin;
        /// <summary>The drag ends: (object, pixel where the button was released).</summary>
        public event Action<DXObject, Point> MouseDragFinish;
        public event Action<DXObject> MouseDoubleClick;
        public event Action<DXObject> MouseMove;

        static Point MousePixel { get { return Point.Round(DXMouseState.Current.WindowPosition); } }

        /// <summary>A press at the place of the last one (within the system's double-click size and time) is a double click:
        /// MouseDoubleClick is raised first, then MouseLeftDown.</summary>
        protected override bool OnMouseLeftDown()
        {
            dragging = false;
            var pixel = MousePixel;
            var size = System.Windows.Forms.SystemInformation.DoubleClickSize;
            bool doubleClick = Environment.TickCount - lastLeftDown < System.Windows.Forms.SystemInformation.DoubleClickTime
                && Math.Abs(pixel.X - lastLeftDownPixel.X) <= size.Width / 2 && Math.Abs(pixel.Y - lastLeftDownPixel.Y) <= size.Height / 2
                && MouseDoubleClick != null;
            lastLeftDown = Environment.TickCount;
            lastLeftDownPixel = pixel;
            if (doubleClick)
                MouseDoubleClick(this);
            return base.OnMouseLeftDown() || doubleClick;
        }
        protected override bool OnMouseLeftUp()
        {
            if (dragging)
            {
                dragging = false;
                MouseDragFinish?.Invoke(this, MousePixel);
            }
            return base.OnMouseLeftUp() || MouseDragFinish != null;
        }

        /// <summary>Called by the level each frame: raises MouseMove when the pointer moved over the map.</summary>
        internal void Engine_CheckMouseMove()
        {
            var p = DXMouseState.Current.WindowPosition;
            if (p == lastMouse)
                return;
            lastMouse = p;
            if (Engine_MouseOver)
                MouseMove?.Invoke(this);
        }
    }
}
