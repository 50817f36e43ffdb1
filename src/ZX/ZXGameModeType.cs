/*
 * Byte-backed game modes: Survival is 0, CustomLevel 1 and Campaign 2.
 */
namespace ZX
{
	public enum ZXGameModeType : byte
	{
		Survival,
		CustomLevel,
		Campaign
	}
}
