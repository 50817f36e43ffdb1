/*
 * Defines a position-targeted command that lets a Human put down the entity it carries, including
 * when the point is picked on the minimap. It runs until finished. Its title and description come
 * from translated text filled with the carried entity's name, and it can start only while
 * something is carried. A target point is valid when its grid cell holds no ZXEntity other than a
 * Unit.
 */
using System.Linq;
using System.Drawing;


using DXVision;


using ZX.Entities;

namespace ZX.Commands
{
	sealed class PlaceCarriedObject : ZXCommand
	{
		# region Construct

		public PlaceCarriedObject()
		{
		}

		# endregion

		#region Overrides. Proiedades

		public override ZXKeyboardCommand KeyboardCommand
		{
			get { return ZXKeyboardCommand.CommandPlaceCarriedObject; }
		}

		public override int Order
		{
			get { return 11; }
		}

		public override bool CanTargetOnMiniMap
		{
			get { return true; }
		}

		public override string GetTargetHint(ZXEntity entity)
		{
			return Translate("StructureCommands_PlaceCarried_Title");
		}

		public override DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage9093117173173045671();
		}

		public override ZXTypeOfCommandTarget TargetType
		{
			get { return ZXTypeOfCommandTarget.Position; }
		}

		public override ZXCommandProgessType ProgressType
		{
			get { return ZXCommandProgessType.UntilFinish; }
		}

		public override int PanelPosition
		{
			get { return 5; }
		}

		public override string GetTitle(ZXEntity entity)
		{
			// A null entity still yields a title, with "XX" in the slot where the carried entity's
			// name goes.
			if(entity == null)
				return string.Format(Translate("StructureCommands_PlaceCarried_Desc"), "XX");
			Human human = entity as Human;
			// A non-Human entity, or a Human carrying nothing, gets an empty title and, in
			// GetDescription, an empty description.
			if(human == null)
				return "";
			if(human.GetCarriedEntity() == null)
				return "";
			return string.Format(Translate("StructureCommands_PlaceCarried_Desc"), human.GetCarriedEntity().GetDefaultParams().Name);
		}

		public override string GetDescription(ZXEntity entity)
		{
			Human human = entity as Human;
			if(human == null)
				return "";
			if(human.GetCarriedEntity() == null)
				return "";
			return Translate("StructureCommands_PlaceCarried_HelpText");
		}

		public override bool CanStart(ZXEntity entity)
		{
			Human human = entity as Human;
			if(human == null)
				return false;
			if(human.GetCarriedEntity() == null)
				return false;
			return true;
		}

		#endregion

		#region Overrides. Metodos

		public override bool CanExecute(ZXEntity entity)
		{
			return true;
		}

		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			base.OnExecute(entity, target);
		}

		public override bool IsValidPoint(PointF pt)
		{
			DXWorldCell cell = DXWorldGrid.CellFromPoint(pt);
			// Units standing in the cell do not block placement, but any other ZXEntity there
			// does. Objects in the cell that are not ZXEntity are ignored.
			return !DXWorldGrid.EntitiesAtCell(cell).Any(a => a is ZXEntity && !(a is Unit));
		}
	    #endregion
	}
}
