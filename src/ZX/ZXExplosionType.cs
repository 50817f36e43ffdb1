/*
 * Explosion kinds numbered 0 to 9, then three Big kinds at 100 to 102.
 */
namespace ZX
{
	public enum ZXExplosionType
	{
		None,
		WoodMedium,
		StoneMedium,
		BloodMedium,
		FireMedium,
		Venom,
		Debris,
		MachineGun,
		ExplosionSmallFire,
		ExplosionInfectedCapsule,
		WoodBig = 100,
		StoneBig,
		WoodAndStoneBig
	}
}
