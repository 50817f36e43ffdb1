/*
 * Power switch for a group of lights that share an IDSwitchPower string. Interacting with the
 * entity flips PowerOn and plays switch sounds. The setter then hands the new state to every
 * CSwitchableLight with the same ID, and to any CSwitchPower on that light's entity. Child scene
 * objects whose ID starts with "L_" are tinted lime or red on each parallel scene update. The
 * state is also pushed again when IsIAFrameModule(20) holds, on scene add and at the start of the
 * next frame, so lights that appear later still follow the switch.
 */
using System;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.Components
{
    internal sealed class CSwitchPower : ZXComponent
    {
        #region Configuration
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {

            #region Constructors

            public TTemplateConfiguration() { }

            #endregion

            #region Properties

            #endregion
        }
        #endregion

        #region Components

        #endregion

        #region Instance

        #region Properties

        #endregion

        #region Instance
        
        // Configs
        private string sprIDSwitchPower;
        
        // Status
        private bool sprPowerON = true;

        #endregion

        public CSwitchPower()
        {
        }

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

        #region Properties

        public string IDSwitchPower
        {
            get
            {
                return sprIDSwitchPower;
            }
            set
            {
                sprIDSwitchPower = value;
            }
        }
        public bool PowerOn
        {
            get
            {
                return sprPowerON;
            }
            set
            {
                // Only an actual change propagates. This also ends the chain when a light's entity
                // carries this same switch, because setting an equal value returns at once.
                if (sprPowerON != value)
                {
                    sprPowerON = value;
                    OnPowerChange();
                }
            }
        }

        #endregion

        #region events

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += OnUpdate;
            Entity.EventOnUpdateSceneObjectParallel += OnApplyPowerChange;
        }

        private void OnApplyPowerChange()
        {
            // Tint is green when on and red when off, and the child's animation is removed so the
            // tint stays steady.
            foreach (var aLight in Entity.SceneObject.Children.Where(a => a.ID.StartsWith("L_")))
            {
                if (PowerOn)
                    aLight.ColorHue = Color.Lime;
                else
                    aLight.ColorHue = Color.Red;
                aLight.Animation = null;
            }
        }
        private void OnUpdate()
        {
            if (IsIAFrameModule(20))
            { OnPowerChange(); }
        }
        protected override void OnMessage(DXMessage aMessage)
        {
            base.OnMessage(aMessage);
            // Switching on plays the on sound and starts the running sound if it is not already
            // playing. Switching off plays the off sound and stops the running sound, passing
            // 2000.
            if (aMessage is MsgEntityInteracted)
            {
                PowerOn = !PowerOn;
                if (PowerOn)
                {
                    SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Effects, Strings2.ErrorMessages.SwitchOnSound(), false);
                    if (!DXSoundSystem.IsSoundPlaying(Strings2.ErrorMessages.SwitchRunningSound()))
                        SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Effects, Strings2.ErrorMessages.SwitchRunningSound(), false);
                }
                else
                {
                    SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Effects, Strings2.ErrorMessages.SwitchOffSound(), false);
                    DXSoundSystem.StopSound(Strings2.ErrorMessages.SwitchRunningSound(), 2000);
                }                
            }
        }
        private void OnPowerChange()
        {
            // Does nothing before the entity has a scene object, so calls made earlier are dropped
            // and the later calls fill the gap.
            if(Entity?.SceneObject==null)
                return;
            

            foreach(CSwitchableLight aLightSystem in DXGame.Current.ComponentsOfType<CSwitchableLight>())
            {
                // Plain string equality, so a switch with a null ID also matches lights whose ID
                // is null.
                if(aLightSystem.IDSwitchPower == IDSwitchPower)
                {
                    CSwitchPower aPowerSwitch = aLightSystem.Entity.GetComponent<CSwitchPower>();
                    if (aPowerSwitch != null)
                        aPowerSwitch.PowerOn = PowerOn;
                    aLightSystem.PowerON = PowerOn;
                }
            }
        }
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            OnPowerChange();
            // Runs now and again at the start of the next frame, so lights added after this switch
            // also receive its state.
            DXGame.Current.InvokeOnStartFrame(new Action(OnPowerChange));
        }

        #endregion

        #endregion
    }
}
