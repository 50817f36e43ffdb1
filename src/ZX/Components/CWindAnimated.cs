using DXVision;
using System.ComponentModel;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    ///     Sways the scene object of the responsible entity as if it were moved by the wind.
    /// </summary>
    internal sealed class CWindAnimated : ZXComponent, IDXSystem
    {
        #region Constructor & Destructor

        public CWindAnimated() { }

        #endregion

        #region Properties

        public override string Description => "Displays a isometric disk that represents the attack range on the responsible entity for this component. This component is used in some Structures, Units and Heroes.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Both;

        #endregion

        #region Fields

        static int anim_fps = 240;
        static float anim_angle = 0.15f;
        float origin = -1;
        
        #endregion

        #region Methods

        public TTemplateConfiguration GetWindConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        protected override void OnEntityAttached()
        {
            
        }

        protected override void OnSceneAdded()
        {
            // The X position on scene entry is the base for each sway, so the shear is applied
            // from the same starting point every time.
            origin = Entity.SceneObject.X;
        }

        public void ApplyWindSway()
        {
            // The sway repeats every 240 logic iterations: it rises over the first 120 and falls
            // over the last 120.
            int phase = DXGame.Current.IAIterationInt % anim_fps;
            
            Entity.SceneObject.Opacity = 1f;

            if (phase <= anim_fps / 2)
            {
                // The square gives an ease-in curve. At phase 60 the factor is 0.25, so the shear is
                // 0.0375; at 120 the full 0.15 applies.
                float factor = (float)phase / (float)(anim_fps / 2);
                factor *= factor;

                Entity.SceneObject.X = origin;
                Entity.SceneObject.ApplyShearXFromBottom(factor * anim_angle);
            }
            else
            {
                // On the falling half the factor mirrors the rising half, so phase 180 also gives
                // 0.25 and the sway is symmetric.
                float factor = (float)(anim_fps - phase) / (float)(anim_fps / 2);
                factor *= factor;

                Entity.SceneObject.X = origin;
                Entity.SceneObject.ApplyShearXFromBottom(factor * anim_angle);
            }
        }

        #endregion

        /// <summary>
        ///     Provides template settings for this component.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            #region Constructor & Destructor

            public TTemplateConfiguration() { }

            #endregion
        }

        public void System_OnDispose()
        {
            
        }

        public void System_OnLoad()
        {
            
        }

        public void System_OnStartUpdate()
        {
            
        }

        public void System_OnFinishUpdate()
        {
            
        }

        public void System_OnStartFrame()
        {
            
        }

        public void System_OnFinishFrame()
        {
            
        }

        public void System_OnSetCamera()
        {
            
        }

        public void System_OnWorldCreated()
        {
            
        }

        public void System_OnWorldAddedToScene()
        {
            
        }

        public void System_OnWorldRemovedFromScene()
        {
            
        }
    }
}
