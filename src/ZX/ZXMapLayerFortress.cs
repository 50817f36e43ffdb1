/*
 * Nine fortress layer pieces, from None at 0 to CollapsedWall at 8.
 */
namespace ZX
{
	public enum ZXMapLayerFortress
	{
		None,
		WallSolid,
		WallWithBars,
		WallLowWithBars,
		Cross,
		HighCross,
		Gate,
		PillarLight,
		CollapsedWall
	}
}
