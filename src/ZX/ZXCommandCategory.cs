/*
 * Byte-backed command categories; the values 4, 5, 9 and 10 have no name.
 */
namespace ZX
{
	public enum ZXCommandCategory : byte
	{
		None = 0,
		Colonists = 1,
		Resources = 2,
		Energy = 3,
		Industry = 6,
		Military = 7,
		Deffense = 8,
		Bonus = 11,
		Wonders = 12
	}
}
