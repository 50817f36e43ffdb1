/*
 * Light and trap component for an entity whose scene object holds child objects named by prefix.
 * Outside the designer it removes itself unless the current mission is Tactic. Otherwise, on scene
 * add it collects flash lights ("F"), powered animations ("V0"), trap animations ("Kt"/"Ktp") and
 * trap paint ("Kp"/"Ktp"). On each scene update OnPowerStatusChange shows or hides these from
 * PowerON, which CSwitchPower sets, and builds blink animations. On each update frame
 * OnDesignerTrapClock runs a trap cycle in seconds and, at runtime, damages units on the entity's
 * cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using DXVision;

namespace ZX.Components
{
    using ZX.Entities;

    internal sealed class CSwitchableLight : ZXComponent
    {
        #region Configuration
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            /// <summary>
            /// Only FloorFireBurst gets a sound and a nonzero damage amount; None turns the trap
            /// clock and trap paint off.
            /// </summary>
            public TypeOfTrap TrapType
            { get; set; }
            #region Constructors

            public TTemplateConfiguration() { }

            #endregion

            #region Properties

            #endregion
        }
        public enum TypeOfTrap
        {
            None,
            FloorFireBurst,
        }
        #endregion
        #region Const

        #endregion
        #region Instance
        // Configs
        private string sprIDSwitchPower;
        /// <summary>
        /// A value of 0 turns blinking off, and flash lights then lose their animation.
        /// </summary>
        private int sprBlinkingPeriod = 0;
        /// <summary>
        /// Number of dark and light cycles in each clip before the optional hold set by
        /// BlinkingInterval.
        /// </summary>
        private int BlinkingNumberPeriodsPerInterval = 1;
        /// <summary>
        /// Sets the blink depth: contrast swings from the base value to base − 1 + this value. For
        /// example, base 1 with 0.5 swings between 1 and 0.5.
        /// </summary>
        private float sprBlinkingOpacity = 0.5f;
        private bool sprSyncronized;
        private int sprBlinkingInterval;
        private Color sprColorHue = Color.White;
        private float sprExtraContrast;
        private int sprTrapTimeOffset;
        /// <summary>
        /// Load and trigger are in seconds and together form the trap cycle; the trap shows during
        /// the last TrapTimeTrigger seconds of each cycle.
        /// </summary>
        private int sprTrapTimeLoad = 5;
        private int sprTrapTimeTrigger = 1;
        /// <summary>
        /// Computed by the trap clock and read when trap paint visibility is set.
        /// </summary>
        private bool bTrapShow;

        // Status
        private bool sprPowerON = true;

        private List<DXObject> sprFlashLights;
        private List<DXObject> sprPoweredAnimations;
        private List<DXObject> sprTrapAnim;
        private List<DXObject> sprTrapPaint;

        #endregion

        public CSwitchableLight()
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

        public bool PowerON
        {
            get
            {
                return sprPowerON;
            }
            set
            {
                sprPowerON = value;
            }
        }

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
        public int BlinkingPeriod
        {
            get
            {
                return sprBlinkingPeriod;
            }
            set
            {
                sprBlinkingPeriod = value;
            }
        }
        public int NBlinkingsPerInterval
        {
            get
            {
                return BlinkingNumberPeriodsPerInterval;
            }
            set
            {
                BlinkingNumberPeriodsPerInterval = value;
            }
        }

        public float BlinkingOpacity
        {
            get
            {
                return sprBlinkingOpacity;
            }
            set
            {
                sprBlinkingOpacity = value;
            }
        }
        public bool Syncronized
        {
            get
            {
                return sprSyncronized;
            }
            set
            {
                sprSyncronized = value;
            }
        }

        public int BlinkingInterval
        {
            get
            {
                return sprBlinkingInterval;
            }
            set
            {
                sprBlinkingInterval = value;
            }
        }

        public Color ColorHue
        {
            get
            {
                return sprColorHue;
            }
            set
            {
                sprColorHue = value;
            }
        }
        public float ExtraContrast
        {
            get
            {
                return sprExtraContrast;
            }
            set
            {
                sprExtraContrast = value;
            }
        }
        public int TrapOffsetTime
        {
            get
            {
                return sprTrapTimeOffset;
            }
            set
            {
                sprTrapTimeOffset = value;
            }
        }
        public int TrapTimeLoad
        {
            get
            {
                return sprTrapTimeLoad;
            }
            set
            {
                sprTrapTimeLoad = value;
            }
        }
        public int TrapTimeTrigger
        {
            get
            {
                return sprTrapTimeTrigger;
            }
            set
            {
                sprTrapTimeTrigger = value;
            }
        }
        [Browsable(false)]
        public bool ShowTrap
        {
            get
            {
                return bTrapShow;
            }
            set
            {
                bTrapShow = value;
            }
        }
        #endregion
        #region Instance
        #region Events

        protected override void OnEntityAttached()
        {
            // Update frames drive the structure's Enabled flag and the trap clock. Scene updates
            // re-apply power status without force, so running blink animations are kept.
            Entity.EventOnUpdate += OnUpdateFrame;
            Entity.EventOnUpdateSceneObject += () => {
                if (DXGame.IsInDesigner)
                    OnDesignerTrapClock();
                OnPowerStatusChange(false);
            };
        }
        
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // Also removes itself when there is no current mission, since a null MissionType is
            // not Tactic. The early return leaves the lists null, so OnPowerStatusChange does
            // nothing.
            if(!DXGame.IsInDesigner)
            {
                if(ZXMission.Current()?.MissionType != ZXMissionType.Tactic)
                {
                    DXGame.Current.InvokeOnStartFrame(ForSelfRemove);
                    return;
                }
            }
            // Children are picked by ID prefix; "Ktp" objects land in both trap lists.
            sprFlashLights = Entity.SceneObject.Children.Where(a => a.ID != null && a.ID.StartsWith("F")).ToList();
            sprPoweredAnimations = Entity.SceneObject.Children.Where(a => a.ID != null && a.ID.StartsWith("V0")).ToList();
            sprTrapAnim = Entity.SceneObject.Children.Where(a => a.ID != null && a.ID.StartsWithAny(new string[] { "Kt", "Ktp" })).ToList();
            sprTrapPaint = Entity.SceneObject.Children.Where(a => a.ID != null && a.ID.StartsWithAny(new string[] { "Kp", "Ktp" })).ToList();
            OnPowerStatusChange(false);
        }
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            // Nulling the lists makes OnPowerStatusChange return early until the entity is added
            // to a scene again.
            sprFlashLights = null;
            sprPoweredAnimations = null;
            sprTrapAnim = null;
        }

        private void OnPowerStatusChange(bool aForce)
        {
            if(sprFlashLights == null)
                return;
            var aTemplate = GetTemplateConfiguration();
            // Blink animations are rebuilt only when the light is not animating or aForce is set,
            // so per-update calls do not restart them.
            foreach (DXObject aObject in sprFlashLights)
            {
                aObject.Visible = PowerON;
                if (BlinkingPeriod > 0)
                {
                    (Entity.SceneObject as DXObject_ProjectClip)?.FinishScript();

                    if ((!aObject.IsAnimating) || aForce)
                    {
                        aObject.ColorHue = ColorHue;
                        // Base contrast is the same-named object's contrast in frame 0 of the
                        // current clip plus ExtraContrast, so the blink swings around the authored
                        // value.
                        var aObjectCurrentFrame = (Entity.SceneObject as DXObject_ProjectClip).CurrentClip.ObjectByName(aObject.ID);        // Sync light effect
                        float sprBlinkingCurrentValue = (Entity.SceneObject as DXObject_ProjectClip).CurrentClip.Frames[0].ObjectInstances[aObjectCurrentFrame.ID].State.Contrast + ExtraContrast;
                        aObject.Animation = new DXAnimation();                    
                        // Synchronized lights take game or scene time modulo the period as their
                        // delay, giving them a shared phase. Other lights get a random extra delay
                        // up to BlinkingInterval.
                        if (Syncronized)
                        {
                            if (DXGame.IsInDesigner)
                                aObject.Animation.Delay = DXScene.Current.VirtualTimeInt % BlinkingPeriod;
                            else
                                aObject.Animation.Delay = DXGame.Current.GameTimeInt % BlinkingPeriod;
                        }
                        var aFrameClip = aObject.Animation.NewClip(true, false);
                        if(BlinkingInterval>0 && !Syncronized)
                            aObject.Animation.Delay += DXRandom.Global.Next(BlinkingInterval);
                        // Each period is split into two halves, down then up; a period of 1000
                        // gives 500 and 500.
                        for (int i = 0; i < BlinkingNumberPeriodsPerInterval; i++)
                        {
                            aFrameClip.NewTransition(BlinkingPeriod / 2).RangeContrast = new DXRange<float?>(sprBlinkingCurrentValue, sprBlinkingCurrentValue - 1 + BlinkingOpacity);
                            aFrameClip.NewTransition(BlinkingPeriod / 2).RangeContrast = new DXRange<float?>(sprBlinkingCurrentValue - 1 + BlinkingOpacity, sprBlinkingCurrentValue);
                        }
                        // A hold of length BlinkingInterval follows the blinks.
                        if(BlinkingInterval>0)
                            aFrameClip.NewTransition(BlinkingInterval).RangeOpacity = new DXRange<float?>(sprBlinkingCurrentValue, sprBlinkingCurrentValue);

                        aObject.Animation.FollowGameSpeed = !DXGame.IsInDesigner;
                    }
                }
                else
                {
                    aObject.Animation = null;
                }            
            }

            // Clips start their script when powered and not already running, and finish it when
            // unpowered. Other objects only have their animation paused.
            foreach (DXObject aObject in sprPoweredAnimations)
            {
                if (aObject is DXObject_ProjectClip)
                {
                    var clip = aObject as DXObject_ProjectClip;
                    if (PowerON)
                    {
                        if (!clip.IsScriptRunning)
                            clip.StartScript(0, false, 1f, false, 0);
                    }
                    else
                        clip.FinishScript();
                }
                else
                {
                    aObject.Animation.Paused = !PowerON;
                }
            }

            // Trap animations follow the same rule as powered animations and are also hidden while
            // unpowered.
            foreach (DXObject aObject in sprTrapAnim)
            {
                if (aObject is DXObject_ProjectClip)
                {
                    var clip = aObject as DXObject_ProjectClip;
                    if (PowerON)
                    {
                        if (!clip.IsScriptRunning)
                            clip.StartScript(0, false, 1f, false, 0);
                    }
                    else
                        clip.FinishScript();
                }
                else
                {
                    aObject.Animation.Paused = !PowerON;
                }
                aObject.Visible = PowerON;
            }

            // Trap paint shows only while the trap is in its trigger phase and powered.
            if(aTemplate.TrapType!= TypeOfTrap.None)
                foreach (DXObject aObject in sprTrapPaint)
                    aObject.Visible = ShowTrap && PowerON;
        }



        /// <summary>
        /// Runs at runtime too, through OnUpdateFrame. It shows the trap when ((t − offset) +
        /// cycle) % cycle ≥ load, with t in seconds. For load 5, trigger 1 and offset 0: t = 5
        /// gives 5, so the trap shows; t = 6 gives 0, so it hides, which shows it one second in
        /// six. Adding cycle keeps the left side non-negative while the offset exceeds t by no more
        /// than one cycle.
        /// </summary>
        private void OnDesignerTrapClock()
        {
            var aConfig = GetTemplateConfiguration();
            // The previous value is kept so that the sound plays only on the change from hidden to
            // shown.
            bool aTrapShow = ShowTrap;
            if (aConfig.TrapType != TypeOfTrap.None)
            {
                if (!PowerON)
                    ShowTrap = false;
                else
                {                    
                    var aTrapCycleTime = TrapTimeLoad + TrapTimeTrigger;
                    // A zero cycle length would make the modulo divide by zero, so the trap stays
                    // hidden.
                    if (aTrapCycleTime == 0)
                        ShowTrap = false;
                    else if (DXGame.IsInDesigner)
                        ShowTrap = ((((DXScene.Current.VirtualTimeInt / 1000) - TrapOffsetTime) + aTrapCycleTime) % aTrapCycleTime) >= TrapTimeLoad;
                    else
                        ShowTrap = ((DXGame.Current.GameTimeInSeconds - TrapOffsetTime) + aTrapCycleTime) % aTrapCycleTime >= TrapTimeLoad;
                }
                // In the designer the clock only drives visibility: no sound and no damage.
                if (DXGame.IsInDesigner)
                    return;
                if (ShowTrap)
                {
                    if (!aTrapShow && GetTemplateConfiguration().TrapType == TypeOfTrap.FloorFireBurst)
                        SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, Entity, SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "FloorFireBurst"), false);
                    // Damage is applied when IsIAFrameModule(10) holds. The amount rounds
                    // 13.333333 to 13 for FloorFireBurst and is 0 for other types.
                    if (IsIAFrameModule(10))
                    {
                        int amount = 0;
                        ZXDamageType damageType = ZXDamageType.Shot;
                        if (aConfig.TrapType == TypeOfTrap.FloorFireBurst)
                        {
                            amount = (int)Math.Round(13.333333f);
                        }
                        // A one-cell entity hits its own cell; a larger entity hits its whole cell
                        // area.
                        if (Entity.IsOneCellSize)
                        {
                            foreach (var aTreatedEntity in DXWorldGrid.EntitiesAtCell(Entity.Cell, 1024u))
                            {
                                (aTreatedEntity as Unit).GetLife().TryApplyDamage(amount, true, damageType);
                            }
                        }
                        else
                        {
                            foreach (var aTreatedEntity in DXWorldGrid.EntitiesAtCellArea(Entity.CellArea, 1024u))
                            {
                                (aTreatedEntity as Unit).GetLife().TryApplyDamage(amount, true, damageType);
                            }
                        }
                       
                    }
                }
            }
        }
        public void OnUpdateFrame()
        {
            // A Structure entity is enabled exactly while powered, re-applied every update frame.
            if (Entity is Structure)
                (Entity as Structure).Enabled = PowerON;
            OnDesignerTrapClock();
        }
        protected override void OnConfigurationChanged()
        {
            base.OnConfigurationChanged();
            // Forces the blink animations to be rebuilt so changed settings take effect at once.
            OnPowerStatusChange(true);
        }
        /// <summary>
        /// Queued from OnSceneAdded through InvokeOnStartFrame, so removal happens at the start of
        /// the next frame.
        /// </summary>
        private void ForSelfRemove()
        {
            Entity.RemoveComponent(this);
        }
        #endregion
        #endregion
    }
}
