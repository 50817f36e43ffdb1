using DXVision;
using System.ComponentModel;
using System.Drawing;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    ///     This component makes a object to vibrates caused by an oscillation in an interval of time. This component is used in the Vibrating Machine structure.    
    /// </summary>
    internal sealed class CVibratingMachine : ZXComponent
    {        

        #region Constructor & Destructor

        public CVibratingMachine() { }

        #endregion
        #region Properties

        public override string Description => "This component makes a object to vibrates caused by an oscillation in an interval of time. This component is used in the Vibrating Machine structure.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Both;

        #endregion

        public TTemplateConfiguration GetVibratingConfiguration() => TemplateConfiguration as TTemplateConfiguration;
    
        #region Methods

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += ApplyVibration;
        }

        PointF posInicialDoObjeto;
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            // The centre is stored when the object enters the scene, so the first shake returns
            // the object to where it was placed.
            OriginalScnObjectCenter = Entity.SceneObject.Center;
        }

        public PointF OriginalScnObjectCenter
        {
            get
            {
                return posInicialDoObjeto;
            }
            set
            {
                posInicialDoObjeto = value;
            }
        }

        /// <summary>
        ///     Indicates whether this component is activated or not, that is, if the object is vibrating or not.
        /// </summary>
        bool activated = true;
        /// <summary>
        ///     Gets or sets whether this component is activated or not, that is, if the object is vibrating or not.
        /// </summary>
        public bool Activated
        {
            get => activated;
            set => activated = value;
        }

        /// <summary>
        ///     Update the object of type Entity supported by this component.
        /// </summary>
        public void ApplyVibration()
        {
            if (Activated)
            {
                // VibrationPeriod is in milliseconds and is converted to a count of logic
                // iterations at 60 per second; the default of 10000 ms gives one shake every 600
                // iterations. Integer division truncates, so a period under about 17 ms yields 0.
                if (IsIAFrameModule(GetVibratingConfiguration().VibrationPeriod * 60 / 1000))
                {
                    // Without a CSwitchableLight component the machine is treated as powered, so
                    // the shake still runs; with one, it shakes only while PowerON is true.
                    if (Entity.GetComponent<CSwitchableLight>()?.PowerON ?? true)
                    {
                        // The resting centre is captured only between shakes, so an offset taken
                        // mid-animation never becomes the new rest position.
                        if (!Entity.SceneObject.IsAnimating)
                        {
                            OriginalScnObjectCenter = Entity.SceneObject.Center;
                        }
                        // The clip is started at the start of the next frame rather than inside
                        // this update.
                        DXGame.Current.InvokeOnStartFrame(StartAnimationEFX);
                    }
                }
            }

            // Once no animation is running, the object snaps back to the stored centre, so the
            // horizontal shake leaves no lasting drift.
            if (!Entity.SceneObject.IsAnimating)
            {
                Entity.SceneObject.Center = OriginalScnObjectCenter;
            }
        }

        /// <summary>
        ///     Start the visual effect when the Vibrating Machine structure is vibrating.
        /// </summary>
        void StartAnimationEFX()
        {
            // The entity or its scene object may be gone by the time this deferred call runs, so a
            // null check ends it quietly.
            var obj = Entity?.SceneObject;
            if (obj is null)
            {
                return;
            }

            obj.Animation.Clear();
            // The duration is split into 50 steps; the default of 500 ms gives 10 per step. A
            // VibrationTime under 50 truncates to 0 per step.
            obj.Animation.Clips.Add(DXHelper_Clip.VibrationHorizontal(obj.Area, .005f, GetVibratingConfiguration().VibrationTime / 50, 50, false));
        }

        #endregion

        /// <summary>
        ///     Provides template settings for this component.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            #region Properties

            /// <summary>
            ///     Oscillation interval, in milliseconds
            /// </summary>
            int vibrationPeriod = 10000;
            /// <summary>
            ///     Gets or sets the oscillation interval, in milliseconds
            /// </summary>
            public int VibrationPeriod
            {
                get => vibrationPeriod;
                set => vibrationPeriod = value;
            }

            /// <summary>
            ///     Oscillation duration, in milliseconds
            /// </summary>
            int vibrationTime = 500;
            /// <summary>
            ///     Gets or sets the oscillation duration, in milliseconds
            /// </summary>
            public int VibrationTime
            {
                get => vibrationTime;
                set => vibrationTime = value;
            }

            #endregion
        }
    }
}
