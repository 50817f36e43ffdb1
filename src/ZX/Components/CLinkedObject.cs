/*
 * Keeps other scene objects and entities following this entity's position. Callers fill the lists
 * returned by GetLinkedObjects and GetLinkedEntities, or replace them through the setters. Every
 * update moves each linked item to the entity's position and drops items that have left the scene.
 * Both lists are emptied on reset and when the entity leaves the scene.
 */
using DXVision;
using System.Collections.Generic;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    /// Этот компонент позволит объектам, созданным в здании перемещаться вместе с ним, даже если они будут расположены не на внутренней карте здания
    /// </summary>
    class CLinkedObject : ZXComponent
    {
        List<DXObject> linkedObjects = new List<DXObject>();
        List<DXEntity> linkedEntities = new List<DXEntity>();
        public override string Description => "Export, join or import object to container";

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        public List<DXObject> GetLinkedObjects()
        {
            // Returns the live list, so items a caller adds are picked up on the next update.
            return linkedObjects;
        }
        public void SetLinkedObjects(List<DXObject> value)
        {
            linkedObjects = value;
        }

        public List<DXEntity> GetLinkedEntities()
        {
            return linkedEntities;
        }
        public void SetLinkedEntities(List<DXEntity> value)
        {
            linkedEntities = value;
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += OnUpdate;
        }

        void OnUpdate()
        {
            // Walks backwards so that RemoveAt does not skip the element after a removed one.
            for (int i = linkedObjects.Count - 1; i >= 0; i--)
            {
                DXObject linkedObject = linkedObjects[i];
                // Objects whose Scene is null are dropped rather than moved.
                if (linkedObject.Scene == null)
                    linkedObjects.RemoveAt(i);
                else
                    linkedObject.Center = Entity.Position;
            }

            for (int i = linkedEntities.Count - 1; i >= 0; i--)
            {
                DXEntity linkedEntity = linkedEntities[i];
                // Entities no longer in the scene are dropped; the others are placed at the
                // entity's position.
                if (!linkedEntity.InScene)
                    linkedEntities.RemoveAt(i);
                else
                    linkedEntity.Position = Entity.Position;
            }
        }

        protected override void OnReset()
        {
            base.OnReset();
            linkedObjects.Clear();
            linkedEntities.Clear();
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            linkedObjects.Clear();
            linkedEntities.Clear();
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
        }
    }
}
