/*
 * Building whose right-click default is the first SetRallyPoint command found, except in the
 * designer where it returns null so no command is given. Its selector area factor is 1.5.
 */
using DXVision;
using ZX.Commands;

namespace ZX.Entities
{
    /// <summary>
    /// Represents a building with a Unit produced/available inside.
    /// </summary>
    abstract class UnitsBuilding : Building
    {
        protected UnitsBuilding()
        {
        }

        public override ZXCommand DefaultCommandWithRightClick
        {
            get
            {
                if (DXGame.IsInDesigner)
                    return null;

                return ZXCommand.FindFirstCommand<SetRallyPoint>();
            }
        }

        public override float SelectorAreaFactor
        {
            get
            {
                return 1.5f;
            }
        }
    }
}
