// Stand-in for the DXVision engine: a named group of project assets (images and entity templates).
using System.Collections.Generic;

namespace DXVision
{
    public class DXProjectCategory
    {
        public DXProjectCategory(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public List<DXProjectImage> Images { get; } = new List<DXProjectImage>();

        public List<DXEntityTemplate> EntityTemplates { get; } = new List<DXEntityTemplate>();

        /// <summary>Sets how long the category's images stay in memory.</summary>
        public void SetImagesLife(DXImage.TGPULife gpuLife, DXImage.TBitmapLife bitmapLife)
        {
            foreach (var image in Images)
            {
                image.Image.GPULife = gpuLife;
                image.Image.BitmapLife = bitmapLife;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
