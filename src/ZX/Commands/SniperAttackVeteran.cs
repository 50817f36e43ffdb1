/*
 * Declares a sealed command class containing only an empty constructor.
 */
namespace ZX.Commands
{
    sealed class SniperAttackVeteran : ZXCommand
    {

        #region Overrides. Proiedades

        public SniperAttackVeteran() { }

        #endregion
    }
}
