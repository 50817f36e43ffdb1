/*
 * Supplies the constant tuning values for the Brutal difficulty by overriding ZXCampaignDifficulty
 * members. Its values fall between those of Hard and Nightmare.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Brutal : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Brutal() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Brutal; } }

        /// <summary>
        /// A score factor of 3 sits between Hard's 2 and Nightmare's 5.
        /// </summary>
        public override float ScoreFactor { get { return 3; } }

        /// <summary>
        /// Each enumeration builds four new modificators from string-table entries, in this fixed
        /// order.
        /// </summary>
        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                yield return new ZXParameterModificator(StringTable.Lookup(-474431918));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431923));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431892));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431941));
            }
        }

        /// <summary>
        /// Mission duration at 0.88 is shorter than Hard's 0.95 and longer than Nightmare's 0.80.
        /// Swarm size and infected power of 1.25 lie between Hard's 1.10 and Nightmare's 1.50.
        /// </summary>
        public override float FactorMissionDuration { get { return 0.88f; } }
        public override float FactorSwarmSize { get { return 1.25f; } }
        public override float FactorPowerInfectedOnMap { get { return 1.25f; } }
        public override float FactorLifeOfInfectedInCapsules { get { return 0.9f; } }
        public override float FactorSwarmAttackMissionSize { get { return 1.10f; } }

        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 8; } }


        /// <summary>
        /// Only the colony-mission speed is overridden, so swarm-mission speed comes from the base
        /// class.
        /// </summary>
        public override float FactorSwamSpeedOnColonyMissions { get { return 1.10f; } }
    }
}
