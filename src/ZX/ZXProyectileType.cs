/*
 * Seven byte-backed projectile kinds, from None at 0 to Grenade at 6.
 */
namespace ZX
{
	public enum ZXProyectileType : byte
	{
		None,
		Arrow,
		TestBall,
		Missile,
		Venom,
		BigArrow,
		Grenade
	}
}
