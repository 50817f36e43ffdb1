/*
 * Supplies the constant tuning values for the Challenging difficulty. Most of its factors equal 1,
 * so the other levels can be read as multiples of these values.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZX
{
    sealed class ZXCampaignDifficulty_Challenging : ZXCampaignDifficulty
    {
        public ZXCampaignDifficulty_Challenging() : base()
        {
        }

        public override ZXCampaignDifficultyType DifficultyType { get { return ZXCampaignDifficultyType.Challenging; } }

        /// <summary>
        /// The score factor of 1 is the midpoint of the scale, with Easy at 0.25 below it and
        /// Apocalypse at 8 above.
        /// </summary>
        public override float ScoreFactor { get { return 1; } }

        public override IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                // Yields two new modificators on each enumeration.
                yield return new ZXParameterModificator(StringTable.Lookup(-474431544));
                yield return new ZXParameterModificator(StringTable.Lookup(-474431509));
            }
        }

        public override float FactorMissionDuration { get { return 1f; } }
        public override float FactorSwarmSize { get { return 1f; } }
        public override float FactorSwarmAttackMissionSize { get { return 1f; } }
        public override float FactorPowerInfectedOnMap { get { return 1f; } }
        /// <summary>
        /// Capsule life at 0.7 is the only factor below 1 on this level.
        /// </summary>
        public override float FactorLifeOfInfectedInCapsules { get { return 0.7f; } }

        /// <summary>
        /// Neither swarm-speed factor is overridden, so both keep the base class values.
        /// </summary>
        public override int NBlinkIntervalSecondsForInteractiveObjects { get { return 8; } }
    }
}
