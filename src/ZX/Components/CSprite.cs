/*
 * Drives an entity's sprite. It loads a texture atlas per template file, then on each parallel
 * scene update picks the frame for the current action, facing angle and animation progress, and
 * sizes and places the scene object from that frame. Atlases sit in a static cache keyed by the
 * template's File, so entities of one template share one GPU texture. OnCreateSceneObject or
 * OnSceneAdded must call LoadAtlas and fill sprFramesInAction before PlayAnimation or
 * UpdateSceneObject read that dictionary. PlayAnimation stores the new state and its start time.
 * UpdateSceneObject turns elapsed game time into progress and, when neither the frame nor the
 * height changed, only shifts the object by the position delta.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using DXVision;

namespace ZX.Components
{
    using Entities;

    #region CSprite

    /// <summary>
    /// Entity-only component that also switches between Normal and Walk on its own when
    /// Params.CanBePulled is set, driven by the physics body's speed.
    /// </summary>
    internal sealed class CSprite : ZXComponent
    {
        #region static class vars
        /// <summary>
        /// Shared by every CSprite instance and keyed by the template's File rather than its Name.
        /// Every read and write in LoadAtlas takes a lock on this dictionary itself.
        /// </summary>
        static public Dictionary<string, DXAtlasWithActionsAndAngles> AtlasCache = new Dictionary<string, DXAtlasWithActionsAndAngles>();
        #endregion
        /// <summary>
        /// Set only when UpdateSpecialMovement starts a Walk, and cleared by every PlayAnimation
        /// call. Only while it is set can a Walk fall back to Normal when the body slows down.
        /// </summary>
        private bool sprPulled;
        /// <summary>
        /// Frame applied at the last full layout, compared by reference on each update so the full
        /// layout can be skipped when the frame did not change.
        /// </summary>
        private DXAtlasImageInfo sprAtlasFramePlaying;
        /// <summary>
        /// Result of SpriteAnimation.GetProgress for the time elapsed since TimeAnimationStart; the
        /// Die bob below reads it against 0.5.
        /// </summary>
        internal float animationProgress;
        private int sprSpriteAngle;
        internal SpriteAnimation animationState = new SpriteAnimation(ZXAnimationType.None, 1000, true, false, false);
        /// <summary>
        /// Sprite width in scene units; the height below is derived from it as the frame's
        /// OriginalRatioY times this width.
        /// </summary>
        private float sprSceneWidth = 1;
        private float sprSceneHeigth = 1;
        private DXAtlasWithActionsAndAngles sprAtlas;
        /// <summary>
        /// Frames of this template's Name in the atlas, keyed first by action cast to int. It stays
        /// null until the atlas is loaded for a scene object, and OnReset sets it back to null.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>> sprFramesInAction;
        private Rectangle sprArea;
        /// <summary>
        /// Factors, not absolute values: they are multiplied by the sprite's scene width and height
        /// when the anchor point is placed.
        /// </summary>
        private PointF sprDataOffset;
        private int sprTimeAnimationStart;
        /// <summary>
        /// World position used at the last placement; the fast path in UpdateSceneObject moves the
        /// object by its difference to the current position.
        /// </summary>
        private PointF sprWorldEntityPosition;
        private float sprDataScalingFactor = 1;
        /// <summary>
        /// Height that was last subtracted from Y. A change forces a full layout, because the fast
        /// path does not redo that lift.
        /// </summary>
        private float sprZPositionInterpolated;
        public override string Description
        {
            get
            {
                return "";
            }
        }
        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.OnlyEntity; }
        }
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return TemplateConfiguration as TTemplateConfiguration;
        }

        /// <summary>
        /// OnCreateSceneObject removes this handler again when no atlas file could be loaded.
        /// </summary>
        protected override void OnEntityAttached()
        {
            this.Entity.EventOnUpdateSceneObjectParallel += UpdateSceneObject;
        }
        /// <summary>
        /// Reload all components in all entities
        /// </summary>
        static public void RefreshAllSprites()
        {
            // Walks the project's template entities only, not placed instances. For files already
            // in the cache, LoadAtlas just reassigns the cached atlas and does not read the file
            // again.
            foreach (var aEntityTemplate in DXProject.Current.EntityTemplates.Values)
            {
                var aSpriteComponent = aEntityTemplate.Entity.GetComponent<CSprite>();
                if (aSpriteComponent != null)
                    aSpriteComponent.LoadAtlas();
            }
        }

        public bool IsPulled
        {
            get { return sprPulled; }
            set { sprPulled = value; }
        }

        /// <summary>
        /// Uses squared speed, so 0.04 means a speed of 0.2 and 0.02 about 0.141. The gap between
        /// the two thresholds keeps a body moving near one speed from switching back and forth
        /// every update. Without a physics body nothing happens.
        /// </summary>
        private void UpdateSpecialMovement()
        {
            DXPhysicBody aPhysicBody = Entity.Body;

            if (aPhysicBody != null)
            {
                float aVelocityLength = aPhysicBody.Velocity.LengthSquared();
                if (animationState.Action == ZXAnimationType.Normal || animationState.Action == ZXAnimationType.Special)
                {
                    if (aVelocityLength > 0.04f)
                    {
                        // PlayAnimation clears IsPulled, so the flag is set only after the call.
                        PlayAnimation(new SpriteAnimation(ZXAnimationType.Walk, Params.TimeAniWalk, true, false, false), false);
                        (Entity as ZXEntity).GetMovable().MovementMode = CMovable.TMovementMode.Walk;
                        IsPulled = true;
                    }
                }
                else if (animationState.Action == ZXAnimationType.Walk)
                {
                    // Only a Walk started above returns to Normal. A Walk started through
                    // PlayAnimation elsewhere has IsPulled false and keeps running.
                    if (IsPulled && aVelocityLength < 0.02f)
                    {
                        PlayAnimation(new SpriteAnimation(ZXAnimationType.Normal, Params.TimeAniNormal, true, Params.ReverseAniNormal, false), false);
                    }
                }
            }            
        }

        public DXAtlasWithActionsAndAngles TextureAtlas
        {
            get
            {
                return sprAtlas;
            }
        }
        /// <summary>
        /// Reads sprFramesInAction, which is null until an atlas has been loaded for the scene
        /// object.
        /// </summary>
        public bool HasFrames(ZXAnimationType aType)
        {
            return (sprFramesInAction.ContainsKey((int)aType));
        }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        [Category("Animation")]
        public SpriteAnimation CurrentAnimation
        {
            get { return animationState; }
            set { animationState = value; }
        }        
        [Category("Animation")]
        public ZXAnimationType CurrentAnimationType
        {
            get { return animationState.Action; }
            // Ignored outside the designer. In the designer it sets both Action and SpriteAction,
            // without the Run and Walk fallback that PlayAnimation applies.
            set
            {
                if (DXGame.IsInDesigner)
                {                    
                    animationState.Action = value;
                    animationState.SpriteAction = value;
                }
            }
        }
        [Category("Animation")]
        public int TimeAnimationStart
        {
            get { return sprTimeAnimationStart; }
            set { sprTimeAnimationStart = value; }
        }
        #region Events

        /// <summary>
        /// Clears layout and animation fields so the next update lays the sprite out from scratch.
        /// sprAtlas, IsPulled, TimeAnimationStart and every animationState field except Action keep
        /// their values, and sprFramesInAction is null until an atlas load fills it again.
        /// </summary>
        protected override void OnReset()
        {
            base.OnReset();
            sprSceneWidth = 1f;
            sprSceneHeigth = 1f;
            sprArea = new Rectangle();
            sprDataOffset = new PointF();
            sprDataScalingFactor = 1;
            animationState.Action = ZXAnimationType.None;
            sprAtlasFramePlaying = null;
            sprSpriteAngle = 0;
            animationProgress = 0;
            sprWorldEntityPosition = new PointF();
            sprZPositionInterpolated = 0;
            sprFramesInAction = null;
        }

        protected override void OnInitInstance()
        {
            base.OnInitInstance();
        }

        #endregion

        /// <summary>
        /// Sets sprAtlas from the cache, loading it on the first request. The first check also
        /// takes the lock, and the check is repeated inside the lock so two threads
        /// never load the same file twice.
        /// </summary>
        public void LoadAtlas()
        {
            var aTemplateComponent = GetTemplateConfiguration();
            bool aCached;
            lock (AtlasCache)
                aCached = AtlasCache.ContainsKey(aTemplateComponent.File);
            if (!aCached)
            {
                lock (AtlasCache)
                {
                    // recheck again with lock
                    if (AtlasCache.ContainsKey(aTemplateComponent.File))
                    {
                        sprAtlas = AtlasCache[GetTemplateConfiguration().File];
                        return;
                    }

                    // The path is the sprites folder plus File plus ".xml", after which every
                    // ".xml" in it becomes "Z.xml". For example, "Sprites/Zombie.xml" becomes
                    // "Sprites/ZombieZ.xml" before the quality variant is chosen.
                    string aSpriteAtlasFileName = Path.Combine(DXProject.Current.SpritesFolderName, aTemplateComponent.File + ".xml");
                    aSpriteAtlasFileName = aSpriteAtlasFileName.Replace(".xml", "Z.xml");
                    aSpriteAtlasFileName = DXAtlas.GetFileNameWithQuality(aSpriteAtlasFileName);
                    DXAtlas.ReparseAtlas(aSpriteAtlasFileName);
                    // When the file is missing, nothing is cached and sprAtlas keeps its previous
                    // value, so the next call tries the load again. Callers check sprAtlas for
                    // null.
                    if (File.Exists(aSpriteAtlasFileName))
                    {
                        sprAtlas = DXAtlasWithActionsAndAngles.LoadFromArchive(aSpriteAtlasFileName);
                        // Outside the designer, two specific files get per-frame offsets. These
                        // are applied to the shared atlas before it is cached, so every instance
                        // sees the shifted frames.
                        if (!DXGame.IsInDesigner)
                        {
                            if (aTemplateComponent.File.Contains("ZotBlitz"))
                                sprAtlas.OffsetFrames(aTemplateComponent.File, 14, -0.05f, -0.05f, false);
                            if (aTemplateComponent.File.Contains("ZotCyborg"))
                            {
                                sprAtlas.OffsetFrames(aTemplateComponent.File, 4, -0.06f, 0.00f, true);
                                sprAtlas.OffsetFrames(aTemplateComponent.File, 5, -0.06f, 0.00f, true);
                            }
                        }
                        // The texture is the .dds file that sits next to the chosen atlas XML.
                        sprAtlas.Image = DXCompressedTexture.FromFile(Path.ChangeExtension(aSpriteAtlasFileName, ".dds"));
                        if (Entity is Zombie)
                            sprAtlas.Image.GPUOptimization = DXGPUOptimizationType.Optimized;
                        else
                            sprAtlas.Image.GPUOptimization = DXGPUOptimizationType.Optimized;

                        sprAtlas.Image.LoadInGPU();
                        // The entry is added only after the texture is in the GPU, so other
                        // threads never see an atlas that is half loaded.
                        AtlasCache.Add(GetTemplateConfiguration().File, sprAtlas);
                    }
                }
            }
            else
            {
                // Fast path for a file that was already in the cache when first checked.
                lock (AtlasCache)
                    sprAtlas = AtlasCache[GetTemplateConfiguration().File];
            }
        }

        protected override void OnCreateSceneObject(DXObjectState aObjectState)
        {
            // Frames are looked up by the hash of the template's Name, which falls back to File,
            // so several templates can use one atlas file with different frame sets. The atlas
            // must hold an entry for that hash.
            var aTemplate = GetTemplateConfiguration();
            DXObject aSceneObject = Entity.SceneObject;

            LoadAtlas();
            // Without an atlas the component stops updating at all instead of drawing with no
            // frames.
            if (sprAtlas == null)
            {
                Entity.EventOnUpdateSceneObjectParallel -= UpdateSceneObject;
                return;
            }
            sprFramesInAction = sprAtlas.Frames[aTemplate.Name.GetDXHashCode()];
            aSceneObject.Image = sprAtlas.Image;

            // In the designer the current animation, or the template default when it is None, is
            // restarted by force so the sprite shows at once.
            if (DXGame.IsInDesigner)
            {
                if (Entity is ZXEntity)                  // only entities can be changed with action type
                    PlayAnimation(new SpriteAnimation(CurrentAnimationType == ZXAnimationType.None ? aTemplate.DefaultAnimation : CurrentAnimationType, Params.TimeAniNormal, true, false, false), true);
            }
        }
        protected override void OnSceneAdded()
        {
            // Repeats the atlas and frame lookup, then copies offset and scale from the template.
            // Width is entity width times √2 times the scaling factor; for example, width 1 and
            // factor 1.5 give about 2.12. Height is left for the first full layout to derive from
            // the frame.
            var aTemplate = GetTemplateConfiguration();
            LoadAtlas();
            if (sprAtlas == null)
                return;
            sprFramesInAction = sprAtlas.Frames[aTemplate.Name.GetDXHashCode()];
            ////// correct error where the sprite exist but not the action
            if (DXGame.IsInDesigner)
            {
                if (animationState.Action == ZXAnimationType.None)
                    PlayAnimation(new SpriteAnimation(ZXAnimationType.Normal, Params.TimeAniNormal, true, false, false), true);
            }

            sprDataOffset = aTemplate.sceneOffsetFactor;
            sprDataScalingFactor = aTemplate.SceneScalingFactor;
            sprSceneWidth = Entity.Width * (float)Math.Sqrt(2) * aTemplate.SceneScalingFactor;
            Entity.SceneObject.Image = sprAtlas.Image;

            if (DXGame.IsInDesigner)
            {
                animationState.Action = (CurrentAnimationType == ZXAnimationType.None) ? aTemplate.DefaultAnimation : CurrentAnimationType;
            }
        }
        /// <summary>
        /// Called on each parallel scene update. It chooses the frame, then either does a full
        /// layout (size, flip, anchor, area, height lift) or, when neither the frame nor the
        /// interpolated height changed, only moves the object by the position change.
        /// </summary>
        public void UpdateSceneObject()
        {
            // In the designer, template values are read again and the cached frame is cleared on
            // every call, so each update does a full layout and edits show at once.
            if (DXGame.IsInDesigner)
            {
                var aTemplate = GetTemplateConfiguration();
                sprDataOffset = aTemplate.sceneOffsetFactor;
                sprDataScalingFactor = aTemplate.SceneScalingFactor;
                sprSceneWidth = Entity.Width * (float)Math.Sqrt(2) * aTemplate.SceneScalingFactor;
                
                sprAtlasFramePlaying = null;
            }
            var aSceneObject = Entity.SceneObject;
            ZXAnimationType aAction = animationState.Action;
            ZXAnimationType aSpriteAction = animationState.SpriteAction;

            // None is drawn as Normal; animationState itself is left unchanged.
            if (aAction == ZXAnimationType.None)
            {
                aAction = ZXAnimationType.Normal;
                aSpriteAction = aAction;               
            }

            // TimeAnimationStart may have been moved back by PlayAnimation, which offsets the loop
            // phase per entity.
            animationProgress = animationState.GetProgress(DXGame.Current.GameTimeInt - TimeAnimationStart);

            // While a Die animation is in its first half, H follows a sine bump whose amplitude
            // depends on the entity's HashCode. For example, HashCode % 128 = 10 gives (0.1 + 3) /
            // 128, about 0.024, times DXMath.Sin of progress × 360.
            if (aAction == ZXAnimationType.Die && animationProgress < 0.5f)
                Entity.H = (0.1f + 0.3f * (Entity.HashCode % 128)) / 128 * DXMath.Sin((int)(animationProgress * 360f));

            sprSpriteAngle = SpriteAngle();
            var aAtlasFrame = TextureAtlas.SelectImageInfo(sprFramesInAction, (int)aSpriteAction, sprSpriteAngle, animationProgress);

            // Full layout runs only when the frame or the interpolated height changed.
            if (sprAtlasFramePlaying != aAtlasFrame || sprZPositionInterpolated != Entity.HInterpolated)
            {
                sprAtlasFramePlaying = aAtlasFrame;
                aSceneObject.ImageArea = sprAtlasFramePlaying.ImageArea;
                if (DXGame.IsInDesigner)
                    sprSceneWidth = Entity.Width * (float)Math.Sqrt(2) * sprDataScalingFactor;
                sprSceneHeigth = sprAtlasFramePlaying.OriginalRatioY * sprSceneWidth;
            }
            // if only position, update and continue
            else
            {
                // Both positions are converted to scene points and only the difference is added,
                // so the offsets set at the last full layout are kept. The pulled-walk check also
                // runs on this path before returning.
                if (sprWorldEntityPosition != Entity.Position)
                {
                    PointF pos0 = DXWorldGrid.ScenePointFromWorldPoint(sprWorldEntityPosition);
                    PointF pos1 = DXWorldGrid.ScenePointFromWorldPoint(Entity.Position);
                    sprWorldEntityPosition = Entity.Position;
                    aSceneObject.X += pos1.X - pos0.X;
                    aSceneObject.Y += pos1.Y - pos0.Y;
                }
                if (Params.CanBePulled)
                    UpdateSpecialMovement();
                return;
            }

            sprWorldEntityPosition = Entity.Position;

            // Side-facing angles are drawn mirrored, and the area below is mirrored to match.
            aSceneObject.FlipX = TextureAtlas.IsSideFacing(sprSpriteAngle);
            aSceneObject.Width = sprSceneWidth;
            aSceneObject.Height = sprSceneHeigth;
            

            // Anchor is the scene point of the entity's BottomRight, shifted by the offset factors
            // scaled to the sprite's size, and is set as the object's bottom centre.
            PointF aUniqueVectorTranslation = DXWorldGrid.ScenePointFromWorldPoint(Entity.BottomRight);
            aUniqueVectorTranslation.X += sprDataOffset.X * sprSceneWidth;
            aUniqueVectorTranslation.Y += sprDataOffset.Y * sprSceneHeigth;

            aSceneObject.BottomCenter = aUniqueVectorTranslation;

            if (aSceneObject.FlipX)
            {
                // Mirrors the frame's trimmed area inside its original frame: X becomes
                // OriginalArea.Width − Right. With width 100 and an area at X 10 with width 30
                // (Right 40), X becomes 60.
                sprArea = sprAtlasFramePlaying.AreaInParent;
                sprArea.X = sprAtlasFramePlaying.OriginalArea.Width - sprArea.Right;
                aSceneObject.Area = DXHelper_Rectangle.ChangeCoordinates(sprArea, sprAtlasFramePlaying.OriginalArea, aSceneObject.Area);
            }
            else
                aSceneObject.Area = DXHelper_Rectangle.ChangeCoordinates(sprAtlasFramePlaying.AreaInParent, sprAtlasFramePlaying.OriginalArea, aSceneObject.Area);

            // The value is stored so that the next update can tell whether the height changed; the
            // lift itself is subtracted from Y.
            sprZPositionInterpolated = Entity.HInterpolated;
            if (sprZPositionInterpolated != 0)
                aSceneObject.Y -= sprZPositionInterpolated;

            if (Params.CanBePulled)
                UpdateSpecialMovement();            
        }

        /// <summary>
        /// Facing comes straight from the entity angle, with the fraction cut off.
        /// </summary>
        private int SpriteAngle()
        {
            return (int)Entity.Angle;
        }

        /// <summary>
        /// Ignores a request for the current Action unless forced. A zero Duration becomes 1000,
        /// and the start time is taken from game time. Run, Walk and WalkFast fall back to each
        /// other's frames when their own are missing: Run uses Walk, Walk uses Run, and WalkFast
        /// uses Walk if present, otherwise Run. Those three actions need sprFramesInAction to be
        /// loaded.
        /// </summary>
        public void PlayAnimation(SpriteAnimation aNewAnimation, bool aForceNotCheckTheSame)
        {
            if (animationState.Action == aNewAnimation.Action && !aForceNotCheckTheSame)
                return;

            IsPulled = false;

            if (aNewAnimation.Duration == 0)
                aNewAnimation.Duration = 1000;

            animationState = aNewAnimation;
            TimeAnimationStart = DXGame.Current.GameTimeInt;

            // check and sets a valid value
            if (animationState.Action == ZXAnimationType.Run && !sprFramesInAction.ContainsKey((int)ZXAnimationType.Run))
                animationState.SpriteAction = ZXAnimationType.Walk;
            else if (animationState.Action == ZXAnimationType.Walk && !sprFramesInAction.ContainsKey((int)ZXAnimationType.Walk))
                animationState.SpriteAction = ZXAnimationType.Run;
            else if (animationState.Action == ZXAnimationType.WalkFast)
            {
                if (!sprFramesInAction.ContainsKey((int)ZXAnimationType.Walk))
                    animationState.SpriteAction = ZXAnimationType.Run;
                else
                    animationState.SpriteAction = ZXAnimationType.Walk;
            }
            else
                animationState.SpriteAction = animationState.Action;

            // The condition groups as (Loop and Walk) or Run or WalkFast. The start is moved back
            // by entity ID modulo Duration, so instances run out of phase; for example, ID 2500
            // with Duration 1000 starts 500 earlier.
            if ((aNewAnimation.Loop) && aNewAnimation.Action == ZXAnimationType.Walk || aNewAnimation.Action == ZXAnimationType.Run || aNewAnimation.Action == ZXAnimationType.WalkFast)
            {
                TimeAnimationStart -= (int)Entity.ID % aNewAnimation.Duration;        // Adjust to create a continuous loop
            }
        }

        /// <summary>
        /// Per-template sprite settings read by the component: atlas file, frame-set name, scene
        /// offset and scale, and designer default animation.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private string sprName;
            private string sprFile;
            private DXAtlasWithActionsAndAngles sprAtlas;
            #region Arrange
            /// <summary>
            /// Hidden from the property grid and edited through SceneOffsetFactorX and
            /// SceneOffsetFactorY; the component reads the field directly.
            /// </summary>
            [Category("Arrange")]
            [Browsable(false)]
            public PointF sceneOffsetFactor;
            private float sprSceneScalingFactor;
            #endregion
            #region Animation
            private ZXAnimationType sprDefaultAnimation = ZXAnimationType.Normal;
            #endregion



            #region Constructors

            public TTemplateConfiguration()
            {
                // The default of 1 draws a sprite at entity width times √2.
                SceneScalingFactor = 1f;
            }

            #endregion

            #region Properties

            #region Main Sprite

            [Category("Resource")]
            public string File
            {
                get { return sprFile; }
                set
                { sprFile = value; }
            }

            [Category("Resource")]
            public string Name
            {
                get
                {
                    // An unset Name falls back to File, so the frame lookup uses the file name's
                    // hash.
                    if (sprName == null)
                        return File;
                    return sprName;
                }
                set { sprName = value; }
            }

            public DXAtlasWithActionsAndAngles GetAtlas()
            {
                return sprAtlas;
            }

            public void SetAtlas(DXAtlasWithActionsAndAngles aAtlas)
            {
                sprAtlas = aAtlas;
            }

            #endregion

            #region Arrange

            [Category("Arrange")]
            public float SceneOffsetFactorX
            {
                get { return sceneOffsetFactor.X; }
                set { sceneOffsetFactor.X = value; }
            }

            [Category("Arrange")]
            public float SceneOffsetFactorY
            {
                get { return sceneOffsetFactor.Y; }
                set { sceneOffsetFactor.Y = value; }
            }


            [Category("Arrange")]
            public float SceneScalingFactor
            {
                get { return sprSceneScalingFactor; }
                set { sprSceneScalingFactor = value; }
            }

            #endregion

            #region Test

            [Category("Test")]
            public ZXAnimationType DefaultAnimation
            {
                get { return sprDefaultAnimation; }
                set { sprDefaultAnimation = value; }
            }
            
            #endregion

            #endregion
        }
        
    }

    #endregion
}
