/*
 * Keyboard layouts: Standard is 0, CameraWASD 1 and Custom 2.
 */
namespace ZX
{
	public enum ZXKeyboardLayoutType
	{
		Standard,
		CameraWASD,
		Custom
	}
}
