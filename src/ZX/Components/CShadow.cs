using DXVision;

namespace ZX.Components
{
    /// <summary>
    /// A flat dark copy of the entity's image, drawn behind it and sheared as if lit from one side.
    /// The opacity is shared by every shadow of the level and follows the map theme (the map drawer
    /// sets it when it builds the map); carried objects, carriages and clip shadows read the same
    /// values so all shadows match.
    /// </summary>
    internal sealed class CShadow : ZXComponent
    {
        /// <summary>
        /// Opacity of the shadows when no theme has set one (the base theme's value).
        /// </summary>
        const float DefaultOpacity = 0.35f;

        /// <summary>
        /// Horizontal shear of every shadow, applied from its bottom edge.
        /// </summary>
        const float ShadowShearX = 0.6f;

        /// <summary>
        /// Share of the image height the flattened shadow keeps.
        /// </summary>
        const float ShadowHeightFactor = 0.4f;

        static float alphaFactor = DefaultOpacity;

        DXObject _ShadowObject;

        public CShadow()
        {
        }

        public static float GetDefaultOpacity()
        {
            return DefaultOpacity;
        }

        /// <summary>
        /// Opacity of the shadows in the current level.
        /// </summary>
        public static float GetAlphaFactor()
        {
            return alphaFactor;
        }

        /// <summary>
        /// Sets the opacity of every shadow of the level (the map theme's shadow opacity).
        /// </summary>
        public static void SetShadowOpacity(float opacity)
        {
            alphaFactor = opacity;
        }

        /// <summary>
        /// The shear every shadow takes, for ApplyShearXFromBottom.
        /// </summary>
        public static float GetShearFactor()
        {
            return ShadowShearX;
        }

        public override DXTypeOfComponentAvailability Availability
        {
            get
            {
                return DXTypeOfComponentAvailability.Standard;
            }
        }

        public override string Description => "Shadow of the entity's image";

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (Entity.SceneObject == null)
                return;
            _ShadowObject = new DXObject("Shadow");
            _ShadowObject.InheritImageAttributes = false;
            _ShadowObject.Brightness = 0;
            _ShadowObject.Contrast = 0;
            _ShadowObject.Saturation = 0;
            _ShadowObject.DrawBeforeParent = true;
            Entity.SceneObject.AddObject(_ShadowObject);
            UpdateShadow();
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            if (_ShadowObject != null)
                _ShadowObject.RemoveFromParent();
            _ShadowObject = null;
        }

        /// <summary>
        /// Fits the shadow to the entity's image again (after it changed, e.g. a building finished).
        /// </summary>
        public void UpdateShadow()
        {
            DXObject sceneObject = Entity?.SceneObject;
            if (_ShadowObject == null || sceneObject == null)
                return;
            _ShadowObject.Image = sceneObject.Image;
            _ShadowObject.Opacity = alphaFactor;
            _ShadowObject.Size = sceneObject.Size;
            _ShadowObject.Center = sceneObject.InnerCenter;
            // The shadow keeps the lower part of the image height, resting on the same bottom
            // edge, and is then sheared from that edge.
            float cutPart = _ShadowObject.Height * (1f - ShadowHeightFactor);
            _ShadowObject.Height -= cutPart;
            _ShadowObject.Y += cutPart;
            _ShadowObject.ApplyShearXFromBottom(ShadowShearX);
        }
    }
}
