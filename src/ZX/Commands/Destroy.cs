/*
 * Carries out the immediate command that removes the executing unit or structure and returns part
 * of its resource cost. CanStart and CanExecute check the mission type, swarm deployment mode,
 * construction progress, the distance to a dismissal site for units and nearby enemies for
 * structures, and set errorMessage on some refusals. OnExecute cancels the entity's commands,
 * returns resources, signals death, plays effects and disposes the entity. In swarm deployment it
 * also gives back the entity's empire points. Title, description and icon differ for swarm
 * missions and for units versus structures.
 */
using System;
using System.Linq;
using DXVision;

using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
    sealed class Destroy : ZXCommand
    {
        public Destroy()
            : base()
        { 
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CommandDestroy;
            }
        }

        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Inmediate;
            }
        }

        /// <summary>
        /// Swarm missions allow this only in deployment mode, and tactic missions never allow it.
        /// Otherwise only a structure whose construction has not begun is refused.
        /// </summary>
        public override bool CanStart(ZXEntity entExecuter)
        {
            if (ZXMission.Current()?.MissionType == ZXMissionType.Swarm)
                return ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode;

            if (ZXMission.Current()?.MissionType == ZXMissionType.Tactic)
                return false;

            Structure structureTarget = entExecuter as Structure;

            if (structureTarget != null && IsConstructionNotStarted(structureTarget))
                return false;

            return true;
        }

        /// <summary>
        /// In swarm deployment mode a unit can always be removed. Otherwise a unit needs a
        /// DismissAtEntityType and at least one entity of that type whose cell is less than 5 from
        /// the unit's cell by DistanceFast, so a site 4 away passes and one 5 away fails. On
        /// failure errorMessage is formatted with that type's default name. A structure fails
        /// silently before construction starts and with the busy message when enemies are near. Any
        /// other entity passes.
        /// </summary>
        public override bool CanExecute(ZXEntity entExecuter)
        {
            Unit unitTarget = entExecuter as Unit;

            if (unitTarget != null)
            {
                if (ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
                    return true;

                Type dismissAtEntityType = unitTarget.DismissAtEntityType;

                if (dismissAtEntityType == null)
                    return false;

                if (!GameMain.GetInstance().EntitiesOfType(dismissAtEntityType).Any(b => b.Cell.DistanceFast(entExecuter.Cell) < 5))
                {
                    errorMessage = string.Format(Translate(StringTable.Lookup(-474413324)), (GameMain.GetInstance().GetEntityFromType(dismissAtEntityType) as ZXEntity).GetDefaultParams().Name);
                    return false;
                }
            }
            else
            {
                Structure structure = entExecuter as Structure;

                if (structure != null)
                {
                    if (IsConstructionNotStarted(structure))
                    {
                        return false;
                    }
                    else
                    {
                        if (structure.HasNearEnemies)
                        {
                            errorMessage = GetBusyMessage();

                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// True only for a structure that IsBeingBuilt, has a CBuildable and has a BuildingFactor
        /// of exactly 0. A null structure, a finished one or one without the component gives false.
        /// </summary>
        private bool IsConstructionNotStarted(Structure structure)
        {
            if (structure != null && structure.IsBeingBuilt)
            {
                CBuildable buildable = structure.GetComponent<CBuildable>();

                if (buildable != null)
                    return buildable.BuildingFactor == 0.0f;
            }

            return false;
        }

        /// <summary>
        /// Commands are cancelled first so nothing queued runs on the removed entity. The refund is
        /// the entity's cost scaled by its FactorResourcesReturn, and it reaches the level state
        /// before EntityDeadMessage is sent.
        /// </summary>
        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
        {
            entExecuter.GetCommandable().CancelCommands();

            ZXResourcesCost costInResources = ZXResourcesCost.FromEntity(entExecuter);

            costInResources.ScaleBy(entExecuter.GetDefaultParams().FactorResourcesReturn);

            ZXLevelState.GetCurrent().ReturnResources(costInResources);

            entExecuter.SendMessage(ZXMessage.EntityDeadMessage);

            // Only structures spawn their ExplosionOnDestroy effect.
            if (entExecuter is Structure)
            {
                EntityEffects.SpawnExplosionOnEntity(entExecuter.GetDefaultParams().ExplosionOnDestroy, entExecuter, false);
            }

            if (entExecuter is Unit)
            {
                // For units, the selection change is deferred to the start of a frame through
                // InvokeOnStartFrame instead of running during this call.
                DXGame.Current.InvokeOnStartFrame(() => SelectionController.GetInstance().MarkSelectionChanged());
            }

            entExecuter.Dispose();

            // The destroy sound plays only for entities that are not units, and it runs after
            // Dispose using the entity's default params.
            if (!(entExecuter is Unit))
            {
                SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Effects, entExecuter.GetDefaultParams().SoundsOnDestroy);
            }

            // In swarm deployment the entity's EmpirePointsCost is subtracted from the mission's
            // used empire points.
            if (ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
                ZXMissionState.GetCurrentMissionState().EmpirePointsUsed -= entExecuter.GetDefaultParams().EmpirePointsCost;
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            // Swarm missions use their own title for any entity; otherwise units and structures
            // get separate strings.
            if (ZXMission.Current()?.MissionType == ZXMissionType.Swarm)
                return Translate(StringTable.Lookup(-474413414));

            if (entExecuter is Unit)
            {
                return Translate(StringTable.Lookup(-474413439));
            }
            else
            {
                return Translate(StringTable.Lookup(-474413389));
            }
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            if (ZXMission.Current()?.MissionType == ZXMissionType.Swarm)
                return StringTable.Lookup(-474413406);

            // The format string is joined from translated and untranslated table pieces. Its
            // single argument is the return factor, formatted with a format string that also comes
            // from the table.
            if (entExecuter is Unit)
            {
                return string.Format(Translate(StringTable.Lookup(-474413450)) + StringTable.Lookup(-474413467) + Translate(StringTable.Lookup(-474413550)) + StringTable.Lookup(-474413563), entExecuter.GetDefaultParams().FactorResourcesReturn.ToString(StringTable.Lookup(-474413518)));
            }
            else
            {
                return string.Format(Translate(StringTable.Lookup(-474413509)) + StringTable.Lookup(-474413467) + Translate(StringTable.Lookup(-474413550)) + StringTable.Lookup(-474413563), entExecuter.GetDefaultParams().FactorResourcesReturn.ToString(StringTable.Lookup(-474413518)));
            }
        }

        public override int Order
        {
            get
            {
                return -10;
            }
        }

        public override bool AvailableWhenEntityDisabled
        {
            get
            {
                return true;		// So we can destroy half-built buildings
            }
        }

        public override bool CanBeQueued
        {
            get
            {
                return false;
            }
        }

        public override int PanelPosition
        {
            get
            {
                return 15;
            }
        }

        /// <summary>
        /// Swarm missions get a separate icon; otherwise units and structures each have their own.
        /// </summary>
        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            if (ZXMission.Current()?.MissionType == ZXMissionType.Swarm)
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage3468153089383588576();

            if (entity is Unit)
                return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage30();
            else
                return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage29();
        }

        /// <summary>
        /// Returns true, so the many-targets alert applies to this command.
        /// </summary>
        public override bool AlertWhenExecutedWithManyTargets
        {
            get
            {
                return true;
            }
        }
    }
}
