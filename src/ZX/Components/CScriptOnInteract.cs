/*
 * Runs an editor-configured script when the entity receives a MsgEntityInteracted message and its
 * ZXCode condition holds. MyConfiguration stores the script and condition, MyPublicConfiguration
 * is the editor copy, and the two configuration overrides copy both fields between them. There is
 * no per-frame polling and no trigger count, so every interaction message can run the script
 * again.
 */
using DXVision;
using ZX.Editor;
using ZX.Entities;

namespace ZX.Components
{
    sealed class CScriptOnInteract : ZXComponent
    {
        public CScriptOnInteract()
        {
        }

        public override DXTypeOfComponentAvailability Availability => default;

        public MyConfiguration Configuration
        {
            get { return ComponentConfiguration as MyConfiguration; }
            set { ComponentConfiguration = value; }
        }

        /// <summary>
        /// Builds a new editor copy on every read; edits reach the component only through
        /// OnPublicConfigurationChanged.
        /// </summary>
        public override DXPublicConfiguration NewPublicConfiguration
        {
            get
            {
                return new MyPublicConfiguration()
                {
                    Script = Configuration.Script,
                    Condition_ZXCode = Configuration.Condition_ZXCode,
                };
            }
        }

        public override void OnPublicConfigurationChanged(DXPublicConfiguration publicConfiguration)
        {
            base.OnPublicConfigurationChanged(publicConfiguration);

            Configuration.Script = (publicConfiguration as MyPublicConfiguration).Script;
            Configuration.Condition_ZXCode = (publicConfiguration as MyPublicConfiguration).Condition_ZXCode;
        }

        /// <summary>
        /// Empty: this component puts no label on the entity, so the call from OnSceneAdded has no
        /// effect.
        /// </summary>
        protected override void OnConfigurationChanged()
        {
        }

        protected override void OnEntityAttached()
        {
            base.OnEntityAttached();
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            OnConfigurationChanged();
        }

        protected override void OnMessage(DXMessage message)
        {
            base.OnMessage(message);

            // Other message types only reach the base handler.
            if (message is MsgEntityInteracted)
            {
                // The condition is evaluated for each message, so a condition that later becomes
                // false stops further runs.
                if (ZXCompiler.EvaluateConditionString(Configuration.Condition_ZXCode))
                {
                    // A null Script is skipped instead of executed.
                    Configuration.Script?.Execute(null);
                }
            }
        }

        /// <summary>
        /// Starts with a new ZXScript and a null condition string.
        /// </summary>
        public sealed class MyConfiguration : DXComponentConfiguration
        {
            ZXScript script = new ZXScript();
            string conditionCode;

            public MyConfiguration()
            {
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

        /// <summary>
        /// Editor copy of the two settings. Its ComponentName is hidden from the grid, and the
        /// other two properties appear under Configuration.
        /// </summary>
        public sealed class MyPublicConfiguration : DXPublicConfiguration
        {
            ZXScript script = new ZXScript();
            string conditionCode;

            public MyPublicConfiguration()
            {
            }

            [System.ComponentModel.Browsable(false)]
            public override string ComponentName => StringTable.Lookup(-474387719);

            [System.ComponentModel.DisplayName("Script")]
            [System.ComponentModel.Category("Configuration")]
            [System.ComponentModel.Description("Configure here the script to be executed when a unit interacts with this entity.")]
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

            [System.ComponentModel.DisplayName("(❔) Condition: ")]
            [System.ComponentModel.Category("Configuration")]
            [System.ComponentModel.Description("The event will be trigguered if the condition is true or empty. Write here the condition in ZXCode language. Examples: 'Colonists>=40', 'Gold>200 & Stone>50'...")]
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
