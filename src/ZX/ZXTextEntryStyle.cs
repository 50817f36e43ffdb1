/*
 * Four text styles, from Normal at 0 to H2 at 3.
 */
namespace ZX
{
	public enum ZXTextEntryStyle
	{
		Normal,
		Page,
		H1,
		H2
	}
}
