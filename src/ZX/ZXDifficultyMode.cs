/*
 * Byte-backed difficulty modes: Easy is 0, Normal 1 and Hard 2.
 */
namespace ZX
{
	public enum ZXDifficultyMode : byte
	{
		Easy,
		Normal,
		Hard
	}
}
