/*
 * Byte-backed resources: None is 0, then 10 to 120 in steps of ten.
 */
namespace ZX
{
	public enum ZXTerrainResourceType : byte
	{
		None,
		Sea = 10,
		Earth = 20,
		Grass = 30,
		Stone = 40,
		Iron = 50,
		Oil = 60,
		Gold = 70,
		Road = 80,
		Wood = 90,
		Mountain = 100,
		GenericNotBuildable = 110,
		Railway = 120
	}
}
