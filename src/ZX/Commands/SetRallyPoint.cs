/*
 * Lets a finished Building set a rally path by picking positions. It runs at once and keeps
 * targeting while the key is held. With Shift pressed and a non-empty path, each pick appends a
 * point. Otherwise a CRallyPoint in RallyPoint mode is added and its path is rebuilt from the
 * building's position to the target.
 */
using DXVision;

using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class SetRallyPoint : ZXCommand
	{
        public SetRallyPoint() { }

		public override bool KeepTargetingWhileKeyPressed
		{
			get { return true; }
		}

		public override ZXKeyboardCommand KeyboardCommand
		{
            get { return ZXKeyboardCommand.CommandUpgrade; }
		}

		public override ZXTypeOfCommandTarget TargetType
		{
			get { return ZXTypeOfCommandTarget.Position; }
		}

		public override ZXCommandProgessType ProgressType
		{
			get { return ZXCommandProgessType.Inmediate; }
		}

		public override bool CanStart(ZXEntity entity)
		{
            if (entity == null)
                return false;

            // Only buildings can start it, and a building still being built is refused.
            if (!(entity is Building))
				return false;

			return !(entity as Building).IsBeingBuilt;

		}

		public override bool CanExecute(ZXEntity entity)
		{
			return true;
		}

		public override string GetTitle(ZXEntity entity)
		{
			return Translate("Command_RallyPoint_Title");
		}

		public override string GetDescription(ZXEntity entity)
		{
            return Translate("Command_RallyPoint_HelpText");
		}

		public override int Order
		{
			// Order -10 is the lowest of the commands shown here.
			get { return -10; }
		}

		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			// The Shift branch applies only when the path already has points; an empty path falls
			// through to a fresh rebuild.
			if (entity.GetComponent<CRallyPoint>().Path.Count > 0 && DXInputState.Current.IsKeyPressed(DXKeys.Shift,false))
			{
				entity.GetComponent<CRallyPoint>().AddPoint(target.TargetPosition, -1);
				return;
			}
			CRallyPoint rally = entity.AddComponent<CRallyPoint>();
			rally.Mode = CRallyPoint.TMode.RallyPoint;
			// The path is cleared first so it holds exactly the building position followed by the
			// target.
			rally.Path.Clear();
			rally.AddPoint(entity.Position,-1);
			rally.AddPoint(target.TargetPosition,-1);   
		}

		public override int PanelPosition
		{
			get { return 11; }
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage4420728697870272882();
		}
	}
}
