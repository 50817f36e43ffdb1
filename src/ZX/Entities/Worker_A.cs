/*
 * A sealed colonist type adding nothing beyond its Colonist base.
 */
namespace ZX.Entities
{
    internal sealed class Worker_A : Colonist
    {
        public Worker_A()
        {
        }
    }
}
