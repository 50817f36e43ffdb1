/*
 * Adds a "Roads" painter to the level editor. It paints ZXMapLayerRoad values into the map
 * drawer's road layer and reads them back. The Highway pencil gets a fixed width taken from a tile
 * template's scaling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Components;

namespace ZX.GameSystems
{
    internal sealed class ZXPainterRoads : DXLevelEditorPainter
    {
        public ZXPainterRoads()
        {

        }
        public override string Name
        {
            get { return "Roads"; }
        }

        public override int Order => 3;

        List<DXLevelEditorPencil> pencils;
        public override List<DXLevelEditorPencil> Pencils
        {
            get
            {
                if (pencils == null)
                {
                    // Every road value starts transparent, and only Highway is given a visible
                    // colour.
                    pencils = DXHelper_Enum.GetValues<ZXMapLayerRoad>().Select(a => new DXLevelEditorPencil(a.ToString(), a, Color.Transparent, true)).ToList();
                    pencils.First(a => a.Value.Equals(ZXMapLayerRoad.Highway)).Color = Color.Gray;
                }
                return pencils;
            }
        }

        public override void OnPaint(int x, int y, DXLevelEditorPencil brush)
        {
            var map = Level.Extension as ZXLevelExtension;
            map.MapDrawer.LayerRoads[x, y] = (ZXMapLayerRoad)brush.Value;
        }

        public override object GetValue(int x, int y)
        {
            var map = Level.Extension as ZXLevelExtension;
            var result = map.MapDrawer.LayerRoads[x, y];
            return result;
        }

        /// <summary>
        /// For Highway, the width comes from the TileScaling of the CTileable configuration on
        /// template 12044, so the painted width follows that template. Every other pencil uses the
        /// base behaviour.
        /// </summary>
        public override int? GetPincelFixedWidth(DXLevelEditorPencil pencil)
        {
            if (pencil.Value.Equals(ZXMapLayerRoad.Highway))
            {
                var tTemplateConfiguration = TemplateCatalog.TemplateGroup12.GetTemplate12044().GetComponentTemplateConfiguration<CTileable>() as CTileable.TTemplateConfiguration;
                return tTemplateConfiguration.TileScaling;
            }
            return base.GetPincelFixedWidth(pencil);
        }
    }
}
