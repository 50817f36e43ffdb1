/*
 * Marks buildings that the selected or placed enhancer building would boost. As an IDXSystem,
 * System_OnStartFrame stores that building in the static _BuildingToShow. It picks EnhancerImage
 * from the first nonzero factor: food, then gold, then production. Each instance's parallel scene
 * update shows its icon only when the entity lies in the enhancer's area and its params match that
 * factor. The pooled icon object is taken at scene-object creation, added to the grid on scene
 * add, and freed on removal.
 */
namespace ZX.Components
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using DXVision;
	using ZX.Entities;
	using System.Drawing;
	using ZX.GUI;

	/// <summary>
	/// Shows that the building affects another building (of a specific type)
	/// </summary>
	internal sealed class CBuildingEnhanced : ZXComponent, IDXSystem
	{
		public CBuildingEnhanced()
		{
		}

		public override string Description => "";
		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Scene;
		public TTemplateConfiguration GetTemplateConfiguration() => TemplateConfiguration as TTemplateConfiguration;


		protected override void OnEntityAttached()
		{
			Entity.EventOnUpdateSceneObjectParallel += _Entity_EventOnUpdateSceneObjectParallel;
		}

		private DXObject _Egg;
		protected override void OnCreateSceneObject(DXObjectState state)
		{
			base.OnCreateSceneObject(state);
			_Egg = DXPool.New<DXObject>();
			_Egg.Optimization = DXObject.TOptimization.Positions_Sizes;
			// Starts at 40 units; the update shrinks it to 20 whenever it is shown.
			_Egg.Size = new SizeF(40, 40).Scale(DXScene.Unit);
			_Egg.State.AreaStyle = DXObjectState.TAreaStyle.ScaleToCenter_1;
		}
		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			DXIsometricGridObject.Current.AddObject(_Egg);
			_Egg.Z = 395000100;
		}
		protected override void OnSceneRemoved()
		{
			base.OnSceneRemoved();
			if (_Egg != null)
			{
				_Egg.RemoveFromScene();
				DXPool.Free(_Egg);
				_Egg = null;
			}
		}

		private static Building _BuildingToShow;
		public static DXProjectImage EnhancerImage;

		private void _Entity_EventOnUpdateSceneObjectParallel()
		{
			var b = _BuildingToShow;
			// The icon is hidden when there is no enhancer, when this entity's cell area is
			// outside the enhancer area, when no image is set, or when no effect applies.
			if (b == null || !b.EnhancerCellArea.Contains(Entity.CellArea) || EnhancerImage == null || !_IsEnhanceableBy(b))
			{
				_Egg.Visible = false;
				return;
			}
			else
			{
				_Egg.Size = new SizeF(20, 20).Scale(DXScene.Unit);
				_Egg.Center = Entity.SceneObject.Center;
				// Raised by half the entity's height so it sits above the building.
				_Egg.Y -= Params.Height * 0.5f;
				_Egg.Visible = true;
				_Egg.Contrast = 3;
				_Egg.ColorHue = Color.Green;
				_Egg.BlendMode = DXObject.TBlendMode.None;
				EnhancerImage.SetImageFor(_Egg);
			}
		}



		/// <summary>
		/// Example: an enhancer with a nonzero gold factor and this building with GoldGen 5 gives
		/// true; with GoldGen 0, and neither a food match nor a production match, it gives false.
		/// Production matches any resource generation or a collection radius.
		/// </summary>
		private bool _IsEnhanceableBy(Building building)
		{
			// some generial condition
			if (!(Entity is Building)) return false;
			if (!building.GetDefaultParams().CanEnhanceNearBuildings) return false;
			if (!Params.AffectedByEnhancerBuildings) return false;

			if (building.GetDefaultParams().FactorFoodNeedNearBuildings != 0 && Params.FoodNeeded > 0) return true;
			if (building.GetDefaultParams().FactorGoldNearBuildings != 0 && Params.GoldGen > 0) return true;

			if (building.GetDefaultParams().FactorProductionNearBuildings != 0)
			{
				if (Params.OilGen > 0 || Params.WoodGen > 0 || Params.StoneGen > 0 || Params.IronGen > 0 || Params.ResourceCollectionRadius > 0) return true;
			}
			return false;
		}





		void IDXSystem.System_OnDispose() { }
		void IDXSystem.System_OnLoad() { }
		void IDXSystem.System_OnStartUpdate() { }
		void IDXSystem.System_OnFinishUpdate() { }
		void IDXSystem.System_OnStartFrame()
		{
			// The building in build mode comes first, otherwise the first selected entity; a
			// disabled or non-enhancing building clears the static.
			var building = SelectionController.GetInstance()?.CurrentEntityInBuildMode as Building;
			if (building == null)
			{
				if (CSelectable.GetFirstSelectedEntity() != null) building = CSelectable.GetFirstSelectedEntity() as Building;
			}
			if (building != null && building.GetDefaultParams().CanEnhanceNearBuildings && building.Enabled) _BuildingToShow = building;
			else _BuildingToShow = null;
			if (_BuildingToShow != null)
			{
				// If no factor is nonzero, the previous image stays, but _IsEnhanceableBy then
				// returns false, so no icon shows.
				if (_BuildingToShow.GetDefaultParams().FactorFoodNeedNearBuildings != 0)
				{
					EnhancerImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814();
				}
				else if (_BuildingToShow.GetDefaultParams().FactorGoldNearBuildings != 0)
				{
					EnhancerImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177();
				}
				else if (_BuildingToShow.GetDefaultParams().FactorProductionNearBuildings != 0)
				{
					EnhancerImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage2877856992944425260();
				}
			}
		}
		void IDXSystem.System_OnFinishFrame() { }
		void IDXSystem.System_OnSetCamera() { }
		void IDXSystem.System_OnWorldCreated() { }
		void IDXSystem.System_OnWorldAddedToScene() { }
		void IDXSystem.System_OnWorldRemovedFromScene() { }

		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
			public TTemplateConfiguration()
			{
			}
		}
	}
}
