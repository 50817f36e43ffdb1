/*
 * A building type that adds nothing to Building beyond its constructor.
 */
namespace ZX.Entities
{
    internal sealed class Bank : Building
    {
        public Bank()
        {                                       
        }
    }
}
