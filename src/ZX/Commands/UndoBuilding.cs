/*
 * Removes a structure that has been placed but whose construction has not advanced at all. It is
 * an immediate command that can't be queued and stays usable when the entity is disabled. A bonus
 * placement goes back to the level's pool of available entities, and any other placement has its
 * resource cost returned. In both cases the entity is disposed.
 */
using DXVision;
using System;using System.Collections;using System.Collections.Generic;using System.Diagnostics;using System.Linq;using System.Text;using System.Threading.Tasks;using System.Drawing;using ZX.Entities;using ZX.Components;
namespace ZX.Commands
{
    sealed class UndoBuilding : ZXCommand
    {
        public UndoBuilding()
        {
        }
        public override ZXKeyboardCommand KeyboardCommand
        {
            get { return ZXKeyboardCommand.CommandUndoBuilding; }
        }
        public override ZXCommandProgessType ProgressType
        {
            get { return ZXCommandProgessType.Inmediate; }
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            // The command center can never be undone through CanStart, even though
            // CanExecute still lists the command for it.
            return CanBeUndone(entExecuter) && !(entExecuter is CommandCenter);
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            return CanBeUndone(entExecuter);
        }

        /// <summary>
        /// True only for a Structure that is being built, has a CBuildable and has a BuildingFactor
        /// of exactly 0. Any progress at all, a missing component or a non-structure executer gives
        /// false.
        /// </summary>
        private bool CanBeUndone(ZXEntity e)
        {
            Structure structure = e as Structure;
            if (structure != null && structure.IsBeingBuilt)
            {
                var buildable = structure.GetComponent<CBuildable>();
                if (buildable != null)
                    return buildable.BuildingFactor == 0;
            }
            return false;
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
        {
            {
                var componentBuildable = entExecuter.GetComponent<CBuildable>();
                // A bonus buildable gives back one available copy of its template and returns
                // early, so no resources are returned for it.
                if (componentBuildable?.IsBonus ?? false)
                {
                    ZXLevelState.GetCurrent().AddAvailableEntity(entExecuter.Template, 1);
                    entExecuter.Dispose();
                    return;
                }
            }
            // Non-bonus placements get back the cost computed from the entity itself.
            var cost = ZXResourcesCost.FromEntity(entExecuter);
            ZXLevelState.GetCurrent().ReturnResources(cost);
            entExecuter.Dispose();
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414545));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414141));
        }

        public override int Order => -100;

        public override bool AvailableWhenEntityDisabled => true;

        public override bool CanBeQueued => false;

        public override int PanelPosition => 5;

        public override string GetProgressText(ZXEntity entity)
        {
            return string.Format(Translate(StringTable.Lookup(-474414088)), entity.GetDefaultParams().Name);
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            {
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage3468153089383588576();
            }
        }
    }
}
