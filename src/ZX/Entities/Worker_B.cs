/*
 * A sealed colonist type adding nothing beyond its Colonist base.
 */
namespace ZX.Entities
{
    internal sealed class Worker_B : Colonist
    {
        public Worker_B()
        {
        }
    }
}
