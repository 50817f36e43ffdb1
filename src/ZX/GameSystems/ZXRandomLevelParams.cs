/*
 * Holds the settings for a random survival level: seed, size, theme, duration and population
 * factors, difficulty and an optional fixed score factor. From these it derives ScoreFactor and
 * NDaysToWin. CalculateScore combines them with the game state's statistics and the enabled
 * buildings into the final integer score.
 */
using System;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
    internal sealed class ZXRandomLevelParams
    {
        string name;
        /// <summary>
        /// Every new instance takes a fresh seed from the global random source unless Seed is set
        /// afterwards.
        /// </summary>
        int seed = DXRandom.Global.Next();
        int cells = 256;
        ZXMapThemeType theme;
        float factorDuration = 1, factorPopulation = 0.5f;
        ZXSurvivalDifficultyType dificulty = ZXSurvivalDifficultyType.None;
        float? scoreFactorFixed;
        public ZXRandomLevelParams()
        {

        }

        public ZXRandomLevelParams(int seed, int nCells, ZXMapThemeType mapTheme = ZXMapThemeType.None) : this()
        {
            Seed = seed;
            NCells = nCells;
            ThemeType = mapTheme;
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public int Seed
        {
            get
            {
                return seed;
            }
            set
            {
                seed = value;
            }
        }

        public int NCells
        {
            get
            {
                return cells;
            }
            set
            {
                cells = value;
            }
        }

        public ZXMapThemeType ThemeType
        {
            get
            {
                return theme;
            }
            set
            {
                theme = value;
            }
        }
        /// <summary>
        /// Returns null for ZXMapThemeType.None instead of looking up a theme.
        /// </summary>
        public ZXMapTheme GetTheme()
        {
            if (ThemeType != ZXMapThemeType.None)
            {
                return ZXMapTheme.GetThemes()[ThemeType];
            }
            return null;
        }
        public float FactorGameDuration
        {
            get
            {
                return factorDuration;
            }
            set
            {
                factorDuration = value;
            }
        }

        public float FactorZombiePopulation
        {
            get
            {
                return factorPopulation;
            }
            set
            {
                factorPopulation = value;
            }
        }

        public ZXSurvivalDifficultyType DifficultyType
        {
            get
            {
                return dificulty;
            }
            set
            {
                dificulty = value;
            }
        }

        public float? ScoreFactorFixed
        {
            get
            {
                return scoreFactorFixed;
            }
            set
            {
                scoreFactorFixed = value;
            }
        }

        /// <summary>
        /// A fixed factor, when set, skips the formula but is still rounded. Reading this property
        /// with theme None changes ThemeType to BR as a side effect.
        /// </summary>
        public float ScoreFactor
        {
            get
            {
                float result = 0;
                if (ScoreFactorFixed.HasValue)
                {
                    result = ScoreFactorFixed.Value;
                }
                else
                {
                    if (ThemeType == ZXMapThemeType.None)
                    {
                        ThemeType = ZXMapThemeType.BR;
                    }
                    var mapTheme = ZXMapTheme.GetThemes()[ThemeType];
                    float score_theme = mapTheme.ScoreFactor;

                    float factorpop = 0;
                    // Example with population 0.5: 0.3 + 0 + 0 = 0.3. With 1.5, the upper branch
                    // gives 0.3 + 1.4286 + (0.91·2.25 − 1) = 2.776. Values between 1 and 1.2 add
                    // the full square minus 1.
                    if (FactorZombiePopulation <= 1.2f)
                    {
                        factorpop = 0.3f + (FactorZombiePopulation - 0.5f) / (0.7f) + (FactorZombiePopulation > 1 ? FactorZombiePopulation * FactorZombiePopulation - 1 : 0);
                    }
                    else
                    {
                        factorpop = 0.3f + (FactorZombiePopulation - 0.5f) / (0.7f) + (FactorZombiePopulation > 1 ? (0.91f * FactorZombiePopulation * FactorZombiePopulation) - 1 : 0);
                    }

                    factorpop = Math.Max(0.1f, factorpop);
                    // Lower durations raise the factor. Duration 1 gives 0.3 + 0.5/0.7 ≈ 1.014,
                    // and 0.5 adds 1/0.25 − 1 = 3, for ≈ 4.729. Combined with population 0.5 and a
                    // theme factor of 1, the result is ≈ 0.304, which rounds to 0.3.
                    float factorDuration = 0.3f + (1.5f - FactorGameDuration) / (0.7f) + (FactorGameDuration < 1 ? 1 / (FactorGameDuration * FactorGameDuration) - 1 : 0);
                    result = factorpop * factorDuration;
                    result *= score_theme;
                    // An exact 0.09 is raised to 0.1. Anything else is only clamped to a floor of
                    // 0.01.
                    if (result == 0.09f)
                    {
                        result = 0.1f;
                    }
                    result = Math.Max(result, 0.01f);
                }
                result = RoundScore(result);
                return result;
            }
        }

        /// <summary>
        /// Rounds to a step that grows with size: tenths from 1, twentieths from 0.5, fiftieths
        /// from 0.1, and hundredths below that. For example, 1.26 becomes 1.3, and 0.304 becomes
        /// 15/50 = 0.3.
        /// </summary>
        public static float RoundScore(float result)
        {
            if (result >= 1)
            {
                result = (int)Math.Round(result * 10) / 10f;
            }
            else if (result >= 0.5f)
            {
                result = (int)Math.Round(result * 20) / 20f;
            }
            else if (result >= 0.1f)
            {
                result = (int)Math.Round(result * 50) / 50f;
            }
            else
            {
                result = (int)Math.Round(result * 100) / 100f;
            }

            return result;
        }

        public int NDaysToWin
        {
            get
            {
                // Duration factor 1 gives 100 days, and 0.5 gives 50.
                return (int)Math.Round(FactorGameDuration*100);
            }
        }

        /// <summary>
        /// A win scores 1000 plus what is left of 500 after colonists infected and after soldiers
        /// dead, each floored at 0. For example, 20 and 5 give 1975. A loss scores the fraction of
        /// NDaysToWin reached times 100, with the days taken from ZXLevelState.GetCurrent() rather
        /// than from state.
        /// </summary>
        public int CalculateScore(ZXGameState state, bool playerWon)
        {
            float result = 0;
            if (playerWon)
            {
                result += 1000;
                result += Math.Max(0, 500 - state.LevelState.NColonistsInfected);
                result += Math.Max(0, 500 - state.LevelState.NSoldiersDead);
            }
            else
            {
                float progressGame = (float)ZXLevelState.GetCurrent().ColonyDays / this.NDaysToWin;
                result += progressGame * 100;
            }

            if (playerWon)
            {
                result += state.LevelState.GetTotalProducersUnitsBuilt() / 20f;
            }
            else
            {
                result += state.LevelState.MaxColonists / 20f;
            }
            result += state.LevelState.NZombiesDead / 100f;
            // The ×10 applies only to the points gathered so far. Building points added below are
            // not multiplied by 10, but everything is multiplied by ScoreFactor and rounded.
            result *= 10f;
            foreach (ZX.Entities.Building e in DXGame.Current.EntitiesOfType<ZX.Entities.Building>().Where(a => a.Enabled))
            {
                result += e.GetDefaultParams().ScorePoints;
            }
            return (int)Math.Round(ScoreFactor * result);
        }
    }
}
