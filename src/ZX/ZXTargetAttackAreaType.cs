namespace ZX
{
	/// <summary>
	/// Byte-backed area shapes: Cone kinds take 3 to 10 and Arc kinds 11 to 15, with Arc270 first.
	/// </summary>
	public enum ZXTargetAttackAreaType : byte
	{
		None,
		Point,
		Circle,
		Cone20,
		Cone30,
		Cone45,
		Cone60,
		Cone90,
		Cone120,
		Cone150,
		Cone180,
		Arc270,
		Arc90,
		Arc120,
		Arc150,
		Arc180
	}
}
