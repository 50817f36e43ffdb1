/*
 * Switches energy-dependent buildings off while the level's energy balance is negative. The check
 * runs on update iterations where IsIAIterationModule(20) holds, and on every tenth render
 * iteration while the game is paused.
 */
using System.Linq;
using DXVision;

namespace ZX.Entities
{
    internal sealed class SystemForBuildings : IDXSystem
    {
        void IDXSystem.System_OnDispose() { }
        void IDXSystem.System_OnLoad() { }

        void EvaluateIsBuildingWorking()
        {
            if (ZXLevelState.GetCurrent() == null)
                return;
            int energy = ZXLevelState.GetCurrent().CalculateExcessEnergy();
            // Largest consumers go first; e.g. an excess of -5 with needs 4, 3, 2 disables the
            // first two (-1, then 2) and keeps the third running.
            foreach (var item in DXGame.Current.EntitiesOfType<Building>().Where(a => a.GetDefaultParams().DisableWithoutEnergy).OrderByDescending(a => a.GetDefaultParams().EnergyNeeded))
            {
                if (energy < 0)
                {
                    item.DisabledByNoEnoughEnergy = true;
                    energy += item.GetDefaultParams().EnergyNeeded;
                    item.RefreshEnabledState();
                }
                else
                {
                    item.DisabledByNoEnoughEnergy = false;
                    item.RefreshEnabledState();
                }
            }
        }

        void IDXSystem.System_OnStartUpdate()
        {
            if (DXGame.Current.IsIAIterationModule(20))
                EvaluateIsBuildingWorking();

        }
        void IDXSystem.System_OnFinishUpdate() { }

        void IDXSystem.System_OnStartFrame()
        {
            if (GameMain.GetInstance().Paused && DXScene.Current.Render_Iteration % 10 == 0)
                EvaluateIsBuildingWorking();
        }
        void IDXSystem.System_OnFinishFrame() { }

        void IDXSystem.System_OnSetCamera() { }
        void IDXSystem.System_OnWorldCreated() { }
        void IDXSystem.System_OnWorldAddedToScene() { }
        void IDXSystem.System_OnWorldRemovedFromScene() { }
    }
}
