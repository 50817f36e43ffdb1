/*
 * Byte-backed damage kinds, with None at 0 and eight kinds at 1 to 8.
 */
namespace ZX
{
	public enum ZXDamageType : byte
	{
		None,
		Shot,
		Arrow,
		Fire,
		ZombieClaw,
		ZombieVenom,
		Melee,
		Shock,
		Water
	}
}
