/*
 * Supplies one map theme's terrain, grass, tree and mountain templates, its ambient sound and its
 * color adjustments as overrides of ZXMapTheme, and is offered only when
 * GameMain.IsOnlineAllowed() returns true. The tree tables pair each template with an integer
 * weight, and every read of those properties builds a new dictionary. After a level loads,
 * OnLevelLoaded scans every cell of the map drawer's object layer and, for about one tree cell in
 * ten, calls SpawnRisingSmoke. SpawnRisingSmoke adds one delayed, animated sprite that moves away
 * from that cell in four timed steps while fading in and out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DXVision;

namespace ZX.GameSystems
{
	internal sealed class ZXMapThemeFA : ZXMapTheme
	{
		public ZXMapThemeFA()
		{
		}

		public override ZXMapThemeType MapThemeType => ZXMapThemeType.FA;
		public override bool IsAvailable => GameMain.IsOnlineAllowed();
		public override string AmbientSound => Strings2.ConfigKeys.AmbientFallOutdoorDayLoop();
		public override DXEntityTemplate TemplateTerrainEarth => TemplateCatalog.TemplateGroup12.GetTemplate12030();
		public override DXEntityTemplate TemplateTerrainGrass => TemplateCatalog.TemplateGroup12.GetTemplate12036();
		public override DXEntityTemplate TemplateGrassHerb => TemplateCatalog.TemplateGroup05.GetTemplate05012();

		/// <summary>
		/// Ground weights favor 05034 (100) and 05035/05036 (50 each), while the grass table below
		/// favors 05031 (80) and drops 05034 to 5, so the same set of templates is mixed
		/// differently by terrain.
		/// </summary>
		public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGround => new Dictionary<DXEntityTemplate, int>
		{
			{ TemplateCatalog.TemplateGroup05.GetTemplate05029(), 30 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05030(), 30 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05031(), 10 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05032(), 10 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05033(), 10 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05034(), 100 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05035(), 50 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05036(), 50 },
			{ TemplateCatalog.TemplateGroup03.GetTemplate03051(), 30 }
		};

		public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGrass => new Dictionary<DXEntityTemplate, int>
		{
			{ TemplateCatalog.TemplateGroup05.GetTemplate05029(), 30 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05030(), 30 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05031(), 80 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05032(), 30 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05033(), 30 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05034(), 5 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05035(), 10 },
			{ TemplateCatalog.TemplateGroup05.GetTemplate05036(), 10 },
			{ TemplateCatalog.TemplateGroup03.GetTemplate03051(), 30 }
		};

		/// <summary>
		/// All five mountain piece slots are filled, and piece 5 reuses piece 3's template (03049).
		/// </summary>
		public override TMountainsDrawingMode MountainsDrawingMode => TMountainsDrawingMode.AssetsPerHeight;
		public override DXEntityTemplate TemplateMountainPiece1 => TemplateCatalog.TemplateGroup03.GetTemplate03047();
		public override DXEntityTemplate TemplateMountainPiece2 => TemplateCatalog.TemplateGroup03.GetTemplate03048();
		public override DXEntityTemplate TemplateMountainPiece3 => TemplateCatalog.TemplateGroup03.GetTemplate03049();
		public override DXEntityTemplate TemplateMountainPiece4 => TemplateCatalog.TemplateGroup03.GetTemplate03050();
		public override DXEntityTemplate TemplateMountainPiece5 => TemplateCatalog.TemplateGroup03.GetTemplate03049();
		public override float ShadowOpacity => 0.5f;

		/// <summary>
		/// Every adjustment is assigned, including neutral saturation and zero hue rotation, so no
		/// earlier value on pObj survives the call.
		/// </summary>
		public override void ApplyObjectTint(DXObject pObj)
		{
			pObj.ColorHue = Color.FromArgb(255, 200, 110);
			pObj.Saturation = 1f;
			pObj.Contrast = 1.05f;
			pObj.Brightness = 0.98f;
			pObj.HueRotation = 0f;
		}

		public override float MaxScaleFactorForTrees => 1.4f;

		/// <summary>
		/// Expects pLevel.Extension to be a ZXLevelExtension, since the as-cast gives null and the
		/// next line throws otherwise. Both loops run to NCells, so the object layer is read as a
		/// square grid. Next(100) &lt; 10 accepts 0 to 9, a 10% chance per tree cell; a map with
		/// 200 tree cells gets about 20 sprites.
		/// </summary>
		public override void OnLevelLoaded(DXLevel pLevel)
		{
			var ext = pLevel.Extension as ZXLevelExtension;
			var drawer = ext.MapDrawer;
			for (int x = 0; x < pLevel.NCells; x++) {
				for (int y = 0; y < pLevel.NCells; y++) {
					if (drawer.LayerObjects[x, y] == ZXMapLayerObjectType.Tree && DXRandom.Global.Next(100) < 10) {
						SpawnRisingSmoke(new Point(x, y));
					}
				}
			}
		}

		public static void SpawnRisingSmoke(Point pAtCell)
		{
			DXObject leaf;
			DXClip clip;
			leaf = SpriteCatalog.Effects.Sprite19().CreateObject(true, true, 30, 0);
			leaf.MaxDimension = 0.8f;
			leaf.Optimization = DXObject.TOptimization.UnderCamera;
			leaf.Animation.FollowGameSpeed = true;
			// Starts fully transparent; only the opacity clip built below makes the sprite
			// visible.
			leaf.Opacity = 0f;
			leaf.HueRotation = DXRandom.Global.Next(-20, 20);
			leaf.Contrast = 0.8f;
			clip = leaf.Animation.NewClip();
			clip.Trajectory = DXClip.TypeOfTrayectory.Time;
			// The random 1000 to 8000 ms start delay keeps sprites spawned in the same pass from
			// moving in step.
			leaf.Animation.Delay = DXRandom.Global.Next(1000, 8000);
			// center is kept for the OnFinished handler, and toChange is the start point that each
			// movement step advances.
			PointF center = DXWorldGrid.ScenePointFromWorldCell(pAtCell).Add(0, -1.5f),
				toChange = center;
			leaf.Center = toChange;
			int time = 1000;
			// Four chained 1000 ms transitions, each beginning where the last ended. Each step
			// moves sideways by a random sign times 0.7 to 1, and along Y by 0.6 plus a small
			// signed offset, so movement lasts 4000 ms.
			for (int n = 0; n < 4; n++) {
				PointF newPosition = toChange.Add(DXRandom.Global.NextSign() * DXRandom.Global.NextFloat(0.7f, 1f), 0.6f + DXRandom.Global.NextFloatSigned() * 0.1f);
				clip.NewTransition(time).RangeCenter = new DXRange<PointF?>(toChange, newPosition);
				toChange = newPosition;
			}
			// When the movement clip finishes, the first step's start is replaced by a randomized
			// point around center, so a replay of the clip begins from a slightly different spot.
			clip.OnFinished += delegate(DXClip pClip) { pClip.Transitions[0].RangeCenter.First = center.GetRandom(1, 1); };
			DXClip clip2 = leaf.Animation.NewClip();
			int timeOP = 2000;
			clip2.NewTransition(timeOP).RangeOpacity = new DXRange<float?>(0f, 0.8f);
			// Opacity runs 2000 ms up to 0.8, holds, then 2000 ms back to 0. The hold is
			// TotalDuration minus 4000, clamped at 0; if TotalDuration is the 4000 ms of the four
			// steps, the hold is 0 ms.
			clip2.NewTransition(Math.Max(0, clip.TotalDuration - 2 * timeOP));
			clip2.NewTransition(timeOP).RangeOpacity = new DXRange<float?>(0f);
			// Depth is taken from the cell offset by (2, 2), not from the cell itself.
			leaf.Z = DXWorldGrid.GetZ((PointF)pAtCell.Add(2, 2));
			DXIsometricGridObject.Current.AddObject(leaf);
		}

		/// <summary>
		/// Unlike ApplyObjectTint, this leaves ColorHue unchanged.
		/// </summary>
		public override void ApplyFadedLook(DXObject pObj)
		{
			pObj.Opacity = 0.1f;
			pObj.HueRotation = -40f;
			pObj.Brightness = 1f;
			pObj.Contrast = 1f;
			pObj.Saturation = 1f;
		}
	}
}
