// Stand-in for the DXVision engine: a typed saved reference to an entity, kept by id and resolved through the current level.
namespace DXVision
{
    public struct DXEntityRef<T> where T : DXEntity
    {
        T entity;

        public DXEntityRef(T entity)
        {
            this.entity = entity;
            IDEntity = entity?.ID ?? 0ul;
        }

        public ulong IDEntity { get; set; }

        [Serialization.ExcludeFromSerialization]
        public T Entity
        {
            get
            {
                if (entity == null && IDEntity != 0ul)
                    entity = DXLevel.Current?.Engine_GetEntity(IDEntity) as T;
                return entity;
            }
            set
            {
                entity = value;
                IDEntity = value?.ID ?? 0ul;
            }
        }

        public bool HasValue { get { return Entity != null; } }

        public static implicit operator DXEntityRef<T>(T entity)
        {
            return new DXEntityRef<T>(entity);
        }
        public static implicit operator T(DXEntityRef<T> reference)
        {
            return reference.Entity;
        }
        /// <summary>Compares the referenced entity (so `reference != null` tells whether it points at an entity).</summary>
        public static bool operator ==(DXEntityRef<T> reference, T entity)
        {
            return reference.Entity == entity;
        }
        public static bool operator !=(DXEntityRef<T> reference, T entity)
        {
            return reference.Entity != entity;
        }
        public override bool Equals(object obj)
        {
            if (obj is DXEntityRef<T> other)
                return other.IDEntity == IDEntity;
            return ReferenceEquals(obj, Entity);
        }
        public override int GetHashCode()
        {
            return IDEntity.GetHashCode();
        }
    }
}
