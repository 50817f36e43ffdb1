/*
 * Thirteen event sound moods numbered from None at 0 in declared order.
 */
namespace ZX
{
	public enum ZXCustomEventSoundType
	{
		None,
		Positive,
		Negative,
		Informative,
		Fun,
		Sad,
		Crazy,
		Tension,
		Mystery,
		Scary,
		Apocalyptic,
		Celebration,
		NewMajor
	}
}
