/*
 * Persistent player record: a generated ID, the last survival settings, play time, lifetime
 * totals, a score-sorted list of finished survival games and tutorial flags. RecordSurvivalGame
 * updates the totals, keeps the list sorted and capped, and tracks the best score factor among won
 * games for each map theme. GetMaxScoreFactor reads that value back. CreateWithAllThemesWon builds
 * an account with one winning game recorded for every theme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.GameSystems;

namespace ZX
{
    sealed class ZXGameAccount
    {
        /// <summary>
        /// Each new instance draws its own ID from DXGuid.New.
        /// </summary>
        ulong FID = DXGuid.New();
        ZXRandomLevelParams FLastRandomLevelParams = new ZXRandomLevelParams();
        int FTotalPlayTime;
        ulong FTotalZombiesDead;
        int FMaxColonyPopulation;
        Dictionary<ZXMapThemeType, float> FMaxScoreFactorFinishedPerTheme = new Dictionary<ZXMapThemeType, float>();
        List<ZXSurvivalGameFinished> FSurvivalGamesFinished = new List<ZXSurvivalGameFinished>();
        public List<string> tags = new List<string>();
        ulong FTotalColonistsInfected;
        bool FTutorialCampaignPanelMissionsShowed;
        bool FTutorialCampaignPanelResearchShowed;
        bool FTutorialCampaignPanelHeroShowed;

        public static ZXGameAccount GetCurrent()
        {
            return GameMain.GetInstance().GameAccount;
        }

        /// <summary>
        /// Each theme gets one won Challenging game with score 1000 and duration and population
        /// factors of 1. Its ScoreFactor is copied from the params, so RecordSurvivalGame sets a
        /// max score factor for every theme.
        /// </summary>
        public static ZXGameAccount CreateWithAllThemesWon()
        {
            ZXGameAccount x = new ZXGameAccount();
            foreach (ZXMapThemeType xThemeType in ZXMapTheme.GetThemes().Keys)
            {
                #region Game finished
                ZXSurvivalGameFinished xGameFinished = new ZXSurvivalGameFinished();
                xGameFinished.Won = true;
                xGameFinished.Score = 1000;
                xGameFinished.Name = "Mike";
                ZXRandomLevelParams xParams = new ZXRandomLevelParams(0, 256, xThemeType);
                xParams.DifficultyType = ZXSurvivalDifficultyType.Challenging;
                xParams.FactorGameDuration = 1;
                xParams.FactorZombiePopulation = 1;
                xGameFinished.Params = xParams;
                xGameFinished.ScoreFactor = xParams.ScoreFactor;
                xGameFinished.Date = DateTime.Today;
                #endregion
                x.RecordSurvivalGame(xGameFinished);
            }
            return x;
        }

        public ulong ID
        {
            get { return FID; }
            set { FID = value; }
        }

        [System.ComponentModel.Category("SurvivalMode")]
        public ZXRandomLevelParams LastRandomLevelParams
        {
            get { return FLastRandomLevelParams; }
            set { FLastRandomLevelParams = value; }
        }

        public int TotalPlayTime
        {
            get { return FTotalPlayTime; }
            set { FTotalPlayTime = value; }
        }

        /// <summary>
        /// Splits a count of seconds into hours, minutes and seconds; for example, 3725 gives 1
        /// hours 2 minutes 5 seconds.
        /// </summary>
        public string TotalPlayTimeAsString
        {
            get
            {
                int xHours = TotalPlayTime / 3600;
                int xMinutes = (TotalPlayTime - (xHours * 3600)) / 60;
                int xSeconds = TotalPlayTime % 60;
                return xHours.ToString() + " hours " + xMinutes.ToString() + " minutes " + xSeconds.ToString() + " seconds";
            }
        }

        public ulong TotalZombiesDead
        {
            get { return FTotalZombiesDead; }
            set { FTotalZombiesDead = value; }
        }

        public int MaxColonyPopulation
        {
            get { return FMaxColonyPopulation; }
            set { FMaxColonyPopulation = value; }
        }

        public ulong TotalColonistsInfected
        {
            get { return FTotalColonistsInfected; }
            set { FTotalColonistsInfected = value; }
        }

        public Dictionary<ZXMapThemeType, float> MaxScoreFactorFinishedPerTheme
        {
            get { return FMaxScoreFactorFinishedPerTheme; }
            set { FMaxScoreFactorFinishedPerTheme = value; }
        }

        public List<ZXSurvivalGameFinished> SurvivalGamesFinished
        {
            get { return FSurvivalGamesFinished; }
            set { FSurvivalGamesFinished = value; }
        }

        public void RecordSurvivalGame(ZXSurvivalGameFinished aSurvivalGameFinished)
        {
            // Lifetime totals accumulate, while colony population keeps only its highest value.
            TotalZombiesDead += (ulong)aSurvivalGameFinished.InfectedDead;
            TotalColonistsInfected += (ulong)aSurvivalGameFinished.ColonistsInfected;
            MaxColonyPopulation = Math.Max(aSurvivalGameFinished.MaxColonists, MaxColonyPopulation);
            SurvivalGamesFinished.Add(aSurvivalGameFinished);
            // The comparer b.Score - a.Score sorts from highest to lowest, so removing from the
            // end drops the lowest scores once the list holds more than 10000 games.
            SurvivalGamesFinished.Sort((a, b) => b.Score - a.Score);
            while (SurvivalGamesFinished.Count > 10000)
                SurvivalGamesFinished.RemoveLast();
            // Only won games count toward the best for each theme, and the stored factor only ever
            // rises; for example, a win at 1.2 followed by one at 0.8 keeps 1.2.
            if (aSurvivalGameFinished.Won == true)
            {
                float xScore;
                if (!MaxScoreFactorFinishedPerTheme.TryGetValue(aSurvivalGameFinished.Params.ThemeType, out xScore))
                    MaxScoreFactorFinishedPerTheme.Add(aSurvivalGameFinished.Params.ThemeType, aSurvivalGameFinished.ScoreFactor);
                else
                    if (aSurvivalGameFinished.ScoreFactor > xScore)
                        MaxScoreFactorFinishedPerTheme[aSurvivalGameFinished.Params.ThemeType] = aSurvivalGameFinished.ScoreFactor;
            }
        }

        /// <summary>
        /// Returns 0 for a theme that has no recorded win.
        /// </summary>
        public float GetMaxScoreFactor(ZXMapThemeType aThemeType)
        {
            float xScore;
            if (MaxScoreFactorFinishedPerTheme.TryGetValue(aThemeType, out xScore) == false)
                return 0;
            return xScore;
        }

        public bool TutorialCampaignPanelMissionsShowed
        {
            get { return FTutorialCampaignPanelMissionsShowed; }
            set { FTutorialCampaignPanelMissionsShowed = value; }
        }

        public bool TutorialCampaignPanelResearchShowed
        {
            get { return FTutorialCampaignPanelResearchShowed; }
            set { FTutorialCampaignPanelResearchShowed = value; }
        }

        public bool TutorialCampaignPanelHeroShowed
        {
            get { return FTutorialCampaignPanelHeroShowed; }
            set { FTutorialCampaignPanelHeroShowed = value; }
        }
    }
}
