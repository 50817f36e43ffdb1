/*
 * Byte-backed special effects: Death is 0 and Bleed is 1.
 */
namespace ZX
{
	public enum ZXSpecialEffect : byte
	{
		Death,
		Bleed
	}
}
