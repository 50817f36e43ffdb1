/*
 * Tracks an entity's hit points, applies damage and healing, runs death handling once, and shows a
 * life meter. Damage and healing from any caller are only added to a pending delta with
 * Interlocked. OnUpdate, hooked to the entity's update, applies terrain damage, regeneration and
 * that pending delta to life, then processes death. IsAlive and IsAboutToDie count the pending
 * delta, so an entity reads as dead before the next update applies it. The meter is built in
 * OnCreateSceneObject for selectable entities and attached or detached by UpdateMeterVisibility on
 * the parallel scene-object update, with scene changes deferred to the end of the frame.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

namespace ZX.Components
{
    /// <summary>
    /// Компонент юнита/здания. Обработка жизненного цикла юнита. Отображение полосы жизней юнита. Урон юниту/зданию
    /// </summary>
    sealed class CLife : ZXComponent
    {
        /// <summary>
        /// Shared by every instance: when set, meters show for each entity that passes the other
        /// checks, not only for the hovered one.
        /// </summary>
        static bool meterForced;
        ZX.GUI.OEntityMeter entityMeter;
        CSelectable selectableComponent;
        /// <summary>
        /// Pending change to life: damage adds negative amounts and healing adds positive ones;
        /// OnUpdate applies the total and zeroes it.
        /// </summary>
        int damageFrameFrameDelta;
        /// <summary>
        /// Game time of the last damage; regeneration waits until GameTimeInt is at least 2000 past
        /// this value.
        /// </summary>
        int damageFrameFrameDeltaCounter;
        /// <summary>
        /// Separate accumulated amount, fed by TryAccumulateDamage and by the recompute in
        /// OnUpdate, and read by IsAboutToDie.
        /// </summary>
        int poisonedFrameDelta;
        /// <summary>
        /// Starts at 1; OnInitInstance refills any value of 1 or below to Params.Life.
        /// </summary>
        int life = 1;

        public static bool DamageEnabled = true;

        public override string Description => "Unit's damageable";

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.None; }
        }

        public static bool IsMeterForced()
        {
            return meterForced;
        }
        public static void SetMeterForced(bool value)
        {
            meterForced = value;
        }

        [Category("Base")]
        public int Life
        {
            get { return life; }
            set
            {
                if (life == value)
                    return;
                // Once the entity and its parameters exist, the value is clamped to
                // 0..Params.Life; before that it is stored as given.
                if (Entity != null && Params != null)
                    life = DXMath.Limit(0, value, Params.Life);
                else
                    life = value;
            }
        }
        public bool HasFullLife
        {
            get { return life == Params.Life; }
        }
        public float GetLifeFraction()
        {
            return (float)life / (float)Params.Life;
        }
        public void SetLifeFraction(float factor)
        {
            // Math.Round rounds half to even, so factor 0.5 of a Params.Life of 151 gives 75.5,
            // stored as 76.
            Life = (int)Math.Round(factor * Params.Life);
        }
        /// <summary>
        /// Урон
        /// </summary>
        public int Damage
        {
            get { return Params.Life - Life; }
        }

        public bool IsDamaged
        {
            // Returns false instead of throwing when Params cannot be read.
            get { try { return Params.Life > Life; } catch { return false; } }
        }

        public bool DiedByZombie
        {
            get { return LastDamageType == ZXDamageType.ZombieClaw || LastDamageType == ZXDamageType.ZombieVenom; }
        }

        protected override void OnReset()
        {
            life = Params.Life;
            damageFrameFrameDelta = 0;
            damageFrameFrameDeltaCounter = 0;
            selectableComponent = null;
            DeathProccessed = false;
            LastDamageType = ZXDamageType.None;
            poisonedFrameDelta = 0;
        }

        protected override void OnInitFromPool()
        {
            life = Params.Life;
        }

        protected override void OnInitInstance()
        {
            // Life defaults to 1, so an instance with no stored value, or one at 1, starts at full
            // life.
            if (life <= 1)
                life = Params.Life;
        }

        protected override void OnEntityAttached()
        {
            // In the designer no update handlers are hooked, so no damage or meter logic runs.
            if (DXGame.IsInDesigner)
                return;

            Entity.EventOnUpdate += OnUpdate;
            Entity.EventOnUpdateSceneObjectParallel += UpdateMeterVisibility;
        }

        void OnUpdate()
        {
            // In demo mode the command center is held at full life and skips the rest of the
            // update.
            if (GameMain.isDemoOverride && Entity is CommandCenter)
            {
                Life = Params.Life;
                return;
            }

            if (IsIAFrameModule(30))
            {
                try
                {
                    Point cell = Entity.Cell;
                    // An entity outside the world grid gets a -10000 delta and loses physics; the
                    // clamp in the recompute below takes life to 0 for any Params.Life up to
                    // 10000.
                    if (!DXWorldGrid.ExistCell(Entity.Cell))
                    {
                        damageFrameFrameDelta = -10000;
                        Entity.PhysicsDisabled = true;
                    }
                    else if (!(Entity is Human))
                    {
                        // Entities that are not Human and stand on mountain, wood or sea cells are
                        // damaged, unless they are inside a building.
                        ZXTerrainResourceType resourceType = TerrainResourceMap.GetCurrent()[cell.X, cell.Y];
                        if (resourceType == ZXTerrainResourceType.Mountain || resourceType == ZXTerrainResourceType.Wood || resourceType == ZXTerrainResourceType.Sea)
                        {
                            if (!Entity.HasComponent<CInsideBuilding>())
                            {
                                if (resourceType == ZXTerrainResourceType.Sea)
                                {
                                    // Sea handling matches leaving the grid, but also makes the
                                    // entity translucent and records Water as the damage type,
                                    // which is then passed to the death effects.
                                    damageFrameFrameDelta = -10000;
                                    Entity.PhysicsDisabled = true;
                                    Entity.SceneObject.Opacity = 0.3f;
                                    LastDamageType = ZXDamageType.Water;
                                }
                                else
                                {
                                    // Mountain and wood take 6% of maximum life per check, rounded
                                    // up, and refresh the damage time so regeneration is held off;
                                    // a Params.Life of 55 loses 4 each time.
                                    damageFrameFrameDelta -= (int)Math.Ceiling(Params.Life * 0.06f);
                                    damageFrameFrameDeltaCounter = DXGame.Current.GameTimeInt;
                                }
                            }
                        }
                    }
                }
                catch when (!DXGame.IsDebuggerAttached) { }
            }


            //Восстановление жизней юнита
            if (IsIAFrameModule(60) && life < Params.Life && DXGame.Current.GameTimeInt >= 2000 + damageFrameFrameDeltaCounter && IsAlive && ZXLevelExtension.GetCurrent().CanUnitsRegenerate)
            {
                // Regeneration needs the entity to be alive and below full life, the level to
                // allow it, and GameTimeInt to be 2000 past the last damage. The amount goes
                // through AddHealing, so it lands in the pending delta that is applied just below
                // in the same update.
                AddHealing(Params.LifeRegenerationPerPeriod);
            }

            //Если получен урон или регенерация, пересчитываем жизни
            if (damageFrameFrameDelta != 0)
            {
                // With damage disabled, the pending delta is still cleared and the damaged message
                // is still sent, but life stays unchanged.
                if (DamageEnabled)
                {
                    // The whole delta gathered since the last update is applied at once and
                    // clamped to 0..Params.Life.
                    life = DXMath.Limit(0, life + damageFrameFrameDelta, Params.Life);
                    // The applied delta is also folded into the accumulated amount, which then
                    // drops by one and never goes below zero.
                    poisonedFrameDelta += damageFrameFrameDelta;
                    poisonedFrameDelta = Math.Max(0, poisonedFrameDelta - 1);
                }

                if (damageFrameFrameDelta < 0)
                {
                    SendMessage(ZXMessage.EntityDamagedMessage);
                    // The shake strength is the fraction of maximum life lost in this update; for
                    // example, losing 50 of 200 gives 0.25.
                    if (Params.VibrateWhenDamaged)
                        DXGame.Current.InvokeOnStartFrame(() => VibrateOnDamage((float)-damageFrameFrameDelta / (float)Params.Life));
                }

                damageFrameFrameDelta = 0;
            }
            //Если юнит умер, начинаем обрабатывать его переменные
            if (!IsAlive && !DeathProccessed)
            {
                // Set first so the death steps run only once, even though IsAlive stays false on
                // every later update.
                DeathProccessed = true;

                if (Params.GoldPerKill > 0)
                    ZXLevelState.GetCurrent().AddGold(Params.GoldPerKill);

                ZXEntity e = Entity as ZXEntity;

                SendMessage(ZXMessage.EntityDeadMessage);

                if (Params.SoundsOnDestroy != null)
                    SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, Entity as ZXEntity, Params.SoundsOnDestroy, false);
                if (Params.SoundsOnDie != null)
                    SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, Params.SoundsOnDie);
                if (e is Unit)
                    EntityEffects.ShowDamageEffects(Entity, LastDamageType);

                if (Params.ExplosionOnDestroy != ZXExplosionType.None)
                    EntityEffects.SpawnExplosionOnEntity(Params.ExplosionOnDestroy, Entity, true);

                // The entity is removed from level state only after its sounds and effects have
                // been started from it.
                ZXLevelState.GetCurrent()?.RemoveEntity(Entity);

                if (Params.EndGameIfDestroyed)
                {
                    // Ending the level is deferred to the start of a frame instead of running
                    // inside this update.
                    GameMain.GetInstance().InvokeOnStartFrame(() =>
                    {
                        SelectionController.GetInstance().EndLevel(false);
                    });
                }

                // A dead entity is deselected and unhovered, and the selection controller is told
                // that the selection changed.
                CSelectable sel = e.GetSelectable();
                if (sel != null)
                {
                    sel.Selected = false;
                    sel.SetHovered(false);
                    SelectionController.GetInstance().MarkSelectionChanged();
                }


                e._BodyCategoryMask = 8;
                // Entities that cache their world position also have their grid cell cleared.
                if (e.CacheWorldPosition)
                    DXWorldGrid.ClearCellFor(e);


                // Dead units are kept in the scene with movement and collisions turned off. Every
                // other entity is disposed, after what it leaves behind is spawned below.
                if (e is Unit)
                {
                    CMovable cMovable = e.GetMovable();
                    if (cMovable != null)
                    {
                        cMovable.Enable = false;
                        cMovable.TargetPosition = null;
                    }

                    DXPhysicBody body = e.Body;
                    if (body != null)
                    {
                        body.CategoryMask = 0;
                        body.CollisionMask = 0;
                    }
                }


                System.Collections.Generic.List<DXEntity> entities = e.EntitiesToCreateOnDestroy;
                if (entities != null && entities.Count > 0)
                {
                    // Each callback takes the last entity off the list and adds it to the scene on
                    // the offered cell. Returning false once the list is empty ends the walk, so
                    // each stored entity is placed at most once.
                    e.Cell.ProcessNearPoints(true, p =>
                    {
                        if (entities.Count == 0)
                            return false;

                        DXEntity entity = entities.Last();
                        entities.RemoveLast();

                        entity.Cell = p;
                        entity.InvokeAddToScene(null);
                        return true;
                    });
                }
                if (!(e is Unit))
                    e.Dispose();
            }
        }

        /// <summary>
        /// Вибрация при получении урона
        /// </summary>
        void VibrateOnDamage(float damageFactor)
        {
            //Vibration
            if (Entity == null)
                return;

            // Entities that are not ZXEntity vibrate their single scene object, and a new clip is
            // added on every call.
            ZXEntity z = Entity as ZXEntity;
            if (z == null)
            {
                DXObject o = Entity.SceneObject;
                if (o == null)
                    return;

                // Amplitude and duration grow with damageFactor: 0.25 gives an amplitude of 0.025
                // and a duration of 125.
                DXClip c = DXHelper_Clip.VibrationHorizontal(o.Area, 0.02f + damageFactor * 0.02f, 1, 100 + (int)(damageFactor * 100), false);
                c.ID = StringTable.Lookup(-474409632);
                o.Animation.Clips.Add(c);
                return;
            }

            foreach (DXObject d in z.EnumerateSceneObjects())
            {
                if (d == null)
                    continue;

                DXAnimation animation = d.Animation;

                // Returns at the first scene object that already carries the vibration clip, so a
                // running shake is not stacked.
                if (animation.ClipByID(StringTable.Lookup(-474409632)) != null)
                    return;

                DXClip c = DXHelper_Clip.VibrationHorizontal(d.Area, 0.02f + damageFactor * 0.02f, 1, 100 + (int)(damageFactor * 100), false);
                c.ID = StringTable.Lookup(-474409632);
                animation.Clips.Add(c);
            }
        }
        /// <summary>
        /// Обновить цвет шкалы в шкале жизни
        /// </summary>
        public void UpdateMeterColor()
        {
            if (entityMeter == null)
                return;


            // Player entities get lime, zombies get red, and every other team gets gold.
            if ((Entity as ZXEntity).Team == ZXTeamType.Player)
                entityMeter.SetStyle(UiResources.BorderedLimeMeterStyle);
            else if ((Entity as ZXEntity).Team == ZXTeamType.Zombie)
                entityMeter.SetStyle(UiResources.RedMeterStyle);
            else
                entityMeter.SetStyle(UiResources.GoldMeterStyle);
        }

        protected override void OnCreateSceneObject(DXObjectState type)
        {
            if (DXGame.IsInDesigner)
                return;

            // The meter depends on CSelectable; without it the visibility handler is unhooked and
            // no meter is built.
            selectableComponent = Entity.GetComponent<CSelectable>();
            if (selectableComponent == null)
            {
                Entity.EventOnUpdateSceneObjectParallel -= UpdateMeterVisibility;
                return;
            }

            if (entityMeter == null)
            {
                // Created once and kept across later scene-object rebuilds.
                entityMeter = new ZX.GUI.OEntityMeter(Entity, UiResources.BorderedLimeMeterStyle, 0);
            }

            UpdateMeterColor();

            if (Entity is Building)
            {
                // For buildings, the color split marks the defenses share of life: a DeffensesLife
                // of 300 out of a Life of 1000 gives 0.3.
                entityMeter.FactorEndColor = (float)Params.DeffensesLife / (float)Params.Life;
                entityMeter.ApplyStyle();
            }
        }
        /// <summary>
        /// Обновить видимость шкалы здоровья в шкале жизни. Вызывается для каждого отображаемоего юнита
        /// </summary>
        public void UpdateMeterVisibility()
        {
            bool show = false;

            // Shown only for a living entity with nonzero opacity that is hovered or has meters
            // forced. It must also have an enabled selectable and stand on a visible and revealed
            // cell, while input is enabled, no modal screen is open and the minimap is not being
            // drawn. Finally, its object must be on screen with opacity above 0.2.
            if (IsAlive && Entity.SceneObject.Opacity != 0)
            {
                if (SelectionController.GetInstance().MouseEntity == Entity || IsMeterForced())
                {
                    if ((Entity as ZXEntity).GetSelectable()?.Enabled ?? false)
                        if (FogOfWarSystem.Current.IsVisible(Entity.Cell) && FogOfWarSystem.Current.IsRevealed(Entity.Cell))
                            if (!GameMain.isDemoOverride && DXGame.Current.InputEnabled && !DXModalScreen.IsInModal && !SelectionController.DrawingMiniMap)
                            {
                                DXObject s = Entity.SceneObject;
                                if (s.IsPixelAreaVisible && s.Opacity > 0.2f)
                                {
                                    show = true;
                                    // The fill is refreshed only while the meter is shown.
                                    entityMeter.FactorValue = GetLifeFraction();
                                    
                                }
                            }
                }
                if (GameMain.isDemoOverride || !DXGame.Current.InputEnabled)
                    show = false;
            }

            if (show)
            {
                // Attaching and removing are deferred to the end of the frame. The check inside
                // the callback skips the add when an earlier queued callback has already given the
                // meter a parent.
                if (entityMeter.Scene == null)
                    DXGame.Current.InvokeOnFinishFrame(() =>
                    {
                        if (entityMeter == null || entityMeter.Parent != null)
                            return;

                        DXIsometricGridObject.Current?.AddObject(entityMeter);
                    });
            }
            else
            {
                if (entityMeter.Scene != null)
                    DXGame.Current.InvokeOnFinishFrame(() =>
                    {
                        entityMeter?.RemoveFromScene();
                    });
            }
        }

        protected override void OnSceneAdded()
        {
            if (DXGame.IsInDesigner)
                return;
            
            base.OnSceneAdded();
            selectableComponent = Entity.GetComponent<CSelectable>();


            // An entity that enters the scene already dead has its physics body deleted.
            if (!IsAlive)
                Entity.DeleteBodySafe();

            UpdateMeterColor();
        }

        protected override void OnSceneRemoved()
        {
            if (DXGame.IsInDesigner)
                return;

            // The meter leaves the scene together with the entity.
            entityMeter?.RemoveFromScene();
        }

        public bool IsAlive
        {
            // Counts the pending delta, so damage dealt during this frame makes the entity read as
            // dead before OnUpdate applies it.
            get { return Life + damageFrameFrameDelta > 0; }
        }

        public bool TryApplyDamage(int value, bool multArmor, ZXDamageType damageType)
        {
            // Zero damage, or damage disabled globally, returns false and records nothing.
            if (value == 0) return false;
            if (!DamageEnabled) return false;

            if (damageType == ZXDamageType.Fire)
            {
                // Fire and venom damage are scaled by the entity's own factors and then bypass
                // armor.
                value = (int)Math.Round(Params.FireDamageFactor * value);
                multArmor = false;
            }
            if (damageType == ZXDamageType.ZombieVenom)
            {
                value = (int)Math.Round(Params.VenomDamageFactor * value);
                multArmor = false;
            }

            if (damageType == ZXDamageType.ZombieClaw || damageType == ZXDamageType.ZombieVenom)
            {
                Building building = Entity as Building;

                if (building != null)
                {
                    // Zombie attacks on a building can only remove its defenses share. With a Life
                    // of 1000, a default DeffensesLife of 300 and 900 left after pending damage,
                    // the cap is 900 - 700 = 200; at 700 or less the attack returns false.
                    value = Math.Min(value, Life + damageFrameFrameDelta - (Params.Life - building.GetDefaultParams().DeffensesLife));
                    if (value <= 0) return false;
                }
            }

            if (multArmor)
            {
                // Armor reduces damage to value times (1 - Armor), with a minimum of 1: value 20
                // with Armor 0.25 adds -15, and Armor 1 still adds -1. Interlocked keeps
                // concurrent callers from losing each other's amounts.
                Interlocked.Add(ref damageFrameFrameDelta, Math.Min(-1, (int)Math.Round(value * (-1 + Params.Armor))));
            }
            else
            {
                // Without armor, a value of zero or below is rejected.
                if (value <= 0)
                    return false;

                Interlocked.Add(ref damageFrameFrameDelta, -value);
            }

            // Successful damage restarts the regeneration wait and sets the type that DiedByZombie
            // and the death effects read.
            damageFrameFrameDeltaCounter = DXGame.Current.GameTimeInt;
            LastDamageType = damageType;

            return true;
        }
        public bool TryAccumulateDamage(int value, bool multArmor)
        {
            if (value == 0) return false;
            if (!DamageEnabled) return false;

            if (multArmor)
            {
                // Armor scales the amount by (1 - Armor), and the result never goes below zero.
                Interlocked.Add(ref poisonedFrameDelta, Math.Max(0, (int)Math.Round(value * (1 - Params.Armor))));
            }
            else
            {
                if (value <= 0)
                    return false;

                Interlocked.Add(ref poisonedFrameDelta, value);
            }
            // Unlike TryApplyDamage, this leaves LastDamageType alone but still restarts the
            // regeneration wait.
            damageFrameFrameDeltaCounter = DXGame.Current.GameTimeInt;

            return true;
        }
        public void AddHealing(int value)
        {
            if (value <= 0)
                return;
            if (!DamageEnabled) return;
            // Healing is queued like damage and applied in the next OnUpdate, clamped to full
            // life.
            Interlocked.Add(ref damageFrameFrameDelta, value);
        }

        public ZXDamageType LastDamageType { get; set; }

        public bool IsAboutToDie
        {
            // True when the accumulated amount covers the life left after pending changes.
            get { return poisonedFrameDelta >= life + damageFrameFrameDelta; }
        }

        public bool DeathProccessed { get; set; }

        public override void ApplyParameterModificator(ZXParameterModificator value)
        {
            base.ApplyParameterModificator(value);
            // When the modificator targets the parameter looked up here, life is refilled to the
            // new Params.Life.
            if (value.Parameter == StringTable.Lookup(-474409710))
                Life = Params.Life;
        }
    }
}
