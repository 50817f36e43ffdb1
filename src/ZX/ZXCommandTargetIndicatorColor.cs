/*
 * Byte-backed indicator colors, with Green at 0 and Red at 1.
 */
namespace ZX
{
	public enum ZXCommandTargetIndicatorColor : byte
	{
		Green,
		Red
	}
}
