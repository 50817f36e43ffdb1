/*
 * Six object layer kinds, from None at 0 to MineralIron at 5.
 */
namespace ZX
{
	public enum ZXMapLayerObjectType
	{
		None,
		Mountain,
		Tree,
		MineralGold,
		MineralStone,
		MineralIron
	}
}
