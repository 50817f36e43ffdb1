/*
 * Connects the game to Steam through Steamworks.NET: user stats and achievements keyed by enum
 * member names, leaderboards driven by asynchronous CallResult callbacks, and weekly keys derived
 * from Steam server time. A Leaderboard is returned before its Steam request finishes. Its fields
 * fill in when the callback runs, and callers learn the outcome only through the Action they pass.
 * While a find request is outstanding, the board sits in the static pendingLeaderboards list, and
 * the callback takes it out. Many members catch exceptions and return a fallback value, while
 * several others only pass their arguments through CallBridge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using Steamworks;
using ZX;

internal static class SteamIntegration
{
    /// <summary>
    /// The member name, not its number, is the key that SetStat and GetStatValue send to Steam
    /// through ToString. Renaming a member changes which Steam stat is read or written; reordering
    /// members has no effect on that.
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
        MaxCampaignScore,
        Banned,
        GlobalInfectedKilled
    }

    /// <summary>
    /// As with TStats, UnlockAchievement and GetAchievement send the member name to Steam, so each
    /// name is the achievement's Steam key.
    /// </summary>
    public enum TAchievement
    {
        GiantSlayer_1,
        GiantSlayer_2,
        GiantSlayer_3,
        SixWonders,
        SurvivalWonNoWalls,
        SurvivalWonOnlySoldiers,
        SurvivalWonOnlyRangers,
        SurvivalWonOnlySnipers,
        SurvivalWonNoAttackTowers,
        SurvivalWonNoUnits,
        SurvivalWonNoPause,
        SurvivalWonNoUnitsDead,
        TheNewEmpireWonLevel1,
        TheNewEmpireWonLevel2,
        TheNewEmpireWonLevel3,
        TheNewEmpireWonLevel4
    }

    //

    public sealed class Leaderboard
    {
        /// <summary>
        /// A new board starts at Loading, the default value. Only Create's callback moves it to OK,
        /// NotExist or Fail.
        /// </summary>
        public enum TStatus
        {
            Loading, OK, NotExist, Fail
        }

        /// <summary>
        /// Defaults to Waiting. UploadScore sets Played after a successful upload, and
        /// DownloadEntriesAround sets NotPlayed when Steam returns zero entries.
        /// </summary>
        public enum TUserScore
        {
            Waiting, NotPlayed, Played
        }

        /// <summary>
        /// When true, DownloadEntriesAround ignores whatever Steam returned and builds numbered
        /// placeholder entries instead.
        /// </summary>
        public static bool UseFakeEntries;
        public static int pendingRequests;
        /// <summary>
        /// Holds boards whose find request is still outstanding. A board from Create or
        /// CreateWithReset is added twice: once by DownloadMySteamLeaderboard in the constructor
        /// and once after FindOrCreateLeaderboard. Each callback removes one occurrence, because
        /// List.Remove drops only the first match.
        /// </summary>
        public static List<Leaderboard> pendingLeaderboards;

        //
        
        CallResult<LeaderboardScoreUploaded_t> callResult_UploadScore;
        CallResult<LeaderboardFindResult_t> callResult_FindLeaderboard;
        CallResult<LeaderboardScoresDownloaded_t> callResult_DownloadScore;

        /// <summary>
        /// A default handle has m_SteamLeaderboard equal to 0; DownloadMySteamLeaderboard treats
        /// that value as "no board attached yet".
        /// </summary>
        public SteamLeaderboard_t Handle;
        TStatus m_Status;
        TUserScore m_UserHasScore;
        string m_Name;
        /// <summary>
        /// Set to the requested pFrom whenever a download completes, and reset to 0 after an I/O
        /// failure.
        /// </summary>
        int m_NFirstEntryPosition;
        int m_NTotalEntries;
        int? m_Rank;
        int? m_Score;
        int[] m_ExtraData;
        /// <summary>
        /// DownloadEntriesAround calls Clear on this list, so it must be non-null by then. The
        /// constructors leave it to InitCallResults or InitCallResultsWithHandle, which write it
        /// back by ref.
        /// </summary>
        List<(int rank, string name, int score, int[] extraData)> m_Entries;

        public Leaderboard()
        {
            // Runs before the campaign lookup starts, so the call-result fields and the entry list
            // are assigned before any callback can touch them.
            InitCallResults(ref callResult_UploadScore, ref callResult_FindLeaderboard, ref callResult_DownloadScore, ref m_Entries);
            DownloadMySteamLeaderboard();
        }

        public Leaderboard(SteamLeaderboard_t leaderboardSteamHandler)
        {
            InitCallResultsWithHandle(ref callResult_UploadScore, ref callResult_FindLeaderboard, ref callResult_DownloadScore, ref m_Entries);
            LoadSteamLeaderboard(leaderboardSteamHandler);
        }

        static Leaderboard()
        {
            UseFakeEntries = false;
            pendingRequests = 4;
            pendingLeaderboards = new List<Leaderboard>();
        }

        public static Leaderboard Find(string pName, Action<Leaderboard> pCallback)
        {
            object[] args = new object[] { pName, pCallback };
            return (Leaderboard)CallBridge.anl().pjf(CallBridge.ann(), "j5T%Uf&d1t", args);
        }

        public static void DownloadEntries(string pName, int pCount, Action<List<Leaderboard>> pCallback)
        {
            object[] args = new object[] { pName, pCount, pCallback };
            CallBridge.anl().pet(CallBridge.ann(), "", args);
        }

        public static Leaderboard CreateWithReset(string pName, DateTime pDate, Action<Leaderboard> pCallback)
        {
            // The constructor already starts a lookup of the campaign board, and that lookup
            // attaches its handle only while Handle is still 0.
            Leaderboard leaderboard_ret = new Leaderboard();
            // This second variable is the one the callback captures, so the callback works on the
            // same object that is returned.
            Leaderboard leaderboard = leaderboard_ret;
            leaderboard.m_Name = pName;

            var mCallResult = CallResult<LeaderboardFindResult_t>.Create(delegate (LeaderboardFindResult_t param, bool bIOFailure)
            {
                pendingLeaderboards.Remove(leaderboard);

                // On failure or a missing board, the callback receives null and Status is left
                // unchanged; Create behaves differently in these cases.
                if (bIOFailure)
                {
                    pCallback?.Invoke(null);
                    return;
                }

                if (param.m_bLeaderboardFound == 1)
                {
                    leaderboard.AttachHandle(param.m_hSteamLeaderboard);
                    pCallback?.Invoke(leaderboard);
                }
                else
                {
                    pCallback?.Invoke(null);
                }
            });

            if (SteamManager.Initialized)
            {
                // FindOrCreateLeaderboard creates the board if it does not exist. Ascending sort
                // means the lowest score ranks first.
                SteamAPICall_t handle = SteamUserStats.FindOrCreateLeaderboard(pName, ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending, ELeaderboardDisplayType.k_ELeaderboardDisplayTypeNumeric);
                mCallResult.Set(handle);
                // The board is added only when a real request was sent; with Steam off, the call
                // result gets a zero handle instead.
                pendingLeaderboards.Add(leaderboard_ret);
            }
            else
                mCallResult.Set(new SteamAPICall_t(0));

            return leaderboard_ret;
        }

        public static Leaderboard Create(string pName, Action<Leaderboard> pCallback)
        {
            Leaderboard leaderboard_ret = new Leaderboard();
            Leaderboard leaderboard = leaderboard_ret;
            leaderboard.m_Name = pName;

            var mCallResult = CallResult<LeaderboardFindResult_t>.Create(delegate (LeaderboardFindResult_t param, bool bIOFailure)
            {
                // Removing first keeps the pending list accurate on every exit path below.
                pendingLeaderboards.Remove(leaderboard);

                if (bIOFailure)
                {
                    // On an I/O failure the board itself is passed back with Fail set. When the
                    // board is not found, the callback gets null even though NotExist is recorded
                    // on the object.
                    leaderboard.m_Status = TStatus.Fail;
                    pCallback?.Invoke(leaderboard);
                    return;
                }

                if (param.m_bLeaderboardFound == 1)
                {
                    leaderboard.m_Status = TStatus.OK;
                    leaderboard.AttachHandle(param.m_hSteamLeaderboard);
                    pCallback?.Invoke(leaderboard);
                }
                else
                {
                    leaderboard.m_Status = TStatus.NotExist;
                    pCallback?.Invoke(null);
                }
            });

            if (SteamManager.Initialized)
            {
                var loaderboard_handler = SteamUserStats.FindOrCreateLeaderboard(pName, ELeaderboardSortMethod.k_ELeaderboardSortMethodAscending, ELeaderboardDisplayType.k_ELeaderboardDisplayTypeNumeric);
                mCallResult.Set(loaderboard_handler);
                pendingLeaderboards.Add(leaderboard_ret);
            }
            else
                mCallResult.Set(new SteamAPICall_t(0));

            return leaderboard_ret;
        }

        public TStatus Status
        {
            get => m_Status;
            set => m_Status = value;
        }

        public TUserScore UserHasScore
        {
            get => m_UserHasScore;
            set => m_UserHasScore = value;
        }

        //

        public string Name
        {
            get => m_Name;
            set => m_Name = value;
        }

        public int NFirstEntryPosition
        {
            get => m_NFirstEntryPosition;
            set => m_NFirstEntryPosition = value;
        }

        public int NTotalEntries
        {
            get => m_NTotalEntries;
            set => m_NTotalEntries = value;
        }

        public int? Rank
        {
            get => m_Rank;
            set => m_Rank = value;
        }

        public int? Score
        {
            get => m_Score;
            set => m_Score = value;
        }

        public int[] ExtraData
        {
            get => m_ExtraData;
            set => m_ExtraData = value;
        }

        //


        public void AttachHandle(SteamLeaderboard_t pLeaderboard)
        {
            // Overwrites Handle without any check, so the handle from a later find replaces the
            // one set earlier.
            Handle = pLeaderboard;
        }

        public List<(int rank, string name, int score, int[] extraData)> Entries
        {
            get => m_Entries;
            set => m_Entries = value;
        }

        /// <summary>
        /// pExtraData must be non-null, because its Length is read when the request is built. With
        /// Steam off, the callback gets false at once, and Rank, Score and UserHasScore keep their
        /// values.
        /// </summary>
        public void UploadScore(int pScore, int[] pExtraData, Action<bool> pCallback)
        {
            if (SteamManager.Initialized)
            {
                var mCallResult = CallResult<LeaderboardScoreUploaded_t>.Create(delegate (LeaderboardScoreUploaded_t param, bool bIOFailure)
                {
                    if (bIOFailure)
                    {
                        pCallback?.Invoke(false);
                        return;
                    }

                    if (param.m_bSuccess == 1)
                    {
                        Rank = param.m_nGlobalRankNew;
                        Score = param.m_nScore;
                        ExtraData = pExtraData;
                        // The callback runs before UserHasScore becomes Played, so a callback that
                        // reads UserHasScore still sees the previous value.
                        pCallback?.Invoke(true);
                        UserHasScore = TUserScore.Played;
                    }
                    else
                        pCallback?.Invoke(false);
                });
                // KeepBest tells Steam to keep the user's better score under the board's sort
                // order, so a worse upload does not replace the stored one.
                mCallResult.Set(SteamUserStats.UploadLeaderboardScore(Handle, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, pScore, pExtraData, pExtraData.Length));
            }
            else
                pCallback?.Invoke(false);
        }

        /// <summary>
        /// Entries and NFirstEntryPosition are rewritten only when the callback runs; until then
        /// the previous download stays visible. With pAroundUser, pFrom and pTo are offsets around
        /// the current user's rank, for example -4 and 5; otherwise they are absolute global ranks.
        /// </summary>
        public void DownloadEntriesAround(int pFrom, int pTo, bool pAroundUser, int pExtraDataSize, Action<Leaderboard> pCallBack)
        {
            var mCallResult = CallResult<LeaderboardScoresDownloaded_t>.Create(delegate (LeaderboardScoresDownloaded_t param, bool bIOFailure)
            {
                Entries.Clear();
                NFirstEntryPosition = pFrom;

                // This branch comes before the I/O-failure check, so placeholder data appears even
                // when the request failed. With pFrom 0, pTo 10 and NTotalEntries 3, it adds ranks
                // 1 to 3 with scores 10, 20 and 30. Each entry gets two extra values, 0 to 100 and
                // 0 to 1, because Next excludes its upper bound. With NTotalEntries at 0, the list
                // stays empty.
                if (UseFakeEntries)
                {
                    Entries.Clear();

                    for (int i = 1; i <= pTo; i++)
                    {
                        if (pFrom + i > NTotalEntries) break;
                        Entries.Add((pFrom + i, StringTable.Lookup(-474443285) + (pFrom + i), (pFrom + i) * 10, new int[] { DXRandom.Global.Next(0, 101), DXRandom.Global.Next(0, 2) }));
                    }

                    pCallBack?.Invoke(this);
                    return;
                }

                // The callback still receives the board, but with an empty list and position 0;
                // Status is not changed.
                if (bIOFailure)
                {
                    NFirstEntryPosition = 0;
                    pCallBack?.Invoke(this);
                    return;
                }

                // Any empty result counts as the user not having played, whether the request was
                // global or around the user.
                if (param.m_cEntryCount == 0)
                {
                    UserHasScore = TUserScore.NotPlayed;
                    pCallBack?.Invoke(this);
                    return;
                }

                int[] extraDataSteam;
                // One buffer is reused for every entry; ToArray gives each stored entry its own
                // copy. Entries that GetDownloadedLeaderboardEntry fails to read are skipped, so
                // Entries can hold fewer than m_cEntryCount items.
                extraDataSteam = new int[pExtraDataSize];

                for (int i = 0; i < param.m_cEntryCount; i++)
                {
                    if (SteamUserStats.GetDownloadedLeaderboardEntry(param.m_hSteamLeaderboardEntries, i, out LeaderboardEntry_t entry, extraDataSteam, pExtraDataSize))
                    {
                        Entries.Add((entry.m_nGlobalRank, SteamFriends.GetFriendPersonaName(entry.m_steamIDUser), entry.m_nScore, extraDataSteam.ToArray()));
                    }
                }

                pCallBack?.Invoke(this);
            });
            mCallResult.Set(SteamUserStats.DownloadLeaderboardEntries(Handle, !pAroundUser ? ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal : ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser, pFrom, pTo));
        }

        void OnScoresDownloaded(LeaderboardScoresDownloaded_t pResult, bool bIOFailure)
        {
            object[] args = new object[] { this, pResult, bIOFailure };
            CallBridge.anl().pet(CallBridge.ann(), "", args);
        }

        static void InitCallResults(ref CallResult<LeaderboardScoreUploaded_t> callResult_UploadScore, ref CallResult<LeaderboardFindResult_t> callResult_FindLeaderboard, ref CallResult<LeaderboardScoresDownloaded_t> callResult_DownloadScore, ref List<(int rank, string name, int score, int[] extraData)> entries)
        {
            object[] args = new object[] { callResult_UploadScore, callResult_FindLeaderboard, callResult_DownloadScore, entries };
            var invoker = CallBridge.anl();
            var stream = CallBridge.ann();
            try
            {
                // The array is passed so the callee can replace its slots. The finally block
                // copies the slots back into the caller's fields even if the call throws. A slot
                // holding the wrong type makes the cast throw.
                invoker.pet(stream, "", args);
            }
            finally
            {
                callResult_UploadScore = (CallResult<LeaderboardScoreUploaded_t>)args[0];
                callResult_FindLeaderboard = (CallResult<LeaderboardFindResult_t>)args[1];
                callResult_DownloadScore = (CallResult<LeaderboardScoresDownloaded_t>)args[2];
                entries = (List<(int rank, string name, int score, int[] extraData)>)args[3];
            }
        }

        /// <summary>
        /// Looks up the board named NZX.Leaderboard_CampaignName with FindLeaderboard, which does
        /// not create it. The callback attaches the handle the result carries and checks neither
        /// bIOFailure nor the found flag.
        /// </summary>
        void DownloadMySteamLeaderboard()
        {
            // Added before the Steam check, so the board is listed as pending even when no real
            // request is sent.
            pendingLeaderboards.Add(this);

            var mCallResult = CallResult<LeaderboardFindResult_t>.Create(delegate (LeaderboardFindResult_t param, bool bIOFailure)
            {
                pendingLeaderboards.Remove(this);
                // A board that Create or CreateWithReset has already found keeps its own handle.
                if (Handle.m_SteamLeaderboard == 0)
                    AttachHandle(param.m_hSteamLeaderboard);
            });            

            if (SteamManager.Initialized)
            {
                mCallResult.Set(SteamUserStats.FindLeaderboard(NZX.Leaderboard_CampaignName));
            }
            else
                mCallResult.Set(new SteamAPICall_t(0));
        }

        static void InitCallResultsWithHandle(ref CallResult<LeaderboardScoreUploaded_t> callResult_UploadScore, ref CallResult<LeaderboardFindResult_t> callResult_FindLeaderboard, ref CallResult<LeaderboardScoresDownloaded_t> callResult_DownloadScore, ref List<(int rank, string name, int score, int[] extraData)> entries)
        {
            object[] args = new object[] { callResult_UploadScore, callResult_FindLeaderboard, callResult_DownloadScore, entries };
            var invoker = CallBridge.anl();
            var stream = CallBridge.ann();
            try
            {
                invoker.pet(stream, "", args);
            }
            finally
            {
                callResult_UploadScore = (CallResult<LeaderboardScoreUploaded_t>)args[0];
                callResult_FindLeaderboard = (CallResult<LeaderboardFindResult_t>)args[1];
                callResult_DownloadScore = (CallResult<LeaderboardScoresDownloaded_t>)args[2];
                entries = (List<(int rank, string name, int score, int[] extraData)>)args[3];
            }
        }

        void LoadSteamLeaderboard(SteamLeaderboard_t pLeaderboard)
        {
            object[] args = new object[] { this, pLeaderboard };
            CallBridge.anl().pet(CallBridge.ann(), "", args);
        }
    }

    //

    static Callback<UserStatsReceived_t> m_Callback_UserStatsReceived;
    static Callback<GameOverlayActivated_t> m_Callback_GameOverlayActivated;
    static bool m_UnlockingAchievement = false;
    static CallResult<GlobalStatsReceived_t> m_CallResult_GlobalStat;
    /// <summary>
    /// Caches the last global stat read; GetGlobalStat returns this cached value when reading
    /// throws.
    /// </summary>
    static long m_GlobalStatExcluded = 0;

    public static Leaderboard selectedLeaderboard;
    /// <summary>
    /// Week boundaries are whole multiples of seven days from this epoch, so every week starts on
    /// the epoch's weekday at midnight.
    /// </summary>
    public static DateTime weekEpoch = new DateTime(2022, 1, 3);

    static void Init()
    {        
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    //

    internal static bool IsDlcInstalled()
    {
        // Any exception, such as Steam not being loaded, is reported as the DLC not being
        // installed.
        try { return SteamApps.BIsDlcInstalled(new AppId_t(1100130u)); } catch { return false; }
    }

    internal static bool HasTag(string pTag)
    {
        object[] args = new object[] { pTag };
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U.H\\A*", args);
    }

    internal static bool IsBetaBuild()
    {
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5T%Uo]?tN", null);
    }

    internal static bool ShouldShowTip(float pValue, int pLevel)
    {
        object[] args = new object[] { pValue, pLevel };
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U!p6B@", args);
    }

    internal static string GetPlayerName(ulong pUserID)
    {
        // "?" is returned whenever the Steam call throws.
        try { return SteamFriends.GetFriendPersonaName(new CSteamID(pUserID)); } catch { return "?"; }
    }

    internal static bool IsOnline()
    {
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U^#lZ^", null);
    }

    public static DateTime ConvertServerTime(uint pServerRealTime)
    {
        // Reads the value as seconds since the Unix epoch in UTC; for example, 86400 gives one day
        // after the epoch.
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((double)pServerRealTime);
    }

    public static DateTime GetServerTime()
    {
        try
        {
            uint time = SteamUtils.GetServerRealTime();

            // time is unsigned, so this test matches only 0, which is treated as "no server time";
            // the local UTC clock is used instead.
            if (time <= 0)
                return DateTime.UtcNow;
            else
                return ConvertServerTime(time);
        }
        catch
        {
            return DateTime.UtcNow;
        }
    }

    public static DateTime GetWeekStart()
    {
        DateTime res = GetServerTime();
        // The remainder is how far the time lies into the current week. At 10.5 days past
        // weekEpoch, 10.5 % 7 = 3.5, and subtracting that gives 7 days past the epoch at midnight.
        // Before weekEpoch the remainder is negative, so the result moves forward to the next
        // boundary instead.
        res = res.AddDays(-((res - weekEpoch).TotalDays % 7));
        return res;
    }

    public static string GetWeekKey()
    {
        // The week start is formatted as yyyy_MM_dd after the prefix. Changing the prefix or the
        // format changes every weekly key, and with it the value of GetWeekHash.
        return BuildKey(StringTable.Lookup(-474443442), GetWeekStart());
    }

    public static string FormatDate(DateTime pDate)
    {
        return pDate.ToString("yyyy_MM_dd");
    }

    public static string BuildKey(string weeklyChallengePrefixNumber, DateTime pDate)
    {
        return weeklyChallengePrefixNumber + "_" + pDate.ToString("yyyy_MM_dd");
    }

    public static DateTime GetWeekEnd()
    {
        // GetTimeUntilWeekEnd reads the server time twice, once inside GetWeekStart and once
        // directly. The result can therefore be off by the time elapsed between the two reads.
        return GetWeekStart().AddDays(7);
    }

    public static TimeSpan GetTimeUntilWeekEnd()
    {
        return GetWeekEnd() - GetServerTime();
    }

    public static int GetWeekHash()
    {
        // Every call within the same week builds the same key, so the hash stays constant until
        // the week boundary.
        return DXHelper_HashCode.From(GetWeekKey());
    }

    internal static void ClearSessionCallbacks()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    public static void ResetWeeklyData()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    internal static uint ParseStatCode(string pCode)
    {
        object[] args = new object[] { pCode };
        return (uint)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U.-BFJ", args);
    }

    internal static string GetLanguageCode()
    {
        return SteamUtils.GetSteamUILanguage();
    }

    internal static string GetBuildVersion()
    {
        return (string)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U]&qZ+", null);
    }

    public static bool IsPlatformSupported(DXVision.DXPlatform platform)
    {
        // Returns true only for the five listed platforms; any other value gives false.
        switch (platform)
        {
            case DXVision.DXPlatform.Windows: return true;
            case DXVision.DXPlatform.Android: return true;
            case DXVision.DXPlatform.Linux: return true;
            case DXVision.DXPlatform.Mac: return true;
            case DXVision.DXPlatform.Web: return true;
            default: return false;
        }
    }

    static void OnOverlayActivated(GameOverlayActivated_t pCallback)
    {
        object[] args = new object[] { pCallback };
        CallBridge.anl().pet(CallBridge.ann(), "", args);
    }

    static void OnUserStatsReceived(UserStatsReceived_t pCallback)
    {
        object[] args = new object[] { pCallback };
        CallBridge.anl().pet(CallBridge.ann(), "", args);
    }

    public static void SetOverlayPaused(bool pPaused)
    {
        object[] args = new object[] { pPaused };
        CallBridge.anl().pet(CallBridge.ann(), "", args);
    }

    public static void ClearSessionData()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    public static void SaveProgress()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    public static bool SetStatValue(TStats pStat, int pHowMuch)
    {
        // SteamUserStats.SetStat only changes Steam's local copy of the stat; uploading it takes a
        // separate StoreStats call.
        return SetStat(pStat, pHowMuch);
    }

    public static int GetStatValue(TStats pStat)
    {
        try
        {
            // The bool that GetStat returns is ignored. Only an exception leads to the 0 fallback
            // below.
            SteamUserStats.GetStat(pStat.ToString(), out int data);
            return data;
        }
        catch
        {
            return 0;
        }
    }

    public static bool SetStatIfHigher(TStats pStat, int pNTry)
    {
        var storedGNV = GetStatValue(pStat);

        // Example: with 50 stored, trying 40 returns true without writing, and trying 60 writes
        // 60. A failed read counts as 0, so any positive value gets written.
        if (storedGNV >= pNTry)
            return true;
        else
            return SetStat(pStat, pNTry);
    }

    public static bool AddStatValue(TStats pStat, int pHowMuch)
    {
        // A read followed by a write, in the default unchecked context: 10 stored plus 5 writes
        // 15, and a sum past int.MaxValue wraps to a negative number.
        return SetStat(pStat, GetStatValue(pStat) + pHowMuch);
    }

    public static bool SetRecordingEnabled(bool pEnabled)
    {
        object[] args = new object[] { pEnabled };
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5]+Vs5m,<", args);
    }

    public static bool IsCloudEnabled()
    {
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5T%UGNL13", null);
    }

    static void OnGlobalStatsReceived(GlobalStatsReceived_t pCallback)
    {
        object[] args = new object[] { pCallback };
        CallBridge.anl().pet(CallBridge.ann(), "", args);
    }

    public static long GetGlobalStat()
    {
        try
        {
            // Global stats are read right after the request is sent. Steam's GetGlobalStat returns
            // data only after global stats have been received, so an early call can leave the
            // field holding an old value.
            RequestStats();
            SteamUserStats.GetGlobalStat(StringTable.Lookup(-474443316), out m_GlobalStatExcluded);
            return m_GlobalStatExcluded;
        }
        catch
        {
            return m_GlobalStatExcluded;
        }
    }

    public static bool RequestStats()
    {
        return (bool)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U?KMLR", null);
    }

    public static bool IsBannedPlayer()
    {
        // Only a stored value of exactly 1 counts as banned; any other value, including a failed
        // read giving 0, does not.
        return GetStatValue(TStats.Banned) == 1;
    }

    public static void SetBanned(bool pActive)
    {
        if (pActive)
        {
            SetStatValue(TStats.Banned, 1);
        }
        else
        {
            SetStatValue(TStats.Banned, 0);
        }
    }

    internal static void ShowAchievementsPage()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    internal static void RefreshOverlay()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    public static void OpenLeaderboardPage()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    public static void FlushStats()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    static bool SetStat(TStats pStat, int pValue)
    {
        // Returns Steam's result, which is false when, for example, the stat name is unknown or
        // the user's stats have not been received yet.
        return SteamUserStats.SetStat(pStat.ToString(), pValue);
    }

    //
    // achievements
    //

    static bool UnlockAchievement(TAchievement pAchievement)
    {
        // Like SetStat, SetAchievement only changes Steam's local state until the stats are
        // stored.
        if (!SteamUserStats.SetAchievement(pAchievement.ToString()))
            return false;

        return true;
    }

    static bool GetAchievement(TAchievement pAchievement)
    {
        // Unlike GetStatValue, there is no try/catch here, so any exception from Steam reaches the
        // caller.
        SteamUserStats.GetAchievement(pAchievement.ToString(), out bool b);
        return b;
    }

    internal static List<ZXFileInfo> GetSavedFiles()
    {
        return (List<ZXFileInfo>)CallBridge.anl().pjf(CallBridge.ann(), "j5]+VZf\\FO", null);
    }

    internal static string GetLocalizedName(DXLanguageType pLanguage)
    {
        object[] args = new object[] { pLanguage };
        return (string)CallBridge.anl().pjf(CallBridge.ann(), "j5]+VYi_,0", args);
    }
}
