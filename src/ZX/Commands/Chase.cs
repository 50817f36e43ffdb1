/*
 * Defines a continuous chase command that any executer may run but that can only be started when
 * the current level's extension enables it; the other members set its text, image, keyboard
 * binding, order and panel slot.
 */
using DXVision;
using System.Linq;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Commands
{
    internal sealed class Chase : ZXCommand
    {
        public Chase()
        {
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            // Execution needs no check of the executer, so whether the command is offered depends
            // only on CanStart.
            return true;
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413013));
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474412606));
        }

        public override ZXCommandProgessType ProgressType
        {
            // Reports continuous progress, rather than the immediate type that the category and
            // contract commands use.
            get { return ZXCommandProgessType.Continuos; }
        }

        public override int Order
        {
            get
            {
                return 3;
            }
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CommandChase;
            }
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            // The level-wide flag gates the command for every entity that asks.
            if (!ZXLevelExtension.GetCurrent().EnableChaseCommand)
                return false;
            return true;
        }

        public override int PanelPosition
        {
            get
            {
                return 8;
            }
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage26();
        }

        public override bool ResetMemModesAfterSelectingTarget
        {
            get
            {
                return false;
            }
        }
    }
}
