/*
 * Adds the "Ground" painter, which is open to public use and comes first in order. It paints
 * ZXMapLayerTerrainType values into the map drawer's terrain layer. Reading a cell first resizes
 * the drawer's layers when their cell count differs from the level's, so GetValue is where the
 * layers catch up to a changed level size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
    internal sealed class ZXPainterTerrain : DXLevelEditorPainter
    {
        public ZXPainterTerrain()
        {

        }

        public override bool PublicUse => true;

        public override string Name
        {
            get { return "Ground"; }
        }

        public override int Order => 1;

        List<DXLevelEditorPencil> pencils;
        public override List<DXLevelEditorPencil> Pencils
        {
            get
            {
                if (pencils == null)
                {
                    // Values without their own colour stay gray. Sky and None share Black with
                    // Abyss only in the None case: Sky is light blue.
                    pencils = DXHelper_Enum.GetValues<ZXMapLayerTerrainType>().Select(a => new DXLevelEditorPencil(a.ToString(), a, Color.Gray, true)).ToList();
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Sky)).Color = Color.LightSkyBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Abyss)).Color = Color.Black;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Earth)).Color = Color.SaddleBrown;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Water)).Color = Color.DarkBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Grass)).Color = Color.Green;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.None)).Color = Color.Black;
                    // These five pencils stay in the list but are marked not for public use, while
                    // the painter itself is public.
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Sky)).PublicUse = false;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Abyss)).PublicUse = false;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.Accesible)).PublicUse = false;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.FortressFloorA)).PublicUse = false;
                    pencils.First(a => a.Value.Equals(ZXMapLayerTerrainType.None)).PublicUse = false;
                }
                return pencils;
            }
        }

        /// <summary>
        /// No size check is done here. The terrain layer is expected to match the level already,
        /// which GetValue ensures when it is read first.
        /// </summary>
        public override void OnPaint(int x, int y, DXLevelEditorPencil brush)
        {
            var map = Level.Extension as ZXLevelExtension;
            map.MapDrawer.LayerTerrain[x, y] = (ZXMapLayerTerrainType)brush.Value;
        }

        public override object GetValue(int x, int y)
        {
            var map = Level.Extension as ZXLevelExtension;
            // When the level's cell count changes, the layers are re-created at the new size
            // before indexing, so the x and y passed in are not out of range for the old size.
            if(map.MapDrawer.NCells!=Level.NCells)
            {
                map.MapDrawer.InitializeLayers(Level.NCells);
            }
            var result = map.MapDrawer.LayerTerrain[x, y];
            return result;
        }
    }
}
