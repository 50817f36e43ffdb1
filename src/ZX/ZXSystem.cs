/*
 * Base class for game systems: gives access to the current game and an empty scene hook that
 * subclasses can override.
 */
using DXVision;

namespace ZX
{
	abstract class ZXSystem : DXSystem
	{
		public ZXGame Game { get { return ZXGame.Current; } }

		public virtual void ShowScene() { }
	}
}
