/*
 * Static holder of ApplyDifficulty, whose body is empty.
 */
using DXVision ;
using DXVision.Serialization ;

using ZX ;
using ZX.Entities ;
using ZX.GameSystems ;

internal static class DifficultyConfig
{
	public static void
		ApplyDifficulty(ZXDifficultyMode mode)
	{
	}
}
