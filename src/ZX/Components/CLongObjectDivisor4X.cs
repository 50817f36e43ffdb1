/*
 * Splits an entity's picture into four scene objects so that each part can sort at its own depth.
 * On scene add, the entity's scene object is cloned three times and each of the four objects gets
 * its own mask image. On each parallel scene-object update, the clones copy the base object's
 * image, area and angle. The same pass then takes four points along the entity's longer axis,
 * rotates them by a folded angle, and reads a grid Z for each, plus a per-part offset from the
 * template. The scene-object update event later writes those four Z values onto the objects.
 * OnSceneAdded must run before either update handler, because both use the clones.
 */
using System;
using System.Drawing;
using DXVision;

namespace ZX.Components
{
    internal sealed class CLongObjectDivisor4X : ZXComponent
    {
        /// <summary>
        /// Clones of the entity's scene object, created in OnSceneAdded and added to the same
        /// parent. Each draws the shared image through its own mask and takes its own Z.
        /// </summary>
        private DXObject Segment1;
        private DXObject Segment2;
        private DXObject Segment3;

        /// <summary>
        /// Depths worked out in the parallel update and applied in the scene-object update. z1 to
        /// z3 belong to Segment1 to Segment3, and z4 to the entity's own scene object.
        /// </summary>
        private int z1;
        private int z2;
        private int z3;
        private int z4;

        public CLongObjectDivisor4X()
        {
        }
        public override string Description => ("Used for long entities, divides its reder in 4");
        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.OnlyWhenIsAddedToAnEntity;
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }
        protected override void OnEntityAttached()
        {
            // Writes the Z values from the most recent parallel pass. Because the four objects
            // show the same image, these separate values are what let each masked part sort at its
            // own depth.
            Entity.EventOnUpdateSceneObject += delegate
            {
                Entity.SceneObject.Z = z4;
                Segment1.Z = z1;
                Segment2.Z = z2;
                Segment3.Z = z3;
            };
            Entity.EventOnUpdateSceneObjectParallel += Entity_EventOnUpdateSceneObjectParallel;
        }
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            //Set the mask
            Entity.SceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage47();
            // Each clone goes into the base object's parent, so it shares the base object's
            // coordinate space and sibling ordering.
            Segment1 = Entity.SceneObject.Clone();
            Entity.SceneObject.Parent.AddObject(Segment1);
            Segment1.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage44();
            // Any children the clone carries are dropped, so child objects stay only on the
            // entity's own scene object and are not drawn four times.
            Segment1.RemoveAllChildren();
            
            Segment2 = Entity.SceneObject.Clone();
            Entity.SceneObject.Parent.AddObject(Segment2);
            Segment2.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage45();
            Segment2.RemoveAllChildren();
            
            Segment3 = Entity.SceneObject.Clone();
            Entity.SceneObject.Parent.AddObject(Segment3);
            Segment3.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage46();
            Segment3.RemoveAllChildren();
        }
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            // Detaches the clones from the scene. OnSceneAdded builds new ones on the next add.
            Segment1.RemoveFromScene();
            Segment1 = null;
            Segment2.RemoveFromScene();
            Segment2 = null;
            Segment3.RemoveFromScene();
            Segment1 = null;

        }

        /// <summary>
        /// Updates
        /// </summary>
        private void Entity_EventOnUpdateSceneObjectParallel()
        {
            int angle;
            var baseObject = Entity.SceneObject;
            // Each segment is refreshed from the base object on every pass, so it follows the
            // entity's animation frame, movement and rotation.
            baseObject.MaskImageFilter = DXObject.TImageFilter.None;

            Segment1.State.CopyImageAttributes(baseObject.State);
            Segment1.Image = baseObject.Image;
            Segment1.ImageArea = baseObject.ImageArea;
            Segment1.ImageAreaFactor = baseObject.ImageAreaFactor;
            Segment1.Area = baseObject.Area;
            Segment1.Angle = baseObject.Angle;
            Segment1.Editable = false; //Only the parent object will be able to be edited
            Segment1.MaskImageFilter = DXObject.TImageFilter.None;
            Segment2.State.CopyImageAttributes(baseObject.State);
            Segment2.Image = baseObject.Image;
            Segment2.ImageArea = baseObject.ImageArea;
            Segment2.ImageAreaFactor = baseObject.ImageAreaFactor;
            Segment2.Area = baseObject.Area;
            Segment2.Angle = baseObject.Angle;
            Segment2.Editable = false; //Only the parent object will be able to be edited
            Segment2.MaskImageFilter = DXObject.TImageFilter.None;
            Segment3.State.CopyImageAttributes(baseObject.State);
            Segment3.Image = baseObject.Image;
            Segment3.ImageArea = baseObject.ImageArea;
            Segment3.ImageAreaFactor = baseObject.ImageAreaFactor;
            Segment3.Area = baseObject.Area;
            Segment3.Angle = baseObject.Angle;
            Segment3.Editable = false; //Only the parent object will be able to be edited
            Segment3.MaskImageFilter = DXObject.TImageFilter.None;

            // Folds the entity angle for the rotation below. Mod gives 0..359. Angles 1..90 become
            // negative (45 -> -45). Angles from 91 to 180 become angle - 180 (135 -> -45). Angles
            // from 181 to 269 become 180 - angle (200 -> -20). An angle of 0, or of 270 and above,
            // is left as it is.
            angle = (int)(DXMath.Mod(Entity.Angle, 360));
            if(angle != 0 && angle < 270)
            {
                if(angle >= 0 && angle <= 90)
                {
                    angle = -angle;
                }
                else if (angle >= 90 && angle <= 180)
                {
                    angle = angle - 180;
                }
                else
                {
                    angle = 180 - angle;
                }
            }

            // Takes the sample points along the longer side. A tall entity is sampled along Y from
            // +3/8 down to -3/8 of its height. A wide or square entity is sampled along X from
            // -3/8 to +3/8 of its width.
            if (Entity.Height > Entity.Width)
            {
                // With Height 8, eighth is 1. The four points sit at Y offsets 3, 1, -1 and -3
                // from Position, which are the centres of four equal bands. Each point is rotated
                // about Position before its grid Z is read.
                float eighth = (Entity.Height / 8.0f);
                z1 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, 0, (3.0f * eighth))
                                             .RotateFastAt(angle, Entity.Position), 0)
                                              + GetTemplateConfiguration().ZOffset1;

                z2 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, 0, (1.0f * eighth))
                                             .RotateFastAt(angle, Entity.Position), 0) 
                                              + GetTemplateConfiguration().ZOffset2;

                z3 = DXWorldGrid.GetZ(
                                     DXExtensions_Point.Add(Entity.Position, 0, (-1.0f * eighth))
                                            .RotateFastAt(angle, Entity.Position), 0) 
                                             + GetTemplateConfiguration().ZOffset3;

                z4 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, 0, (-3.0f * eighth))
                                             .RotateFastAt(angle, Entity.Position), 0) 
                                              + GetTemplateConfiguration().ZOffset4;
            }
            else
            {
                float eighth = (Entity.Width / 8.0f);
                z1 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, (-3.0f * eighth), 0)
                                             .RotateFastAt(angle, Entity.Position), 0) 
                                              + GetTemplateConfiguration().ZOffset1;

                z2 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, (-1.0f * eighth), 0)
                                             .RotateFastAt(angle, Entity.Position), 0) 
                                              + GetTemplateConfiguration().ZOffset2;

                z3 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, (1.0f * eighth), 0)
                                             .RotateFastAt(angle, Entity.Position), 0) 
                                              + GetTemplateConfiguration().ZOffset3;


                z4 = DXWorldGrid.GetZ(
                                      DXExtensions_Point.Add(Entity.Position, (3.0f * eighth), 0)
                                             .RotateFastAt(angle, Entity.Position), 0) 
                                              + GetTemplateConfiguration().ZOffset4;
            }
            // Masks are set again on every pass, after the filters above are cleared, so each
            // object keeps its own mask even when the image or its state changes.
            Entity.SceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage47();
            Segment1.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage44();
            Segment2.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage45();
            Segment3.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage46();



        }
        #region templates
        //..........................................................................................
        //TEMPLATE CONFIGURATION
        //..........................................................................................
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private int zoffset1;
            private int zoffset2;
            private int zoffset3;
            private int zoffset4;
            public int ZOffset1
            {
                get { return zoffset1; }
                set
                {
                    zoffset1 = value;
                }
            }
            public int ZOffset2
            {
                get { return zoffset2; }
                set
                {
                    zoffset2 = value;
                }
            }
            public int ZOffset3
            {
                get { return zoffset3; }
                set
                {
                    zoffset3 = value;
                }
            }
            public int ZOffset4
            {
                get { return zoffset4; }
                set
                {
                    zoffset4 = value;
                }
            }
            public TTemplateConfiguration()
            {

            }
        }
        #endregion
    }
}
