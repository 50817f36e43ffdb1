using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    /// <summary>
    /// A wall piece that opens and closes (the Open command). Open, units walk through it; closed,
    /// it blocks like any wall. Its scene
    /// object carries two status objects: the primary clip shows it open, the secondary closed.
    /// </summary>
    internal abstract class Gate : Wall
    {
        bool _Open;

        /// <summary>
        /// Status objects of the scene object; CWall draws the wall joins against them.
        /// </summary>
        public DXObject objStatusOpen;
        public DXObject objStatusClosed;

        protected Gate()
        {
        }

        public abstract DXProjectClip GetPrimaryClip();

        public abstract DXProjectClip GetSecondaryClip();

        /// <summary>
        /// Image of the pillars either side of the gate.
        /// </summary>
        public abstract DXProjectImage PillarImage { get; }

        public bool Open
        {
            get { return _Open; }
            set
            {
                if (_Open == value)
                    return;
                _Open = value;
                RefreshStatus();
                // The pathfinding mask changes with the state, so the cells are written again.
                if (InScene)
                {
                    UpdateWorldGrid(false);
                    UpdateWorldGrid(true);
                }
            }
        }

        public override DXProjectClip GetClip()
        {
            return GetPrimaryClip();
        }

        /// <summary>
        /// Open, the gate blocks no path; closed, it blocks as a wall.
        /// </summary>
        public override uint PathfindingBlockMask => _Open ? 0u : base.PathfindingBlockMask;

        protected override DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            DXObject sceneObject = base.OnCreateSceneObject(state);
            if (sceneObject == null)
                return null;

            objStatusOpen = GetPrimaryClip().GetDXObject(1f);
            objStatusClosed = GetSecondaryClip().GetDXObject(1f);
            sceneObject.AddObject(objStatusOpen);
            sceneObject.AddObject(objStatusClosed);
            RefreshStatus();
            return sceneObject;
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
            _Open = false;
            objStatusOpen = null;
            objStatusClosed = null;
        }

        /// <summary>
        /// Shows the status object of the current state and hides the other (also while the
        /// gate's construction animation runs).
        /// </summary>
        public void RefreshStatus()
        {
            if (objStatusOpen != null)
                objStatusOpen.Visible = _Open;
            if (objStatusClosed != null)
                objStatusClosed.Visible = !_Open;
        }
    }
}
