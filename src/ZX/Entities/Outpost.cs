/*
 * Outposts are always-enabled buildings with a floor. Outside the designer, each load replaces the
 * floor component with a fresh one of extra radius 6. The extra commands offer the empire army and
 * structure categories, a back entry, and twelve army and twelve defense contracts. FindOutpost
 * returns the first instance of any concrete subtype.
 */
using System.Collections.Generic;
using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
    internal abstract class Outpost : Building
    {
        protected Outpost()
        {
        }

        /// <summary>
        /// Returns whatever FirstEntityOfType yields for the Outpost type, so metal and wood
        /// outposts both match.
        /// </summary>
        public static Outpost FindOutpost() => DXVision.DXGame.Current.FirstEntityOfType<Outpost>();

        public override void RefreshEnabledState()
        {
            // Whatever conditions the base class checks are ignored, so the outpost stays enabled.
            Enabled = true;
        }

        protected override void OnLoad()
        {
            base.OnLoad();
            if (!DXVision.DXGame.IsInDesigner)
            {
                // Removing first leaves a single floor component even when one was already loaded,
                // so ExtraRadius 6 is the value in effect.
                RemoveComponent<CFloorUndeBuilding>();
                var component = AddComponent<CFloorUndeBuilding>();
                component.GetTemplateConfiguration().ExtraRadius = 6;
            }
        }

        public override bool HasFloor => true;

        protected override LightModeType GetLightMode() => LightModeType.Slow;

        /// <summary>
        /// A new list is built on every call; after the three category and back entries, contract
        /// levels run 1 to 12 for army and then for defense.
        /// </summary>
        public override List<ZXCommand> GetExtraCommands() => new List<ZXCommand>() {
            ZXCommand.FindFirstCommand<CommandCategoryEmpireArmy>(),
            ZXCommand.FindFirstCommand<CommandCategoryEmpireStructures>(),
            ZXCommand.FindFirstCommand<CustomCategoryBack>(),
            new ContractEmpireArmy(1),
            new ContractEmpireArmy(2),
            new ContractEmpireArmy(3),
            new ContractEmpireArmy(4),
            new ContractEmpireArmy(5),
            new ContractEmpireArmy(6),
            new ContractEmpireArmy(7),
            new ContractEmpireArmy(8),
            new ContractEmpireArmy(9),
            new ContractEmpireArmy(10),
            new ContractEmpireArmy(11),
            new ContractEmpireArmy(12),
            new ContractEmpireDefense(1),
            new ContractEmpireDefense(2),
            new ContractEmpireDefense(3),
            new ContractEmpireDefense(4),
            new ContractEmpireDefense(5),
            new ContractEmpireDefense(6),
            new ContractEmpireDefense(7),
            new ContractEmpireDefense(8),
            new ContractEmpireDefense(9),
            new ContractEmpireDefense(10),
            new ContractEmpireDefense(11),
            new ContractEmpireDefense(12)
        };
    }
}
