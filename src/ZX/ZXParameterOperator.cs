/*
 * Five operators, from Equal at 0 to Divide at 4, in declared order.
 */
namespace ZX
{
	public enum ZXParameterOperator
	{
		Equal,
		Add,
		Substract,
		Multiply,
		Divide
	}
}
