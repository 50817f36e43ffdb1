/*
 * Defines the empire army category. It has its own title, description, image and military category
 * key, and sits at panel position 1. While it is the active category, the ContractEmpireArmy slot
 * commands can start, because they compare ActiveCategory with this command.
 */
using DXVision;
using System.Linq;
using ZX.Entities;

namespace ZX.Commands
{
    internal sealed class CommandCategoryEmpireArmy : CommandCategoryEmpire
    {
        #region Lifecycle
        public CommandCategoryEmpireArmy()
        {
        }
        #endregion

        #region Properties
        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474412559));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474412572));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.GetGalleryImage5210535968325598442();
        }

        public override int PanelPosition
        {
            get
            {
                // Slot 1 places it before the structures category, which uses slot 2.
                return 1;
            }
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CategoryMillitary;
            }
        }
        #endregion
    }
}
