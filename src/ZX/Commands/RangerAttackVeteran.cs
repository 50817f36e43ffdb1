/*
 * Declares a sealed command class whose body is only an empty constructor.
 */
namespace ZX.Commands
{
    sealed class RangerAttackVeteran : ZXCommand
    {
        #region Overrides. Proiedades

        public RangerAttackVeteran() { }

        #endregion
    }
}
