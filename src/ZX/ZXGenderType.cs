/*
 * Byte-backed gender values: Male is 0 and Female is 1.
 */
namespace ZX
{
	public enum ZXGenderType : byte
	{
		Male,
		Female
	}
}
