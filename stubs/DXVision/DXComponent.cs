// Stand-in for the DXVision engine: a component attached to an entity (lifecycle callbacks, configurations, messages).
using System;
using System.Linq;

namespace DXVision
{
    public abstract class DXComponent
    {
        DXComponentConfiguration componentConfiguration;
        DXTemplateConfiguration templateConfiguration;

        /// <summary>The owner; a save holds the component in its entity's list, which attaches it again when read.</summary>
        [Serialization.ExcludeFromSerialization]
        public DXEntity Entity { get; private set; }

        public virtual string Description { get { return GetType().Name; } }
        public virtual DXTypeOfComponentAvailability Availability { get { return DXTypeOfComponentAvailability.Both; } }
        public virtual int Order { get { return 0; } }
        public virtual bool IsTemplateComponent { get { return false; } }
        public virtual bool RemoveFromEntityWhenReset { get { return false; } }
        public virtual DXPublicConfiguration NewPublicConfiguration { get { return null; } }

        /// <summary>Per-instance settings; created from the component's nested configuration class on first use.</summary>
        public DXComponentConfiguration ComponentConfiguration
        {
            get
            {
                if (componentConfiguration == null)
                    componentConfiguration = CreateNested<DXComponentConfiguration>(GetType());
                return componentConfiguration;
            }
            set { componentConfiguration = value; }
        }
        /// <summary>Per-template settings, shared by every entity of the template: a save leaves them to the template.</summary>
        [Serialization.ExcludeFromSerialization]
        public DXTemplateConfiguration TemplateConfiguration
        {
            get
            {
                if (templateConfiguration == null)
                    templateConfiguration = Entity?.Template != null
                        ? Entity.Template.GetComponentTemplateConfiguration(GetType())
                        : CreateNested<DXTemplateConfiguration>(GetType());
                return templateConfiguration;
            }
            set { templateConfiguration = value; }
        }

        /// <summary>Creates an instance of the first class nested in the component type (or its bases) that derives from T.</summary>
        internal static T CreateNested<T>(Type componentType) where T : class
        {
            for (var t = componentType; t != null && t != typeof(object); t = t.BaseType)
            {
                var nested = t.GetNestedTypes(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                    .FirstOrDefault(n => typeof(T).IsAssignableFrom(n) && !n.IsAbstract && !n.ContainsGenericParameters);
                if (nested != null)
                    return (T)Activator.CreateInstance(nested, true);
            }
            return null;
        }

        public bool IsIAFrameModule(int n)
        {
            return Entity == null || Entity.IsIAFrameModule(n);
        }
        public void SendMessage(DXMessage message)
        {
            Entity?.SendMessage(message);
        }

        protected virtual void OnEntityAttached() { }
        protected virtual void OnEntityDetached() { }
        protected virtual void OnInitInstance() { }
        protected virtual void OnInitFromPool() { }
        protected virtual void OnSceneAdded() { }
        protected virtual void OnSceneRemoved() { }
        protected virtual void OnReset() { }
        protected virtual void OnCreateSceneObject(DXObjectState state) { }
        protected virtual void OnConfigurationChanged() { }
        protected virtual void OnMessage(DXMessage message) { }
        public virtual void OnPublicConfigurationChanged(DXPublicConfiguration publicConfiguration) { }

        internal void Engine_Attach(DXEntity entity)
        {
            Entity = entity;
            OnEntityAttached();
        }
        internal void Engine_Detach()
        {
            OnEntityDetached();
            Entity = null;
        }
        internal void Engine_InitInstance() { OnInitInstance(); }
        internal void Engine_InitFromPool() { OnInitFromPool(); }
        internal void Engine_SceneAdded() { OnSceneAdded(); }
        internal void Engine_SceneRemoved() { OnSceneRemoved(); }
        internal void Engine_Reset() { OnReset(); }
        internal void Engine_CreateSceneObject(DXObjectState state) { OnCreateSceneObject(state); }
        internal void Engine_ConfigurationChanged() { OnConfigurationChanged(); }
        internal void Engine_Message(DXMessage message) { OnMessage(message); }
    }
}
