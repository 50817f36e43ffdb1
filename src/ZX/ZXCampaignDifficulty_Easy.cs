/*
 * Supplies the constant tuning values for the Easy difficulty, the lowest score factor among the
 * levels shown.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Easy : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Easy() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Easy; } }

        /// <summary>
        /// 0.25 is a quarter of Challenging's score factor and half of Accessible's.
        /// </summary>
        public override float ScoreFactor { get { return 0.25f; } }

        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                // Yields two new modificators each time the sequence is enumerated.
                yield return new ZXParameterModificator(StringTable.Lookup(-474431606));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431577));
            }
        }

        public override float FactorMissionDuration { get { return 1.20f; } }
        /// <summary>
        /// Factors of 0.33 are half of Accessible's 0.66 and about a third of Challenging's 1.
        /// </summary>
        public override float FactorSwarmSize { get { return 0.33f; } }
        public override float FactorSwarmAttackMissionSize { get { return 0.33f; } }
        public override float FactorPowerInfectedOnMap { get { return 0.33f; } }
        public override float FactorLifeOfInfectedInCapsules { get { return 0.3f; } }

        /// <summary>
        /// 7 seconds is the only blink interval shown that differs from 8.
        /// </summary>
        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 7; } }


        /// <summary>
        /// Easy slows swarm missions to 0.8, below Accessible's 0.9, and leaves colony-mission
        /// speed to the base class.
        /// </summary>
        public override float FactorSwamSpeedOnSwarmMissions { get { return 0.8f; } }
    }
}
