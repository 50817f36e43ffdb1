/*
 * Level-editor painter for the belts layer. It has one pencil per ZXMapLayerBelts value, built on
 * first access and then cached. Reading or painting a cell goes straight to LayerBelts on the
 * MapDrawer of the level's ZXLevelExtension.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
	internal sealed class ZXPainterBelts : DXLevelEditorPainter
	{
		private List<DXLevelEditorPencil> pencilsBelts;

		public ZXPainterBelts()
		{
		}

		public override string Name => StringTable.Lookup(-474380177);
		public override int Order => 6;

		public override List<DXLevelEditorPencil> Pencils {
			get {
				if (pencilsBelts == null) {
					// Every enum value starts as a gray pencil, and the next three lines recolor
					// None, Belt and Terminator; First throws if one of them is absent from the
					// list.
					pencilsBelts = DXHelper_Enum.GetValues<ZXMapLayerBelts>().Select(p => new DXLevelEditorPencil(p.ToString(), p, Color.Gray, true)).ToList();
					pencilsBelts.First(p => p.Value.Equals(ZXMapLayerBelts.None)).Color = Color.Transparent;
					pencilsBelts.First(p => p.Value.Equals(ZXMapLayerBelts.Belt)).Color = Color.Green;
					pencilsBelts.First(p => p.Value.Equals(ZXMapLayerBelts.Terminator)).Color = Color.DarkGreen;
				}
				return pencilsBelts;
			}
		}
		/// <summary>
		/// Returns the cell's enum value boxed as object. OnPaint casts pencil values back, so each
		/// pencil value must be a ZXMapLayerBelts.
		/// </summary>
		public override object GetValue(int pX, int pY) => (Level.Extension as ZXLevelExtension).MapDrawer.LayerBelts[pX, pY];
		public override void OnPaint(int pX, int pY, DXLevelEditorPencil pPencil)
		{
			(Level.Extension as ZXLevelExtension).MapDrawer.LayerBelts[pX, pY] = (ZXMapLayerBelts)pPencil.Value;
		}
	}
}
