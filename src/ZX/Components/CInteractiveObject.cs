/*
 * Lets units interact with an entity. InteractNearbyUnits finds units near the entity that target
 * it and are not attacking, cancels their commands, and at the next frame start schedules a
 * delayed MsgEntityInteracted; with JustOneInteractionPerGroup set, it handles only the first such
 * unit and also clears every HumanArmyUnit aiming at the entity. Each scene-object update raises
 * contrast while the mouse is over the entity or while UpdateBlink has set it blinking. The editor
 * configuration exposes a MapSign's message.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.Physics;
using ZX.Editor;
using ZX.Entities;
using ZX.Commands;
using ZX.GameSystems;

namespace ZX.Components
{
    /// <summary>
    /// Provides an item with the capacity of generate actions when an unit iterates with it.
    /// </summary>
    internal sealed class CInteractiveObject : ZXComponent
    {
        public enum TActivationType
        {
            OnRightClick = 0
        }

        public enum TDistanceType
        {
            NextToObject = 0,
            OverTheObject = 1
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private TActivationType activationType;
            private TDistanceType distanceType;
            /// <summary>
            /// Defaults: normal cursor, 500 between interactions, and one interaction per group.
            /// </summary>
            private ZXTypeOfCursor cursorType = ZXTypeOfCursor.Normal;
            private int minTimeBetweenInteractionsMs = 500;
            private bool justOneInteractionPerGroup = true;

            public TActivationType ActivationType
            {
                get { return activationType; }
                set { activationType = value; }
            }

            public TDistanceType DistanceType
            {
                get { return distanceType; }
                set { distanceType = value; }
            }

            public ZXTypeOfCursor CursorType
            {
                get { return cursorType; }
                set { cursorType = value; }
            }

            public int MinTimeBetweenInteractionsMs
            {
                get { return minTimeBetweenInteractionsMs; }
                set { minTimeBetweenInteractionsMs = value; }
            }

            public bool JustOneInteractionPerGroup
            {
                get { return justOneInteractionPerGroup; }
                set { justOneInteractionPerGroup = value; }
            }
        }

        public override string Description => "Provides this entity with the capability of receiving an action";

        public override DXTypeOfComponentAvailability Availability =>
            DXTypeOfComponentAvailability.SceneObjects;

        public TTemplateConfiguration GetTemplateConfiguration() { return this.TemplateConfiguration as TTemplateConfiguration; }

        private DXShaderEffect_Border border;
        private bool _mouseOverEntity = false;
        private bool blinking = false;
        private float initContrast = 1f;

        /// <summary>
        /// Hides the cursor over cells still under fog of war; otherwise shows the gear.
        /// </summary>
        public override ZXTypeOfCursor CursorType
        {
            get
            {
                if (!FogOfWarSystem.Current.IsRevealed(Entity.Cell))
                    return ZXTypeOfCursor.None;

                return ZXTypeOfCursor.Gear;
            }
        }

        /// <summary>
        /// Blink state is computed in the entity update and consumed in the scene-object update.
        /// </summary>
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += UpdateBlink;
            Entity.EventOnUpdateSceneObjectParallel += ZXComponent_UpdateSceneObject;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }

        /// <summary>
        /// While blinking, the highlight is reapplied every frame. A change in hover state toggles
        /// it. When nothing changed and the mouse is away, the highlight is reset each frame, which
        /// also clears it as soon as blinking ends.
        /// </summary>
        private void ZXComponent_UpdateSceneObject()
        {
            bool mouseOverEntity = SelectionController.GetInstance()?.MouseEntity == Entity;
            if (blinking)
            {
                HandleHighLightShader(Entity.SceneObject, true);
            }
            else if (mouseOverEntity != _mouseOverEntity)
            {
                _mouseOverEntity = mouseOverEntity;
                HandleHighLightShader(Entity.SceneObject, mouseOverEntity);
            }
            else if (!mouseOverEntity)
            {
                HandleHighLightShader(Entity.SceneObject, false);
            }
        }

        /// <summary>
        /// The first call records the scene object's contrast as the base, so the 1.4 factor never
        /// compounds: a base of 0.8 shows 1.12 while highlighted and 0.8 otherwise.
        /// </summary>
        private void HandleHighLightShader(DXObject sObject, bool mouseOverEntity)
        {
            if (border == null)
            {
                border = new DXShaderEffect_Border(Color.Gold, Math.Max(1, (int)Math.Round(DXScene.ScreenVirtualUnit)),
                    DXShaderEffect_Border.TBorderUnit.Pixel, DXShaderEffect_Border.TBorderType.Horizontal);
                initContrast = sObject.Contrast;
            }
            sObject.Contrast = initContrast * (mouseOverEntity ? 1.4f : 1f);
        }

        /// <summary>
        /// Reach is max(radius + 0.9, 1.2) for NextToObject, so a radius of 0.2 gives 1.2 and a
        /// radius of 1 gives 1.9; OverTheObject always uses 0.9. Without a template configuration,
        /// NextToObject is used.
        /// </summary>
        public void InteractNearbyUnits()
        {
            var type = TDistanceType.NextToObject;
            if (GetTemplateConfiguration() != null)
            {
                type = GetTemplateConfiguration().DistanceType;
            }

            float nextDistance = type == TDistanceType.NextToObject ?
                Math.Max(Entity.Radius + 0.9f, 1.2f) : 0.9f;
            var entities = DXWorldGrid.GetEntitiesInCircle(Entity.Position, nextDistance, 32u);
            for (int i = 0; i < entities.Count; i++)
            {
                var unitStep = entities[i] as ZXEntity;
                if (unitStep != null)
                {
                    // Only units whose behaviour targets this entity and whose current command is
                    // not an Attack take part.
                    if (unitStep is Unit
                        && unitStep.GetBehaviour() != null && unitStep.GetBehaviour().Behaviour.Data.TargetEntity.Entity == Entity &&
                        !(unitStep.GetCommandable()?.GetCurrentCommand() is Attack))
                    {
                        unitStep.GetBehaviour().Behaviour.Data.TargetEntity.Entity = null;
                        unitStep.GetCommandable().CancelCommands();
                        // The clear is repeated at frame start, so a target assigned again before
                        // then is dropped as well.
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            unitStep.GetBehaviour().Behaviour.Data.TargetEntity.Entity = null;
                            unitStep.GetCommandable().CancelCommands();
                            if (GetTemplateConfiguration().JustOneInteractionPerGroup)
                                foreach (HumanArmyUnit hu in DXGame.Current.EntitiesOfType<HumanArmyUnit>())
                                {
                                    if (hu.GetBehaviour().Behaviour.Data.TargetEntity.Entity == Entity)
                                    {
                                        hu.GetBehaviour().Behaviour.Data.TargetEntity.Entity = null;
                                        hu.GetCommandable().CancelCommands();
                                    }
                                }

                            ScheduleInteraction(unitStep as Unit);
                        });
                        // In one-per-group mode the loop stops after the first matching unit; the
                        // others were already cleared by the deferred loop above.
                        if (GetTemplateConfiguration().JustOneInteractionPerGroup) return;
                    }
                }
            }
        }

        /// <summary>
        /// Only entities with CBonusItem can blink. The period is the difficulty's interval times
        /// 30 AI iterations, e.g. 10 gives 300, and blinking covers the first 6 iterations of each
        /// period. An interval of 0, or no mission state, means no blinking.
        /// </summary>
        public void UpdateBlink()
        {
            var entity = Entity;
            if (entity == null) return;
            if (entity.HasComponent<CBonusItem>())
            {
                int nInterval = 0;
                if (ZXMission.Current() != null && ZXMissionState.GetCurrentMissionState() != null)
                {
                    nInterval = ZXMissionState.GetCurrentMissionState().Difficulty.NBlinkIntervalSecondsForInteractiveObjects;
                }

                //  Controller for blinking.
                if (nInterval == 0)
                {
                    blinking = false;
                }
                else if (DXGame.Current.IAIterationInt % (nInterval * 30) < 6)
                {
                    blinking = true;
                }
                else
                {
                    blinking = false;
                }
            }
            else
            {
                blinking = false;
            }
        }

        /// <summary>
        /// Unlike InteractNearbyUnits, reach here uses half the smaller entity dimension: a 3 by 2
        /// entity gives max(1 + 0.9, 1.2) = 1.9.
        /// </summary>
        public bool IsUnitInRange(Unit unit)
        {
            if (unit == null) return false;
            var type = TDistanceType.NextToObject;
            if (GetTemplateConfiguration() != null)
            {
                type = GetTemplateConfiguration().DistanceType;
            }

            float nextDistance = type == TDistanceType.NextToObject ?
                Math.Max(Entity.Size.GetMinDimension() / 2f + 0.9f, 1.2f) : 0.9f;
            return unit.Position.InRange(Entity.Position, nextDistance);
        }

        /// <summary>
        /// The message carrying the unit is sent only after MinTimeBetweenInteractionsMs, which
        /// spaces out repeated interactions.
        /// </summary>
        public void ScheduleInteraction(Unit unit)
        {
            if (unit == null) return;

            //  We have to set a delay for subsequent actions.
            DXHelper_Task.ExecuteOnlyAfterTime(() =>
            {
                SendMessage(new MsgEntityInteracted() { Unit = unit });
            }, GetTemplateConfiguration().MinTimeBetweenInteractionsMs);
        }

        /// <summary>
        /// Restores the base contrast so a pooled or removed entity does not keep the highlight.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            HandleHighLightShader(Entity.SceneObject, false);
        }

        /// <summary>
        /// Editor-facing settings; the sign message is shown only when the entity is a MapSign.
        /// </summary>
        private sealed class MyPublicConfiguration : DXPublicConfiguration
        {
            private ZXWindowMessage mapSignMessage = new ZXWindowMessage();

            [DisplayName("Sign Message")]
            [Description("Configure the message displayed when the unit interacts with this item.")]
            public ZXWindowMessage MapSignMessage
            {
                get { return mapSignMessage; }
                set { mapSignMessage = value; }
            }

            public override string ComponentName
            {
                get
                {
                    return "Component.InteractiveObject";
                }
            }

            public override bool IsPropertyVisible(string item)
            {
                if (item == "MapSignMessage")
                {
                    return Entity is MapSign;
                }
                return base.IsPropertyVisible(item);
            }
        }

        /// <summary>
        /// Seeds the editor's copy with the MapSign's current message so editing starts from the
        /// live value.
        /// </summary>
        public override DXPublicConfiguration NewPublicConfiguration
        {
            get
            {
                var conf = new MyPublicConfiguration();
                conf.Entity = Entity;
                if (conf.IsPropertyVisible("MapSignMessage"))
                {
                    conf.MapSignMessage = (Entity as MapSign).Message;
                }
                return conf;
            }
        }

        /// <summary>
        /// Writes the edited message back only for MapSign entities, the same check used when the
        /// configuration was built.
        /// </summary>
        public override void OnPublicConfigurationChanged(DXPublicConfiguration conf)
        {
            base.OnPublicConfigurationChanged(conf);
            var zconf = (conf as MyPublicConfiguration);
            if (zconf.IsPropertyVisible("MapSignMessage"))
            {
                (Entity as MapSign).Message = zconf.MapSignMessage;
            }
        }
    }
}
