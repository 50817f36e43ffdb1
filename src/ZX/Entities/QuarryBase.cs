/*
 * Abstract building layer between Building and Quarry with an empty constructor.
 */
namespace ZX.Entities
{
    internal abstract class QuarryBase : Building
    {
        protected QuarryBase()
            : base()
        {
        }
    }
}
