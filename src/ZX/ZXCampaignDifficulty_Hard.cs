/*
 * Supplies the constant tuning values for the Hard difficulty by overriding ZXCampaignDifficulty
 * members, one step above Challenging.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Hard : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Hard() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Hard; } }

        /// <summary>
        /// A score factor of 2 doubles Challenging's 1.
        /// </summary>
        public override float ScoreFactor { get { return 2; } }

        /// <summary>
        /// Each enumeration creates two new modificators from string-table entries, in this order.
        /// </summary>
        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                yield return new ZXParameterModificator(StringTable.Lookup(-474431674));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431647));
            }
        }

        /// <summary>
        /// 0.95 shortens missions by five percent relative to Challenging, and swarm size and
        /// infected power rise ten percent to 1.10.
        /// </summary>
        public override float FactorMissionDuration { get { return 0.95f; } }
        public override float FactorSwarmSize { get { return 1.10f; } }
        public override float FactorPowerInfectedOnMap { get { return 1.10f; } }
        public override float FactorLifeOfInfectedInCapsules { get { return 0.8f; } }
        public override float FactorSwarmAttackMissionSize { get { return 1.05f; } }

        /// <summary>
        /// Neither swarm-speed factor is overridden here.
        /// </summary>
        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 8; } }
    }
}
