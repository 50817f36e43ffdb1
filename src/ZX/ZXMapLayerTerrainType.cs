/*
 * Terrain kinds from 0 to 6, with None at -1 declared mid-list; Accesible follows FortressFloorA
 * as 6.
 */
namespace ZX
{
	public enum ZXMapLayerTerrainType
	{
		Earth,
		Water,
		Grass,
		Sky,
		Abyss,
		None = -1,
		FortressFloorA = 5,
		Accesible
	}
}
