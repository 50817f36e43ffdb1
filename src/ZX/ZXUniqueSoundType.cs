/*
 * Sound kinds: Event is 0, EntityVoice 1 and Building 2.
 */
namespace ZX
{
	public enum ZXUniqueSoundType
	{
		Event,
		EntityVoice,
		Building
	}
}
