/*
 * Adds the "Zombie Activity" painter, open to public use and fourth in order. It paints
 * ZXMapLayerZombies values into the map drawer's zombie layer and reads them back per cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
    internal sealed class ZXPainterZombies : DXLevelEditorPainter
    {
        public ZXPainterZombies()
        {

        }

        public override bool PublicUse => true;

        public override string Name
        {
            get { return "Zombie Activity"; }
        }

        public override int Order => 4;


        List<DXLevelEditorPencil> pencils;
        public override List<DXLevelEditorPencil> Pencils
        {
            get
            {
                if (pencils == null)
                {
                    // Every zombie value is shown in fuchsia except None, which is transparent so
                    // empty cells stay unmarked.
                    pencils = DXHelper_Enum.GetValues<ZXMapLayerZombies>().Select(a => new DXLevelEditorPencil(a.ToString(), a, Color.Fuchsia, true)).ToList();
                    pencils.First(a => a.Value.Equals(ZXMapLayerZombies.None)).Color = Color.Transparent;
                }
                return pencils;
            }
        }

        public override void OnPaint(int x, int y, DXLevelEditorPencil brush)
        {
            var map = Level.Extension as ZXLevelExtension;
            map.MapDrawer.LayerZombies[x, y] = (ZXMapLayerZombies)brush.Value;
        }

        public override object GetValue(int x, int y)
        {
            var map = Level.Extension as ZXLevelExtension;
            var result = map.MapDrawer.LayerZombies[x, y];
            return result;
        }
    }
}
