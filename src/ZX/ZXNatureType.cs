/*
 * Five byte-backed nature kinds, from None at 0 to Ornament at 4.
 */
namespace ZX
{
	public enum ZXNatureType : byte
	{
		None,
		Empire,
		Zombie,
		Scavenger,
		Ornament
	}
}
