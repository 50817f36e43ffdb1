/*
 * Supplies the constant tuning values for the Nightmare difficulty through overrides of
 * ZXCampaignDifficulty. It ranks between Brutal and Apocalypse by score factor.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Nightmare : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Nightmare() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Nightmare; } }

        /// <summary>
        /// A score factor of 5 lies between Brutal's 3 and Apocalypse's 8.
        /// </summary>
        public override float ScoreFactor { get { return 5; } }

        /// <summary>
        /// Yields four new modificators on each enumeration, built from string-table entries in
        /// this order.
        /// </summary>
        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                yield return new ZXParameterModificator(StringTable.Lookup(-474431744));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431709));
                yield return new ZXParameterModificator(StringTable.Lookup(-474432318));
                yield return new ZXParameterModificator(StringTable.Lookup(-474432279));
            }
        }

        public override float FactorMissionDuration { get { return 0.80f; } }
        /// <summary>
        /// Swarm size and infected power at 1.50 are higher than Brutal's 1.25 and lower than
        /// Apocalypse's values. Capsule life is 1.0, the same as on Apocalypse.
        /// </summary>
        public override float FactorSwarmSize { get { return 1.50f; } }
        public override float FactorPowerInfectedOnMap { get { return 1.50f; } }
        public override float FactorLifeOfInfectedInCapsules { get { return 1.0f; } }
        public override float FactorSwarmAttackMissionSize { get { return 1.15f; } }

        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 8; } }


        /// <summary>
        /// Colony-mission swarm speed is 1.3, while swarm-mission speed comes from the base class.
        /// </summary>
        public override float FactorSwamSpeedOnColonyMissions { get { return 1.3f; } }
    }
}
