/*
 * Eleven notification kinds, from None at 0 to TrainArrival at 10.
 */
namespace ZX
{
	public enum ZXNotificationType
	{
		None,
		UnitsAttacked,
		ResearchCompeted,
		NewUnitsAvailable,
		NewTechnologiesAvailable,
		NewBuildingsAvailable,
		InfectedAttackingWalls,
		InfectedAttackingBuildings,
		BuildingsInfected,
		BuildingCompeted,
		TrainArrival
	}
}
