/*
 * Six map event kinds, from None at 0 to TrainArrival at 5.
 */
namespace ZX
{
	public enum ZXMapEventType
	{
		None,
		UnitsAttacked,
		WallsAttacked,
		ColonyAttacked,
		BuildingsInfected,
		TrainArrival
	}
}
