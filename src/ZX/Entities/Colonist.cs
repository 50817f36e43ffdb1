/*
 * Represents a pooled unit that a building spawns and owns; on scene entry it picks its behaviour
 * from ColonistType. While EnterInBuildingMode is set, its collision, category and pathfinding
 * masks are all zero. On each update it fades out on occupied grid cells other than wood and fades
 * back in elsewhere.
 */
namespace ZX.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using DXVision;
    using DXVision.Serialization;
    using ZX.Behaviours;
    using ZX.Components;

    internal abstract class Colonist : ZXEntity
    {
        private DXEntityRef<Building> _RefBuildingOwner;
        private ZXColonistType _ColonistType;
        private bool _EnterInBuildingMode;

        protected Colonist()
        {
        }
        
        public DXEntityRef<Building> RefBuildingOwner
        {
            get { return this._RefBuildingOwner; }
            set
            {
                this._RefBuildingOwner = value;
                var n = this._RefBuildingOwner.IDEntity;
            }
        }
        
        public override bool AllowUsePathfindingCache
        {
            get { return false; }
        }
        
        public ZXColonistType ColonistType
        {
            get { return this._ColonistType; }
            set { this._ColonistType = value; }
        }

        public bool EnterInBuildingMode
        {
            get { return this._EnterInBuildingMode; }
            set { this._EnterInBuildingMode = value; }
        }

        [Browsable(false)]
        [ExcludeFromSerialization]
        public override uint BodyCollisionMask
        {
            get
            {
                // Entering a building turns off all collision and pathfinding blocking.
                if (this.EnterInBuildingMode)
                    return 0;
                return 0x3801;
            }
        }

        public override uint BodyCategoryMask
        {
            get
            {
                if (this.EnterInBuildingMode)
                    return 0;
                else
                    return base.BodyCategoryMask;
                
            }
        }

        public override ZXBlockMask PathfindingMask
        {
            get
            {
                if (this.EnterInBuildingMode)
                    return ZXBlockMask.None;
                
                return (ZXBlockMask) 0xFFFFEFFF;
            }
        }

        /// <summary>
        /// Sets the stored category to 0x200 regardless of the base; BodyCategoryMask still reports
        /// 0 while entering a building.
        /// </summary>
        public override void UpdateBodyCategoryMask()
        {
            this._BodyCategoryMask = 0x200;
        }

        public override List<Type> DefaultComponents
        {
            get { return new List<Type> {typeof (CSalvable)}; }
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
            // Pooled colonists lose their owner and type so that a reuse does not inherit them;
            // Building._CreateColonists sets both again before adding the colonist to the scene.
            this._RefBuildingOwner.Entity = null;
            this.ColonistType = ZXColonistType.None;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (!DXGame.IsInDesigner)
            {
                // Assign behaviour depending on ColonistType.
                if (this.ColonistType == ZXColonistType.Miner)
                    this.GetBehaviour().Behaviour = new BHMiner();
                else if (this.ColonistType == ZXColonistType.Farmer)
                    this.GetBehaviour().Behaviour = new BHFarmer();
                else if (this.ColonistType == ZXColonistType.Lumberjack)
                    this.GetBehaviour().Behaviour = new BHLumberjack();
                else
                    this.GetBehaviour().Behaviour = new BHCitizen();

                // A colonist without an owner (IDEntity 0) is assigned the current command center.
                if (this._RefBuildingOwner.IDEntity == 0ul)
                    this._RefBuildingOwner = SelectionController.GetInstance().CurrentCommandCenter;
            }

            // Starts invisible on an occupied grid cell; the check repeats at the start of the
            // next frame through _HideIfInsideBuilding.
            if (DXWorldGrid.Grid[this.CellX, this.CellY] > 0)
                this.SceneObject.Opacity = 0;

            DXGame.Current.InvokeOnStartFrame(this._HideIfInsideBuilding);
        }

        protected override void OnUpdate()
        {
            Point cell = this.Cell;
            // Positions off the grid leave the opacity unchanged.
            if (!DXWorldGrid.ExistCell(cell))
                return;
            // Opacity moves by 0.09 per update: from 1 it reaches 0.01 after 11 updates and is
            // clamped to 0 on the 12th. Wood cells count as open even when occupied.
            if (DXWorldGrid.Grid[cell.X, cell.Y] > 0 && TerrainResourceMap.GetCurrent()[cell.X, cell.Y] != ZXTerrainResourceType.Wood)
            {
                if (this.SceneObject.Opacity > 0)
                    this.SceneObject.Opacity = Math.Max(0, this.SceneObject.Opacity - 0.09f);
            }
            else if (this.SceneObject.Opacity < 1)
                this.SceneObject.Opacity = Math.Min(1, this.SceneObject.Opacity + 0.09f);
        }

        public override int FactorDelayPathFindingPerformace
        {
            get { return 10; }
        }

        private void _HideIfInsideBuilding()
        {
            if (DXWorldGrid.Grid[this.CellX, this.CellY] > 0)
                this.SceneObject.Opacity = 0;
        }
    }
}
