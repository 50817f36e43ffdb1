namespace ZX
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DXVision;

    /// <summary>
    /// Progress and statistics for one campaign mission. The mission is never held directly and is
    /// always looked up by IDMission in the current campaign, so every derived property depends on
    /// a campaign being loaded.
    /// </summary>
    internal sealed class ZXMissionState
    {
        private string idMission;
        private bool completed;
        private int nTimesPlayed;
        private bool missionInfoDisplayed;
        private int statsColonyPopulation;
        private int statsNColonistsDead;
        private int statsNColonistsInfected;
        private Dictionary<string, int> statsEntitiesDeadByTemplate;
        private Dictionary<ulong, int> statsNEntitesCreatedPerTemplate;
        private int extraScorePoints;
        private int researchPointsTaken;
        private int empirePointsTaken;
        private int empirePointsUsed;
        private string swarmIDMission1;
        private string swarmIDMission2;
        private int nMediKits;
        private int nGrenades;
        private ZXCampaignDifficultyType difficultyType;

        public ZXMissionState()
        {
            this.statsEntitiesDeadByTemplate = new Dictionary<string, int>();
            this.statsNEntitesCreatedPerTemplate = new Dictionary<ulong, int>();
            // New states start at Challenging. Scoring reads the factor of whatever DifficultyType
            // holds, so a state that is never assigned a difficulty scores at Challenging.
            this.difficultyType = ZXCampaignDifficultyType.Challenging;
        }

        /// <summary>
        /// Returns the MissionState of the active ZXMission
        /// </summary>
        public static ZXMissionState GetCurrentMissionState()
        {
            // Returns null when no mission is active, not an empty state.
            return ZXMission.Current()?.CurrentState;
        }

        /// <summary>
        /// Returns the MissionsState from the current campaign
        /// </summary>
        public static IEnumerable<ZXMissionState> GetAllMissionStates()
        {
            // This is lazy and only reads the campaign when it is enumerated. A caller that stores
            // the sequence sees whichever campaign is current at that moment.
            return ZXCampaign.GetCurrent().Missions.Select(mission => mission.CurrentState);
        }

        public string IDMission
        {
            get
            {
                return this.idMission;
            }
            set
            {
                this.idMission = value;
            }
        }

        /// <summary>
        /// True when the mission was completed successfuly
        /// </summary>
        public bool Completed
        {
            get
            {
                return this.completed;
            }
            set
            {
                this.completed = value;
            }
        }

        /// <summary>
        /// How many times the player has played a mission.
        /// When the mission is completed, NTimesPlayed will contain how many tries have taken to complete it.
        /// </summary>
        public int NTimesPlayed
        {
            get
            {
                return this.nTimesPlayed;
            }
            set
            {
                this.nTimesPlayed = value;
            }
        }

        /// <summary>
        /// Number of times a mission has failed
        /// </summary>
        public int NTimesFailed
        {
            get
            {
                if (this.Completed)
                {
                    // On a completed mission the last play is the success, so it is not counted as
                    // a failure. For example, 3 plays on a completed mission gives 2 failures.
                    return Math.Max(0, this.NTimesPlayed - 1);
                }
                // The play in progress has not failed yet, so it is excluded as well. Max keeps
                // the result at 0 before the first play is counted.
                if (ZXMission.Current() == this.Mission)
                {
                    return Math.Max(0, this.NTimesPlayed - 1);
                }
                // A mission that is neither completed nor active counts every play as a failure.
                return this.NTimesPlayed;
            }
        }

        public bool MissionInfoDisplayed
        {
            get
            {
                return this.missionInfoDisplayed;
            }
            set
            {
                this.missionInfoDisplayed = value;
            }
        }

        public int StatsColonyPopulation
        {
            get
            {
                return this.statsColonyPopulation;
            }
            set
            {
                this.statsColonyPopulation = value;
            }
        }

        public int StatsNColonistsDead
        {
            get
            {
                return this.statsNColonistsDead;
            }
            set
            {
                this.statsNColonistsDead = value;
            }
        }

        public int StatsNColonistsInfected
        {
            get
            {
                return this.statsNColonistsInfected;
            }
            set
            {
                this.statsNColonistsInfected = value;
            }
        }

        public Dictionary<string, int> StatsEntitiesDeadByTemplate
        {
            get
            {
                return this.statsEntitiesDeadByTemplate;
            }
            set
            {
                this.statsEntitiesDeadByTemplate = value;
            }
        }

        public Dictionary<ulong, int> StatsNEntitesCreatedPerTemplate
        {
            get
            {
                return this.statsNEntitesCreatedPerTemplate;
            }
            set
            {
                this.statsNEntitesCreatedPerTemplate = value;
            }
        }

        /// <summary>
        /// Return the number of entities of the given type created during this mission
        /// </summary>
        public int CountCreatedOfType(Type type)
        {
            // Each key must resolve to a template in the current project. A key with no template
            // would make the lookup's Entity access fail instead of being skipped.
            return DXLinq.SumFast(
                from entry in this.StatsNEntitesCreatedPerTemplate
                where DXProject.Current.EntityTemplateFromID(entry.Key).Entity.GetType().Is(type)
                select entry,
                entry => entry.Value
            );
        }

        /// <summary>
        /// Return the number of entities of the given type that died during this mission
        /// </summary>
        public int CountDeadOfType(Type type)
        {
            // Dead entities are keyed by template name, while created entities are keyed by
            // numeric template ID. The two tables therefore resolve templates differently.
            return DXLinq.SumFast(
                from entry in this.StatsEntitiesDeadByTemplate
                where (DXProject.Current.EntityTemplateFromName(entry.Key).Entity).GetType().Is(type)
                select entry,
                entry => entry.Value
            );
        }

        /// <summary>
        /// Returns the total number of soldiers that have been created trough the entire mission
        /// </summary>
        public int StatsNTotalSoldiersCreated
        {
            get
            {
                return this.CountCreatedOfType(typeof(ZX.Entities.Human));
            }
        }

        /// <summary>
        /// Returns the total number of soldiers that have died trough the entire mission
        /// </summary>
        public int StatsNTotalSoldiersDead
        {
            get
            {
                return this.CountDeadOfType(typeof(ZX.Entities.Human));
            }
        }

        /// <summary>
        /// Returns the total number of infected that have died trough the entire mission
        /// </summary>
        public int StatsNTotalInfectedDead
        {
            get
            {
                return this.CountDeadOfType(typeof(ZX.Entities.Zombie));
            }
        }

        public void LoadFromLevelState(ZXLevelState levelState)
        {
            this.StatsNColonistsInfected = levelState.NColonistsInfected;
            // The other values are read from properties, but population comes from this method
            // call.
            this.StatsColonyPopulation = levelState.GetColonists();
            this.StatsNColonistsDead = levelState.NColonistsDead;
            // The dictionaries are assigned, not copied into new ones. Later changes on the level
            // state's dictionaries show up here, and the reverse is also true.
            this.StatsEntitiesDeadByTemplate = levelState.EntitiesDeadByTemplate;
            this.StatsNEntitesCreatedPerTemplate = levelState.NEntitesCreatedPerTemplate;
        }

        #region Scoring

        /// <summary>
        /// Base score wihout difficulty factor nor other factors 
        /// </summary>
        public int ScoreBase
        {
            get
            {
                // This reads ExtraScorePoints from this state, not from the mission. For
                // example, level 3 with 20 extra points gives 320.
                return this.Mission.Level * 100 + this.ExtraScorePoints;
            }
        }

        public float PenalizationFactorPerFails
        {
            get
            {
                // Each failure costs 10% of the score, down to a floor of 10%. For example, 2
                // failures give 0.8, and 9 or more failures give 0.1.
                return Math.Max(0.1f, 1 - 0.1f * this.NTimesFailed);
            }
        }

        /// <summary>
        /// Final score taking defficulty, number of times tried, and other stuff into account
        /// </summary>
        public int FinalScore
        {
            get
            {
                if (!this.Completed)
                    return 0;

                int score = this.ScoreBase;
                // The failure penalty is rounded before the difficulty factor is applied. For
                // example, 320 * 0.8 = 256, and then 256 is multiplied by ScoreFactor.
                score = (int)Math.Round(score * this.PenalizationFactorPerFails);
                return DXHelper_Number.SimplifyNumber(this.Difficulty.ScoreFactor * score);
            }
        }

        /// <summary>
        /// Some missions add extra score points to the mission when started, those will be hidden to the user and shown with this property
        /// </summary>
        public int ExtraScorePoints
        {
            get
            {
                return this.extraScorePoints;
            }
            set
            {
                this.extraScorePoints = value;
            }
        }

        #endregion

        #region Colony resources

        /// <summary>
        /// New research points taken by non custodian deceased
        /// </summary>
        public int ResearchPointsTaken
        {
            get
            {
                return this.researchPointsTaken;
            }
            set
            {
                this.researchPointsTaken = value;
            }
        }

        /// <summary>
        /// New Empire points taken at the start of the misson
        /// </summary>
        public int EmpirePointsTaken
        {
            get
            {
                return this.empirePointsTaken;
            }
            set
            {
                this.empirePointsTaken = value;
            }
        }

        /// <summary>
        /// Sum of empire points taken by custodian deceased
        /// </summary>
        public int EmpirePointsUsed
        {
            get
            {
                return this.empirePointsUsed;
            }
            set
            {
                this.empirePointsUsed = value;
            }
        }

        #endregion

        /// <summary>
        /// The first mission in the swarm
        /// </summary>
        public string SwarmIDMission1
        {
            get
            {
                return this.swarmIDMission1;
            }
            set
            {
                this.swarmIDMission1 = value;
            }
        }

        /// <summary>
        /// In some swarms several missions will be avaiable at first.
        /// This mission ID provide a second mission option in the swarm.
        /// </summary>
        public string SwarmIDMission2
        {
            get
            {
                return this.swarmIDMission2;
            }
            set
            {
                this.swarmIDMission2 = value;
            }
        }

        public int NMediKits
        {
            get
            {
                return this.nMediKits;
            }
            set
            {
                this.nMediKits = value;
            }
        }

        public int NGrenades
        {
            get
            {
                return this.nGrenades;
            }
            set
            {
                this.nGrenades = value;
            }
        }

        /// <summary>
        /// A reference to the first mission in the swawm
        /// </summary>
        public ZXMission SwarmMission1
        {
            get
            {
                return ZXCampaign.GetCurrent().FindMission(this.SwarmIDMission1);
            }
        }

        /// <summary>
        /// A reference to the second mission in the swawm
        /// </summary>
        public ZXMission SwarmMission2
        {
            get
            {
                return ZXCampaign.GetCurrent().FindMission(this.SwarmIDMission2);
            }
        }

        /// <summary>
        /// The mission it self
        /// </summary>
        public ZXMission Mission
        {
            get
            {
                return ZXCampaign.GetCurrent().FindMission(this.IDMission);
            }
        }

        /// <summary>
        /// Returns true if this mission has been discovered
        /// </summary>
        public bool DiscoveredOnWorldMap
        {
            get
            {
                return ZXCampaignState.CurrentCampaignState().IsMissionDiscovered(this.Mission);
            }
        }

        /// <summary>
        /// True if a mission is discovered and all previous uncompleted are completed too
        /// </summary>
        public bool Playable
        {
            get
            {
                return ZXCampaignState.CurrentCampaignState().IsMissionAvailable(this.Mission);
            }
        }

        /// <summary>
        /// Difficulty this mission was completed at
        /// </summary>
        public ZXCampaignDifficultyType DifficultyType
        {
            get
            {
                return this.difficultyType;
            }
            set
            {
                this.difficultyType = value;
            }
        }

        /// <summary>
        /// Returns the difficulty object this mission is being played at
        /// </summary>
        public ZXCampaignDifficulty Difficulty
        {
            get
            {
                // This throws if DifficultyType has no entry in Difficulties.
                return ZXCampaignDifficulty.Difficulties[this.DifficultyType];
            }
        }

        /// <summary>
        /// Usefull when the user quits a mission, reset the mission state
        /// </summary>
        public void ResetCounters()
        {
            this.ResearchPointsTaken = 0;
            this.EmpirePointsTaken = 0;
            this.EmpirePointsUsed = 0;
            this.NMediKits = 0;
            this.NGrenades = 0;
            this.ExtraScorePoints = 0;
        }
    }
}
