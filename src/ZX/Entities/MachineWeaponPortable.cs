/*
 * Base for portable defensive machine weapons: it adds rotating, shot-effect and attack-range
 * components to the defaults, sets fixed physics and pathfinding masks, and reports no floor. Each
 * update re-checks whether the weapon is enabled and draws a disabled one at zero saturation.
 * Being enabled depends on construction state and, in colony missions or with no mission, on
 * energy at the weapon's cell.
 */
using System;
using System.Collections.Generic;
using ZX.Entities;
using DXVision;

namespace ZX.Entities
{
    abstract class MachineWeaponPortable : DeffensiveMachine
    {

        protected MachineWeaponPortable()
        {
        }

        public override bool HasFloor => false;
        public override uint PathfindingBlockMask => 0x3800;
        public override uint BodyCategoryMask => 0x2800;
        public override uint BodyCollisionMask => 0x3801;
        public override float SelectorAreaFactor => 0.9F;
        public override bool CanSetTargetPriority => true;

        // Defaults components
        public override List<Type> DefaultComponents
        {
            get
            {
                var L = base.DefaultComponents;
                L.Add(typeof(ZX.Components.CRotatingBuilding));
                L.Add(typeof(ZX.Components.CShotEffect));
                // AddIfNotPresent keeps the attack-range component from being listed twice if the
                // base defaults already include it.
                L.AddIfNotPresent(typeof(ZX.Components.CVisualAttackRange));
                return L;
            }
        }
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }
        protected override void OnUpdate()
        {
            base.OnUpdate();

            // While being built, or while the extra-energy building mode is on, the enabled state
            // is not refreshed and the saturation keeps its last value.
            if (!IsBeingBuilt && !SelectionController.GetInstance().InBuildingModeExtraEnergyEnabled)
            {
                RefreshEnabledState();
                // Gray when offline
                if (Enabled)
                {
                    SceneObject.Saturation = 1;
                }
                else
                {
                    SceneObject.Saturation = 0;
                }
            }
        }

        public override void RefreshEnabledState()
        {
            // A machine still being built is always disabled, whatever the mission.
            if (IsBeingBuilt)
            {
                Enabled = false;
                return;
            }
            // With no mission or in a colony mission the machine needs energy on its cell; in any
            // other mission it is always enabled.
            if (ZXMission.Current() == null || ZXMission.Current().MissionType == ZXMissionType.Colony)
            {
                // In these cases a weapon on a cell without energy is disabled, so OnUpdate sets
                // its saturation to 0.
                Enabled = FogOfWarSystem.Current.HasEnergy(CellX, CellY);
            }
            else
            {
                Enabled = true;
            }

        }
    }
}
