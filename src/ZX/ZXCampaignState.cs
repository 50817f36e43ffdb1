/*
 * Holds one player's saved progress through a campaign: chosen hero and perks, currency, unlocked
 * research, mission states, and which missions are discovered or available. Mission and research
 * data are looked up by ID in the campaign and research tables, and results are cached in local
 * sets that CompleteMission refreshes after each win. Perks sit on a grid, and each non-default
 * perk must touch another taken perk; undoing one can undo others. The whole object is written to
 * a zip file together with a small header summary, so the save list can be read without loading
 * every state.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision.Vector;
using System.IO;

namespace ZX
{
    internal sealed class ZXCampaignState
    {
        /// <summary>
        /// Starts each new state with every zero-cost research already unlocked, on top of the 200
        /// empire points and 50 research points set by the field initializers.
        /// </summary>
        public ZXCampaignState()
        {
            MissionStates = new Dictionary<string, ZXMissionState>();

            IDResearchUnlocked.AddRange(ZXResearch.ResearchById.Where(r=>r.Value.Cost==0).Select(r=>r.Key));
        }

        string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        string userName;
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        ZXCampaignDifficultyType defaultDifficultyType=ZXCampaignDifficultyType.Accesible;
        public ZXCampaignDifficultyType DefaultDifficultyType
        {
            get { return defaultDifficultyType; }
            set { defaultDifficultyType = value; }
        }
        /// <summary>
        /// Looks up the difficulty settings for the current type; it throws if the type has no
        /// entry in the Difficulties table.
        /// </summary>
        public ZXCampaignDifficulty DefaultDifficulty
        {
            get { return ZXCampaignDifficulty.Difficulties[DefaultDifficultyType]; }
        }
        string idCampaign;
        public string IDCampaign
        {
            get { return idCampaign; }
            set { idCampaign = value; }
        }
        string idHero="Hero.Leader_Gunner";
        public string IDHero
        {
            get { return idHero; }
            set { idHero = value; }
        }
        string idCurrentMission;
        public string IDCurrentMission
        {
            get { return idCurrentMission; }
            // Setting the ID also resolves the mission through GetCampaign, so IDCampaign must
            // already be set, or the lookup runs against a null or wrong campaign.
            set
            {
                idCurrentMission = value;
                if(IDCurrentMission!=null)
                    currentMission = GetCampaign().FindMission(IDCurrentMission);
                else
                    currentMission = null;
            }
        }
        string idLastMissionPlayed;
        public string IDLastMissionPlayed
        {
            get { return idLastMissionPlayed; }
            set { idLastMissionPlayed = value; }
        }
        /// <summary>
        /// True when every Colony mission is complete; a campaign with no Colony missions counts as
        /// completed because All is true on an empty sequence.
        /// </summary>
        public Boolean Completed
        {
            get
            {
                return GetCampaign().Missions
                    .Where(m => m.MissionType == ZXMissionType.Colony)
                    .All(m => m.CurrentState.Completed);
            }
        }
        bool difficultyWindowDisplayed;
        public bool DifficultyWindowDisplayed
        {
            get { return difficultyWindowDisplayed; }
            set { difficultyWindowDisplayed = value; }
        }
        bool isHeroChosen;
        public bool IsHeroChosen
        {
            get { return isHeroChosen; }
            set { isHeroChosen = value; }
        }
        ZXMissionState replayingMissionState;
        public ZXMissionState ReplayingMissionState
        {
            get { return replayingMissionState; }
            set { replayingMissionState = value; }
        }
        /// <summary>
        /// A non-null ReplayingMissionState marks a replay of an earlier mission rather than normal
        /// progress.
        /// </summary>
        public bool ReplayingMission
        {
            get
            {
                return ReplayingMissionState!=null;
            }
        }
        public DXEntityTemplate GetHeroTemplate()
        {
            return DXProject.Current.EntityTemplateFromName(IDHero);
        }
        /// <summary>
        /// Returns null when the template's entity is not a Hero.
        /// </summary>
        public ZX.Entities.Hero GetHeroEntity()
        {
            return GetHeroTemplate().Entity as ZX.Entities.Hero;
        }
        List<string> heroPerksTaken = new List<string>();
        public List<string> HeroPerksTaken
        {
            get { return heroPerksTaken; }
            set { heroPerksTaken = value; }
        }
        int heroPerksAvailable;
        public int HeroPerksAvailable
        {
            get { return heroPerksAvailable; }
            set { heroPerksAvailable = value; }
        }
        /// <summary>
        /// One level per taken perk plus one: no perks gives level 1, and three perks give level 4.
        /// </summary>
        public int HeroLevel
        {
            get
            {
                return Math.Max(1, HeroPerksTaken.Count + 1);
            }
        }
        /// <summary>
        /// Perks taken during the current session, kept apart from HeroPerksTaken; UntakePerk can
        /// undo only perks in this list.
        /// </summary>
        List<string> heroPerksTakenNow = new List<string>();
        public List<string> HeroPerksTakenNow
        {
            get { return heroPerksTakenNow; }
            set { heroPerksTakenNow = value; }
        }

        /// <summary>
        /// A perk can be taken only with a free point and only if it is not already taken; default
        /// perks are always open, and any other perk needs a taken perk whose point is at a
        /// DistanceMaxAxis of exactly 1 from its own.
        /// </summary>
        public Boolean CanTakePerk(ZXHeroPerk perk)
        {
            if (HeroPerksAvailable == 0)
                return false;

            if (HeroPerksTaken.Contains(perk.ID))
                return false;

            if (perk.Default)
                return true;

            if (HeroPerksTaken.Any(c => ZXHeroPerk.perksById[c].GetPoint().DistanceMaxAxis(perk.GetPoint()) == 1))
                return true;

            return false;
        }
        /// <summary>
        /// The point is spent only after CanTakePerk passes, and the ID goes into both lists so the
        /// choice can be undone this session.
        /// </summary>
        public Boolean TakePerk(ZXHeroPerk perk)
        {
            if (!CanTakePerk(perk))
                return false;

            HeroPerksAvailable--;

            HeroPerksTaken.AddIfNotPresent(perk.ID);
            HeroPerksTakenNow.AddIfNotPresent(perk.ID);

            return true;
        }
        /// <summary>
        /// Refunds the point, removes the perk, and then revalidates the grid. A perk that only
        /// touched this one loses its support and is undone in turn, so one call can remove a chain
        /// of perks.
        /// </summary>
        public Boolean UntakePerk(ZXHeroPerk perk)
        {
            if (!HeroPerksTakenNow.Contains(perk.ID))
                return false;
            
            if (!HeroPerksTaken.Contains(perk.ID))
                return false;

            HeroPerksAvailable++;

            HeroPerksTaken.Remove(perk.ID);
            HeroPerksTakenNow.Remove(perk.ID);

            ValidateHeroPerks();

            return true;
        }
        /// <summary>
        /// Judges each grid cell once and then undoes any taken non-default perk whose cell is not
        /// judged valid. The rule is local: a taken perk stays valid while one of its neighbour
        /// points holds another taken perk, whether or not that perk is a default.
        /// </summary>
        public void ValidateHeroPerks()
        {
            Boolean judgeTrue = true;

            // The grid is indexed [row - 1, column - 1]: 4 rows and 8 columns, while perks store
            // Row and Col starting at 1.
            Boolean?[,] okClasificator = new Boolean?[4, 8];
            // The outer pass repeats the scan, but cells judged in an earlier pass are skipped.
            for (Int32 r = 0; r < 8; r++)
                for (Int32 c = 1; c <= 8; c++)
                {
                    for (Int32 i = 1; i <= 4; i++)
                    {
                        // Cells start as null and are filled the first time this check reaches them,
                        // so each cell is judged once.
                        if (okClasificator[i - 1, c - 1] == null)
                        {
                            var pIt = ZXHeroPerk.perksById.Values.FirstOrDefault(p => p.Row == i && p.Col == c);

                            // Cells with no perk stay null.
                            if (pIt == null)
                                continue;
                            if (pIt.Default)
                            {
                                okClasificator[i - 1, c - 1] = true;
                            }
                            else if (!CurrentCampaignState().HeroPerksTaken.Contains(pIt.ID))
                            {
                                okClasificator[i - 1, c - 1] = false;
                            }
                            else if (pIt.GetPoint().GetNeighbourPoints(true).Any(n => HeroPerksTaken.Select(b => ZXHeroPerk.perksById[b]).Any(taken => taken.GetPoint() == n)))
                            {
                                okClasificator[i - 1, c - 1] = true;
                            }
                            else
                            {
                                okClasificator[i - 1, c - 1] = false;
                            }
                        }
                    }
                }

            // Iterates over a copy because UntakePerk removes entries from HeroPerksTaken during
            // the loop. UntakePerk returns false for perks that are not in HeroPerksTakenNow, so
            // those are left in place.
            foreach (var pIt in HeroPerksTaken.ToList())
            {
                var ZXPerk = ZXHeroPerk.perksById[pIt];
                if (!ZXPerk.Default)
                    if (okClasificator[ZXPerk.Row - 1, ZXPerk.Col - 1] != judgeTrue)
                    {
                        UntakePerk(ZXPerk);
                    }
            }
        }

        /// <summary>
        /// Counts completed missions that are not of the Special type, using the current campaign
        /// from ZXCampaign.GetCurrent.
        /// </summary>
        public int NMissionsFinished
        {
            get
            {
                return ZXCampaign.GetCurrent().Missions
                    .Count(m => m.CurrentState.Completed && m.MissionType != ZXMissionType.Special);
            }
        }

        /// <summary>
        /// Share of non-Special missions completed: with 5 of 20 done it returns 0.25. With no
        /// non-Special missions the float division gives NaN instead of throwing.
        /// </summary>
        public float FactorProgressCompletion
        {
            get
            {
                return (Single)NMissionsFinished / (Single)ZXCampaign.GetCurrent().Missions.Count(m => m.MissionType != ZXMissionType.Special);
            }
        }

        List<int> newsWatched = new List<int>();
        public List<int> NewsWatched
        {
            get { return newsWatched; }
            set { newsWatched = value; }
        }        
        int empirePoints = 200;
        public int EmpirePoints
        {
            get { return empirePoints; }
            set { empirePoints = value; }
        }
        public int CurrentYear
        {
            get
            {
                // The year moves on by one for each completed Colony mission; with 3 done it reads
                // 2263.
                return 2260 + ZXCampaign.GetCurrent().Missions
                    .Count(m => m.MissionType == ZXMissionType.Colony && m.CurrentState.Completed);
            }
        }
        /// <summary>
        /// Total of FinalScore across all missions of the campaign.
        /// </summary>
        public int Score
        {
            get
            {
                return GetCampaign().Missions.SumFast(m => m.CurrentState.FinalScore);
            }
        }
        ZXCampaign campaign;
        /// <summary>
        /// Resolves the campaign on first use and caches it, so a later change to IDCampaign does
        /// not replace the cached campaign.
        /// </summary>
        public ZXCampaign GetCampaign()
        {
            if (campaign == null)
                campaign = ZXCampaign.FindCampaign(IDCampaign);
            return campaign;
        }
        ZXMission currentMission;
        public ZXMission GetCurrentMission()
        {
            return currentMission;
        }
        /// <summary>
        /// The field is set directly, then the IDCurrentMission setter looks the mission up again
        /// by ID and overwrites it; a null mission clears both.
        /// </summary>
        public void SetCurrentMission(ZXMission mission)
        {
            currentMission = mission;
            IDCurrentMission = mission?.ID;
        }
        public ZXMission GetLastMissionPlayed()
        {
            return GetCampaign().FindMission(IDLastMissionPlayed);
        }
        public void SetLastMissionPlayed(ZXMission mission)
        {
            IDLastMissionPlayed = mission?.ID;
        }
        /// <summary>
        /// Returns null when no game state exists, so callers must handle a missing campaign state.
        /// </summary>
        public static ZXCampaignState CurrentCampaignState()
        {
            if (ZXGameState.GetCurrent() == null)
                return null;

            return ZXGameState.GetCurrent().CampaignState;
        }
        /// <summary>
        /// Builds a new header snapshot on each read, stamped with the current time.
        /// </summary>
        public ZXCampaignStateInfo Info
        {
            get
            {
                return ZXCampaignStateInfo.FromState(this);
            }
        }
        /// <summary>
        /// Saves the full state under the save ID in the saves folder, with the Info snapshot in a
        /// separate "Header" entry that ReadCampaignInfo reads on its own.
        /// </summary>
        public void Save()
        {
            String iFile = GetFilePath(ID);

            ZipSerializer.Write(iFile, StringTable.Lookup(-474432481), this, "Header", Info);
        }
        public static String ToSafeFileName(String fileName)
        {
            return DXHelper_Path.FixFileName(fileName);
        }
        public static String GetFilePath(String name)
        {
            return Path.Combine(GameMain.GetSavesFolder(), name + ".DXZip");
        }
        /// <summary>
        /// Only the bare file name is kept, so any directory or extension in the argument is
        /// dropped and the path is rebuilt inside the saves folder.
        /// </summary>
        public static ZXCampaignState Load(String fileName)
        {
            return (ZXCampaignState)ZipSerializer.Read(GetFilePath(Path.GetFileNameWithoutExtension(fileName)), StringTable.Lookup(-474432481));
        }
        public static IEnumerable<String> GetCampaignFileNames()
        {
            return Directory.GetFiles(GameMain.GetSavesFolder(), "*.DXZip").Select(f=>Path.GetFileNameWithoutExtension(f));
        }
        /// <summary>
        /// Reads only the header of each save file in the saves folder and orders them newest first
        /// by save date.
        /// </summary>
        public static IEnumerable<ZXCampaignStateInfo> GetCampaignInfos()
        {
            return GetCampaignFileNames()
                .Select(f => ZXCampaignState.ReadCampaignInfo(f))
                .OrderByDescending(info => info.Date);
        }
        /// <summary>
        /// Light summary of a save, written as the "Header" entry so the save list can show entries
        /// without reading the full state.
        /// </summary>
        public sealed class ZXCampaignStateInfo
        {
            string id;
            public string ID
            {
                get { return id; }
                set { id = value; }
            }
            string idCampaign;
            public string IDCampaign
            {
                get { return idCampaign; }
                set { idCampaign = value; }
            }
            string userName;
            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }
            DateTime date;
            public DateTime Date
            {
                get { return date; }
                set { date = value; }
            }
            public String DateAsString
            {
                get
                {
                    return Date.ToString("dd/MM/yyyy hh:mm:ss");
                }
            }
            string idCurrentMission;
            public string IDCurrentMission
            {
                get { return idCurrentMission; }
                set { idCurrentMission = value; }
            }
            /// <summary>
            /// Outside a mission it returns a fixed text; inside one it resolves both the campaign
            /// and the mission by ID to show the mission name.
            /// </summary>
            public String Situation
            {
                get
                {
                    if (IDCurrentMission == null)
                        return "On the galactic map";
                    return "On mission - " + ZXCampaign.FindCampaign(IDCampaign).FindMission(IDCurrentMission).Name;
                }
            }
            int empirePoints;
            public int EmpirePoints
            {
                get { return empirePoints; }
                set { empirePoints = value; }
            }

            /// <summary>
            /// Copies the identifying fields and stamps the moment the snapshot is made, which is
            /// what the save list sorts by.
            /// </summary>
            public static ZXCampaignStateInfo FromState(ZXCampaignState state)
            {
                ZXCampaignStateInfo info = new ZXCampaignStateInfo();

                info.Date = DateTime.Now;
                info.UserName = state.UserName;
                info.ID = state.ID;
                info.IDCurrentMission = state.IDCurrentMission;
                info.IDCampaign = state.IDCampaign;
                info.EmpirePoints = state.EmpirePoints;

                return info;
            }
        }
        public static ZXCampaignStateInfo ReadCampaignInfo(String name)
        {
            return (ZXCampaignStateInfo)ZipSerializer.Read(GetFilePath(name), "Header");
        }
        public IEnumerable<Type> AvailableEntities
        {
            get { return availableEntities; }
        }
        HashSet<Type> availableEntities = new HashSet<Type>();		
        /// <summary>
        /// Rebuilds the set from scratch: the campaign's own entities by their runtime type, plus
        /// the entity types of each unlocked research. Research IDs missing from the table are
        /// skipped.
        /// </summary>
        public void RefreshAvailableEntities()
        {
            availableEntities.Clear();

            foreach (var pIt in GetCampaign().EntitiesAvailable)
                availableEntities.Add(pIt.GetType());

            foreach (var pIt in IDResearchUnlocked)
            {
                if (ZXResearch.ResearchById.ContainsKey(pIt))
                {
                    foreach (var pE in ZXResearch.ResearchById[pIt].Entities)
                    {
                        if (!availableEntities.Contains(pE))
                            availableEntities.Add(pE);
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes lazily when the set is empty, so an empty result triggers a new rebuild on
        /// each call.
        /// </summary>
        public Boolean IsEntityAvailable(Type entityType)
        {
            if (availableEntities.Count == 0)
                RefreshAvailableEntities();

            return availableEntities.Contains(entityType);
        }
        int nMissionsLost;
        public int NMissionsLost
        {
            get { return nMissionsLost; }
            set { nMissionsLost = value; }
        }
        Dictionary<String, ZXMissionState> missionStates;
        public Dictionary<String, ZXMissionState> MissionStates
        {
            get { return missionStates; }
            set { missionStates = value; }
        }
        List<string> idMissionsDiscoveredOnWorldMap = new List<string>();
        public List<string> IDMissionsDiscoveredOnWorldMap
        {
            get { return idMissionsDiscoveredOnWorldMap; }
            set { idMissionsDiscoveredOnWorldMap = value; }
        }
        public IEnumerable<ZXMission> MissionsDiscoveredOnWorldMap
        {
            get
            {
                return GetCampaign().Missions.Where(m => IsMissionDiscovered(m));
            }
        }
        /// <summary>
        /// Cached result of RefreshAvailableMissions; IsMissionAvailable reads only this set and
        /// never recomputes it.
        /// </summary>
        HashSet<ZXMission> availableMissions = new HashSet<ZXMission>();
        public IEnumerable<ZXMission> AvailableMissions
        {
            get
            {
                return availableMissions;
            }
        }
        /// <summary>
        /// Recomputes which uncompleted missions can be played. A Swarm mission opens once either
        /// of its two paired missions is complete. Any other mission opens if it is the initial
        /// mission, or if enough completed missions list it in MissionsToUnlock to reach
        /// MinMissionsForUnlocking, and one of its own MissionsToUnlock is complete without being
        /// paired with it in an open swarm.
        /// </summary>
        public void RefreshAvailableMissions()
        {
            //missions available
            availableMissions.Clear();

            // Only uncompleted Swarm missions with both partners set are considered; the list is
            // reused below to exclude swarm pairs.
            var pSwarm = GetCampaign().Missions.Where(m => m.MissionType == ZXMissionType.Swarm && !m.CurrentState.Completed && m.SwarmMission1 != null && m.SwarmMission2 != null).ToList();

            foreach (var pIt in pSwarm)
            {
                if (pIt.SwarmMission1.CurrentState.Completed || pIt.SwarmMission2.CurrentState.Completed)
                {
                    availableMissions.Add(pIt);
                }
            }

            // A Swarm mission added above can match again here; the HashSet keeps it once.
            foreach (var pIt in GetCampaign().Missions)
            {
                if (!pIt.CurrentState.Completed)
                {
                    if (pIt == GetCampaign().InitialMission)
                    {
                        availableMissions.Add(pIt);
                    }
                    else if (GetCampaign().Missions.Count(m => m.CurrentState.Completed && m.MissionsToUnlock.Contains(pIt)) >= pIt.MinMissionsForUnlocking
                        && pIt.MissionsToUnlock.Any(m => m.CurrentState.Completed && !pSwarm.Any(b => b.AreSwarmPair(m, pIt))))
                    {
                        availableMissions.Add(pIt);
                    }
                }
            }
        }
        public Boolean IsMissionAvailable(ZXMission mission)
        {
            return availableMissions.Contains(mission);
        }
        public Boolean IsMissionCompleted(ZXMission mission)
        {
            return mission.CurrentState.Completed;
        }
        public Boolean IsMissionDiscovered(ZXMission mission)
        {
            return IDMissionsDiscoveredOnWorldMap.Contains(mission.ID);
        }
        /// <summary>
        /// Creates and registers an empty state the first time a mission ID is asked for, so later
        /// calls return the same instance.
        /// </summary>
        public ZXMissionState GetOrCreateMissionState(String idMission)
        {
            ZXMissionState state = null;

            if (!MissionStates.TryGetValue(idMission, out state))
            {
                state = new ZXMissionState();
                state.IDMission = idMission;
                MissionStates.Add(idMission, state);
            }

            return state;
        }
        /// <summary>
        /// Marks the mission complete first, then adds rewards, then refreshes. Perk points are
        /// granted only while some Tactic mission is still uncompleted, and the current mission is
        /// already marked complete, so winning the last Tactic mission gives no perk points. Points
        /// collected during the mission are added on top of the fixed rewards.
        /// </summary>
        public void CompleteMission(ZXMission mission)
        {
            mission.CurrentState.Completed = true;
            EmpirePoints += mission.EmpirePointsReward;
            ResearchPoints += mission.ResearchPointsReward;

            if (ZXCampaign.GetCurrent().Missions.Any(b => b.MissionType == ZXMissionType.Tactic && !b.CurrentState.Completed))
                HeroPerksAvailable += mission.HeroPerksPointsReward;

            EmpirePoints += mission.CurrentState.EmpirePointsTaken;
            ResearchPoints += mission.CurrentState.ResearchPointsTaken;

            // The refresh must follow the completion flag, or missions unlocked by this win would
            // stay hidden.
            RefreshAvailableMissions();
            RefreshAvailableEntities();

            IDLastMissionPlayed = mission.ID;
        }
        int researchPoints = 50;
        /// <summary>
        /// This allow to research on planet (unlock entities like turrets) but doesnt influence in final score
        /// </summary>
        public int ResearchPoints
        {
            get { return researchPoints; }
            set { researchPoints = value; }
        }
        List<string> idResearchUnlocked = new List<string>();
        public List<string> IDResearchUnlocked
        {
            get { return idResearchUnlocked; }
            set { idResearchUnlocked = value; }
        }
        List<string> idResearchsRecentUnlocked = new List<string>();
        public List<string> IDResearchsRecentUnlocked
        {
            get { return idResearchsRecentUnlocked; }
            set { idResearchsRecentUnlocked = value; }
        }
        public IEnumerable<ZXResearch> ResearchsUnlocked
        {
            get
            {
                return IDResearchUnlocked.Select(r => ZXResearch.ResearchById[r]);
            }
        }
        public Boolean IsResearchUnlocked(string idResearch)
        {
            return IDResearchUnlocked.Contains(idResearch);
        }
        /// <summary>
        /// Names of the research advance's requisites that are still locked, one per line; null
        /// when none is.
        /// </summary>
        public string GetRequierementsToUnlockResearch(string idResearch)
        {
            if (!ZXResearchAdvance.All.TryGetValue(idResearch, out ZXResearchAdvance advance))
                return null;
            var locked = advance.Requisites.Where(r => !IsResearchUnlocked(r.ID)).Select(r => r.Name).ToList();
            return locked.Count == 0 ? null : string.Join("\n", locked);
        }
        /// <summary>
        /// An engineering advance is unlocked when every entity it lists is available in the
        /// campaign; one without entities counts as unlocked.
        /// </summary>
        public Boolean IsEngineeringAdvanceUnlocked(string idAdvance)
        {
            return ZXEngineeringAdvance.All[idAdvance].Entities.All(IsEntityAvailable);
        }
        /// <summary>
        /// Names of the engineering advance's requisites that are still locked, one per line; null
        /// when none is.
        /// </summary>
        public string GetRequierementsToUnlockEngineeringAdvance(string idAdvance)
        {
            var locked = ZXEngineeringAdvance.All[idAdvance].Requisites.Where(r => !IsEngineeringAdvanceUnlocked(r.ID)).Select(r => r.Name).ToList();
            return locked.Count == 0 ? null : string.Join("\n", locked);
        }
        /// <summary>
        /// Not possible when already unlocked, when any non-null requisite is still locked, or when
        /// the research points are below the cost.
        /// </summary>
        public Boolean CanUnlockResearch(string idResearch)
        {
            var research = ZXResearch.ResearchById[idResearch];

            if(IsResearchUnlocked(idResearch))
                return false;

            foreach (var pR in research.Requisites)
            {
                if (pR != null && !IsResearchUnlocked(pR.ID))
                    return false;
            }

            if (ResearchPoints < research.Cost)
                return false;

            return true;
        }
        /// <summary>
        /// Does not check requisites or cost; CanUnlockResearch does. The points are clamped at
        /// zero, so 30 points and a cost of 50 leave 0.
        /// </summary>
        public void UnlockResearch(string idResearch)
        {
            if (IsResearchUnlocked(idResearch))
                return;

            var research = ZXResearch.ResearchById[idResearch];

            IDResearchUnlocked.Add(idResearch);
            ResearchPoints -= research.Cost;
            ResearchPoints = Math.Max(0, ResearchPoints);
            EmpirePoints += research.ExtraEmpirePoints;
        }
        /// <summary>
        /// Refunds the full cost, removes the extra empire points, and recursively locks every
        /// child research that is unlocked. Children that are already locked are skipped without
        /// recursion.
        /// </summary>
        public void LockResearch(String idResearch)
        {
            var research = ZXResearch.ResearchById[idResearch];
            if (IDResearchUnlocked.Contains(idResearch))
            {
                IDResearchUnlocked.Remove(idResearch);
                ResearchPoints += research.Cost;
                EmpirePoints -= research.ExtraEmpirePoints;
                foreach (var pC in research.Children)
                    LockResearch(pC.ID);
            }
        }
    }
}
