/*
 * Template-only component that stores a color, black by default, and hooks an empty handler to its
 * entity's update event.
 */
namespace ZX.Components
{
    using DXVision;
    using System.Drawing;

    internal sealed class CFlatMode : ZXComponent
    {
        public override string Description =>
                StringTable.Lookup(-474407871);

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.OnlyInTemplate;

        public CFlatMode()
        {
        }

        /// <summary>
        /// Backing value for Color; it stays black until it is set.
        /// </summary>
        private Color color = Color.Black;

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        protected override void OnEntityAttached()
        {
            base.Entity.EventOnUpdate += HandleUpdate;
        }

        /// <summary>
        /// Runs on every entity update and does nothing.
        /// </summary>
        public void HandleUpdate()
        {
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration() { }
        }
    }
}
