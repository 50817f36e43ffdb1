/*
 * Supplies help text through a delegate that GetHelp calls on every request. The implicit
 * conversion from ZXHelp wraps a fixed help object: the parameterless constructor's delegate
 * simply returns that stored object.
 */
using System;

namespace ZX
{
    /// <summary>Muestra una ayuda generada desde el evento de la ayuda </summary>
    internal sealed class ZXDynamicHelp : IZXHelp
    {
        private ZXHelp help;

        public ZXDynamicHelp()
        {
            GetHelpMethod = () => help;
        }

        public ZXDynamicHelp(Func<ZXHelp> getHelpMethod)
        {
            GetHelpMethod = getHelpMethod;
        }

        public Func<ZXHelp> GetHelpMethod { get; set; }

        public static implicit operator ZXDynamicHelp(ZXHelp v)
        {
            return new ZXDynamicHelp {help = v};
        }

        public ZXHelp GetHelp()
        {
            return GetHelpMethod();
        }
    }
}
