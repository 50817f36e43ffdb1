/*
 * Runs an editor-configured script when a player unit is inside the entity's cell area.
 * CheckTrigger is hooked to the entity's update in OnEntityAttached and passes through the
 * once-only count, IsIAFrameModule(20) and a ZXCode condition before looking for a player unit in
 * the area. On a hit it increments the trigger count and queues the camera move, script run and
 * activity noise for the start of a frame. MyConfiguration holds the stored settings and
 * MyPublicConfiguration the editor copy; the overrides copy four fields between them, while timing
 * and triggering keep their defaults.
 */
using DXVision;
using System.Linq;
using ZX.Editor;
using ZX.Entities;

namespace ZX.Components
{
    sealed class CScriptOnEnter : ZXComponent
    {
        public CScriptOnEnter()
        {
        }

        public override DXTypeOfComponentAvailability Availability => default;

        /// <summary>
        /// Typed view of the base component configuration; it is null if the stored configuration
        /// is some other type.
        /// </summary>
        public MyConfiguration Configuration
        {
            get { return ComponentConfiguration as MyConfiguration; }
            set { ComponentConfiguration = value;  }
        }

        /// <summary>
        /// Only four settings are exposed. Timing and OnUnitEnter are never copied, so they keep
        /// the values already held in MyConfiguration.
        /// </summary>
        public override DXPublicConfiguration NewPublicConfiguration
        {
            get
            {
                return new MyPublicConfiguration()
                {
                    Script = Configuration.Script,
                    ActivityNoyse = Configuration.ActivityNoyse,
                    CenterCamera = Configuration.CenterCamera,
                    Condition_ZXCode = Configuration.Condition_ZXCode,
                };
            }
        }

        public override void OnPublicConfigurationChanged(DXPublicConfiguration publicConfiguration)
        {
            base.OnPublicConfigurationChanged(publicConfiguration);

            Configuration.Script = (publicConfiguration as MyPublicConfiguration).Script;
            Configuration.ActivityNoyse = (publicConfiguration as MyPublicConfiguration).ActivityNoyse;
            Configuration.CenterCamera = (publicConfiguration as MyPublicConfiguration).CenterCamera;
            Configuration.Condition_ZXCode = (publicConfiguration as MyPublicConfiguration).Condition_ZXCode;
        }

        /// <summary>
        /// Number of detected entries; with OnlyOnce timing, any value above 0 stops further
        /// checks.
        /// </summary>
        public int NTimesTrigguered { get; set; }

        protected override void OnConfigurationChanged()
        {
            var nameID = Entity.GetComponent<CNameID>()?.NameID;
            // Labels the entity with its CNameID name, or a fallback string when it has none,
            // between a fixed prefix and suffix. It runs when the entity is added to the scene and
            // whenever the configuration changes.
            DXComponentVisualHelper.SetTextToEntity(Entity, StringTable.Lookup(-474387758) + (nameID == null ? StringTable.Lookup(-474387765) : nameID) + StringTable.Lookup(-474387727));
        }

        protected override void OnEntityAttached()
        {
            base.OnEntityAttached();
            // This is the only hook that drives the check; without it the area never fires.
            Entity.EventOnUpdate += CheckTrigger;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // Refreshes the label once the entity is in the scene.
            OnConfigurationChanged();
        }

        void CheckTrigger()
        {
            // Because of this order, the condition string is evaluated only on passes that the two
            // earlier gates let through.
            if (Configuration.Timing == MyConfiguration.TypeOfTiming.OnlyOnce && NTimesTrigguered > 0) return;
            if (!IsIAFrameModule(20)) return;
            if (!ZXCompiler.EvaluateConditionString(Configuration.Condition_ZXCode)) return;

            // Takes the first unit-body entity in the area whose team is Player; units of other
            // teams in the area do not trigger it.
            var playerUnit = DXWorldGrid
                .EntitiesAtCellArea(Entity.CellArea, (uint)ZXBodyMask.Unit)
                .FirstOrDefault(entity => (entity as Unit).Team == ZXTeamType.Player);

            if (playerUnit != null)
            {
                // Counted here rather than in the deferred delegate, so a second pass before the
                // next frame start already sees the count and, under OnlyOnce, returns early.
                NTimesTrigguered++;

                // The actions run later through InvokeOnStartFrame and read Configuration at that
                // time. They use the captured playerUnit for the camera and noise cell.
                DXGame.Current.InvokeOnStartFrame(delegate
                {
                    if (Configuration.CenterCamera)
                    {
                        // Centers on the triggering unit's cell, not on this entity.
                        SelectionController.GetInstance().CenterCameraOn(playerUnit.Cell, 20);
                    }

                    Configuration.Script.Execute(null);

                    // Zero noise skips AddActivity; the editor allows values from 0 to 10000.
                    if (Configuration.ActivityNoyse > 0)
                    {
                        ZXLevelState.GetCurrent().AddActivity(playerUnit.Cell, Configuration.ActivityNoyse);
                    }


                });
            }
        }

        /// <summary>
        /// Stored settings: timing defaults to OnlyOnce and triggering to OnUnitEnter, each the
        /// only member of its enum.
        /// </summary>
        public sealed class MyConfiguration : DXComponentConfiguration
        {
            TypeOfTiming timing = TypeOfTiming.OnlyOnce;
            TypeOfTriggering triggering = TypeOfTriggering.OnUnitEnter;
            ZXScript script = new ZXScript();
            int activityNoise;
            bool centerCamera;
            string conditionCode;

            public MyConfiguration()
            {
            }

            public TypeOfTiming Timing
            {
                get
                {
                    return timing;
                }
                set
                {
                    timing = value;
                }
            }

            /// <summary>
            /// Holds the triggering mode; its default is the only member of TypeOfTriggering.
            /// </summary>
            public TypeOfTriggering OnUnitEnter
            {
                get
                {
                    return triggering;
                }
                set
                {
                    triggering = value;
                }
            }

            public ZXScript Script
            {
                get
                {
                    return script;
                }
                set
                {
                    script = value;
                }
            }
            public int ActivityNoyse
            {
                get
                {
                    return activityNoise;
                }
                set
                {
                    activityNoise = value;
                }
            }

            public bool CenterCamera
            {
                get
                {
                    return centerCamera;
                }
                set
                {
                    centerCamera = value;
                }
            }

            public string Condition_ZXCode
            {
                get
                {
                    return conditionCode;
                }
                set
                {
                    conditionCode = value;
                }
            }

            public enum TypeOfTiming
            {
                OnlyOnce = 1,
            }

            public enum TypeOfTriggering
            {
                OnUnitEnter = 1,
            }
        }

        /// <summary>
        /// Editor copy of the four exposed settings; the component copies each one to and from
        /// MyConfiguration.
        /// </summary>
        public sealed class MyPublicConfiguration : DXPublicConfiguration
        {
            bool centerCamera;
            int activityNoise;
            ZXScript script = new ZXScript();
            string conditionCode;

            public MyPublicConfiguration()
            {
            }

            [System.ComponentModel.Browsable(false)]
            public override string ComponentName => StringTable.Lookup(-474387144);

            [System.ComponentModel.DisplayName("Center Camera")]
            [System.ComponentModel.Description("If true, when the event triggers the game camera will be centered on this area to show the player what is happening.")]
            [System.ComponentModel.Category("Configuration")]
            public bool CenterCamera
            {
                get
                {
                    return centerCamera;
                }
                set
                {
                    centerCamera = value;
                }
            }
            [System.ComponentModel.DisplayName("Activity Noise")]
            [System.ComponentModel.Description("When this event is triggered it will generate this amount of noise in this area. Noise can atract the infected, for comparison one soldier's shot generates 3 of noise. (0 = no noise, 10000 max noise)")]
            [System.ComponentModel.Category("Configuration")]
            [PropValidatorRange(0, 10000)]
            public int ActivityNoyse
            {
                get
                {
                    return activityNoise;
                }
                set
                {
                    activityNoise = value;
                }
            }

            [System.ComponentModel.Description("Configure here the script to be executed when a unit enter in this area.")]
            [System.ComponentModel.Category("Configuration")]
            [System.ComponentModel.DisplayName("Script")]
            public ZXScript Script
            {
                get
                {
                    return script;
                }
                set
                {
                    script = value;
                }
            }

            [System.ComponentModel.Category("Configuration")]
            [System.ComponentModel.Description("The event will be trigguered if the condition is true or empty. Write here the condition in ZXCode language. Examples: 'Colonists>=40', 'Gold>200 & Stone>50'...")]
            [System.ComponentModel.DisplayName("(❔) Condition: ")]
            public string Condition_ZXCode
            {
                get
                {
                    return conditionCode;
                }
                set
                {
                    conditionCode = value;
                }
            }
        }
    }
}
