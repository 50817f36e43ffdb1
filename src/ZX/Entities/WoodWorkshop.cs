/*
 * A building type that adds nothing beyond its Building base.
 */
namespace ZX.Entities
{
    internal class WoodWorkshop : Building
    {
        // Methods
        public WoodWorkshop()
        {
        }
    }
}
