/*
 * Byte-backed durations with explicit values 80, 100, 120 and 150.
 */
namespace ZX
{
	public enum ZXSurvivalDurationType : byte
	{
		Short = 80,
		Normal = 100,
		Long = 120,
		VeryLong = 150
	}
}
