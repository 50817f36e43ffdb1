/*
 * A zombie-team nest that acts on frames where IsIAFrameModule(120) holds. It first checks whether
 * it may act; then, when FindWeightedActivityCell yields a cell, it spawns infected units sent
 * toward that cell. Power picks a weighted template table, built on the first spawn and kept
 * afterwards. The mission's InfectionNestsFactor sets how many units each spawn creates. The hole
 * drops its selectable component when added to a scene.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;


namespace ZX.Entities
{
    internal sealed class InfectedHole : ZXEntity
    {

        private sealed class ThisEntityConfiguration : DXEntityConfiguration
        {
        }

        /// <summary>
        /// Picks the spawn table in BuildSpawnWeights; High and any value other than Low or Medium
        /// share the final table.
        /// </summary>
        public enum TypeOfPower : int
        {
            Low,
            Medium,
            High,
        }


        private InfectedHole.TypeOfPower power;

        /// <summary>
        /// Built lazily by SpawnInfected and never rebuilt, so changing Power after the first spawn
        /// leaves the table as it was.
        /// </summary>
        private Dictionary<DXEntityTemplate,Int32> spawnWeights;

        private Boolean activated;

        /// <summary>
        /// The last target cell found, handed to every spawned unit as its forced activity cell.
        /// </summary>
        private Nullable<Point> lastActivityCell;

        public InfectedHole(): base()
        {

            Team = ZXTeamType.Zombie;
        }


        public InfectedHole.TypeOfPower Power { get => power; set => power = value; }

        public Boolean Activated { get => activated; set => activated = value; }

        public Nullable<Point> LastActivityCell { get => lastActivityCell; set => lastActivityCell = value; }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsIAFrameModule(120))
            {
                // When the level keeps infected disabled until watched, the hole stays disabled
                // until fog of war reveals its cell; otherwise it is always enabled.
                Enabled = !ZXLevelExtension.GetCurrent().InfectedDisabledUntilWatched || FogOfWarSystem.Current.IsRevealed(Cell);
                if (!Enabled)
                {
                    return;
                }
                Nullable<Point> activityCell = FindWeightedActivityCell();
                if (activityCell.HasValue)
                {
                    LastActivityCell = activityCell;
                    SpawnInfected();
                }
            }
        }

        private void SpawnInfected()
        {
            if (spawnWeights == null)
            {
                spawnWeights = BuildSpawnWeights();
            }
            // Without a mission, one unit spawns. With a mission, the factor is truncated, so 2.7
            // gives 2 units and anything below 1 gives none.
            Int32 count = 1;
            if (ZXMission.Current() != null)
            {
                count = (Int32)ZXMission.Current().InfectionNestsFactor;
            }
            for (Int32 i = 0; i < count; i++)
            {
                // Each unit is drawn separately from the weights, so a single spawn can mix types.
                Unit item = DXRandom.Global.ChooseValueWithWeights(spawnWeights).CreateInstance() as Unit;
                item.Cell = Cell;
                // The scene object is created before the scene add so the fade-in clip, opacity 0
                // to 1 over 250, can be attached to it.
                item.CreateSceneObject();
                item.SceneObject.Animation.NewClip().NewTransition(250).RangeOpacity = new DXRange<Nullable<Single>>(0f, 1f);
                item.ForcedActivityCell = LastActivityCell;
                item.InvokeAddToScene();
            }
        }

        protected Dictionary<DXEntityTemplate,Int32> BuildSpawnWeights()
        {
            InfectedHole.TypeOfPower currentPower = Power;
            // Low: three templates at weight 10 each, an even split.
            if (currentPower == TypeOfPower.Low)
            {
                return new Dictionary<DXEntityTemplate, Int32>
                {
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16009(), 10
                    },
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16010(), 10
                    },
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16011(), 10
                    }
                };
            }
            // Medium: four templates at weight 10 each; 16005 is also the template the
            // InfectedMedium capsule releases.
            if (currentPower == TypeOfPower.Medium)
            {
                return new Dictionary<DXEntityTemplate, Int32>
                {
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16012(), 10
                    },
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16013(), 10
                    },
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16004(), 10
                    },
                    {
                        TemplateCatalog.TemplateGroup16.GetTemplate16005(), 10
                    }
                };
            }
            // High and any other value: the total weight is 80, of which 16001 holds 30. Under
            // proportional choice it comes up 3 times in 8, and each other template 1 time in 8.
            return new Dictionary<DXEntityTemplate, Int32>
            {
                {
                    TemplateCatalog.TemplateGroup16.GetTemplate16012(), 10
                },
                {
                    TemplateCatalog.TemplateGroup16.GetTemplate16013(), 10
                },
                {
                    TemplateCatalog.TemplateGroup16.GetTemplate16004(), 10
                },
                {
                    TemplateCatalog.TemplateGroup16.GetTemplate16005(), 10
                },
                {
                    TemplateCatalog.TemplateGroup16.GetTemplate16001(), 30
                },
                {
                    TemplateCatalog.TemplateGroup16.GetTemplate16007(), 10
                }
            };
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // Removing CSelectable and clearing the selectable means the nest cannot be selected.
            RemoveComponent<CSelectable>();
            SetSelectable(null);
        }
    }
}
