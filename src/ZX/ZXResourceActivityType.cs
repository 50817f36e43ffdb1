/*
 * Seven byte-backed activities, from None at 0 to OilExtraction at 6.
 */
namespace ZX
{
	public enum ZXResourceActivityType : byte
	{
		None,
		Hunting,
		Farming,
		Fishing,
		WoodCutting,
		Mining,
		OilExtraction
	}
}
