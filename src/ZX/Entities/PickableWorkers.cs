/*
 * Workers bonus collected on contact with the shared pick sound; PickUp raises the extra workers
 * value by its amount.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableWorkers : PickableBonus
    {
        public PickableWorkers()
        {
        }

        public PickableWorkers(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
            // No project image is supplied for this pickable.
            return null;
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();
    }
}
