/*
 * Byte-backed behaviours: None is 0, then eight BH kinds at 1 to 8.
 */
namespace ZX
{
	public enum ZXTypeOfBehaviour : byte
	{
		None,
		BHAttackTower,
		BHCitizen,
		BHRunner,
		BHRaven,
		BHSoldier,
		BHZombie,
		BHZombieGiant,
		BHRat
	}
}
