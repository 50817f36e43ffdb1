// Stand-in for the DXVision engine: a component that shows one image picked at random from a list.
using System.Collections.Generic;

namespace DXVision
{
    public class DXComponentRandomImage : DXComponent
    {
        int index = -1;

        public List<DXProjectImage> Images { get; set; } = new List<DXProjectImage>();

        public DXProjectImage CurrentProjectImage
        {
            get
            {
                if (Images.Count == 0)
                    return null;
                if (index < 0 || index >= Images.Count)
                    index = DXRandom.Global.Next(Images.Count);
                return Images[index];
            }
        }

        protected override void OnCreateSceneObject(DXObjectState state)
        {
            var image = CurrentProjectImage;
            if (image != null && Entity?.SceneObject != null)
                image.SetImageFor(Entity.SceneObject);
        }
    }
}
