/*
 * Declares a sealed command class with just an empty constructor.
 */
namespace ZX.Commands
{
	sealed class SoldierRegularAttackVeteran : ZXCommand
	{
        public SoldierRegularAttackVeteran()
        { }
    }
}
