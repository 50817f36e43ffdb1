/*
 * Gives a hero a grenade button whose count shows the mission's remaining grenades. The command
 * can start only for a Hero while that count is above zero. It then hands the order to the
 * ThrowGrenade command with the same target. UseItem itself is an empty abstract base.
 */
using DXVision;
using System; using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using System.Drawing;using ZX.Entities;using ZX.Components;
namespace ZX.Commands
{
    abstract class UseItem : ZXCommand
    {
        protected UseItem()
        {
            
        }
    }
    sealed class UseItem_Grenade : ZXCommand
    {
        public UseItem_Grenade()
        {
        }

        public override ZXKeyboardCommand KeyboardCommand => ZXKeyboardCommand.CommandThrowGrenade;

        public override bool CanStart(ZXEntity entExecuter)
        {
            // A missing mission state counts as zero grenades, so the command is refused.
            return (entExecuter is Hero) && ((ZXMissionState.GetCurrentMissionState()?.NGrenades ?? 0) > 0);
        }
        
        public override int PanelPosition => 9;

        public override bool UseCustomCountValue => true;

        public override int GetCustomCountValue(ZXEntity entDoing)
        {
            return ZXMissionState.GetCurrentMissionState().NGrenades;
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
        {
            base.OnExecute(entExecuter, target);
            // The executer's current command becomes ThrowGrenade with this same target, so the
            // throw is carried out under that command.
            entExecuter.GetCommandable().SetCurrentCommand(ZXCommand.FindFirstCommand<ThrowGrenade>());
            entExecuter.GetCommandable().Target = target;
        }

        protected override void PerformAction(ZXEntity a, ZXCommandTarget target)
        {
            base.PerformAction(a, target);
            // Performing this command also runs the ThrowGrenade command on the same target.
            ZXCommand.FindFirstCommand<ThrowGrenade>().Perform(a, target);
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414150));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414454));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            {
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage942751837545377515();
            }
        }
        public override ZXCommandProgessType ProgressType => ZXCommandProgessType.Inmediate;

        public override ZXTypeOfCommandTarget TargetType => ZXTypeOfCommandTarget.EntityOrPosition;
    }
}
