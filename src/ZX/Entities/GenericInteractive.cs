/*
 * An interactive entity with no minimap colour whose default component list names CSalvable. On
 * entering the scene it also adds CSalvable when CInteractiveObject is already present.
 */
using ZX.Components;
using System.Collections.Generic;

namespace ZX.Entities
{
    internal class GenericInteractive : ZXEntity
    {
        public GenericInteractive()
            : base()
        {
        }
        public override List<System.Type> DefaultComponents
        {
            get
            {
                return new List<System.Type> { typeof(CSalvable) };
            }
        }

        public override System.Drawing.Color? MinimapColor
        {
            get
            {
                return null;
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (HasComponent<CInteractiveObject>())
                AddComponent<CSalvable>();
        }
    }
}
