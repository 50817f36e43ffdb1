/*
 * Capture sizes whose values, 4, 16, 64 and 256, each quadruple the previous one.
 */
namespace ZX
{
	public enum ZXScreenCaptureSizeType
	{
		C2K = 4,
		C4K = 16,
		C8K = 64,
		C16K = 256
	}
}
