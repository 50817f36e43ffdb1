/*
 * Only member: Swarn, at 0.
 */
namespace ZX
{
	public enum ZXMiniMapIndicatorIcon
	{
		Swarn
	}
}
