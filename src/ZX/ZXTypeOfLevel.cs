/*
 * Byte-backed level types: Exterior is 0 and Interior is 1.
 */
namespace ZX
{
	public enum ZXTypeOfLevel : byte
	{
		Exterior,
		Interior
	}
}
