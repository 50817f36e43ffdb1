/*
 * Survival difficulty levels, with None at -1 before Easy at 0.
 */
namespace ZX.GameSystems
{
	internal enum ZXSurvivalDifficultyType
	{
		None = -1,
		Easy,
		Accesible,
		Challenging,
		Brutal
	}
}
