/*
 * Nest sizes: None is 0, Small 1, Medium 2 and Big 5.
 */
namespace ZX
{
	public enum ZXInfectionNestSize
	{
		None,
		Small,
		Medium,
		Big = 5
	}
}
