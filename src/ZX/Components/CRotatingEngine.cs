/*
 * Animates one named sub-object of the entity's clip by copying sprite frames onto it directly,
 * rather than playing animation clips. After OnSceneAdded binds the sub-object and its sprite,
 * each update moves a frame counter one step toward a random target and pauses for a random time
 * when it arrives. The parallel scene-object update then copies the current frame's image area
 * onto the sub-object.
 */
using DXVision;
using System;
using ZX.Entities;

namespace ZX.Components
{
    sealed class CRotatingEngine : ZXComponent
    {
        string engineName=StringTable.Lookup(-474387381);
        DXProjectSprite engineSprite;
        DXObject engineObject;

        public int frameIndex;
        public int nextChangeTime;
        /// <summary>
        /// Starts at -1, so with frameIndex at 0 the first eligible update steps frameIndex down to
        /// -1 before any random target is chosen.
        /// </summary>
        public int targetFrame = -1;

        public override DXTypeOfComponentAvailability Availability => default;

        public CRotatingEngine()
        {
        }

        public override string Description => StringTable.Lookup(-474387351);

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return TemplateConfiguration as TTemplateConfiguration;
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += UpdateFrameIndex;
            Entity.EventOnUpdateSceneObjectParallel += ApplyFrameImage;
        }

        public string EngineName
        {
            get
            {
                return engineName;
            }
            set
            {
                engineName = value;
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            BindEngineSprite();
        }

        /// <summary>
        /// Both update handlers dereference engineObject and engineSprite, so this must have run
        /// before they fire. It expects the scene object to be a DXObject_ProjectClip whose current
        /// clip holds a sprite object with this name.
        /// </summary>
        public void BindEngineSprite()
        {
          var clip=  (Entity.SceneObject as DXObject_ProjectClip);

           
            engineObject = clip[EngineName];


            engineSprite =( clip.CurrentClip.ObjectByName(EngineName) as DXProjectObject_Sprite).Sprite;

            engineObject.Animation.Clips.Clear();

        }

        protected void UpdateFrameIndex()
        {
            if ((Entity as ZXEntity).Enabled)
            {
                
                if(DXGame.Current.GameTimeInt<nextChangeTime)
                {
                    return;
                }


                var frameCount = engineSprite.Frames.Count;

                if (targetFrame==frameIndex)
                {
                    // The offset is half of a random value between -frameCount and frameCount,
                    // truncated toward zero. With 16 frames, a draw of -7 gives -3.5, so the new
                    // target is frameIndex - 3.
                    targetFrame = frameIndex + (int)( DXRandom.Global.Next(-frameCount, frameCount) * 0.5f);
                    nextChangeTime = DXGame.Current.GameTimeInt + DXRandom.Global.Next(250, 1500);
                    return;
                }

                if (IsIAFrameModule(2))
                {
                    
                    if(targetFrame>frameIndex)
                    {
                        frameIndex++;
                        return;
                    }

                    frameIndex--;


                }
            }

        }


        protected void ApplyFrameImage()
        {

            engineObject.Animation.Clips.Clear();

            // frameIndex has no bounds of its own; DXMath.Mod with the frame count turns it into a
            // sprite frame index here.
            var frame = engineSprite.Frames[DXMath.Mod(frameIndex, engineSprite.Frames.Count)];
            engineObject.ImageArea = frame.ImageArea;
            engineObject.State.ImageAreaFactor = frame.ImageAreaFactor;


        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
        }
    }
}
