// Stand-in for the DXVision engine: named drawing layers of entity templates.
namespace DXVision
{
    public static class DXDrawingLayer
    {
        /// <summary>The layer of the ground cells (the isometric bottom layer).</summary>
        public const DXEntityTemplate.TypeOfDrawingLayer Cells = DXEntityTemplate.TypeOfDrawingLayer.IsoBottom;
    }
}
