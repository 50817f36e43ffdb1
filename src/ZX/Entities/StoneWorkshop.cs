/*
 * Building subtype with only a constructor and no behaviour of its own.
 */
namespace ZX.Entities
{
    internal sealed class StoneWorkshop : Building
    {
        public StoneWorkshop() { }
    }
}
