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

        public override bool CanStart(ZXEntity a)
        {
            // The command center can never be undone through CanStart, even though
            // CanExecute still lists the command for it.
            return CanBeUndone(a) && !(a is CommandCenter);
        }

        public override bool CanExecute(ZXEntity a)
        {
            return CanBeUndone(a);
        }

        private bool CanBeUndone(ZXEntity e)
        {
            Structure structure = e as Structure;
            // Only a structure still being placed, with no construction progress at all, can be
            // removed.
            if (structure != null && structure.IsBeingBuilt)
            {
                var buildable = structure.GetComponent<CBuildable>();
                if (buildable != null)
                    return buildable.BuildingFactor == 0;
            }
            return false;
        }

        protected override void OnExecute(ZXEntity a, ZXCommandTarget target)
        {
            {
                var componentBuildable = a.GetComponent<CBuildable>();
                // A bonus placement returns its technology bonus instead of any resources.
                if (componentBuildable?.IsBonus ?? false)
                {
                    ZXLevelState.GetCurrent().AddAvailableEntity(a.Template, 1);
                    a.Dispose();
                    return;
                }
            }
            // An ordinary placement hands back its full cost.
            var cost = ZXResourcesCost.FromEntity(a);
            ZXLevelState.GetCurrent().ReturnResources(cost);
            a.Dispose();
        }

        public override string GetTitle(ZXEntity a)
        {
            return Translate(StringTable.Lookup(-474414545));
        }

        public override string GetDescription(ZXEntity a)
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

        public override DXProjectImage GetMinimapImage(ZXEntity a)
        {
            {
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage3468153089383588576();
            }
        }
    }
}
