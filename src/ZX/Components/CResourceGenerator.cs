/*
 * Adds a building's resource supplies to the level's stock once per generation interval and shows
 * a hover meter of progress toward the next payout. Each entity update advances a counter; when it
 * reaches GenerationIntervalMs, set in OnSceneAdded from a base of 28000 and
 * Params.ResourcesGenerationTimeFactor, the building's supplies are refreshed and added, and a
 * floating message lists them. The meter is created with the scene object, shown only while the
 * entity is hovered, and removed when the component leaves the scene.
 */
namespace ZX.Components
{
    using DXVision;
    using System;
    using ZX;
    using ZX.Entities;
    using ZX.GUI;

    internal sealed class CResourceGenerator : ZXComponentMessage
    {
        private int generationIntervalMs;
        private OEntityMeter meter;
        /// <summary>
        /// Progress toward the next payout, in the same units as GenerationIntervalMs.
        /// </summary>
        private double counter;
        private CSelectable selectable;

        public CResourceGenerator()
        {
        }

        public int GenerationIntervalMs
        {
            get
            {
                return this.generationIntervalMs;
            }
            set
            {
                this.generationIntervalMs = value;
            }
        }

        public override string Description
        {
            get
            {
                return "RG";
            }
        }

        public double Counter
        {
            get
            {
                return this.counter;
            }
            set
            {
                this.counter = value;
            }
        }

        protected override void OnReset()
        {
            this.selectable = null;
            this.Counter = 0.0;
        }

        protected override void OnSceneRemoved()
        {
            if (this.meter != null)
            {
                this.meter.RemoveFromScene();
            }
        }

        protected override void OnEntityAttached()
        {
            base.Entity.EventOnCreateSceneObject += new DXEntity.DelegateCreateSceneObject(this.OnCreateSceneObject);
            base.Entity.EventOnUpdateSceneObject += UpdateMeter;
            // Generation runs on the entity's update event, the meter on its scene-object update
            // event.
            base.Entity.EventOnUpdate += UpdateGeneration;
        }

        public override void OnActivationChanged(bool active)
        {
            base.OnActivationChanged(active);
            // Switching activation restarts the interval from zero.
            this.Counter = 0.0;
        }

        private void UpdateGeneration()
        {
            // A disabled entity does not advance the counter, so its interval pauses.
            if (!((ZXEntity)base.Entity).Enabled)
            {
                return;
            }

            // Adds 1000/30 per update, so the counter tracks milliseconds when updates run 30
            // times a second.
            this.Counter += 33.333333333333336;
            Building building = base.Entity as Building;
            if (building == null)
            {
                return;
            }

            if (this.Counter >= this.GenerationIntervalMs)
            {
                building.RefreshResources();
                // The overshoot is kept for the next interval: with an interval of 28000 and a
                // counter of 28010 the counter becomes 10.
                this.Counter = Math.Max(0.0, this.Counter - this.GenerationIntervalMs);
                string text = string.Empty;
                int gold;
                int totalWoodSupply = building.TotalWoodSupply;
                // Each resource is added and reported only when its supply is nonzero; negative
                // supplies are added too.
                if (totalWoodSupply != 0)
                {
                    ZXLevelState.GetCurrent().AddWood(totalWoodSupply);
                    text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("WOOD") + "EQUAL" + TextHelper.FormatPositiveSigned(totalWoodSupply);
                }
                int totalStoneSupply = building.TotalStoneSupply;
                if (totalStoneSupply != 0)
                {
                    ZXLevelState.GetCurrent().AddStone(totalStoneSupply);
                    text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("STONE") + "EQUAL" + TextHelper.FormatPositiveSigned(totalStoneSupply);
                }
                int totalIronSupply = building.TotalIronSupply;
                if (totalIronSupply != 0)
                {
                    ZXLevelState.GetCurrent().AddIron(totalIronSupply);
                    text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("IRON") + "EQUAL" + TextHelper.FormatPositiveSigned(totalIronSupply);
                }
                int totalOilSupply = building.TotalOilSupply;
                if (totalOilSupply != 0)
                {
                    ZXLevelState.GetCurrent().AddOil(totalOilSupply);
                    text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("OIL") + "EQUAL" + TextHelper.FormatPositiveSigned(totalOilSupply);
                }
                gold = building.TotalGoldSupply;
                // A command center takes its gold from the level state's
                // GoldGeneratedByCommandCenter, adds it, and writes the same value back.
                if (base.Entity is CommandCenter)
                {
                    gold = ZXLevelState.GetCurrent().GoldGeneratedByCommandCenter;
                    if (gold != 0)
                    {
                        ZXLevelState.GetCurrent().AddGold(gold);
                        if (gold > 0)
                        {
                            text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("GOLD") + "EQUAL" + gold.ToString();
                        }
                        else
                        {
                            text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("GOLD") + "EQUAL" + gold.ToString();
                        }
                    }
                    ZXLevelState.GetCurrent().SetGoldGeneratedByCommandCenter(gold);
                }
                else if (gold > 0)
                {
                    // For other buildings positive gold only enters the message, shown minus
                    // Params.GoldGen; nothing is added to the stock here.
                    text = text + "RESOURCE_GENERATED" + ZXComponent.Translate("GOLD") + "EQUAL" + (gold - Params.GoldGen).ToString();
                }

                // The message is shown at the start of the next frame, and only when something was
                // generated and the building is on screen and will be rendered.
                if (!string.IsNullOrEmpty(text) && base.Entity.SceneObject.IsPixelAreaVisible && !base.Entity.SceneObject.SkipRenderingInNextFrame)
                {
                    DXGame.Current.InvokeOnStartFrame(() =>
                    {
                        this.ShowMultilineMessage(text, 1f);
                    });
                }
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // A factor of 0 is treated as 1, so the interval is never zero.
            if (Params.ResourcesGenerationTimeFactor == 0f)
            {
                Params.ResourcesGenerationTimeFactor = 1f;
            }
            // Factor 0.5 gives round(28000 * 0.5) = 14000.
            this.GenerationIntervalMs = (int)Math.Round((double)(28000f * Params.ResourcesGenerationTimeFactor));
            this.selectable = base.Entity.GetComponent<CSelectable>();
            this.meter.Z = 395000000 + DXWorldGrid.GetZ(base.Entity.Position, 0f);
            // Supplies are refreshed on entering the scene except while the minimap is being
            // drawn.
            if (!SelectionController.DrawingMiniMap)
            {
                (base.Entity as Building)?.RefreshResources();
            }
        }
        protected override void OnCreateSceneObject(DXObjectState state)
        {
            base.OnCreateSceneObject(state);
            meter = new OEntityMeter(base.Entity, UiResources.LimeMeterStyle, 1);
        }
        #region Events

        public void UpdateMeter()
        {
            // The meter is added on first hover and removed once hover ends, demo mode starts or
            // input is disabled.
            if (selectable.IsHovered() && !GameMain.isDemoOverride && DXGame.Current.InputEnabled)
            {
                if (meter.Scene == null)
                {
                    DXIsometricGridObject.Current.AddObject(meter);
                }
                // The fill is progress through the interval: a counter of 7000 of 28000 gives
                // 0.25.
                meter.FactorValue = (float)Counter / (float)GenerationIntervalMs;
            }
            else
            {
                if (meter != null && meter.Scene != null)
                {
                    meter.RemoveFromScene();
                }
            }
        }

        #endregion
    }
}
