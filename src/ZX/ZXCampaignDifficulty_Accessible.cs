/*
 * Supplies the constant tuning values for the Accessible campaign difficulty by overriding
 * ZXCampaignDifficulty members. Every getter returns a fixed value and keeps no state.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Accessible : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Accessible() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Accesible; } }

        /// <summary>
        /// 0.50 is half of Challenging's score factor of 1 and double Easy's 0.25.
        /// </summary>
        public override float ScoreFactor { get { return 0.50f; } }

        /// <summary>
        /// As an iterator, each enumeration runs the body again and builds two new modificators
        /// from string-table entries, always in this order.
        /// </summary>
        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                yield return new ZXParameterModificator(StringTable.Lookup(-474439297));
                yield return new ZXParameterModificator(StringTable.Lookup(-474439399));
            }
        }

        public override float FactorMissionDuration { get { return 1.10f; } }
        /// <summary>
        /// The swarm and infected factors of 0.66 are two thirds of Challenging's 1. Capsule life
        /// is halved, and mission duration at 1.10 runs ten percent above Challenging's.
        /// </summary>
        public override float FactorSwarmSize { get { return 0.66f; } }
        public override float FactorSwarmAttackMissionSize { get { return 0.66f; } }
        public override float FactorPowerInfectedOnMap { get { return 0.66f; } }
        public override float FactorLifeOfInfectedInCapsules { get { return 0.50f; } }

        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 8; } }


        /// <summary>
        /// Only the swarm-mission speed is overridden here, so FactorSwamSpeedOnColonyMissions
        /// keeps the base class value.
        /// </summary>
        public override float FactorSwamSpeedOnSwarmMissions { get { return 0.9f; } }
    }
}
