/*
 * Radar tower that only inherits its behaviour from VigilanceTower.
 */
namespace ZX.Entities
{
    internal sealed class RadarTower : VigilanceTower
    {
        public RadarTower()
            : base()
        {
        }
    }
}
