/*
 * Byte-backed level end states: Playing is 0, Won 1 and Lost 2.
 */
namespace ZX
{
	public enum ZXLevelEndStatusType : byte
	{
		Playing,
		Won,
		Lost
	}
}
