/*
 * Road layer entries: None is 0 and Highway is 1.
 */
namespace ZX
{
	public enum ZXMapLayerRoad
	{
		None,
		Highway
	}
}
