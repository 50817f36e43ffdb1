/*
 * Byte-backed priorities: Nearest is 0, Strongest 1 and Weakest 2.
 */
namespace ZX
{
	public enum ZXTargetPriorityType : byte
	{
		Nearest,
		Strongest,
		Weakest
	}
}
