/*
 * Draws a muzzle-flash style sprite at an entity's weapon when it fires, aimed along the entity's
 * facing angle. A process-wide table of effect parameters per shooter kind is built once, on first
 * scene entry, partly by reading per-angle shot positions from a level. Each component picks its
 * entry from the table by the entity's runtime type, configures one pooled scene object (two for
 * kinds with a secondary shot), and keeps them hidden until Start is called. On each entity
 * update, UpdateActiveState decides whether the flash stays visible and turns it toward the
 * current angle. The scene-object update hook then applies that decision through
 * SkipRenderingInNextFrame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    /// A component attached to a shooting entity; it owns the flash scene objects and tracks when
    /// the last shot started.
    /// </summary>
    internal sealed class CShotEffect : ZXComponent
    {
        #region new & delete
        static CShotEffect()
        {
        }
        #endregion
        public override string Description => StringTable.Lookup(-474387522);

        #region TTemplate

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
        }

        /// <summary>
        /// Returns null when the attached template configuration is not of this nested type,
        /// because of the as-cast.
        /// </summary>
        public CShotEffect.TTemplateConfiguration GetTemplateConfiguration()
        {
            return this.TemplateConfiguration as CShotEffect.TTemplateConfiguration;
        }
        #endregion

        /// <summary>
        /// Clears the per-shot state. m_spe stays null until OnSceneAdded loads it, so the update
        /// handlers below assume the scene was added first.
        /// </summary>
        protected override void OnReset()
        {
            base.OnReset();
            // int.MinValue keeps the fade window in UpdateActiveState closed: start + fadeTime is
            // still hugely negative, so no game time falls inside it.
            this.m_tStartEffect = int.MinValue;
            this.m_iCurrentAngle = 0;
            this.m_spe = null;
            this.m_hadShot = false;
            this.m_isGameRunning = true;
        }

        /// <summary>
        /// Shared by every instance and keyed by effect kind; filled once by lock_CreateProperties
        /// and only read afterwards.
        /// </summary>
        private static Dictionary<ZXShotEffectType, ZXShotEffetParameters> s_spe;
        /// <summary>
        /// Builds s_spe under a type-wide lock. The null re-check inside the lock lets a caller
        /// that lost the race return without building the table twice.
        /// </summary>
        private static void lock_CreateProperties()
        {
            lock (typeof(CShotEffect))
            {
                #region karamlar
                if (CShotEffect.s_spe != null)
                {
                    return;
                }
                CShotEffect.s_spe = new Dictionary<ZXShotEffectType, ZXShotEffetParameters>();
                // The level is loaded only so ComputeShotLocations can read per-angle shot
                // positions from it, and it is unloaded again at the end.
                DXLevel level = LevelLookup.GetLevel33();
                level.LoadData();
                ZXShotEffetParameters spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387512));
                spe.duration = 10;
                // Fade time is the whole clip length: frame count times per-frame duration, so a
                // sprite of 8 frames at duration 10 would stay visible for 80 game-time units
                // after Start.
                spe.fadeTime = spe.sprite.Frames.Count * spe.duration;
                spe.blendMode = DXObject.TBlendMode.Add;
                spe.frameCount = 5;
                spe.brightness = 1.5f;
                spe.opacity = 0.75f;
                spe.scale = 0.7f;
                spe.isMirrored = false;
                spe.isFlipped = false;
                // Sniper, HA, HB, Lucifer, Soldier_A, Thanatos and Titan get shot locations
                // computed here; Executor, MachineGun and MachineFire get none from this method
                // and rely on their size, origin and scale fields instead.
                spe.ComputeShotLocations(level, ZXShotEffectType.Sniper, false, true);
                CShotEffect.s_spe.Add(ZXShotEffectType.Sniper, spe);

                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387512));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                spe.opacity = 0.75f;
                spe.scale = 0.7f;
                spe.fadeTime = spe.sprite.Frames.Count * spe.duration;
                spe.frameCount = 5;
                spe.isMirrored = false;
                spe.isFlipped = false;
                spe.ComputeShotLocations(level, ZXShotEffectType.HA, false, true);
                CShotEffect.s_spe.Add(ZXShotEffectType.HA, spe);

                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387457));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                spe.opacity = 0.65f;
                spe.scale = 0.1f;
                spe.fadeTime = spe.sprite.Frames.Count * spe.duration;
                spe.frameCount = 5;
                spe.isMirrored = false;
                spe.isFlipped = false;
                spe.ComputeShotLocations(level, ZXShotEffectType.HB, false, false);
                CShotEffect.s_spe.Add(ZXShotEffectType.HB, spe);


                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387480));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add;
                spe.brightness = 0.5f;
                spe.opacity = 0.5f;
                spe.scale = 0.9f;
                spe.fadeTime = spe.sprite.Frames.Count * spe.duration;
                spe.frameCount = 50;
                spe.isMirrored = true;
                spe.isFlipped = true;
                // This entry is added before its locations are computed. Because the dictionary
                // holds the same object, the locations computed next still end up in the table.
                CShotEffect.s_spe.Add(ZXShotEffectType.Lucifer, spe);
                spe.ComputeShotLocations(level, ZXShotEffectType.Lucifer, false, true);

                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387457));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                spe.opacity = 0.65f;
                spe.scale = 0.1f;
                // A fixed fade time instead of the sprite-length formula used by most other
                // entries.
                spe.fadeTime = 100;
                spe.frameCount = 5;
                spe.isMirrored = false;
                spe.isFlipped = false;
                CShotEffect.s_spe.Add(ZXShotEffectType.Soldier_A, spe);
                spe.ComputeShotLocations(level, ZXShotEffectType.Soldier_A, false, true);


                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387554));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                spe.opacity = 0.65f;
                spe.scale = 0.1f;
                spe.fadeTime = spe.sprite.Frames.Count * spe.duration;
                spe.frameCount = 5;
                spe.isMirrored = false;
                spe.isFlipped = false;
                CShotEffect.s_spe.Add(ZXShotEffectType.Thanatos, spe); 
                spe.ComputeShotLocations(level, ZXShotEffectType.Thanatos, false, true);



                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387571));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                spe.opacity = 0.65f;
                spe.scale = 0.1f;
                spe.fadeTime = 100;
                spe.frameCount = 5;
                // Titan is the only entry with a secondary shot. The flag is also passed to
                // ComputeShotLocations, and it makes every other method drive the second scene
                // object m_dxs2.
                spe.hasSecondaryShot = true;
                spe.isMirrored = false;
                spe.isFlipped = false;
 
                CShotEffect.s_spe.Add(ZXShotEffectType.Titan, spe);
                spe.ComputeShotLocations(level, ZXShotEffectType.Titan, spe.hasSecondaryShot, true);


                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387571));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                // Entries with no computed shot locations are placed from size, origin, scale,
                // opacity and frameRate in the parametric branch of UpdateDecalState, not from a
                // per-angle table.
                spe.size = new SizeF(2.4f, 1.2f);
                spe.origin = new PointF(0.09f, -0.12f);
                spe.fadeTime = 500;
                spe.frameCount = 20;
                spe.opacity = 1.55f;
                spe.scale = 2.0f;
                spe.frameRate = 0;
                spe.isMirrored = false;
                spe.isFlipped = true;
                spe.hasSecondaryShot = false;
                CShotEffect.s_spe.Add(ZXShotEffectType.Executor, spe);

                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387571));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add; spe.brightness = 1.5f;
                spe.fadeTime = 500;
                spe.size = new SizeF(1.2f, 0.6f);
                spe.scale = 1.0f;
                spe.opacity = 0.475f;
                spe.frameCount = 30;
                spe.frameRate = 0;
                spe.origin = new PointF(0, 0);
                spe.isMirrored = false;
                spe.isFlipped = true;
                spe.hasSecondaryShot = false;
                CShotEffect.s_spe.Add(ZXShotEffectType.MachineGun, spe);


                spe = new ZXShotEffetParameters();
                spe.sprite = DXProject.Current.SpriteFromName(StringTable.Lookup(-474387480));
                spe.duration = 20;
                spe.blendMode = DXObject.TBlendMode.Add;
                spe.brightness = 0.5f;
                spe.opacity = 0.5f;
                spe.scale = 0.9f;
                spe.fadeTime = spe.sprite.Frames.Count * spe.duration;     
                spe.frameCount = 50;
                spe.isMirrored = false;
                spe.isFlipped = true;
                CShotEffect.s_spe.Add(ZXShotEffectType.MachineFire, spe);
                
                // Unloads the level loaded above after every entry has read what it needed from
                // it.
                level.UnLoadData();
                #endregion
            }

        }
        /// <summary>
        /// Game time of the last Start; with fadeTime it defines the window in which the flash
        /// stays visible.
        /// </summary>
        private int m_tStartEffect = int.MinValue;
        /// <summary>
        /// Main flash object, taken from DXPool when the entity creates its scene object and kept
        /// across scene removals.
        /// </summary>
        private DXObject m_dxs;
        /// <summary>
        /// Second flash object, used only when hasSecondaryShot is set. LoadObjectProperties
        /// creates it, and OnSceneRemoved frees it back to the pool.
        /// </summary>
        private DXObject m_dxs2;
        /// <summary>
        /// Angle in degrees, kept in [0, 360) by the rotation step.
        /// </summary>
        private int m_iCurrentAngle;
        private ZXShotEffetParameters m_spe;
        /// <summary>
        /// Set by Start and cleared when the visible window ends. It decides whether the next Start
        /// turns stepwise or snaps straight to the angle.
        /// </summary>
        private bool m_hadShot;
        /// <summary>
        /// Despite the name, this value is written to SkipRenderingInNextFrame, so true hides the
        /// flash and false shows it.
        /// </summary>
        private bool m_isGameRunning = true;
        /// <summary>
        /// Turns the current angle toward the target by at most 12 degrees per call, so mirrored
        /// effects sweep instead of jumping. For example, from 0 toward 30 it moves to 12, then 24,
        /// then snaps to 30.
        /// </summary>
        private void Action_RotateToNextDirection(int a_iDirection)
        {
            if (this.m_iCurrentAngle == a_iDirection)
                return;
            // Only the sign of this distance is used, to choose the turning direction. The snap
            // test below compares the raw difference instead.
            var distance = DXHelper_Angle.Distance(this.m_iCurrentAngle, a_iDirection);
            if (Math.Abs(a_iDirection - this.m_iCurrentAngle) <= 12)
                this.m_iCurrentAngle = a_iDirection;
            else
            {
                if (distance > 0)
                    this.m_iCurrentAngle += 12;
                else
                    this.m_iCurrentAngle -= 12;

                // Wraps after a step, so 354 + 12 becomes 6 and 6 - 12 becomes 354.
                if (this.m_iCurrentAngle < 0)
                    this.m_iCurrentAngle += 360;

                if (this.m_iCurrentAngle >= 360)
                    this.m_iCurrentAngle -= 360;
            }
            // The new angle is applied to the scene objects right away.
            this.UpdateDecalState(this.m_iCurrentAngle);
        }
        /// <summary>
        /// Places and orients the flash objects for an angle, using the per-angle shot locations
        /// when the table has any and the parameter fields when it does not.
        /// </summary>
        private void UpdateDecalState(int p_angle)
        {
            m_iCurrentAngle = p_angle;
            // Rounds to the nearest multiple of 18 and wraps: 100 gives 108, 350 gives 342, and
            // 355 rounds to 360, which wraps to 0.
            var nIndexCurrentAngle = ((int)Math.Round(m_iCurrentAngle / 18.0f) * 18) % 360;
            //Eğer tam votok se angle direk işleniyordur, interpolasyona gerek yok...
            if (m_iCurrentAngle != nIndexCurrentAngle && m_spe.isMirrored)
            {
                // Mirrored effects off an exact 18-degree step blend the two neighbouring table
                // entries. For 100 the lower step is 90 and the upper is 108; for 350 they are 342
                // and 0.
                var iMinIndexAngle = (m_iCurrentAngle / 18) * 18 % 360;
                var iMaxIndexAngle = p_angle;
                if (iMinIndexAngle != p_angle)
                    iMaxIndexAngle = (iMinIndexAngle + 18) % 360;

                // Blend factor from 0 to 1 within the step; for 100 it is (100 - 90) / 18, about
                // 0.56.
                var interpolation = ((m_iCurrentAngle - iMinIndexAngle) / 18.0f);
                var lowerLocation = m_spe.shotLocations[iMinIndexAngle];
                var upperLocation = m_spe.shotLocations[iMaxIndexAngle];


                // Table offsets are relative to the entity's scene position, taking its height
                // into account.
                var origin = DXWorldGrid.ScenePointFromWorldPoint(this.Entity.Position, this.Entity.H);
                this.m_dxs.Size = DXHelper_Interpolator.Interpolate(lowerLocation.entitySize, upperLocation.entitySize, interpolation);
                this.m_dxs.Center = origin.Add(DXHelper_Interpolator.Interpolate(lowerLocation.relativeStart, upperLocation.relativeStart, interpolation));
                this.m_dxs.FlipX = false;
                this.m_dxs.Angle = DXHelper_Interpolator.InterpolateAngle(lowerLocation.entityAngle, upperLocation.entityAngle, interpolation);

                // The second object uses the same size and angle but the end offset, not the start
                // offset.
                if (m_spe.hasSecondaryShot)
                {
                    this.m_dxs2.Size = DXHelper_Interpolator.Interpolate(lowerLocation.entitySize, upperLocation.entitySize, interpolation);
                    this.m_dxs2.Center = origin.Add(DXHelper_Interpolator.Interpolate(lowerLocation.relativeEnd, upperLocation.relativeEnd, interpolation));
                    this.m_dxs2.FlipX = false;
                    this.m_dxs2.Angle = DXHelper_Interpolator.InterpolateAngle(lowerLocation.entityAngle, upperLocation.entityAngle, interpolation);
                }
                return;
            }
            else
            {
                // With no computed locations, the flash is placed by trigonometry. It is offset
                // from the entity by scale along the angle plus the origin, raised by opacity
                // above the entity's height, and turned by angle + 45 + frameRate.
                if (m_spe.shotLocations.Count == 0)
                {
                    //Yönlendirme ok parametrelerinden hesaplanciak
                    this.m_dxs.Size = m_spe.size;
                    this.m_dxs.Center = DXWorldGrid.ScenePointFromWorldPoint(this.Entity.Position.Add(DXMath.Cos(m_iCurrentAngle) * this.m_spe.scale + m_spe.origin.X, DXMath.Sin(m_iCurrentAngle) * m_spe.scale + m_spe.origin.Y),
                        this.Entity.H + this.m_spe.opacity);
                    this.m_dxs.FlipX = false;
                    this.m_dxs.Angle = m_iCurrentAngle + 45 + m_spe.frameRate; 
                    return;
                }
                // Non-mirrored effects and exact steps use the rounded angle's entry directly. The
                // table must therefore hold an entry for every multiple of 18 that can occur.
                var location = m_spe.shotLocations[nIndexCurrentAngle];
                this.m_dxs.Size = location.entitySize;
                var origin = DXWorldGrid.ScenePointFromWorldPoint(this.Entity.Position, this.Entity.H);
                this.m_dxs.Center = origin.Add(location.relativeStart);
                this.m_dxs.FlipX = false;
                this.m_dxs.Angle = location.entityAngle;
                if (this.m_spe.hasSecondaryShot)
                {
                    this.m_dxs2.Size = location.entitySize;
                    this.m_dxs2.Center = origin.Add(location.relativeEnd);
                    this.m_dxs2.FlipX = false;
                    this.m_dxs2.Angle = location.entityAngle;
                }
            }


        }


        /// <summary>
        /// Hooks the entity's lifecycle. Per-update visibility goes to UpdateActiveState, the main
        /// object is taken from the pool when the entity's scene object is created, and each
        /// scene-object update pushes depth and visibility.
        /// </summary>
        protected override void OnEntityAttached()
        {
            this.Entity.EventOnUpdate += this.UpdateActiveState;
            this.Entity.EventOnCreateSceneObject += (a) => { this.m_dxs = DXPool.New<DXObject>(); };
            this.Entity.EventOnUpdateSceneObject += () =>
            {
                // The flash is drawn at the entity's depth plus frameCount, so it sorts relative
                // to the shooter.
                this.m_dxs.Z = this.Entity.SceneObject.Z + this.m_spe.frameCount;
                // Re-applied every scene update, because the objects default to skipping each
                // frame. The flash is drawn only while UpdateActiveState has set the flag to
                // false.
                this.m_dxs.SkipRenderingInNextFrame = m_isGameRunning;
                if (this.m_spe.hasSecondaryShot)
                {
                    this.m_dxs2.Z = this.Entity.SceneObject.Z + this.m_spe.frameCount;
                    this.m_dxs2.SkipRenderingInNextFrame = m_isGameRunning;
                }
            };
        }

        /// <summary>
        /// The effect table is built lazily by the first instance to enter a scene. m_dxs is added
        /// before LoadObjectProperties, and the m_dxs2 setup comes after it because that is where
        /// m_dxs2 is created.
        /// </summary>
        protected override void OnSceneAdded()
        {
            #region start effekt bilgileri
            if (s_spe == null)
                lock_CreateProperties();

            this.m_dxs.AddToScene();
            this.LoadObjectProperties();
            m_isGameRunning = true;
            this.m_dxs.Optimization = DXObject.TOptimization.Static;
            // Defaults to hidden every frame, so the flash disappears unless the update hook
            // clears the skip flag in that frame.
            this.m_dxs.DefaultValueForSkipRenderingInNextFrame = true;
            this.m_dxs.Animation.FollowGameSpeed = true;
            // The first frame's image area is applied up front so the object has valid source
            // coordinates before its animation runs.
            this.m_dxs.ImageArea = this.m_spe.sprite.Frames[0].ImageArea;
            this.m_dxs.SkipRenderingInNextFrame = true;
            if (this.m_spe.hasSecondaryShot)
            {
                this.m_dxs2.AddToScene();
                this.m_dxs2.Optimization = DXObject.TOptimization.Static;
                this.m_dxs2.DefaultValueForSkipRenderingInNextFrame = true;
                this.m_dxs2.Animation.FollowGameSpeed = true;
                this.m_dxs2.ImageArea = this.m_spe.sprite.Frames[0].ImageArea;
                this.m_dxs2.SkipRenderingInNextFrame = true;
            }
            #endregion
        }
        /// <summary>
        /// Fires the effect: records the start time, restarts the animation at the start of the
        /// next frame, and aims the flash. It needs OnSceneAdded to have loaded m_spe and the
        /// objects.
        /// </summary>
        public void Start()
        {

            this.m_tStartEffect = DXGame.Current.GameTimeInt;
            // Deferred to the frame start. Any exception from the clip access is swallowed, so a
            // missing clip just leaves the animation as it was.
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                try
                {
                    this.m_dxs.Animation.Paused = false;
                    // Non-flipped effects restart their clip timing so every shot plays from the
                    // first frame. Flipped ones continue where they were.
                    if (!m_spe.isFlipped)
                        this.m_dxs.Animation.Clips[0].ResetTransitionsTiming();
                    if (m_spe.hasSecondaryShot)
                    {
                        this.m_dxs2.Animation.Paused = false;
                        if (!m_spe.isFlipped)
                            this.m_dxs2.Animation.Clips[0].ResetTransitionsTiming();
                    }
                }
                catch { }
            });

            // On a repeated shot a mirrored effect turns 12 degrees toward the new angle. The
            // first shot, and every non-mirrored effect, snaps straight to it.
            if (this.m_spe.isMirrored && m_hadShot)
                Action_RotateToNextDirection((int)this.Entity.Angle);
            else
                UpdateDecalState((int)this.Entity.Angle);
            m_hadShot = true;
        }

        /// <summary>
        /// Chooses the table entry from the entity's runtime type and configures the clip, size,
        /// image, blend and contrast. The first matching type test wins, and any entity that
        /// matches none falls back to Soldier_A.
        /// </summary>
        private void LoadObjectProperties()
        {
            #region KARAMLAR
            if (this.Entity is Sniper)
            {
                this.m_spe = s_spe[ZXShotEffectType.Sniper];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 1.8f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is MaleHero)
            {
                this.m_spe = s_spe[ZXShotEffectType.HA];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 1.8f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is FemaleHero)
            {
                this.m_spe = s_spe[ZXShotEffectType.HB];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                // This branch uses its own maximum dimension and always uses Lighten, whatever
                // blend mode its table entry holds.
                this.m_dxs.MaxDimension = 20.8f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = DXObject.TBlendMode.Lighten;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is Executor)
            {
                this.m_spe = s_spe[ZXShotEffectType.Executor];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 1.8f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is MachineWeaponPortable)
            {
                this.m_spe = s_spe[ZXShotEffectType.MachineGun];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 1.8f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is Lucifer)
            {
                this.m_spe = s_spe[ZXShotEffectType.Lucifer];
                // For Lucifer the clip is built only when none exists yet, so a clip kept on the
                // pooled object across scene re-adds is reused.
                if (this.m_dxs.Animation.Clips.Count == 0)
                {
                    this.m_dxs.Animation.Clips.Clear();
                    this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, true, m_spe.duration));
                }
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 3.0f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is Titan)
            {


                this.m_spe = s_spe[ZXShotEffectType.Titan];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 0.9f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
                // m_dxs2 is freed and set to null in OnSceneRemoved, so it is created again here
                // each time the Titan re-enters a scene.
                if (this.m_spe.hasSecondaryShot && this.m_dxs2 == null)
                    this.m_dxs2 = DXPool.New<DXObject>();
                this.m_dxs2.Animation.Clips.Clear();
                this.m_dxs2.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs2.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs2.MaxDimension = 0.9f;
                this.m_dxs2.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs2.BlendMode = this.m_spe.blendMode;
                this.m_dxs2.Contrast = this.m_spe.brightness;
            }
            else if (this.Entity is Thanatos)
            {
                this.m_spe = s_spe[ZXShotEffectType.Thanatos];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 0.9f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            else
            {
                this.m_spe = s_spe[ZXShotEffectType.Soldier_A];
                this.m_dxs.Animation.Clips.Clear();
                this.m_dxs.Animation.Clips.Add(this.m_spe.sprite.GetClip(true, false, m_spe.duration));
                this.m_dxs.Size = this.m_spe.sprite.DefaultSize;
                this.m_dxs.MaxDimension = 0.9f;
                this.m_dxs.Image = this.m_spe.sprite.Atlas.FullImage;
                this.m_dxs.BlendMode = this.m_spe.blendMode;
                this.m_dxs.Contrast = this.m_spe.brightness;
            }
            #endregion

            // Under a non-white global light, additive flashes are switched to Lighten.
            if (DXLevel.Current.GlobalLightColor != Color.White)
            {
                if (this.m_dxs.BlendMode == DXObject.TBlendMode.Add)
                    this.m_dxs.BlendMode = DXObject.TBlendMode.Lighten;
                if (this.m_dxs2?.BlendMode == DXObject.TBlendMode.Add)
                    this.m_dxs2.BlendMode = DXObject.TBlendMode.Lighten;
            }

        }
        /// <summary>
        /// Runs on each entity update. It keeps the flash visible while a shot is active and hides
        /// it and pauses its animation otherwise.
        /// </summary>
        public void UpdateActiveState()
        {
            var currEntity = this.Entity as ZXEntity;
            if (currEntity == null)
                return;

            // A missing life component counts as dead here, because of the null-conditional
            // compared with true.
            if (currEntity.GetLife()?.IsAlive != true)
            {
                m_isGameRunning = true;
                this.m_dxs.Animation.Paused = true;
                if (this.m_spe.hasSecondaryShot)
                    this.m_dxs2.Animation.Paused = true;
                return;
            }

            if (this.m_hadShot)
            {
                // Since && binds tighter than ||, the flash stays visible either when a flipped
                // effect's entity is attacking with a target, or during the fade window. For start
                // 1000 and fadeTime 100, that window is game times 1001 to 1099.
                if (m_spe.isFlipped && (currEntity.GetSprite()?.animationState.Action == ZXAnimationType.Attack && currEntity.GetEntityWatcher()?.GetTarget() != null) ||
                    (DXGame.Current.GameTimeInt > this.m_tStartEffect && DXGame.Current.GameTimeInt < this.m_tStartEffect + this.m_spe.fadeTime))
                {
                    m_isGameRunning = false;
                    // While visible, mirrored effects keep turning toward the entity's current
                    // angle.
                    if (this.m_spe.isMirrored)
                        this.Action_RotateToNextDirection((int)this.Entity.Angle);
                    return;
                }
            }

            m_isGameRunning = true;
            this.m_dxs.Animation.Paused = true;
            if (this.m_spe.hasSecondaryShot)
                this.m_dxs2.Animation.Paused = true;
            // Clearing the flag makes the next Start snap to the angle instead of sweeping from
            // the old one.
            this.m_hadShot = false;
        }
        /// <summary>
        /// m_dxs leaves the scene but stays allocated for reuse by the next OnSceneAdded, while
        /// m_dxs2 goes back to the pool.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            this.m_dxs.RemoveFromScene();
            if (this.m_spe.hasSecondaryShot)
            {
                this.m_dxs2.RemoveFromScene();
                DXPool.Free(this.m_dxs2);
                this.m_dxs2 = null;
            }
        }
    }
}
