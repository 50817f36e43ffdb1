/*
 * Eleven cursor kinds, from None at 0 to Examine at 10.
 */
namespace ZX
{
	public enum ZXTypeOfCursor
	{
		None,
		Normal,
		Invalid,
		WriteText,
		Wait,
		Target,
		Pick,
		Enter,
		Exit,
		Gear,
		Examine
	}
}
