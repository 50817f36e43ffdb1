/*
 * A human army unit with a selection area factor of 1.3 and high pathfinding priority.
 */
namespace ZX.Entities
{
    internal sealed class Mutant : HumanArmyUnit
    {
        public Mutant()
        {
        }

        public override float SelectorAreaFactor => 1.3f;

        public override bool HighPriorityPathfinding => true;
    }
}
