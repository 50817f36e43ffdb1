/*
 * Command type with no overrides; ZXCommand supplies all its behavior.
 */
using System.Drawing.Imaging;

using DXVision;

using ZX.Entities;

namespace ZX.Commands
{
    sealed class HAAttack : ZXCommand
    {
        public HAAttack()
            : base()
        {
        }
    }
}
