using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
    /// <summary>
    /// Represents a Vigilance Building.
    /// </summary>
    abstract class VigilanceTower : Building
    {
        /// <summary>
        /// Base class for watch and defence buildings.
        /// </summary>
        protected VigilanceTower()
        {
        }
    }
}
