using DXVision;

using ZX.WorldStuff;
using ZX.Entities;
using ZX.GUIObjects;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// Command with no overrides; all behaviour comes from ZXCommand.
	/// </summary>
	sealed class ShockingTowerAttack : ZXCommand
	{
		#region Overrides. Proiedades

        public ShockingTowerAttack() { }

        #endregion
	}
}
