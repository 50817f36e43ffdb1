/*
 * Applies the current map theme to an entity when it enters the scene. It takes the entity's
 * DXComponentDefaultVisualState, or a new one if the entity has none, passes it to
 * Entity.AddComponent, then lets the theme configure that component's template configuration.
 */
using DXVision;
using ZX.GameSystems;

namespace ZX.Components
{
    sealed class CGeologyStyleThemed : ZXComponent
    {
        #region Configuration
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
        }

        #endregion

        public CGeologyStyleThemed()
        {
        }

        public override string Description => "Applies a ZXMapTheme to this object, whatever is rendered above the 'ground' level.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.InDesig;

        public TTemplateConfiguration GetTemplateConfiguration() => base.TemplateConfiguration as TTemplateConfiguration;

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            var visualState = Entity.GetComponent<DXComponentDefaultVisualState>();
            if (visualState == null)
                visualState = new DXComponentDefaultVisualState();
            Entity.AddComponent(visualState);

            ZXMapTheme.CurrentTheme().ConfigureVisualState(visualState.TemplateConfiguration);
        }
    }
}
