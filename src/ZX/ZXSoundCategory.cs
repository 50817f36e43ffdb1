/*
 * Six sound categories, from Interface at 0 to Notifications at 5.
 */
namespace ZX
{
	public enum ZXSoundCategory
	{
		Interface,
		Music,
		Ambient,
		Effects,
		UnitVoices,
		Notifications
	}
}
