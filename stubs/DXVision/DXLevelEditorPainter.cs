// Stand-in for the DXVision engine: a level-editor painter that paints the values of one map layer cell by cell.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public abstract class DXLevelEditorPainter
    {
        public enum ShapeType
        {
            Square,
            Round,
        }

        DXObject sceneObject;

        public abstract string Name { get; }
        public virtual int Order { get { return 0; } }
        public virtual bool PublicUse { get { return false; } }
        public abstract List<DXLevelEditorPencil> Pencils { get; }
        public abstract void OnPaint(int x, int y, DXLevelEditorPencil pencil);
        public abstract object GetValue(int x, int y);
        /// <summary>A fixed brush width for the pencil, or null to use the chosen size.</summary>
        public virtual int? GetPincelFixedWidth(DXLevelEditorPencil pencil) { return null; }

        public DXLevel Level { get; private set; }
        public List<DXLevelEditorPencil> PencilsPublic { get { return Pencils.Where(p => p.PublicUse).ToList(); } }
        public DXLevelEditorPencil DefaultPencilPublic { get { return PencilsPublic.FirstOrDefault(); } }
        public DXLevelEditorPencil LastPencilUsed { get; private set; }

        /// <summary>The object that shows the painter's layer over the map.</summary>
        public DXObject SceneObject
        {
            get
            {
                if (sceneObject == null)
                    sceneObject = new DXObject(Name) { Area = new RectangleF(0f, 0f, Level?.NCells ?? 0, Level?.NCells ?? 0) };
                return sceneObject;
            }
        }

        public void UpdateLevel(DXLevel level)
        {
            Level = level;
            if (sceneObject != null)
                sceneObject.Area = new RectangleF(0f, 0f, level.NCells, level.NCells);
        }
        public void AddToScene()
        {
            var grid = DXIsometricGridObject.Current;
            if (grid != null && SceneObject.Parent == null)
                grid.IsometricAbove.AddObject(SceneObject);
        }
        public void RemoveFromScene()
        {
            sceneObject?.RemoveFromParent();
        }

        /// <summary>Paints a square or round brush of the given size centred on the cell.</summary>
        public void Paint(int x, int y, ShapeType shape, int size, DXLevelEditorPencil pencil)
        {
            int width = GetPincelFixedWidth(pencil) ?? size;
            if (width < 1)
                width = 1;
            var cells = new List<Point>();
            int from = -(width - 1) / 2, to = width / 2;
            float r = width / 2f;
            for (int i = from; i <= to; i++)
                for (int j = from; j <= to; j++)
                {
                    if (shape == ShapeType.Round && width > 1)
                    {
                        float dx = i + 0.5f - (to + from + 1) / 2f, dy = j + 0.5f - (to + from + 1) / 2f;
                        if (dx * dx + dy * dy > r * r)
                            continue;
                    }
                    cells.Add(new Point(x + i, y + j));
                }
            Paint(pencil, cells.ToArray());
        }
        public void Paint(DXLevelEditorPencil pencil, Point[] cells)
        {
            if (pencil == null || cells == null)
                return;
            int n = Level?.NCells ?? DXWorldGrid.NCells;
            foreach (var c in cells)
                if (c.X >= 0 && c.Y >= 0 && c.X < n && c.Y < n)
                    OnPaint(c.X, c.Y, pencil);
            LastPencilUsed = pencil;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
