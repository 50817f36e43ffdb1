/*
 * Defines the empire structures category, the defence counterpart of the army category. It opens
 * with the defence category key and sits at panel position 2. While it is the active category, the
 * ContractEmpireDefense slot commands can start.
 */
using DXVision;
using System.Linq;
using ZX.Entities;

namespace ZX.Commands
{
    internal sealed class CommandCategoryEmpireStructures : CommandCategoryEmpire
    {
        #region Lifecycle
        public CommandCategoryEmpireStructures()
        {
        }
        #endregion

        #region Properties
        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474412641));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474412624));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage27();
        }

        public override int PanelPosition
        {
            get
            {
                // Slot 2 places it next to the army category at slot 1.
                return 2;
            }
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CategoryDeffense;
            }
        }
        #endregion
    }
}
