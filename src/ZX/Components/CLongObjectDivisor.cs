/*
 * Draws a long entity as two masked halves so that each half can take its own depth. On scene add,
 * the scene object is cloned into a sibling under the same parent, the original and the clone get
 * different mask images, and the clone loses its children. Each parallel scene-object update
 * copies image, area and angle to the clone and computes a Z for each half from the world grid.
 * The scene-object update handler then assigns zRight to the original and zLeft to the clone, and
 * the clone is removed when the entity leaves the scene.
 */
using DXVision;
using System.Drawing;
using ZX.GameSystems;

namespace ZX.Components
{
    sealed class CLongObjectDivisor : ZXComponent
    {
        public override string Description => "Hide holes in long buildings";

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.None; }
        }
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        /// <summary>
        /// Clone of the scene object; it exists only between scene add and scene removal.
        /// </summary>
        DXObject temp;
        int zLeft;
        int zRight;

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdateSceneObject += delegate
            {
                Entity.SceneObject.Z = zRight;
                temp.Z = zLeft;
            };
            Entity.EventOnUpdateSceneObjectParallel += UpdateObjectArea;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            temp = Entity.SceneObject.Clone();
            Entity.SceneObject.Parent.AddObject(temp);

            Entity.SceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage07();
            temp.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage06();
            temp.RemoveAllChildren();
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            temp.RemoveFromScene();
            temp = null;
        }

        void UpdateObjectArea()
        {
            DXObject sceneObject = Entity.SceneObject;
            temp.State.CopyImageAttributes(sceneObject.State);
            temp.Image = sceneObject.Image;
            temp.ImageArea = sceneObject.ImageArea;
            temp.ImageAreaFactor = sceneObject.ImageAreaFactor;
            temp.Area = sceneObject.Area;
            temp.Angle = sceneObject.Angle;
            // Masks and filters are set again on every update, after the image state is copied
            // from the scene object.
            sceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage07();
            temp.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage06();
            temp.Editable = false;
            sceneObject.MaskImageFilter = DXObject.TImageFilter.None;
            temp.MaskImageFilter = DXObject.TImageFilter.None;

            // The sample points sit a quarter of the width to either side of the center along x,
            // rotated by the entity's angle; a Width of 4 puts them 1 away. An entity taller than
            // it is wide flips the sign, which swaps the two sides.
            float radius = Entity.Width / 4f;
            if (Entity.Height > Entity.Width)
                radius = -radius;

            PointF p = Entity.Position.Add(-radius, 0).RotateFastAt(Entity.Angle, Entity.Position);
            // Each half's Z is the grid depth at its point plus the matching template offset.
            zLeft = DXWorldGrid.GetZ(p, 0f) + GetTemplateConfiguration().ZOffsetLeft;

            PointF p2 = Entity.Position.Add(radius, 0).RotateFastAt(Entity.Angle, Entity.Position);
            zRight = DXWorldGrid.GetZ(p2, 0f) + GetTemplateConfiguration().ZOffsetRight;
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public int ZOffsetLeft { get; set; }
            public int ZOffsetRight { get; set; }
        }
    }
}
