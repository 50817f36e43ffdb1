/*
 * Defines the campaign difficulty levels as subclasses of an abstract base, with one shared
 * instance of each held in a static dictionary keyed by difficulty type. Each level must supply
 * its type and score factor and may override the default multipliers, parameter modifiers and
 * blink interval. The current difficulty comes from the campaign state's DefaultDifficulty, or is
 * null when there is no campaign state.
 */
using System.Collections.Generic;

namespace ZX
{
    internal abstract class ZXCampaignDifficulty
    {
        public static Dictionary<ZXCampaignDifficultyType, ZXCampaignDifficulty> Difficulties = new Dictionary<ZXCampaignDifficultyType, ZXCampaignDifficulty>
        {
            { ZXCampaignDifficultyType.Easy,      new ZXCampaignDifficulty_Easy() },
            { ZXCampaignDifficultyType.Accesible, new ZXCampaignDifficulty_Accessible() },
            { ZXCampaignDifficultyType.Challenging, new ZXCampaignDifficulty_Challenging() },
            { ZXCampaignDifficultyType.Hard,      new ZXCampaignDifficulty_Hard() },
            { ZXCampaignDifficultyType.Brutal,    new ZXCampaignDifficulty_Brutal() },
            { ZXCampaignDifficultyType.Nightmare, new ZXCampaignDifficulty_Nightmare() },
            { ZXCampaignDifficultyType.Apocalypse, new ZXCampaignDifficulty_Apocalypse() }
        };

        public static ZXCampaignDifficulty GetCurrentDifficulty() { return ZXCampaignState.CurrentCampaignState()?.DefaultDifficulty; }


        public abstract ZXCampaignDifficultyType DifficultyType { get; }

        /// <summary>
        /// The display name is the localized text for the enum member's name.
        /// </summary>
        public virtual string Name => GameMain.Localize(DifficultyType.ToString());

        public abstract float ScoreFactor { get; }

        /// <summary>
        /// No modifiers by default; the iterator yields an empty sequence.
        /// </summary>
        public virtual IEnumerable<ZXParameterModificator> Mods
        {
            get
            {
                yield break;
            }
        }

        public virtual float FactorMissionDuration => 1f;

        /// <summary>
        /// Unlike the other float factors here, which default to 1, this one defaults to 0.6.
        /// </summary>
        public virtual float FactorLifeOfInfectedInCapsules => 0.6f;

        public virtual float FactorSwarmSize => 1f;

        public virtual float FactorSwarmAttackMissionSize => 1f;

        public virtual float FactorPowerInfectedOnMap => 1f;

        public virtual int NBlinkIntervalSecondsForInteractiveObjects => 6;

        public virtual float FactorSwamSpeedOnColonyMissions => 1f;

        public virtual float FactorSwamSpeedOnSwarmMissions => 1f;
    }
}
