/*
 * Builds a patrol route on a CRallyPoint component, where each target becomes a waypoint. With
 * Shift held the target extends the current patrol; otherwise a fresh two-point route starts from
 * the executer's position. The command is continuous, targets distributed positions and works on
 * the minimap, and cancelling it clears the route.
 */
using System.Linq;
using DXVision;

using ZX.Components;
using ZX.Entities;

namespace ZX.Commands
{
    sealed class Patrol : ZXCommand
    {
        public Patrol()
            : base()
        {
        }

        public override bool KeepTargetingWhileKeyPressed
        {
            get
            {
                return true;
            }
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413996));
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414004));
        }

        public override ZXTypeOfCommandTarget TargetType
        {
            get
            {
                return ZXTypeOfCommandTarget.DistributedPosition;
            }
        }

        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Continuos;
            }
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
        {
            // The executer's current position is stored as the command target's origin before the
            // route changes.
            entExecuter.GetCommandable().commandTarget.TargetOrigin = entExecuter.Position;

            CRallyPoint rallyPoint = entExecuter.AddComponent<CRallyPoint>();
            
			// Appending needs a non-empty path already in Patrol mode, with Shift held. In any
			// other case, such as a path in another mode, the mode is set to Patrol, the path is
			// cleared, and the current position and then the target are added as a two-point
			// route.
			if (rallyPoint.Path.Count > 0 && rallyPoint.Mode == CRallyPoint.TMode.Patrol && DXInputState.Current.IsKeyPressed(DXKeys.Shift))
			{
                rallyPoint.AddPoint(b.TargetPosition, -1);
			}
			else
			{
				rallyPoint.Mode = CRallyPoint.TMode.Patrol;
                rallyPoint.Path.Clear();

				rallyPoint.AddPoint(entExecuter.Position, -1);
                rallyPoint.AddPoint(b.TargetPosition, -1);
                
			}
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CommandPatrol;
            }
        }

        public override int Order
        {
            get
            {
                return 5;
            }
        }

        public override bool CanTargetOnMiniMap
        {
            get
            {
                return true;
            }
        }

		public override bool CanExecute(ZXEntity entExecuter)
        {
			return true;
        }

        /// <summary>
        /// Completes execution through the base, then clears the rally path when the component
        /// exists.
        /// </summary>
        protected override void CancelBuild(ZXEntity entExecuter)
        {
            base.CompleteExecution(entExecuter);

            var rallyPoint = entExecuter.GetComponent<CRallyPoint>();

            rallyPoint?.ClearPath();
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            return true;
        }

        public override int PanelPosition
        {
            get
            {
                return 7;
            }
        }

        public override string GetTargetHint(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413984));
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.GetGalleryImage585363073039490444();
        }
    }
}
