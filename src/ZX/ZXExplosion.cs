/*
 * Runs an expanding, pooled explosion. Spawn takes an instance from DXPool, sizes it to twice the
 * radius and adds it to the scene at the start of a frame. Each update grows the current radius
 * and collects entities inside the circle that were not hit before. Damage, push-back and burning
 * for those entities then run inside DXPhysicWorld.Invoke, so each entity is affected at most once
 * per explosion. When the radius reaches its limit, the instance removes itself and goes back to
 * the pool, and OnDisposedFromPool resets it for reuse.
 */
using DXVision;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using ZX.Components;
using ZX.Entities;

namespace ZX
{
    sealed class ZXExplosion : DXEntity
    {
        ZXExplosionParams FParams;
        /// <summary>
        /// Entities already hit. Every update tests the whole circle, and filtering against this
        /// set keeps entities from taking damage again.
        /// </summary>
        HashSet<DXEntity> FEntitiesAffected = new HashSet<DXEntity>();
        bool FFinished;
        float FCurrentRadius;

        public ZXExplosion()
        {
        }

        public static void Spawn(PointF aPosition, ZXExplosionParams aParams)
        {
            ZXExplosion explosion = DXPool.New<ZXExplosion>();
            explosion.Position = aPosition;
            explosion.Params = aParams;
            explosion.Size = new SizeF(aParams.Radius * 2, aParams.Radius * 2);

            DXGame.Current.InvokeOnStartFrame(() => explosion.AddToScene());
        }

        public ZXExplosionParams Params
        {
            get { return FParams; }
            set { FParams = value; }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }

        /// <summary>
        /// Serialized form of the hit set. Entities are stored as DXEntityRef and resolved back
        /// through Entity, so a restored explosion does not hit them a second time.
        /// </summary>
        public List<DXEntityRef> SerEntitiesAffected
        {
            get { return FEntitiesAffected.Select(a => new DXEntityRef(a)).ToList(); }
            set
            {
                FEntitiesAffected = new HashSet<DXEntity>();
                foreach (DXEntityRef x in value)
                    FEntitiesAffected.Add(x.Entity);
            }
        }

        public bool Finished
        {
            get { return FFinished; }
            set { FFinished = value; }
        }

        public float CurrentRadius
        {
            get { return FCurrentRadius; }
            set { FCurrentRadius = value; }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (Finished == true)
                return;

            // A radius of zero marks the first update after spawning or reuse, so the visual
            // explosion and the flash start only once.
            if (CurrentRadius == 0)
            {
                EntityEffects.SpawnExplosion(Params.ExplosionType, Position, Size, 0f);
                DXGame.Current.InvokeOnStartFrame(() => CreateFlashEffect());
            }
            // The radius grows by Speed/30 per update. With the defaults (Speed 4, Radius 2) it
            // grows about 0.133 per update and reaches 2 after about 15 updates, where it is
            // clamped and Finished is set.
            CurrentRadius += Params.Speed / 30f;
            if (CurrentRadius >= Params.Radius)
            {
                CurrentRadius = Params.Radius;
                Finished = true;
            }

            DXHelper_Rectangle.FromCenter(Position, CurrentRadius * 2, CurrentRadius * 2);
            // Only entities in the circle that are not yet recorded are kept. They are added to
            // FEntitiesAffected before the deferred damage runs.
            List<DXEntity> xEntitiesAffected = DXWorldGrid.GetEntitiesInCircle(Position, CurrentRadius, uint.MaxValue, (List<DXEntity>)null).Where(a => !FEntitiesAffected.Contains(a)).ToList();
            foreach (DXEntity x in xEntitiesAffected)
                FEntitiesAffected.Add(x);

            // Position is copied to a local so the deferred callback pushes entities away from the
            // centre as it was during this update.
            PointF xExplosionPosition = Position;
            DXPhysicWorld.Invoke(() =>
            {
                foreach (DXEntity x in xEntitiesAffected)
                {
                    // With FriendlyDamage off, anything that is not a ZXEntity on the Zombie team
                    // is skipped, so only zombies are hit.
                    if (Params.FriendlyDamage == false)
                    {
                        ZXEntity xxZXEntity = x as ZXEntity;
                        if (!(x is ZXEntity) || xxZXEntity.Team != ZXTeamType.Zombie)
                            continue;
                    }

                    CLife xCLife = null;
                    if (x is ZXEntity)
                        xCLife = (x as ZXEntity).GetLife();
                    else
                        xCLife = x.GetComponent<CLife>();

                    if (xCLife != null)
                    {
                        // A kill on a Unit also spawns a random splatter effect.
                        bool xDead = xCLife.TryApplyDamage(Params.Damage, true, ZXDamageType.None);
                        if (xDead == true && x is Unit)
                            EntityEffects.SpawnRandomSplatter(x, ZXDamageType.None);

                        // Push-back applies only to dynamic bodies whose default params allow
                        // pulling. The force points from the centre to the entity with length 5;
                        // for example, an entity 3 units east gets (5, 0).
                        if (x.PhysicalType == DXBodyType.DynamicBody == true
                            && x is ZXEntity && (x as ZXEntity).GetDefaultParams().CanBePulled == true)
                        {
                            PointF xVector = x.Position.Minus(xExplosionPosition);
                            xVector = xVector.Normalize();
                            xVector = xVector.Multiply(5);
                            if (x.Body != null)
                                x.Body.ApplyForceAtWorldPoint(xVector, x.Position);
                        }
                    }
                    // With CanBurn set, each affected ZXEntity gets OnStateReset, whether or not a
                    // life component was found.
                    if (x is ZXEntity && Params.CanBurn == true)
                        (x as ZXEntity).OnStateReset();
                }
            });

            // Removal and the return to the pool are deferred to the start of a frame, so this
            // instance is not freed while its update is still running.
            if (Finished == true)
                DXGame.Current.InvokeOnStartFrame(() =>
                    {
                        RemoveFromScene();
                        DXPool.Free(this);
                    });
        }

        /// <summary>
        /// Adds a flash overlay that grows from a tiny rectangle to 1.5 times the blast area while
        /// it fades in and then out. Clip time is Radius/Speed*1200, so the defaults give 2/4*1200
        /// = 600, split into 300 for fading in and 300 for fading out.
        /// </summary>
        private void CreateFlashEffect()
        {
            DXObject xTopExplosion = DXPool.New<DXObject>();
            xTopExplosion.SaveInThePoolWhenRemovedFromScene = true;
            ImageCatalog.Effects.ThirdGroupGallery3().SetImageFor(xTopExplosion);
            RectangleF xTopArea = DXHelper_Rectangle.FromCenter(Position, Params.Radius * 2, Params.Radius * 2).Scale(1.5f, true);
            RectangleF xSmallArea = DXHelper_Rectangle.FromCenter(Position, 0.01f, 0.01f);
            xTopExplosion.Area = xSmallArea;
            xTopExplosion.BlendMode = DXObject.TBlendMode.Standard;
            xTopExplosion.Contrast = 1;

            DXClip xClip = xTopExplosion.Animation.NewClip(false, true);
            xTopExplosion.Animation.FollowGameSpeed = true;
            int xClipTime = (int)Math.Round(Params.Radius / Params.Speed * 1200);
            xClip.NewTransition(xClipTime).RangeArea = new DXRange<RectangleF?>(xTopArea);

            DXClip xFadeOut = xTopExplosion.Animation.NewClip(false, false);
            xFadeOut.NewTransition(xClipTime / 2).RangeOpacity = new DXRange<float?>(0, 1);
            xFadeOut.NewTransition(xClipTime / 2).RangeOpacity = new DXRange<float?>(1, 0);
            DXIsometricGridObject.Current.IsometricAbove.AddObject(xTopExplosion);
        }

        /// <summary>
        /// The reset is needed before reuse. A leftover nonzero radius would skip the start
        /// effects, and a leftover hit set would block damage to those entities.
        /// </summary>
        protected override void OnDisposedFromPool()
        {
            CurrentRadius = 0;
            Finished = false;
            FEntitiesAffected.Clear();
        }
    }
}
