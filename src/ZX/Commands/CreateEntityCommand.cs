/*
 * Base for commands that create an entity of a configurable type. Setting EntityType derives the
 * command ID, Entity resolves a cached entity from GameMain, and order, category and image come
 * from that entity's default params.
 */
using DXVision;
using System;
using System.Linq;
using ZX.Entities;

namespace ZX.Commands
{
    abstract class CreateEntityCommand : EntityCommand
    {
        #region Fields
        private ZXEntity entity;
        private Type entityType;
        #endregion

        #region Lifecycle
        public CreateEntityCommand()
        {
        }
        #endregion

        #region Properties
        public Type EntityType
        {
            get
            {
                return entityType;
            }
            set
            {
                if (entityType != value)
                {
                    entityType = value;
                    // The ID hashes the concrete command class name together with the type name,
                    // so each class and type pair gets its own ID; it is recomputed only when the
                    // type actually changes.
                    ID = DXHelper_HashCode.From(GetType().Name + StringTable.Lookup(-474412760) + EntityType.Name);
                }
            }
        }

        public override ZXEntity Entity
        {
            get
            {
                // Looked up once, then cached in the field.
                if (entity == null)
                    entity = GameMain.GetInstance().GetEntityFromType(EntityType) as ZXEntity;
                return entity;
            }
        }
        #endregion

        #region CanBeApplied
        public override bool CanStart(ZXEntity entExecuter)
        {
            if (entExecuter == null)
                return false;
            if (!base.CanStart(entExecuter))
                return false;
            if (Entity == null)
                return false;
            // An entity with a requisite command can only be started after that command has been
            // used in the current level.
            if (Entity.GetDefaultParams().CommandRequisite != null && !ZXLevelState.GetCurrent().IsCommandUsed(GameMain.GetInstance().FindCommandByType(Entity.GetDefaultParams().CommandRequisite)))
                return false;
            return true;
        }
        #endregion

        #region Order
        public override int Order
        {
            get
            {
                // Falls back to the base order while no entity resolves.
                if (Entity != null)
                    return Entity.GetDefaultParams().Order;
                return base.Order;
            }
        }
        #endregion

        #region Category
        public override ZXCommandCategory Category
        {
            get
            {
                return Entity.GetDefaultParams().Category;
            }
        }
        #endregion

        #region Displayable
        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return Entity.GetPortraitImage();
        }
        #endregion
    }
}
