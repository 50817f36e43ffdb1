/*
 * Weather effects: None is 0, Rainy 1 and Snowy 2.
 */
namespace ZX
{
	public enum ZXWeatherEffectType
	{
		None,
		Rainy,
		Snowy
	}
}
