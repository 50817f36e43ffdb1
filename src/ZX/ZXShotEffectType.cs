/*
 * Eleven shot effects, from None at 0 to HB at 10.
 */
namespace ZX
{
	public enum ZXShotEffectType
	{
		None,
		Soldier_A,
		Sniper,
		Lucifer,
		Titan,
		Thanatos,
		Executor,
		MachineGun,
		MachineFire,
		HA,
		HB
	}
}
