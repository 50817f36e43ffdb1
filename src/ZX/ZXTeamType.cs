/*
 * Byte-backed teams where Player is 0 and None sits at 3, not 0.
 */
namespace ZX
{
	public enum ZXTeamType : byte
	{
		Player,
		Zombie,
		NeutralJoinable,
		None,
		Independent
	}
}
