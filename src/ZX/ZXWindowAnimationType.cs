/*
 * Window animations: None is 0, Blend 1 and FromBottomSlow 2.
 */
namespace ZX
{
	public enum ZXWindowAnimationType
	{
		None,
		Blend,
		FromBottomSlow
	}
}
