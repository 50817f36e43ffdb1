/*
 * Eight byte-backed target kinds, from None at 0 to Area at 7.
 */
namespace ZX
{
	public enum ZXTypeOfCommandTarget : byte
	{
		None,
		Entity,
		EntityOrPosition,
		Cell,
		Position,
		DistributedPosition,
		CellArea,
		Area
	}
}
