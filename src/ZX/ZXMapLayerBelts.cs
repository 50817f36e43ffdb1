/*
 * Belt layer entries: None is 0, Belt 1 and Terminator 2.
 */
namespace ZX
{
	public enum ZXMapLayerBelts
	{
		None,
		Belt,
		Terminator
	}
}
