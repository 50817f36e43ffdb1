using DXVision;

namespace ZX.Components
{
    /// <summary>
    /// Holds which cells of the map can be walked on (earth, grass, fortress floor...), as the
    /// map drawer works it out. While the map entity is in the scene, every other cell is blocked
    /// for the world grid as geography; mountains and trees clear their own cells from the same
    /// array afterwards, so it stays shared, not copied.
    /// </summary>
    internal sealed class CAccesibleLayer : ZXComponent
    {
        bool[,] accesibleArea;

        public CAccesibleLayer()
        {
        }

        public bool[,] AccesibleArea
        {
            get { return this.accesibleArea; }
            set { this.accesibleArea = value; }
        }

        public override DXTypeOfComponentAvailability Availability
        {
            get
            {
                return DXTypeOfComponentAvailability.Standard;
            }
        }

        public override string Description => "Walkable cells of the map";

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            SetBlocked(true);
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            SetBlocked(false);
        }

        protected override void OnReset()
        {
            base.OnReset();
            this.accesibleArea = null;
        }

        /// <summary>
        /// Marks (or clears) the geography bit of every cell that is not accessible.
        /// </summary>
        void SetBlocked(bool blocked)
        {
            if (this.accesibleArea == null)
                return;
            int width = this.accesibleArea.GetLength(0);
            int height = this.accesibleArea.GetLength(1);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    if (!this.accesibleArea[x, y])
                        DXWorldGrid.SetCell(x, y, (uint)ZXBlockMask.Geography, !blocked);
        }
    }
}
