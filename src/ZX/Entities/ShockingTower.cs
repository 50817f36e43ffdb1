/*
 * Tower that charges while enabled and, once full, strikes all living, hostile, visible entities
 * within its attack range at the same moment. OnUpdate advances Charge, and on firing fills the
 * reused target and destination lists, draws beams, runs the current attack command per target,
 * then empties both lists. The scene-update methods turn Charge into the look of named scene parts
 * and into a meter shown while the tower is selected. The meter is created in OnCreateSceneObject,
 * which must run before OnSceneAdded uses it, and is dropped when the tower returns to the pool.
 */
using DXVision;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Commands;
using ZX.Components;
using ZX.GUI;

namespace ZX.Entities
{
    internal sealed class ShockingTower : AttackTower
    {
        /// <summary>
        /// Fill level from 0 to 1; set back to 0 when the tower is disabled or fires.
        /// </summary>
        private float m_Charge;
        private List<ZXEntity> m_Targets = new List<ZXEntity>();
        private List<PointF> m_Destinations = new List<PointF>();

        private OEntityMeter m_Meter;

        public ShockingTower()
        {
        }

        public float Charge { get => m_Charge; set => m_Charge = value; }

        protected override DXObject OnCreateSceneObject(DXObjectState a = null)
        {
            if (DXGame.IsInDesigner)
                return base.OnCreateSceneObject(a);

            m_Meter = new OEntityMeter(this, UiResources.OrangeMeterStyle, 1);

            return base.OnCreateSceneObject(a);
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            if (DXGame.IsInDesigner)
                return;

            m_Meter.Z = 395000000 + DXWorldGrid.GetZ(Position, 0f);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (!Enabled)
            {
                Charge = 0f;
                return;
            }

            // Fires only at full charge; otherwise the else branch adds 100/3/TimeLoad clamped to
            // 1, so a TimeLoad of 100 adds 1/3 per update and fills after three updates.
            if (Charge >= 1f && IsIAFrameModule(20))
            {
            #region Find "Targets"

                foreach (ZXEntity entity in DXWorldGrid.GetEntitiesInCircle(Position, CurrentAttackCommand.GetDefaultParams().ActionRange, 0U, null).OfType<ZXEntity>())
                    if (entity.GetLife()?.IsAlive == true
                        && IsHostileNature(entity)
                        && DXWorldGrid.IsPointVisibleFrom(Position, entity.Position, 2U, 1.0f))
                        m_Targets.Add(entity);

                // With no targets Charge stays at 1 and the tower retries on a later update; both
                // lists are still empty, so skipping the clearing below leaves nothing behind.
                if (m_Targets.Count == 0)
                    return;

                #endregion
            #region Find "Destination Points" for "Lightnings"

                Charge = 0f;

                SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, this, GetDefaultParams().SoundsOnSelected, false);

                ZXCommand command = CurrentAttackCommand;

                foreach (ZXEntity target in m_Targets)
                {
                    // A target within 0.8 of an already beamed target gets no beam of its own but
                    // is still attacked below.
                    if (!m_Destinations.Any(v => v.InRange(target.Position, 0.8f)))
                    {
                        PointF destination = Position;

                        float sx = target.X - X;
                        float sy = target.Y - Y;

                        // The beam start is offset by the signs of the target's offset from the
                        // tower: sx = -2, sy = 3 matches none of the first three cases and starts
                        // at (-0.40, +0.25), while a target exactly at the tower (0, 0) takes the
                        // first case.
                        if (sx >= 0 && sy >= 0) destination = Position.Add(+0.32f, +0.32f);
                        else if (sx >= 0 && sy < 0) destination = Position.Add(+0.32f, -0.32f);
                        else if (sx <= 0 && sy < 0) destination = Position.Add(-0.32f, -0.32f);
                        else destination = Position.Add(-0.40f, +0.25f);

                        EntityEffects.CreateBeam(TemplateCatalog.TemplateGroup06.GetTemplate06038(), destination, target.Position, 1.5f, 1f, 1.3f);
                        m_Destinations.Add(target.Position);
                    }

                    command.Perform(this, new ZXCommandTarget(target));
                }

            #endregion
            }
            else
                Charge = DXMath.Limit(0.0f, Charge + 100.0f/3.0f/CurrentAttackCommand.GetDefaultParams().TimeLoad, 1.0f);

            m_Destinations.Clear();
            m_Targets.Clear();
        }

        #region Update Scene

        protected override void OnUpdateSceneObjectParallel()
        {
            base.OnUpdateSceneObjectParallel();

            // Charge * 5 lights the five parts one fifth at a time: at Charge 0.5 the value is
            // 2.5, so the first two parts are opaque, the third is half visible and the last two
            // are hidden.
            SceneObject[StringTable.Lookup(-474373495)].Opacity = DXMath.Limit(0f, Charge * 5f, 1f);
            SceneObject[StringTable.Lookup(-474373446)].Opacity = DXMath.Limit(0f, Charge * 5f - 1, 1f);
            SceneObject[StringTable.Lookup(-474373465)].Opacity = DXMath.Limit(0f, Charge * 5f - 2, 1f);
            SceneObject[StringTable.Lookup(-474373552)].Opacity = DXMath.Limit(0f, Charge * 5f - 3, 1f);
            SceneObject[StringTable.Lookup(-474373539)].Opacity = DXMath.Limit(0f, Charge * 5f - 4, 1f);

            // Brightness rises linearly from 0.2 when empty to 0.5 when full.
            SceneObject[StringTable.Lookup(-474388403)].Brightness = DXMath.Limit(0.2f, 0.2f + 0.3f * Charge, 0.5f);
        }

        #endregion Update Scene

        protected override void OnUpdateSceneObject()
        {
            base.OnUpdateSceneObject();

            if (DXGame.IsInDesigner)
                return;

            // The meter stays in the scene only while this holds, showing Charge as its factor;
            // otherwise it is taken out.
            if (GetSelectable().Selected && !GameMain.isDemoOverride && DXGame.Current.InputEnabled)
            {
                if(m_Meter.Scene == null)
                    DXIsometricGridObject.Current.AddObject(m_Meter);
                m_Meter.FactorValue = Charge;
            }
            else
            {
                if (m_Meter != null && m_Meter.Scene != null)
                    m_Meter.RemoveFromScene();
            }
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            m_Meter?.RemoveFromScene();
        }
        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
            m_Meter?.RemoveFromScene();
            // Nulling makes the next OnCreateSceneObject build a fresh meter.
            m_Meter = null;
        }
    }
}
