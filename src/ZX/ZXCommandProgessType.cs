/*
 * Four byte-backed progress kinds, numbered 0 to 3 in declared order.
 */
namespace ZX
{
	public enum ZXCommandProgessType : byte
	{
		Inmediate,
		Continuos,
		Progressive,
		UntilFinish
	}
}
