/*
 * Supplies the constant tuning values for the Apocalypse difficulty through overrides of
 * ZXCampaignDifficulty. Among the difficulties shown, it is the only one that overrides both
 * swarm-speed factors.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Apocalypse : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Apocalypse() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Apocalypse; } }

        /// <summary>
        /// 8 is the highest score factor of the levels shown, thirty-two times Easy's 0.25.
        /// </summary>
        public override float ScoreFactor { get { return 8; } }

        /// <summary>
        /// Each enumeration yields four freshly built modificators, twice as many as Easy,
        /// Accessible, Challenging and Hard provide.
        /// </summary>
        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                yield return new ZXParameterModificator(StringTable.Lookup(-474439368));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431781));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431750));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431869));
            }
        }

        /// <summary>
        /// Uses the same 0.80 duration factor as Nightmare but raises swarm size to 2.50 and
        /// infected power to 2, where Nightmare has 1.50 for both.
        /// </summary>
        public override float FactorMissionDuration { get { return 0.80f; } }
        public override float FactorSwarmSize { get { return 2.50f; } }
        public override float FactorPowerInfectedOnMap { get { return 2f; } }
        public override float FactorLifeOfInfectedInCapsules { get { return 1.0f; } }
        public override float FactorSwarmAttackMissionSize { get { return 1.20f; } }

        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 8; } }


        /// <summary>
        /// A colony-mission swarm speed of 2 is well above Nightmare's 1.3 and Brutal's 1.10.
        /// </summary>
        public override float FactorSwamSpeedOnColonyMissions { get { return 2f; } }
        public override float FactorSwamSpeedOnSwarmMissions { get { return 1.30f; } }
    }
}
