/*
 * Zombie layer entries from None at 0 to Chubbies3 at 24; most groups have three levels, Powerful
 * two and Ultra one.
 */
namespace ZX
{
	public enum ZXMapLayerZombies
	{
		None,
		Weak1,
		Weak2,
		Weak3,
		Runners1,
		Runners2,
		Runners3,
		Medium1,
		Medium2,
		Medium3,
		Strong1,
		Strong2,
		Strong3,
		Powerful1,
		Powerful2,
		Ultra1,
		Harpies1,
		Harpies2,
		Harpies3,
		Venoms1,
		Venoms2,
		Venoms3,
		Chubbies1,
		Chubbies2,
		Chubbies3
	}
}
