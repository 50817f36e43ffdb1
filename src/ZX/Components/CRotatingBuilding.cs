/*
 * Turns a building's entity angle toward TargetAngle in fixed steps and shows the angle by
 * choosing a frame of the body sprite rather than by rotating the scene object. OnSceneAdded
 * locates the body object and its sprite, which UpdateSpriteFrame dereferences on every parallel
 * scene-object update. UpdateRotation runs on each entity update.
 */
namespace ZX.Components
{
    using DXVision;
    using System;
    using ZX.Entities;

    internal sealed class CRotatingBuilding : ZXComponent
    {
        private float targetAngle;
        private bool useFixedAngles;
        private DXObject bodyObject;
        private DXProjectSprite bodySprite;
        public CRotatingBuilding()
        {
        }

        public override string Description
        {
            get
            {
                return "RB";
            }
        }

        public override DXTypeOfComponentAvailability Availability
        {
            get
            {
                return DXTypeOfComponentAvailability.Full;
            }
        }

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return (base.TemplateConfiguration as TTemplateConfiguration);
        }

        protected override void OnEntityAttached()
        {
            base.Entity.EventOnUpdate += UpdateRotation;
            base.Entity.EventOnUpdateSceneObjectParallel += UpdateSpriteFrame;
        }

        public float TargetAngle
        {
            get
            {
                return this.targetAngle;
            }
            set
            {
                this.targetAngle = value;
            }
        }

        public bool UseFixedAngles
        {
            get
            {
                return this.useFixedAngles;
            }
            set
            {
                this.useFixedAngles = value;
            }
        }

        /// <summary>
        /// With fixed angles the target is first truncated to a multiple of 18 and wrapped by
        /// DXMath.Mod with 360, so 50 becomes 36. The angle counts as reached within 8 degrees,
        /// which matches the 8-degree step and lets the turn settle.
        /// </summary>
        public bool TargetAngleReached
        {
            get
            {
                if (this.UseFixedAngles)
                {
                    this.TargetAngle = 18 * (int)(this.TargetAngle / 18f);
                    this.TargetAngle = DXMath.Mod(this.TargetAngle, 360);
                }
                return (Math.Abs(DXHelper_Angle.Distance(base.Entity.Angle, this.TargetAngle)) < 8f);
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            ((DXObject_ProjectClip)base.Entity.SceneObject).FinishScript();
            DXProjectClip currentClip = ((DXObject_ProjectClip)base.Entity.SceneObject).CurrentClip;
            // The body part is looked up as BODY, falling back to SPRITE, with the sprite taken
            // from the current clip under the same name.
            this.bodyObject = base.Entity.SceneObject["BODY"];
            if (this.bodyObject != null)
            {
                this.bodySprite = ((DXProjectObject_Sprite)currentClip.ObjectByName("BODY")).Sprite;
            }
            else
            {
                this.bodyObject = base.Entity.SceneObject["SPRITE"];
                this.bodySprite = ((DXProjectObject_Sprite)currentClip.ObjectByName("SPRITE")).Sprite;
            }
        }

        public void UpdateRotation()
        {
            if (this.UseFixedAngles)
            {
                this.TargetAngle = 18 * (int)(this.TargetAngle / 18f);
                this.TargetAngle = DXMath.Mod(this.TargetAngle, 360);
            }
            if (!this.TargetAngleReached)
            {
                // Turns 8 degrees per update in the direction given by the sign of the angular
                // distance.
                if (DXHelper_Angle.Distance(base.Entity.Angle, this.TargetAngle) > 0f)
                {
                    base.Entity.Angle += 8f;
                }
                else
                {
                    base.Entity.Angle -= 8f;
                }
                // C# % keeps the sign, so the angle can stay negative after wrapping.
                base.Entity.Angle = base.Entity.Angle % 360f;
            }
        }
        #region Events

        private void UpdateSpriteFrame()
        {
            this.bodyObject.Animation.Clear();
            float frameFactor;
            if (base.Entity is MachineWeaponPortable)
            {
                // This entity type maps a full turn onto the frames in reverse: 0 degrees is frame
                // 0 and 90 degrees is three quarters through.
                frameFactor = 1f - this.Entity.Angle / 360f;
            }
            else
            {
                // Other buildings use a quarter of the frames per 90 degrees, with 90 degrees at
                // frame 0.
                frameFactor = 0.25f * (this.Entity.Angle - 90f) / 90f;
            }
            // Adding 100 keeps the factor positive before the modulo: with 16 frames at 0 degrees,
            // -0.25 becomes 99.75, 16 * 99.75 = 1596, and 1596 % 16 = 12.
            if (frameFactor < 0f)
            {
                frameFactor += 100f;
            }
            int index = (int)(this.bodySprite.NFrames * frameFactor) % this.bodySprite.NFrames;
            this.bodySprite.SetImageFor(this.bodyObject, index);
            // The chosen frame already shows the rotation, so the scene object itself stays
            // unrotated.
            this.Entity.SceneObject.Angle = 0f;
        }

        #endregion

        #region TTemplateConfiguration
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }
        }
        #endregion
    }
}
