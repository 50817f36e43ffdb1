/*
 * Places a cliff tile on a grid cell as a static physical entity, and gives its scene object the
 * image, tile size, style and mask from a source template. Place picks one of two lazily built,
 * shared base templates by the source template's drawing layer, then takes an instance from the
 * pool. It stores the image configuration and applies any default visual style. OnSceneAdded later
 * reads that stored configuration, so instances must come from Place.
 */
using System;
using System.Drawing;
using DXVision;
using ZX.Components;
using ZX.Entities;

namespace ZX
{
	/// <summary>
	/// [ Type<Cliff> ]
	/// </summary>
	sealed class Cliff : DXEntity
	{
		// :: Constructor ::

		public Cliff()
		{
		}

		// :: Constants ::

		static float Margin = 0.3f;

		// :: State ::

		DXEntityTemplate Template;
		DXComponentImage.TTemplateConfiguration ProjectConfig;
		bool IsCreatingLandscape;

		/// <summary>
		/// Built on the first call and then shared by every cliff; it differs from the other
		/// template only in drawing layer and optimization mode.
		/// </summary>
		public static DXEntityTemplate GetBaseTemplate() { if (_Template_AboveUnits == null) { _Template_AboveUnits = new DXEntityTemplate() { PhysicalShape = DXPhysicalShape.FromArea, PhysicalType = DXBodyType.Static, Optimization = DXObject.TOptimization.IfPureStatic, CacheWorldPosition = false, DrawingLayer = DXEntityTemplate.TypeOfDrawingLayer.AboveUnits, LevelZ = DXTypeOfLevelZ.AboveLandscape, ClassType = typeof(Cliff) }; } return _Template_AboveUnits; } static DXEntityTemplate _Template_AboveUnits = null;
		public static DXEntityTemplate GetTopTemplate() { if (_Template_BelowUnits == null) { _Template_BelowUnits = new DXEntityTemplate() { PhysicalShape = DXPhysicalShape.FromArea, PhysicalType = DXBodyType.Static, Optimization = DXObject.TOptimization.IfRenderingStatic, CacheWorldPosition = false, DrawingLayer = DXEntityTemplate.TypeOfDrawingLayer.BelowUnits, LevelZ = DXTypeOfLevelZ.AboveLandscape, ClassType = typeof(Cliff) }; } return _Template_BelowUnits; } static DXEntityTemplate _Template_BelowUnits = null;

		public static Cliff Place(DXEntityTemplate template, Point cell)
		{
			// A source template that draws above units gets the base template; any other layer
			// gets the top one.
			Cliff instance = (Cliff)DXEntityPool.New(template.DrawingLayer == DXEntityTemplate.TypeOfDrawingLayer.AboveUnits ? GetBaseTemplate() : GetTopTemplate());
			instance.Cell = cell;
			instance.Template = template;
			// Cast with as, so a template without an image configuration of this type leaves the
			// field null, and OnSceneAdded then fails when it reads it.
			instance.ProjectConfig = template.GetComponentTemplateConfiguration<DXComponentImage>() as DXComponentImage.TTemplateConfiguration;
			instance.IsCreatingLandscape = true;
			instance.LevelZ_Offset = (int)template.LevelZ + template.LevelZ_Offset;

			// Scene:

			instance.CreateSceneObject();
			if (template.Entity.HasComponent<DXComponentDefaultVisualState>())
				template.Entity.GetComponent<DXComponentDefaultVisualState>().ApplyStyle(instance.SceneObject);

			return instance;
		}

		// :: Events ::
		
		protected override void OnSceneAdded()
		{
			DXObject obj = SceneObject;

			// Covers the cell around Position, grown by Margin on each side: Position (10, 5)
			// gives a rectangle at (9.2, 4.2) sized 1.6 by 1.6.
			obj.Area = new RectangleF(Position.X - 0.5f - Margin, Position.Y - 0.5f - Margin, 1.0f + 2.0f * Margin, 1.0f + 2.0f * Margin);
			
			// Project, tile size, tile offset:
			ProjectConfig.ProjectImage.SetImageFor(obj);
			obj.TileSize = ProjectConfig.TileSize;
			obj.TileOffset = default;

			// Style and appearance:
			obj.ImageStyle = ProjectConfig.Style;
			obj.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage29();
		}
		protected override void OnSceneRemoved()
		{
		}
	}
}
