/*
 * Byte-backed type whose only member is None, at 0.
 */
namespace ZX
{
	public enum ZXTProyectileEffectType : byte
	{
		None
	}
}
