/*
 * Level-editor painter for the object layer, with one pencil per ZXMapLayerObjectType value.
 * Unlike the belts and fortress painters, it reports PublicUse as true. The pencils are built once
 * and cached, and painting or reading writes or returns LayerObjects on the level's map drawer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
	internal sealed class ZXPainterObjects : DXLevelEditorPainter
	{
		private List<DXLevelEditorPencil> pencils;

		public ZXPainterObjects()
		{
		}

		public override bool PublicUse => true;
		public override string Name => StringTable.Lookup(-474380278);
		public override int Order => 2;

		public override List<DXLevelEditorPencil> Pencils {
			get {
				if (pencils == null) {
					// Pencils start transparent rather than gray, so only the five values
					// recolored below show a color.
					pencils = DXHelper_Enum.GetValues<ZXMapLayerObjectType>().Select(p => new DXLevelEditorPencil(p.ToString(), p, Color.Transparent, true)).ToList();
					pencils.First(p => p.Value.Equals(ZXMapLayerObjectType.MineralGold)).Color = Color.Gold;
					pencils.First(p => p.Value.Equals(ZXMapLayerObjectType.MineralIron)).Color = Color.Purple;
					pencils.First(p => p.Value.Equals(ZXMapLayerObjectType.MineralStone)).Color = Color.Wheat;
					pencils.First(p => p.Value.Equals(ZXMapLayerObjectType.Mountain)).Color = Color.DarkGray;
					pencils.First(p => p.Value.Equals(ZXMapLayerObjectType.Tree)).Color = Color.Green;
				}
				return pencils;
			}
		}
		public override void OnPaint(int pX, int pY, DXLevelEditorPencil pPencil)
		{
			(Level.Extension as ZXLevelExtension).MapDrawer.LayerObjects[pX, pY] = (ZXMapLayerObjectType)pPencil.Value;
		}

		/// <summary>
		/// Returns the boxed ZXMapLayerObjectType of the cell, the same value OnPaint stores.
		/// </summary>
		public override object GetValue(int pX, int pY) => (Level.Extension as ZXLevelExtension).MapDrawer.LayerObjects[pX, pY];
	}
}
