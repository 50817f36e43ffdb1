/*
 * Keeps an entity's energy area registered with the fog-of-war system and tells nearby buildings
 * to recheck their energy connection whenever that area is added, moved or removed. Each entity
 * update calls UpdateEnergyLink, which compares the entity's enabled state, cell and current
 * transfer radius with what was last registered. As a system, at the start of each update it also
 * walks outward from the selected command center's transferer through enabled transferers that
 * reach one another, and marks the buildings left over as not energy connected.
 */
namespace ZX.Components
{
    using DXVision;
    using System.Drawing;
    using ZX;
    using ZX.Commands;
    using ZX.Entities;
    using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Allow some building to bring others option, by placing it on the battlefiel.
    /// </summary>
    internal sealed class CEnergyTransferer : ZXComponent, IDXSystem
    {
        /// <summary>
        /// Cell where energy was last added; RemoveEnergy is given this cell so that after a move
        /// it removes the area that was actually registered.
        /// </summary>
        private Point lastCell;
        /// <summary>
        /// True while an energy area is registered, so that adding and removing stay paired.
        /// </summary>
        private bool isLinked;
        /// <summary>
        /// Re-entry guard: a call to RefreshNearbyBuildings made while one is already running
        /// returns at once, so the shared nearbyEntities buffer is not refilled in the middle of
        /// the loop.
        /// </summary>
        private bool isRefreshing;
        /// <summary>
        /// Radius of the registered area, kept apart from Params so that a radius change can remove
        /// the old area with its old size.
        /// </summary>
        private int linkedRadius;
        /// <summary>
        /// Reusable query buffer, filled by GetEntitiesInCircle and cleared after each pass.
        /// </summary>
        private List<DXEntity> nearbyEntities;

        public override string Description =>
                StringTable.Lookup(-474408471);

        /// <summary>
        /// Inicializate a new instance of class
        /// </summary>
        public CEnergyTransferer()
        {
            nearbyEntities = new List<DXEntity>();
        }

        #region ZXComponent Interface

        protected override void OnReset()
        {
            base.OnReset();
            // linkedRadius is not reset here; OnSceneAdded sets it again, and UpdateEnergyLink
            // does so if it is still zero.
            lastCell = new Point();
            isLinked = false;
        }

        protected override void OnInitFromPool()
        {
            base.OnInitFromPool();
        }

        protected override void OnEntityAttached()
        {
            base.Entity.EventOnUpdate += OnUpdate;
        }

        protected override void OnCreateSceneObject(DXObjectState state)
        {
        }

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.OnlyInInstances;

        protected override void OnSceneAdded()
        {
            linkedRadius = Params.EnergyTransferRadius;
            lastCell = base.Entity.Cell;
        }

        public void RefreshNearbyBuildings()
        {
            if (isRefreshing)
            {
                return;
            }
            isRefreshing = true;
            {
                // Searches one cell beyond the transfer radius with mask 4096, so a radius of 5
                // queries a circle of radius 6.
                DXWorldGrid.GetEntitiesInCircle(base.Entity.Cell, Params.EnergyTransferRadius + 1, 4096, nearbyEntities);
                foreach (DXEntity entity in nearbyEntities)
                {
                    // The transferer's own entity is skipped, and every other result is treated as
                    // a Building.
                    if (entity != base.Entity)
                    {
                        (entity as Building).UpdateEnergyConnection();
                    }
                }
                nearbyEntities.Clear();
            }
            isRefreshing = false;
        }

        public void UpdateEnergyLink()
        {
            // Zero means OnSceneAdded has not set the radius yet.
            if (linkedRadius == 0)
            {
                linkedRadius = Params.EnergyTransferRadius;
            }
            if ((base.Entity as ZXEntity).Enabled)
            {
                // First link while enabled: the area is registered at the current cell, and the
                // cell and radius are remembered for the later removal.
                if (!isLinked)
                {
                    FogOfWarSystem.Current.AddEnergy(base.Entity as ZXEntity, base.Entity.Cell, linkedRadius);
                    lastCell = base.Entity.Cell;
                    isLinked = true;
                    RefreshNearbyBuildings();
                    return;
                }
                // Already linked: a move or a change of Params.EnergyTransferRadius re-registers
                // the area. Example: linked at (3,4) with radius 5, entity now at (5,4): energy is
                // removed at (3,4) with radius 5 and added at (5,4) with the current radius.
                if (lastCell != base.Entity.Cell || linkedRadius != Params.EnergyTransferRadius)
                {
                    FogOfWarSystem.Current.RemoveEnergy(base.Entity as ZXEntity, lastCell, linkedRadius);
                    linkedRadius = Params.EnergyTransferRadius;
                    FogOfWarSystem.Current.AddEnergy(base.Entity as ZXEntity, base.Entity.Cell, linkedRadius);
                    RefreshNearbyBuildings();
                    lastCell = base.Entity.Cell;
                    return;
                }
            }
            else if (isLinked)
            {
                // Disabled while linked: the area is removed and the neighbours are told to
                // recheck their connection.
                FogOfWarSystem.Current.RemoveEnergy(base.Entity as ZXEntity, base.Entity.Cell, linkedRadius);
                isLinked = false;
                RefreshNearbyBuildings();
            }
        }

        private void OnUpdate()
        {
            UpdateEnergyLink();
        }

        /// <summary>
        /// Does the same removal as the disabled branch of UpdateEnergyLink; it does nothing when
        /// not linked, so repeated calls have no effect.
        /// </summary>
        public void Disconnect()
        {
            if (isLinked)
            {
                FogOfWarSystem.Current.RemoveEnergy(base.Entity as ZXEntity, base.Entity.Cell, linkedRadius);
                isLinked = false;
                RefreshNearbyBuildings();
            }
        }

        protected override void OnSceneRemoved()
        {
            Disconnect();
        }

        #endregion

        #region IDXSystem Interface

        void IDXSystem.System_OnDispose()
        {
        }

        void IDXSystem.System_OnLoad()
        {
        }

        /// <summary>
        /// Flood fill that starts from the command center held by the SelectionController; only
        /// enabled transferers take part. On each pass a transferer joins the connected set when
        /// its cell lies within EnergyTransferRadius + 1 of any connected transferer, and passes
        /// repeat until one adds nothing. Example: center at (0,0) with radius 5, A at (5,0), B at
        /// (10,0), C at (30,0): A and B join, and C stays unconnected.
        /// </summary>
        private void DisconnectUnreachable()
        {
            var selectionController = SelectionController.GetInstance();
            CommandCenter commandCenter = selectionController?.CurrentCommandCenter;

            if (commandCenter == null)
            {
                return;
            }

            var notConnected = DXGame.Current.ComponentsOfType<CEnergyTransferer>().Where(a => (a.Entity as ZXEntity).Enabled).ToList();

            HashSet<CEnergyTransferer> hasTransferer = new HashSet<CEnergyTransferer>();
            hasTransferer.Add(commandCenter.GetComponent<CEnergyTransferer>());

            bool change = true;
            while (change)
            {
                change = false;
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // visited yet.
                for (int j = notConnected.Count - 1; j >= 0; j--)
                {
                    var energyTransferer = notConnected[j];
                    var cell = energyTransferer.Entity.Cell;
                    // The radius used is that of the connected transferer a, not that of the
                    // candidate.
                    if (hasTransferer.Any(a => cell.InRange(a.Entity.Cell, a.Params.EnergyTransferRadius + 1)))
                    {
                        change = true;
                        hasTransferer.Add(energyTransferer);
                        notConnected.RemoveAt(j);
                    }
                }
            }

            // Every transferer that was never reached gets its building marked as not energy
            // connected, and its link is run through UpdateEnergyLink.
            for (int i = 0; i < notConnected.Count; i++)
            {
                (notConnected[i].Entity as Building).EnergyConnected = false;
                notConnected[i].UpdateEnergyLink();
            }
        }

        /// <summary>
        /// Runs the reachability check at the start of each system update.
        /// </summary>
        void IDXSystem.System_OnStartUpdate() { DisconnectUnreachable(); }
        void IDXSystem.System_OnFinishUpdate() { }
        void IDXSystem.System_OnStartFrame() { }
        void IDXSystem.System_OnFinishFrame() { }
        void IDXSystem.System_OnSetCamera() { }
        void IDXSystem.System_OnWorldCreated() { }
        void IDXSystem.System_OnWorldAddedToScene() { }
        void IDXSystem.System_OnWorldRemovedFromScene() { }
        #endregion
    }
}
