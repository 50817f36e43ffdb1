/*
 * Marks an entity as a veteran by changing how its scene object is drawn. Three static
 * colour-replacement shaders are shared by all instances and get their colours from
 * InitializeEffects. ApplyVeteranEffect and RefreshVeteranLook pick one of them by the entity's
 * type. RefreshVeteranLook also sets saturation, contrast and hue, and runs when the configuration
 * changes or the entity enters the scene. When the component is detached or the entity leaves the
 * scene, the entity's default visual state is applied again.
 */
using DXVision;

using System.Drawing;

using ZX.Commands;
using ZX.Entities;


namespace ZX.Components
{
    sealed class CVeteranUnit : ZXComponent
    {
        public CVeteranUnit()
        {
        }
        /// <summary>
        /// Returning true means a reset removes veteran status from the entity along with this
        /// component.
        /// </summary>
        public override bool RemoveFromEntityWhenReset
        {
            get
            {
                return true;
            }
        }
        public override string Description
        {
            get { return StringTable.Lookup(-474389288); }
        }
		public override DXTypeOfComponentAvailability Availability{get{return DXTypeOfComponentAvailability.Everywhere;}}

        public TTemplateConfiguration GetTemplateConfiguration() {  return TemplateConfiguration as TTemplateConfiguration; }

        protected override void OnEntityAttached()
        {
        }
        /// <summary>
        /// Reapplies the default visual style; any failure, such as a missing default-state
        /// component, is swallowed.
        /// </summary>
        protected override void OnEntityDetached()
        {
            base.OnEntityDetached();

            // Try to restore visual state
            try
            {
                Entity.GetComponent<DXComponentDefaultVisualState>().ApplyStyle(Entity.SceneObject);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Shared by every veteran of the matching type; their colours stay at the defaults until
        /// InitializeEffects runs.
        /// </summary>
        static DXShaderEffect_ReplaceColor sh_vet_rino = new DXShaderEffect_ReplaceColor();
        static DXShaderEffect_ReplaceColor sh_vet_marine = new DXShaderEffect_ReplaceColor();
        static DXShaderEffect_ReplaceColor sh_vet_sniper = new DXShaderEffect_ReplaceColor();

        /// <summary>
        /// Static so it can style any scene object for any entity. With force or a veteran entity
        /// it assigns the shader matching Ranger, SoldierRegular or Sniper, and leaves other types,
        /// or a null entity, unchanged. Otherwise it clears the shader.
        /// </summary>
        public static void ApplyVeteranEffect(DXObject sceneObject, ZXEntity entity, bool force)
        {
            if (force || (entity?.IsVeteran ?? false))
            {
                if (entity is Ranger)
                {
                    sceneObject.ShaderEffect = sh_vet_rino;
                }
                else if (entity is SoldierRegular)
                {
                    sceneObject.ShaderEffect = sh_vet_marine;
                }
                else if (entity is Sniper)
                {
                    sceneObject.ShaderEffect = sh_vet_sniper;
                }
            }
            else
            {
                sceneObject.ShaderEffect = null;
            }
        }

        /// <summary>
        /// Fills in the shared shaders; every factor is 0.2, and each shader maps its source colour
        /// towards its target colour.
        /// </summary>
        public static void InitializeEffects()
        {
            sh_vet_rino.SourceColor = Color.FromArgb(162, 69, 14);
            sh_vet_rino.SourceColor = Color.FromArgb(77, 114, 120);
            sh_vet_rino.SourceColor = Color.Orange;
            sh_vet_rino.TargetColor = Color.Yellow;
            sh_vet_rino.Factor = 0.2f;

            sh_vet_marine.SourceColor = Color.Orange;
            sh_vet_marine.TargetColor = Color.Yellow;
            sh_vet_marine.Factor = 0.2f;

            sh_vet_sniper.SourceColor = Color.FromArgb(128, 57, 33);
            sh_vet_sniper.TargetColor = Color.Aqua;
            sh_vet_sniper.Factor = 0.2f;
        }

        /// <summary>
        /// Unlike ApplyVeteranEffect, this does not check IsVeteran and also adjusts saturation,
        /// contrast and hue for each of the three types.
        /// </summary>
        void RefreshVeteranLook()
        {
            if (Entity is Ranger)
            {
                Entity.SceneObject.Contrast = 0.8f;
                Entity.SceneObject.Saturation = 1f;
                Entity.SceneObject.HueRotation = 0;
                Entity.SceneObject.ShaderEffect = sh_vet_rino;
            }
            if (Entity is SoldierRegular)
            {
                Entity.SceneObject.Saturation = 1.5f;
                Entity.SceneObject.ShaderEffect = sh_vet_marine;
                Entity.SceneObject.HueRotation = 0;
            }
            if (Entity is Sniper)
            {
                Entity.SceneObject.Saturation = 1.5f;
                Entity.SceneObject.Contrast = 0.8f;
                Entity.SceneObject.ShaderEffect = sh_vet_sniper;
                Entity.SceneObject.HueRotation = 0;
            }
        }
        protected override void OnConfigurationChanged()
        {
            base.OnConfigurationChanged();

            RefreshVeteranLook();
        }

        void Entity_OnUpdate()
        {
            RefreshVeteranLook();
        }

        public void ReservedHook()
        {

        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            RefreshVeteranLook();
        }
        /// <summary>
        /// Exceptions while restoring the style are swallowed only when no debugger is attached.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            // Try to restore visual state
            try
            {
                Entity.GetComponent<DXComponentDefaultVisualState>().ApplyStyle(Entity.SceneObject);
            }
            catch when( !DXGame.IsDebuggerAttached )
            {
            }
        }

        /// <summary>
        /// Fixed value 0x2710 (10000).
        /// </summary>
        public override int Order
        {
            get
            {
                return 0x2710;
            }
        }

        #region Configuration

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }

        }

        #endregion
    }
}
