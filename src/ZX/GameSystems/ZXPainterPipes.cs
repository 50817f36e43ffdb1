/*
 * Adds a "Fuel Pipes" painter to the level editor. It offers one pencil per ZXMapLayerPipes value
 * and reads or writes that value in the map drawer's pipe layer at a cell. Level.Extension must be
 * a ZXLevelExtension for painting and reading to work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
    internal sealed class ZXPainterPipes : DXLevelEditorPainter
    {
        public ZXPainterPipes()
        {

        }

        public override string Name
        {
            get { return "Fuel Pipes"; }
        }

        public override int Order => 6;

        /// <summary>
        /// Built on the first read and then reused, so colour changes made here happen only once
        /// per painter instance.
        /// </summary>
        List<DXLevelEditorPencil> pencils;
        public override List<DXLevelEditorPencil> Pencils
        {
            get
            {
                if (pencils == null)
                {
                    // Each pencil starts out gray. The lines below recolour the values that have
                    // their own colour. First throws if the enum lacks any of the named values.
                    pencils = DXHelper_Enum.GetValues<ZXMapLayerPipes>().Select(a => new DXLevelEditorPencil(a.ToString(), a, Color.Gray, true)).ToList();
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.None)).Color = Color.Transparent;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.Pipe)).Color = Color.RoyalBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.TopValve)).Color = Color.MidnightBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.DownToFloor)).Color = Color.DarkCyan;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.LongPipeA)).Color = Color.CornflowerBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.HubTerminator)).Color = Color.CadetBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.ExtractorPillar)).Color = Color.DodgerBlue;
                    pencils.First(a => a.Value.Equals(ZXMapLayerPipes.FanA)).Color = Color.LightSteelBlue;
                }
                return pencils;
            }
        }

        /// <summary>
        /// Returns the pipe value stored at the cell, boxed as object, so the editor can compare it
        /// with a pencil's Value.
        /// </summary>
        public override object GetValue(int x, int y)
        {
            var map = Level.Extension as ZXLevelExtension;
            var result = map.MapDrawer.LayerPipes[x, y];
            return result;
        }

        /// <summary>
        /// The brush's Value must be a ZXMapLayerPipes, because the cast below is unboxed straight
        /// into the pipe layer.
        /// </summary>
        public override void OnPaint(int x, int y, DXLevelEditorPencil brush)
        {
            var map = Level.Extension as ZXLevelExtension;
            map.MapDrawer.LayerPipes[x, y] = (ZXMapLayerPipes)brush.Value;
        }
    }
}
