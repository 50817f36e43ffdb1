using DXVision;

namespace ZX
{
    // Used to define the percentage of zombie population with respect to its default one.
    public enum ZXZombiePopulationType : byte
    {
        /// <summary>
        /// Values are percentages, so 50 halves the default population; byte storage caps values at
        /// 255.
        /// </summary>
        VeryLow =  50,
        Low =      80,
        Normal =   100,
        High =     120
    }
}
