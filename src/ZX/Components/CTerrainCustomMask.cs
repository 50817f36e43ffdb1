/*
 * Holds template-only settings for painting one terrain type over a custom shape: a mask string
 * and a terrain value. CreateMaskGrid turns the mask string into a Boolean grid indexed [x, y] of
 * the requested size. Attaching the component does nothing.
 */
using System;
using System.Linq;
using DXVision;

namespace ZX.Components
{
    internal sealed class CTerrainCustomMask : ZXComponent
    {
        public CTerrainCustomMask()
        {
        }

        public override String Description => "Tiny component for masking a terrain type over a custom shape.";

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private String mask;

            public String Mask { get => mask; set => mask = value; }

            /// <summary>
            /// Defaults to FortressFloorA when the template doesn't set a terrain.
            /// </summary>
            private ZXMapLayerTerrainType terrain = ZXMapLayerTerrainType.FortressFloorA;

            public ZXMapLayerTerrainType Terrain { get => terrain; set => terrain = value; }

            public Boolean[,] CreateMaskGrid(System.Drawing.Size size)
            {
                var grid = new Boolean[size.Width, size.Height];

                // Every character other than '0' and '1' is dropped, so separators and line breaks
                // in the mask are ignored. The remaining bits are read row by row: for width 3,
                // the bit at index 4 sets grid[1, 1].
                var bits = Mask.Where(f => f == '0' || f == '1').ToArray();

                for (Int32 @by = 0; @by < size.Height; @by++)
                {
                    for (Int32 bx = 0; bx < size.Width; bx++)
                    {
                        // When the mask has fewer bits than Width*Height, the out-of-range read is
                        // caught and the remaining cells stay false.
                        try
                        {
                            if (bits[(@by * size.Width) + bx] == '1')
                            {
                                grid[bx, @by] = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                return grid;
            }
        }

        public TTemplateConfiguration GetConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.TemplateOnly;

        protected override void OnEntityAttached()
        {
        }
    }
}
