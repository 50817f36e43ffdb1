// Stand-in for the DXVision engine: a saved reference to an entity, kept by id and resolved through the current level.
namespace DXVision
{
    public struct DXEntityRef
    {
        DXEntity entity;

        public DXEntityRef(DXEntity entity)
        {
            this.entity = entity;
            IDEntity = entity?.ID ?? 0ul;
        }

        public ulong IDEntity { get; set; }

        [Serialization.ExcludeFromSerialization]
        public DXEntity Entity
        {
            get
            {
                if (entity == null && IDEntity != 0ul)
                    entity = DXLevel.Current?.Engine_GetEntity(IDEntity);
                return entity;
            }
            set
            {
                entity = value;
                IDEntity = value?.ID ?? 0ul;
            }
        }

        public bool HasValue { get { return Entity != null; } }

        public static implicit operator DXEntityRef(DXEntity entity)
        {
            return new DXEntityRef(entity);
        }
        public static implicit operator DXEntity(DXEntityRef reference)
        {
            return reference.Entity;
        }
    }
}
