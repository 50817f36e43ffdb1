// Stand-in for the DXVision engine: an entity template (id, name, entity class, layers, physics) that creates entity instances.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXEntityTemplate
    {
        public enum TypeOfDrawingLayer
        {
            Scene,
            Bottom,
            BelowUnits,
            IsoBottom,
            IsoMiddle,
            IsoTop,
            AboveUnits,
        }

        readonly Dictionary<Type, DXTemplateConfiguration> componentConfigurations = new Dictionary<Type, DXTemplateConfiguration>();
        DXEntity entity;

        public DXEntityTemplate()
        {
            DrawingLayer = TypeOfDrawingLayer.IsoMiddle;
            PhysicalType = DXBodyType.None;
            PhysicalShape = DXPhysicalShape.Circle;
            CacheWorldPosition = true;
            PublicUse = true;
            Width = 1f;
            Height = 1f;
        }

        /// <summary>A template read from the project's data: id, name and the entity class.</summary>
        internal DXEntityTemplate(ulong id, string name, Type classType)
            : this()
        {
            ID = id;
            Name = name;
            ClassType = classType;
        }

        public ulong ID { get; set; }
        public string Name { get; set; }
        public string PublicName { get { return publicName ?? Name; } set { publicName = value; } }
        string publicName;
        public bool PublicUse { get; set; }
        public DXProjectCategory Category { get; set; }
        /// <summary>The .NET class of the entities this template creates.</summary>
        public Type ClassType { get; set; }
        public TypeOfDrawingLayer DrawingLayer { get; set; }
        public DXTypeOfLevelZ LevelZ { get; set; }
        public int LevelZ_Offset { get; set; }
        public DXBodyType PhysicalType { get; set; }
        public DXPhysicalShape PhysicalShape { get; set; }
        public DXObject.TOptimization Optimization { get; set; }
        public bool CacheWorldPosition { get; set; }
        public bool ForceAlignToGrid { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public SizeF Size { get { return new SizeF(Width, Height); } set { Width = value.Width; Height = value.Height; } }
        /// <summary>Bits the template's entities set on the cells they cover (what blocks path finding there).</summary>
        public uint BlockCellMask { get; set; }
        public DXTypeOfCellAreaMode CellAreaMode { get; set; }
        public bool AllowOverlapping { get; set; }
        public bool ShowOnMiniMap { get; set; }
        /// <summary>Components every new entity of the template gets (a copy sharing the template configuration).</summary>
        public List<DXComponent> Components { get; } = new List<DXComponent>();

        public void AddComponent(DXComponent component)
        {
            if (component == null || Components.Contains(component))
                return;
            Components.RemoveAll(c => c.GetType() == component.GetType());
            Components.Add(component);
            componentConfigurations[component.GetType()] = component.TemplateConfiguration;
            if (entity != null)
            {
                entity.RemoveComponent(entity.Components.FirstOrDefault(c => c.GetType() == component.GetType()));
                entity.AddComponent(CopyOf(component));
            }
        }
        internal DXComponent CopyOf(DXComponent component)
        {
            var copy = (DXComponent)Activator.CreateInstance(component.GetType(), true);
            copy.TemplateConfiguration = GetComponentTemplateConfiguration(component.GetType());
            return copy;
        }
        /// <summary>Per-template settings; the template configuration of a component class.</summary>
        public DXTemplateConfiguration TemplateConfiguration
        {
            get
            {
                if (templateConfiguration == null && ClassType != null)
                    templateConfiguration = DXComponent.CreateNested<DXTemplateConfiguration>(ClassType);
                return templateConfiguration;
            }
            set { templateConfiguration = value; }
        }
        DXTemplateConfiguration templateConfiguration;

        /// <summary>The template's prototype entity (not in any level), created on first use.</summary>
        public DXEntity Entity
        {
            get
            {
                if (entity == null && ClassType != null)
                    entity = NewEntity();
                return entity;
            }
        }

        public DXTemplateConfiguration GetComponentTemplateConfiguration<T>() where T : DXComponent
        {
            return GetComponentTemplateConfiguration(typeof(T));
        }
        internal DXTemplateConfiguration GetComponentTemplateConfiguration(Type componentType)
        {
            if (!componentConfigurations.TryGetValue(componentType, out var conf))
                componentConfigurations[componentType] = conf = DXComponent.CreateNested<DXTemplateConfiguration>(componentType);
            return conf;
        }

        DXEntity NewEntity()
        {
            var type = ClassType ?? typeof(DXEntity);
            var e = (DXEntity)Activator.CreateInstance(type, true);
            e.Template = this;
            e.Name = Name;
            e.Size = new SizeF(Width, Height);
            e.Engine_Init();
            return e;
        }

        /// <summary>Creates a new entity of the template's class: instance init and default components run; the
        /// entity loads when it is added to a level.</summary>
        public DXEntity CreateInstance(DXRandom random = null)
        {
            return NewEntity();
        }
        public DXEntity CreateInstance(Point cell, DXRandom random = null)
        {
            var e = NewEntity();
            e.Cell = cell;
            return e;
        }

        /// <summary>The project's template whose entities are of the class.</summary>
        public static explicit operator DXEntityTemplate(Type type)
        {
            if (type == null)
                return null;
            return DXProject.Current?.EntityTemplates?.Values.FirstOrDefault(t => t.ClassType == type);
        }

        public override string ToString()
        {
            return PublicName ?? base.ToString();
        }
    }
}
