/*
 * Moves a unit to a chosen point and keeps its route in a CRallyPoint component set to Travel
 * mode. A plain order replaces the route. Holding Shift while the route is already in Travel mode
 * appends the new point instead. The route is cleared when travel finishes or is cancelled. The
 * command can target the minimap, is always startable and executable, and keeps targeting while
 * its key is held.
 */
using DXVision;
using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using System.Drawing;

using ZX.Entities;using ZX.Components;

namespace ZX.Commands
{
    sealed class Travel : ZXCommand
    {
        public Travel()
        {
        }
        public override bool KeepTargetingWhileKeyPressed => true;

        public override string GetDescription(ZXEntity entExecuter) =>
            Translate(StringTable.Lookup(-474414589));

        public override string GetTitle(ZXEntity entExecuter) => Translate(StringTable.Lookup(-474414533));

        public override ZXTypeOfCommandTarget TargetType => ZXTypeOfCommandTarget.DistributedPosition;

        public override ZXCommandProgessType ProgressType { get { return ZXCommandProgessType.UntilFinish; } }
        public override ZXKeyboardCommand KeyboardCommand { get { return ZXKeyboardCommand.CommandTravel; } }

        public override int Order => 2;

        public override bool CanTargetOnMiniMap => true;

        public override bool CanStart(ZXEntity entExecuter) => true;

        public override bool CanExecute(ZXEntity entExecuter) => true;

        public override int PanelPosition => 1;

        public override string GetTargetHint(ZXEntity entity)
        {
            return Translate(StringTable.Lookup(-474413179));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity) => ImageCatalog.ImageCatalogPartA.GetGalleryImage3236387095104179104();

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
        {
            base.OnExecute(entExecuter, target);
            var poModeRally = entExecuter.AddComponent<CRallyPoint>();
            // The existing path is kept only when Shift is held and the rally point was already in
            // Travel mode; otherwise it starts empty.
            if (DXInputState.Current.IsKeyPressed(DXKeys.Shift, false) == false || poModeRally.Mode != CRallyPoint.TMode.Travel)
                poModeRally.Path.Clear();
            poModeRally.Mode = CRallyPoint.TMode.Travel;
            // With exactly one stored point, the executer's position is added before the new
            // target; with zero or several stored points it is not.
            if(poModeRally.Path.Count == 1)
                poModeRally.AddPoint(entExecuter.Position, 0);
            poModeRally.AddPoint(target.TargetPosition, -1);
        }

        protected override void CompleteExecution(ZXEntity entExecuter)
        {
            base.CompleteExecution(entExecuter);
            // Clearing on completion and on cancel leaves no old route behind for the next Travel
            // order.
            entExecuter.GetComponent<CRallyPoint>()?.ClearPath();
        }

        protected override void CancelBuild(ZXEntity entExecuter)
        {
            base.CancelBuild(entExecuter);
            entExecuter.GetComponent<CRallyPoint>()?.ClearPath();
        }
    }
}
