// Stand-in for the DXVision engine: a blur amount given to an object's Blur.
namespace DXVision
{
    public sealed class DXBlurEffect
    {
        internal float Amount { get; }

        public DXBlurEffect(float amount)
        {
            Amount = amount;
        }

        public static implicit operator float(DXBlurEffect effect) => effect == null ? 0f : effect.Amount;
    }
}
