/*
 * Wraps the Steamworks API for the game: licence and startup checks, user stats, setting
 * achievements, DLC ownership checks and a leaderboard helper. ValidateSteamLicense runs first. It
 * sets ZXGame.IsSteam, checks listed files against stored byte sums, initialises the API, records
 * the branch name and requests the user's stats, registering the stats-received handler. Stat
 * writes read the current value and change it with SetStat, and the changes are uploaded only when
 * StoreStats is called, as UpdateSurvivalGamesFinished and SaveStats do. Asynchronous Steam
 * results reach their handlers only when RunCallbacks is called.
 */
#region Declarations

using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using ZX.GameSystems;
using ZXVision;

#endregion Declarations

namespace ZX
{
    internal static class ZXSteam
    {
        #region Variables Privadas

        /// <summary>
        /// Leaderboard state holder with no board until FindLeaderboard's call result arrives.
        /// Until then, UploadScore and DownloadScores return false.
        /// </summary>
        private static ZXLeaderBoard _LB_Global_Score = new ZXLeaderBoard();

        #endregion Variables Privadas

        #region Enumeraciones

        /// <summary>
        /// Member names are passed through ToString as the Steam achievement names, so each one has
        /// to match the name configured on Steam exactly.
        /// </summary>
        public enum TAchievement
        {
            None,
        }

        /// <summary>
        /// Member names are passed verbatim as Steam stat names, so renaming a member changes which
        /// stat is read or written. The win and loss counters follow the four
        /// ZXSurvivalDifficultyType values used in UpdateSurvivalGamesFinished.
        /// </summary>
        public enum TStats
        {
            TotalInfectedKilled,
            MaxColonyPopulation,
            NWinsSurvival_Easy,
            NWinsSurvival_Accesible,
            NWinsSurvival_Challenging,
            NWinsSurvival_Brutal,
            NLostsSurvival_Easy,
            NLostsSurvival_Accesible,
            NLostsSurvival_Challenging,
            NLostsSurvival_Brutal,
        }

        #endregion Enumeraciones

        #region Propiedades

        #endregion Propiedades

        #region Debug

        private static void Test()
        {
        }

        #endregion Debug

        #region Funciones Independientes Steam

        internal static void UpdateLeaderboard()
        {
        }

        /// <summary>
        /// Dispatches pending Steam callbacks and call results, including OnUserStatsReceived and
        /// the leaderboard handlers. Any exception is logged and swallowed, so callers never see
        /// it.
        /// </summary>
        public static void RunCallbacks()
        {
            try
            {
                Steamworks.SteamAPI.RunCallbacks();
            }
            catch (Exception ex)
            {
                DXLog.Write("RunCallbacks", ex);
            }
        }

        /// <summary>
        /// Sums every byte into an unsigned 32-bit value, so bytes 0xFF and 0x01 give 256. In the
        /// default unchecked context the sum wraps past uint.MaxValue, and byte order does not
        /// affect it. ReadAllBytes throws for a missing file, and ValidateSteamLicense's outer
        /// catch turns that into a failed validation.
        /// </summary>
        private static uint GetChecksumFromFile(string file)
        {
            // A simple checksum is made by adding up all the bytes in a file
            uint checksum = 0;

            byte[] buffer = System.IO.File.ReadAllBytes(file);

            foreach (byte b in buffer)
            {
                checksum += b;
            }

            return checksum;
        }

        /// <summary>
        /// Returns the persona name followed by the IP country code in parentheses, such as "Name
        /// (US)". Any exception yields null.
        /// </summary>
        public static string GetUserName()
        {
            try
            {
                return Steamworks.SteamFriends.GetPersonaName() + " (" + Steamworks.SteamUtils.GetIPCountry() + ")";
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when Init succeeds, Steam is running and the app reports as installed.
        /// Every other outcome, exceptions included, shows the help text with the collected error
        /// and returns false. IsSteam is set to true before any check and stays true on failure.
        /// Two paths end the process outright with Environment.Exit.
        /// </summary>
        public static bool ValidateSteamLicense(DXPlatform platform)
        {
            var ok = false;
            ZXGame.IsSteam = true;
            string error = "";

            try
            {
                // The file holds a map from file path to expected byte sum. A mismatch throws and
                // is caught below, so validation fails with that message, and an empty map skips
                // the check.
                var filesObj = (Dictionary<string, uint>)DXVision.Serialization.ZipSerializer.Read("SteamConfig.dat");

                foreach (KeyValuePair<string, uint> entry in filesObj)
                {
                    var checksum = GetChecksumFromFile(entry.Key);

                    if (checksum != entry.Value)
                        throw new Exception("Steam DLLs version incorrect.");
                }

                // 'inyectando' el ID
                var idApp = new Steamworks.AppId_t(644930);
                DXLog.Write("Steamworks: IDapp = " + idApp.ToString());

                // When the working directory path contains STEAM in any letter case,
                // steam_appid.txt is deleted. If the file still exists afterwards, the process
                // exits. File.Delete does not throw when the file is already absent.
                if (System.IO.Directory.GetCurrentDirectory().ToUpper().Contains("STEAM"))
                {
                    System.IO.File.Delete("steam_appid.txt");

                    if (System.IO.File.Exists("steam_appid.txt"))
                    {
                        DXLog.Write("Steam: steam_appid file found and cannot be deleted.");
                        Environment.Exit(0);
                        return false;
                    }
                }

                // Lanza Steam con el ID Correcto
                if (Steamworks.SteamAPI.RestartAppIfNecessary(idApp))
                {
                    // RestartAppIfNecessary returning true means Steam will launch the game
                    // itself, so this instance exits at once.
                    DXLog.Write("Steam: RestartAppIfNecessary: Must Restart");
                    Environment.Exit(0);
                    return false;
                }

                DXHelper_Console.Debug_WriteLine("Steamworks: RestartAppIfNecessary:  OK");

                if (!Steamworks.SteamAPI.Init())
                {
                    DXLog.Write("Steamworks.SteamAPI.Init():  FALSE");
                    error = "Steamworks.SteamAPI.Init returns false";
                }
                else
                {
                    DXLog.Write("Steamworks.SteamAPI.Init():  OK");

                    if (!Steamworks.SteamAPI.IsSteamRunning())
                    {
                        error = "Steamworks.SteamAPI.IsSteamRunning returns false";
                    }
                    else if (!Steamworks.SteamApps.BIsAppInstalled(idApp))
                    {
                        error = "Steamworks.SteamApps.BIsAppInstalled(idApp) = false";
                    }
                    else
                    {
                        try
                        {
                            // The branch name is read with a 1000-character buffer. A name
                            // containing BETA marks a private beta, and one containing DEVELOPMENT
                            // also marks a development build. Errors here only go to the debug
                            // console and do not fail validation.
                            if (Steamworks.SteamApps.GetCurrentBetaName(out var betaName, 1000))
                            {
                                if (betaName.ToUpper().Contains("BETA"))
                                    ZXGame.IsBetaPrivateVersion = true;

                                ZXGame.SteamBranchName = betaName;

                                if (betaName.ToUpper().Contains("DEVELOPMENT"))
                                {
                                    ZXGame.IsBetaPrivateVersion = true;
                                    ZXGame.IsDevelopmentVersion = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            DXHelper_Console.Debug_WriteLine(ex.Message);
                            DXHelper_Console.Debug_WriteLine(ex.StackTrace);
                        }

                        // Success is set before the stats request, so a false return from
                        // RequestStats does not change the result.
                        ok = true;

                        RequestStats();
                    }
                }
            }
            catch (Exception ex)
            {
                DXLog.Write(ex.Message);
                DXLog.Write(ex.StackTrace);
                error = ex.Message;
                ok = false;
            }

            if (!ok)
            {
                // Linux gets the text on the console, and other platforms get a warning message
                // box.
                if (DXHelper_Environment.IsLinux)
                    Console.WriteLine("They Are Billions must be played through the Steam Client. This issue may be due to the game initializing for the first time. \n\nIf the problem persists, please try the following actions:\r\n\r\n- Restart the Steam client application.\r\n- Restart the computer.\r\n- Deactivate antivirus or similar software.\r\n\r\nIf none of these actions works, please send us an email to: support@game-studio.example and include the following error message:\nError: " + error, "They Are Billions");
                else
                    platform.MessageBoxShowOK(DXPlatform.TMessageBox.Warning, "They Are Billions", "They Are Billions must be played through the Steam Client. This issue may be due to the game initializing for the first time. \n\nIf the problem persists, please try the following actions:\r\n\r\n- Restart the Steam client application.\r\n- Restart the computer.\r\n- Deactivate antivirus or similar software.\r\n\r\nIf none of these actions works, please send us an email to: support@game-studio.example and include the following error message:\nError: " + error);
            }
            return ok;
        }

        #endregion Funciones Independientes Steam

        #region Funciones Estadísticas

        /// <summary>
        /// Non-null once RequestStats has registered the handler, which makes later RequestStats
        /// calls return true without asking again.
        /// </summary>
        private static Steamworks.Callback<Steamworks.UserStatsReceived_t> _CallbackUserStatsReceived = null;

        /// <summary>
        /// Ignores results for other game IDs. For this game only a failed result is logged, and a
        /// successful one triggers nothing further.
        /// </summary>
        private static void OnUserStatsReceived(Steamworks.UserStatsReceived_t pCallback)
        {
            if (644930 == pCallback.m_nGameID)
            {
                if (Steamworks.EResult.k_EResultOK == pCallback.m_eResult)
                {
                }
                else
                {
                    DXLog.Write("RequestStats - failed, " + pCallback.m_eResult);
                }
            }
        }

        /// <summary>
        /// Sends each finished survival game not yet marked UpdatedOnSteam, newest first. The win
        /// or loss counter for its difficulty goes up by one. If that fails, the game is skipped
        /// unmarked and is retried on a later call. A game matching none of the four difficulties
        /// is still marked. Kills are then added, and only if that succeeds is MaxColonyPopulation
        /// raised. StoreStats runs once at the end to upload everything.
        /// </summary>
        public static void UpdateSurvivalGamesFinished()
        {
            try
            {
                foreach (var game in ZXGame.Current.GameAccount.SurvivalGamesFinished.OrderByDescending(g => g.Date).Where(g => !g.UpdatedOnSteam))
                {
                    if (game.Won)
                    {
                        if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Easy)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NWinsSurvival_Easy, 1))
                                continue;
                        }
                        else if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Accesible)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NWinsSurvival_Accesible, 1))
                                continue;
                        }
                        else if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Challenging)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NWinsSurvival_Challenging, 1))
                                continue;
                        }
                        else if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Brutal)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NWinsSurvival_Brutal, 1))
                                continue;
                        }
                    }
                    else
                    {
                        if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Easy)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NLostsSurvival_Easy, 1))
                                continue;
                        }
                        else if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Accesible)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NLostsSurvival_Accesible, 1))
                                continue;
                        }
                        else if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Challenging)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NLostsSurvival_Challenging, 1))
                                continue;
                        }
                        else if (game.Params.DifficultyType == ZXSurvivalDifficultyType.Brutal)
                        {
                            if (!ZXSteam.AddToStat(ZXSteam.TStats.NLostsSurvival_Brutal, 1))
                                continue;
                        }
                    }

                    // Marked before kills and population are sent, so a failure in either of those
                    // does not make the game count again.
                    game.UpdatedOnSteam = true;

                    if (ZXSteam.AddToStat(ZXSteam.TStats.TotalInfectedKilled, game.InfectedDead))
                    {
                        ZXSteam.SetStatToMax(ZXSteam.TStats.MaxColonyPopulation, game.MaxColonists);
                    }
                }

                if (!Steamworks.SteamUserStats.StoreStats())
                {
                    DXLog.Write("Steam.StoreStats returned false.");
                }
            }
            catch (Exception er) when (!DXGame.IsDebuggerAttached)
            {
                // The when filter lets exceptions reach an attached debugger. Otherwise they are
                // logged here, and games already marked stay marked even though StoreStats was not
                // reached.
                DXLog.Write("Steam.UpdateSurvivalGamesFinished", er);
            }
        }

        /// <summary>
        /// Changes only the locally cached integer stat. A rejection by Steam is logged and
        /// returned as false.
        /// </summary>
        public static bool SetStat(TStats stat, int value)
        {
            if (!Steamworks.SteamUserStats.SetStat(stat.ToString(), value))
            {
                DXLog.Write("Steam Set Stat returned false: " + stat.ToString() + ": " + value.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns -1 when the read fails, so callers that treat values below zero as failure
        /// cannot tell it apart from a stat whose stored value is negative.
        /// </summary>
        public static int GetStatInt(TStats stat)
        {
            int value = -1;

            if (!Steamworks.SteamUserStats.GetStat(stat.ToString(), out value))
            {
                DXLog.Write("Steam Get Stat returned false: " + stat.ToString());
                return -1;
            }

            return value;
        }

        /// <summary>
        /// Read-modify-write: a stat at 12 with value 3 becomes 15. Returns false without writing
        /// when the read gives a negative number. The int addition wraps past int.MaxValue in the
        /// default unchecked context.
        /// </summary>
        public static bool AddToStat(TStats stat, int value)
        {
            int actual = GetStatInt(stat);

            if (actual < 0) return false;

            if (!SetStat(stat, actual + value)) return false;

            return true;
        }

        /// <summary>
        /// Raises the stat only when value is larger. With a current value of 40, value 55 writes
        /// 55, while value 30 leaves 40 and still returns true.
        /// </summary>
        public static bool SetStatToMax(TStats stat, int value)
        {
            int actual = GetStatInt(stat);

            if (actual < 0) return false;

            if (actual < value)
                if (!SetStat(stat, value)) return false;

            return true;
        }

        /// <summary>
        /// Resets the Achievements and Stats must be requested then
        /// </summary>
        /// <returns></returns>
        public static bool ResetStats(bool resetAchievements)
        {
            if (!Steamworks.SteamUserStats.ResetAllStats(resetAchievements))
            {
                DXLog.Write("Steam ResetAllStats returned false");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Obtiene los Achievements and Stats
        /// </summary>
        /// <returns></returns>
        public static bool RequestStats()
        {
            // The handler is registered and current stats are requested only on the first call.
            // Later calls return true at once, even if that first request failed, because the
            // field is already set. RunCallbacks is pumped once straight after, which may or may
            // not deliver the reply yet.
            if (_CallbackUserStatsReceived == null)
            {
                _CallbackUserStatsReceived = Steamworks.Callback<Steamworks.UserStatsReceived_t>.Create(OnUserStatsReceived);

                // Request user stats.
                if (!Steamworks.SteamUserStats.RequestCurrentStats())
                {
                    DXLog.Write("SteamUserStats.RequestCurrentStats returned false");
                    return false;
                }
                RunCallbacks();
            }
            return true;
        }

        internal static void UpdateStats()
        {
            if (!ZXGame.IsSteam) return;
            if (ZXLevelState.Current == null) return;
        }

        /// <summary>
        /// Uploads the cached stats only when running under Steam with a current level state, and
        /// any exception from the call is swallowed.
        /// </summary>
        public static void SaveStats()
        {
            if (!ZXGame.IsSteam) return;
            if (ZXLevelState.Current == null) return;

            try
            {
                Steamworks.SteamUserStats.StoreStats();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets stats and achievements alike, only under Steam with a current level state, and
        /// ignores the result.
        /// </summary>
        public static void ResetStats()
        {
            if (!ZXGame.IsSteam) return;
            if (ZXLevelState.Current == null) return;

            Steamworks.SteamUserStats.ResetAllStats(true);
        }

        /// <summary>
        /// Writes value only if it exceeds the stored one: stored 7 with value 10 writes 10 and
        /// returns true, while value 7 returns false. It neither calls StoreStats nor checks the
        /// SetStat result.
        /// </summary>
        private static bool Stats_Update(ZXSteam.TStats stat, int value)
        {
            if (!ZXGame.IsSteam) return false;
            if (ZXLevelState.Current == null) return false;

            int val = -1;
            if (!Steamworks.SteamUserStats.GetStat(stat.ToString(), out val))
                return false;

            if (value <= val) return false;

            Steamworks.SteamUserStats.SetStat(stat.ToString(), value);

            return true;
        }

        #endregion Funciones Estadísticas

        #region Funciones Achievements

        /// <summary>
        /// Returns true only when SetAchievement was called. It returns false when not under Steam,
        /// with no level state, on a failed read, or when the achievement is already unlocked.
        /// Uploading still needs StoreStats.
        /// </summary>
        private static bool Achievement_Set(TAchievement achievement)
        {
            if (!ZXGame.IsSteam) return false;
            if (ZXLevelState.Current == null) return false;

            bool achieved = false;
            if (!Steamworks.SteamUserStats.GetAchievement(achievement.ToString(), out achieved))
                return false;

            if (achieved) return false;

            Steamworks.SteamUserStats.SetAchievement(achievement.ToString());

            return true;
        }

        #endregion Funciones Achievements

        #region LeaderBoards

        /// <summary>
        /// True only under Steam and when the given DLC app ID is installed, and any exception
        /// reads as false.
        /// </summary>
        public static bool IsArtifactOfGolotAvailable
        {
            get
            {
                try
                {
                    if (!ZXGame.IsSteam) return false;

                    return Steamworks.SteamApps.BIsDlcInstalled(new Steamworks.AppId_t(298880));
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Same rule as IsArtifactOfGolotAvailable with a different DLC app ID.
        /// </summary>
        public static bool IsDeluxeEdition
        {
            get
            {
                try
                {
                    if (!ZXGame.IsSteam) return false;

                    return Steamworks.SteamApps.BIsDlcInstalled(new Steamworks.AppId_t(319290));
                }
                catch { return false; }
            }
        }


        // Clase que maneja los tableros de puntaje
        private class ZXLeaderBoard
        {
            /// <summary>
            /// A zero m_SteamLeaderboard means no board has been found yet, and the upload and
            /// download methods refuse to run in that state.
            /// </summary>
            private Steamworks.SteamLeaderboard_t m_CurrentLeaderboard;
            public int m_nLeaderboardEntries;
            /// <summary>
            /// Fixed at ten slots, and OnDownloadScore caps the copied count to ten.
            /// </summary>
            public Steamworks.LeaderboardEntry_t[] m_leaderboardEntries = new Steamworks.LeaderboardEntry_t[10];

            public Steamworks.CallResult<Steamworks.LeaderboardFindResult_t> m_callResultFindLeaderboard = new Steamworks.CallResult<Steamworks.LeaderboardFindResult_t>();

            public Steamworks.CallResult<Steamworks.LeaderboardScoreUploaded_t> m_callResultUploadScore = new Steamworks.CallResult<Steamworks.LeaderboardScoreUploaded_t>();

            public Steamworks.CallResult<Steamworks.LeaderboardScoresDownloaded_t> m_callResultDownloadScore = new Steamworks.CallResult<Steamworks.LeaderboardScoresDownloaded_t>();

            /// <summary>
            /// Resets the handle to zero before the asynchronous lookup, so uploads and downloads
            /// are refused until OnFindLeaderboard stores the found handle during a RunCallbacks
            /// pass.
            /// </summary>
            public void FindLeaderboard(string pchLeaderboardName)
            {
                m_CurrentLeaderboard = new Steamworks.SteamLeaderboard_t();

                Steamworks.SteamAPICall_t hSteamAPICall = Steamworks.SteamUserStats.FindLeaderboard(pchLeaderboardName);
                m_callResultFindLeaderboard.Set(hSteamAPICall, OnFindLeaderboard);
            }

            public bool UploadScore(int score)
            {
                if (m_CurrentLeaderboard.m_SteamLeaderboard == 0) return false;

                // KeepBest makes Steam keep the better of the stored and uploaded scores, and no
                // extra detail data is attached.
                var hSteamAPICall = Steamworks.SteamUserStats.UploadLeaderboardScore(m_CurrentLeaderboard, Steamworks.ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, score, null, 0);
                m_callResultUploadScore.Set(hSteamAPICall, OnUploadScore);

                return true;
            }

            public bool DownloadScores()
            {
                if (m_CurrentLeaderboard.m_SteamLeaderboard == 0) return false;

                // Asks for the entries from 4 ranks above the user to 5 below, at most ten rows,
                // which matches the array size.
                var hSteamAPICall = Steamworks.SteamUserStats.DownloadLeaderboardEntries(
                        m_CurrentLeaderboard,
                        Steamworks.ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser,
                        -4,
                        5);

                m_callResultDownloadScore.Set(hSteamAPICall, OnDownloadScore);
                return true;
            }

            public void OnFindLeaderboard(Steamworks.LeaderboardFindResult_t pResult, bool bIOFailure)
            {
                // A zero found flag or an I/O failure leaves the handle at zero, so the board
                // stays unusable.
                if ((pResult.m_bLeaderboardFound == 0) || bIOFailure)
                {
                    DXHelper_Console.Debug_WriteLine("无法找到排行榜\n");
                    return;
                }

                m_CurrentLeaderboard = pResult.m_hSteamLeaderboard;
            }

            public void OnUploadScore(Steamworks.LeaderboardScoreUploaded_t pResult, bool bIOFailure)
            {
                if ((pResult.m_bSuccess == 0) || bIOFailure)
                {
                    DXHelper_Console.Debug_WriteLine("得分无法上传至Steam\n");
                }
            }

            /// <summary>
            /// On I/O failure the previous entry count and array are left as they were. Otherwise 7
            /// returned entries fill slots 0 to 6, and 15 would be cut to 10.
            /// </summary>
            public void OnDownloadScore(Steamworks.LeaderboardScoresDownloaded_t pResult, bool bIOFailure)
            {
                if (!bIOFailure)
                {
                    // We set this to 10 earlier, you could also use .m_cEntryCount
                    m_nLeaderboardEntries = Math.Min(pResult.m_cEntryCount, 10);

                    for (int index = 0; index < m_nLeaderboardEntries; index++)
                    {
                        Steamworks.SteamUserStats.GetDownloadedLeaderboardEntry(pResult.m_hSteamLeaderboardEntries, index, out m_leaderboardEntries[index], null, 0);
                    }
                }
            }
        }

        #endregion LeaderBoards

        public static void Algo()
        {
        }
    }
}
