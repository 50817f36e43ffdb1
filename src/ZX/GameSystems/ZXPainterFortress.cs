/*
 * Level-editor painter for the fortress layer, with one pencil per ZXMapLayerFortress value. The
 * pencil list is built on the first read of Pencils and reused afterwards. GetValue and OnPaint
 * read and write LayerFortress on the map drawer of the level's ZXLevelExtension, which must be
 * present.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
	internal sealed class ZXPainterFortress : DXLevelEditorPainter
	{
		private List<DXLevelEditorPencil> pencils;

		public ZXPainterFortress()
		{
		}

		public override string Name => StringTable.Lookup(-474380261);
		public override int Order => 2;

		public override List<DXLevelEditorPencil> Pencils {
			get {
				if (pencils == null) {
					// Each value first gets a gray pencil, then nine named values get distinct
					// colors, with None made transparent. Any further value keeps gray. First
					// throws if a named value is missing.
					pencils = DXHelper_Enum.GetValues<ZXMapLayerFortress>().Select(p => new DXLevelEditorPencil(p.ToString(), p, Color.Gray, true)).ToList();
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.None)).Color = Color.Transparent;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.WallSolid)).Color = Color.DimGray;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.WallWithBars)).Color = Color.Gray;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.WallLowWithBars)).Color = Color.LightGray;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.Cross)).Color = Color.DarkGray;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.HighCross)).Color = Color.Purple;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.Gate)).Color = Color.Red;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.PillarLight)).Color = Color.Violet;
					pencils.First(p => p.Value.Equals(ZXMapLayerFortress.CollapsedWall)).Color = Color.SlateGray;
				}
				return pencils;
			}
		}
		/// <summary>
		/// Boxes the stored enum value. OnPaint casts the pencil value back to ZXMapLayerFortress,
		/// so a pencil holding another type fails there.
		/// </summary>
		public override object GetValue(int pX, int pY) => (Level.Extension as ZXLevelExtension).MapDrawer.LayerFortress[pX, pY];
		public override void OnPaint(int pX, int pY, DXLevelEditorPencil pPencil)
		{
			(Level.Extension as ZXLevelExtension).MapDrawer.LayerFortress[pX, pY] = (ZXMapLayerFortress)pPencil.Value;
		}
	}
}
