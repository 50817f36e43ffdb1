/*
 * Relic bonus collected on contact by a nearby unit. Its image is whatever the attached
 * random-image component currently holds, and its description shows the configured text followed
 * by the quantity.
 */
using System;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    internal sealed class PickableRelic : PickableBonus
    {
        public PickableRelic()
        {
        }

        public PickableRelic(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
            return GetComponent<DXComponentRandomImage>().CurrentProjectImage;
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();

        public override String Description
        {
            get
            {
                // This skips PickableItem's fallback to the largest default amount; a null
                // Quantity formats as an empty value in the string.
                return GetDefaultParams().Description + StringTable.Lookup(-474387215) + String.Format(Translate(StringTable.Lookup(-474373401)), Quantity);
            }
        }
    }
}
