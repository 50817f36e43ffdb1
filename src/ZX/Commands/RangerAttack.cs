/*
 * Declares a command class with only an empty constructor and no overrides.
 */
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class RangerAttack : ZXCommand
	{
		 #region Overrides. Proiedades

        public RangerAttack() { }

        #endregion
	}
}
