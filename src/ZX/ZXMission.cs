using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using ZX.Entities;

namespace ZX
{
    /// <summary>
    /// Description of a campaign mission
    /// </summary>
    internal sealed class ZXMission
    {
        /// <summary>
        /// Unique ID for the mission
        /// </summary>
        string id;
        /// <summary>
        /// Unique ID for the mission
        /// </summary>
        public String ID { get{ return id; } set{id=value;} }

        /// <summary>
        /// If the mission can be accessed from mission selection dialog
        /// </summary>
        bool isPublic;
        /// <summary>
        /// If the mission can be accessed from mission selection dialog
        /// </summary>
        public Boolean Public { get { return isPublic; } set { isPublic = value; } }

        /// <summary>
        /// ID of campaign of the mission
        /// </summary>
        string idCampaign;
        /// <summary>
        /// ID of campaign of the mission
        /// </summary>
        public String IDCampaign { get { return idCampaign; } set { idCampaign = value; } }

        /// <summary>
        /// Reference to the campaign which owns this mission
        /// </summary>
        ZXCampaign campaign;
        /// <summary>
        /// Reference to the campaign which owns this mission
        /// </summary>
        public ZXCampaign Campaign
        {
            get
            {
                // Looked up once and then cached. If the lookup returns null it is tried again on
                // the next read.
                if (campaign == null)
                {
                    //get reference to campaign
                    campaign = ZXCampaign.FindCampaign(IDCampaign);
                }
                return campaign;
            }
        }
        /// <summary>
        /// Level if the mission
        /// </summary>
        public DXLevel Map
        {
            get
            {
                // Not cached; the level is looked up by the mission ID on each read.
                return DXProject.Current.LevelFromName(ID);
            }
        }
        /// <summary>
        /// Name of the mission
        /// </summary>
        public String Name
        {
            get { return GameMain.FindLocalizedText(ID + ".Name", true); }
        }
        /// <summary>
        /// Description of the mission
        /// </summary>
        public String Description
        {
            get { return GameMain.FindLocalizedText(ID + ".Description", true); }
        }
        /// <summary>
        /// Sound to be played during the mission
        /// </summary>
        string musicSoundFile;
        /// <summary>
        /// Sound to be played during the mission
        /// </summary>
        public String MusicSoundFile { get { return musicSoundFile; } set { musicSoundFile = value; } }

        /// <summary>
        /// If it is last mission of current campaign
        /// </summary>
        bool isLastMission;
        /// <summary>
        /// If it is last mission of current campaign
        /// </summary>
        public Boolean IsLastMission { get { return isLastMission; } set { isLastMission = value; } }

        /// <summary>
        /// Type of the mission
        /// </summary>
        ZXMissionType missionType;
        /// <summary>
        /// Type of the mission
        /// </summary>
        public ZXMissionType MissionType { get { return missionType; } set { missionType = value; } }

        /// <summary>
        /// Intro cinematic to play before starting the mission
        /// </summary>
        ZXCinematic introCinematic;
        /// <summary>
        /// Intro cinematic to play before starting the mission
        /// </summary>
        public ZXCinematic IntroCinematic { get { return introCinematic; } set { introCinematic = value; } }

        /// <summary>
        /// Mission wo unlock when current mission is won
        /// </summary>
        List<ZXMission> missionsToUnlock = new List<ZXMission>();
        /// <summary>
        /// Mission wo unlock when current mission is won
        /// </summary>
        public List<ZXMission> MissionsToUnlock { get { return missionsToUnlock; } set { missionsToUnlock = value; } }

        /// <summary>
        /// ID of the first mission for starting one of the two swarm missions of current campaign
        /// </summary>
        string swarmIDMission1;
        /// <summary>
        /// ID of the first mission for starting one of the two swarm missions of current campaign
        /// </summary>
        public string SwarmIDMission1 { get { return swarmIDMission1; } set { swarmIDMission1 = value; } }

        /// <summary>
        /// ID of the second mission for starting one of the two swarm missions of current campaign
        /// </summary>
        string swarmIDMission2;
        /// <summary>
        /// ID of the second mission for starting one of the two swarm missions of current campaign
        /// </summary>
        public string SwarmIDMission2 { get { return swarmIDMission2; } set { swarmIDMission2 = value; } }

        /// <summary>
        /// First mission for starting one of the two swarm missions of current campaign
        /// </summary>
        public ZXMission SwarmMission1 { get { return ZXCampaign.GetCurrent().FindMission(SwarmIDMission1); } }

        /// <summary>
        /// Second mission for starting one of the two swarm missions of current campaign
        /// </summary>
        public ZXMission SwarmMission2 { get { return ZXCampaign.GetCurrent().FindMission(SwarmIDMission2); } }

        /// <summary>
        /// Default level events of current map
        /// </summary>
        List<GameSystems.ZXLevelEvent> defaultLevelEvents = new List<GameSystems.ZXLevelEvent>();
        /// <summary>
        /// Default level events of current map
        /// </summary>
        public List<GameSystems.ZXLevelEvent> DefaultLevelEvents { get { return defaultLevelEvents; } set { defaultLevelEvents = value; } }

        /// <summary>
        /// Level events adjusted depending on campaign difficulty
        /// </summary>
        public List<GameSystems.ZXLevelEvent> DefaultLevelEventsForCurrentDifficutly
        {
            get
            {
                // Works on a deep copy so that the scaling below never alters DefaultLevelEvents;
                // each read returns freshly scaled events, so scaling is never applied twice.
                var events = SharpSerializer.Clone(DefaultLevelEvents) as List<GameSystems.ZXLevelEvent>;
                foreach (var ev in events)
                {
                    //apply factor see ZXCampaignDifficulty
                    if (MissionType == ZXMissionType.Colony)
                    {
                        // Only Colony missions have their event timing stretched or shrunk by the
                        // difficulty's mission-duration factor.
                        ev.ScaleTiming(ZXCampaignDifficulty.GetCurrentDifficulty().FactorMissionDuration);
                    }
                    var factorSwarmSize = ZXCampaignDifficulty.GetCurrentDifficulty().FactorSwarmSize;
                    if (MissionType == ZXMissionType.Swarm)
                    {
                        var factorSwarmAttackMissionSize = ZXCampaignDifficulty.GetCurrentDifficulty().FactorSwarmAttackMissionSize;
                    }
                    // Every mission type scales the entity types of each event by the swarm size
                    // factor, whatever its type; the second argument is passed as 10.
                    ev.ScaleEntityTypes(ZXCampaignDifficulty.GetCurrentDifficulty().FactorSwarmSize, 10);

                    if (MissionType == ZXMissionType.Colony)
                    {
                        // The result is rounded to the nearest int, so with a speed of 10 and a
                        // factor of 1.25 the new speed is 13 (12.5 rounds to even, 12). Small
                        // speeds can round down to 0.
                        ev.GenerationSpeed = (int)Math.Round(ev.GenerationSpeed * ZXCampaignDifficulty.GetCurrentDifficulty().FactorSwamSpeedOnColonyMissions);
                    }
                    if (MissionType == ZXMissionType.Swarm)
                    {
                        // Swarm missions use their own speed factor; Tactic and other types keep
                        // the generation speed they had.
                        ev.GenerationSpeed = (int)Math.Round(ev.GenerationSpeed * ZXCampaignDifficulty.GetCurrentDifficulty().FactorSwamSpeedOnSwarmMissions);
                    }
                }
                return events;
            }
        }

        /// <summary>
        /// Total zombies generated during current mission
        /// </summary>
        int totalSwarmInfected = -1;
        /// <summary>
        /// Total zombies generated during current mission
        /// </summary>
        public int TotalSwarmInfected
        {
            get
            {
                // Computed again on each read from freshly scaled events, so it follows the
                // current difficulty. Each event counts as repetitions (at least 1) × infected per
                // pack × number of generators, found by splitting the Generators text on '&' once
                // blanks and tabs are removed. For example, 3 repetitions, 20 infected and "A & B"
                // give 3 × 20 × 2 = 120.
                totalSwarmInfected = DefaultLevelEventsForCurrentDifficutly.SumFast(a => (a.MaxRepetitions > 1 ? a.MaxRepetitions : 1) * a.UnitsGenerationPack.TotalInfected * a.Generators.RemoveCharacters(new char[] { ' ', '\t' }).Split(true, '&').Length);
                return totalSwarmInfected;
            }
        }

        /// <summary>
        /// If two missions are required to start swarm or attack mission
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public bool AreSwarmPair(ZXMission a, ZXMission b)
        {
            // Order does not matter: (a, b) and (b, a) are treated as the same pair.
            return (SwarmMission1 == a && SwarmMission2 == b) || (SwarmMission2 == a && SwarmMission1 == b);
        }

        /// <summary>
        /// Minimum number of missions to are required to unlock special missions of the campaign
        /// </summary>
        int minMissionsForUnlocking;
        /// <summary>
        /// Minimum number of missions to are required to unlock special missions of the campaign
        /// </summary>
        public int MinMissionsForUnlocking { get { return minMissionsForUnlocking; } set { minMissionsForUnlocking = value; } }

        /// <summary>
        /// Amount of Empire Points the player gets when finally wins the mission
        /// </summary>
        int empirePointsReward;
        /// <summary>
        /// Amount of Empire Points the player gets when finally wins the mission
        /// </summary>
        public int EmpirePointsReward { get { return empirePointsReward; } set { empirePointsReward = value; } }

        /// <summary>
        /// Amount of  Research Points the player gets when finally wins the mission
        /// </summary>
        int researchPointsReward;
        /// <summary>
        /// Amount of  Research Points the player gets when finally wins the mission
        /// </summary>
        public int ResearchPointsReward { get { return researchPointsReward; } set { researchPointsReward = value; } }

        /// <summary>
        /// Amount of Hero Perks Points the player gets when finally wins the mission
        /// </summary>
        int heroPerksPointsReward;
        /// <summary>
        /// Amount of Hero Perks Points the player gets when finally wins the mission
        /// </summary>
        public int HeroPerksPointsReward { get { return heroPerksPointsReward; } set { heroPerksPointsReward = value; } }

        /// <summary>
        /// Extra points to add when finalizing current mission
        /// </summary>
        int extraScorePoints;
        /// <summary>
        /// Extra points to add when finalizing current mission
        /// </summary>
        public int ExtraScorePoints { get { return extraScorePoints; } set { extraScorePoints = value; } }

        /// <summary>
        /// Level or dificulty associated to current mission
        /// </summary>
        int level = 1;
        /// <summary>
        /// Level or dificulty associated to current mission
        /// </summary>
        public int Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }

        /// <summary>
        /// Gets level as string formatted
        /// </summary>
        public string LevelAsStringSymbols
        {
            get
            {
                StringBuilder symbols = new StringBuilder();
                // Always five symbols: filled ones for the first Level places and hollow ones for
                // the rest. A Level of 2 gives "◼◼◻◻◻"; a Level of 0 or less gives five hollow
                // ones, and 5 or more gives five filled ones.
                for (int i = 0; i < 5; i++)
                {
                    if (i < Level)
                    {
                        symbols.Append('◼');
                    }
                    else
                    {
                        symbols.Append('◻');
                    }
                }
                return symbols.ToString();
            }
        }

        /// <summary>
        /// Railway speially activated after mission is won (or before)(0 if it is not observing midnight support train)
        /// </summary>
        int trainStartHour;
        /// <summary>
        /// Railway speially activated after mission is won (or before)(0 if it is not observing midnight support train)
        /// </summary>
        public int TrainStartHour { get { return trainStartHour; } set { trainStartHour = value; } }

        /// <summary>
        /// Bonus items (Empire points) to find in current mission to get more points
        /// </summary>
        int bonusItemsPointsEmpire;
        /// <summary>
        /// Bonus items (Empire points) to find in current mission to get more points
        /// </summary>
        public int BonusItemsPointsEmpire { get { return bonusItemsPointsEmpire; } set { bonusItemsPointsEmpire = value; } }

        /// <summary>
        /// Bonus items (Resaerch points) to find in current mission to get more points
        /// </summary>
        int bonusItemsPointsResearch;
        /// <summary>
        /// Bonus items (Resaerch points) to find in current mission to get more points
        /// </summary>
        public int BonusItemsPointsResearch { get { return bonusItemsPointsResearch; } set { bonusItemsPointsResearch = value; } }

        /// <summary>
        /// IDs for initial units (tetrix-A,tetrix-B,tetrix-C,delta-C,stationary-B,v-A)
        /// </summary>
        string idInitialUnits;
        /// <summary>
        /// IDs for initial units (tetrix-A,tetrix-B,tetrix-C,delta-C,stationary-B,v-A)
        /// </summary>
        public string IDInitialUnits { get { return idInitialUnits; } set { idInitialUnits = value; } }

        /// <summary>
        /// Units that can be picked at the beggining of the mission
        /// </summary>
        Dictionary<ZXEntity, int> initialUnits;
        /// <summary>
        /// Units that can be picked at the beggining of the mission
        /// </summary>
        public Dictionary<ZXEntity, int> InitialUnits
        {
            get
            {
                // Parsed lazily on first read and then cached, so later changes to IDInitialUnits
                // are not picked up.
                if (initialUnits == null)
                {
                    initialUnits = DXParser.GetDictionaryInt<ZXEntity>(this.IDInitialUnits, a => GameMain.GetInstance().GetEntityFromType(a) as ZXEntity);
                }
                return initialUnits;
            }
        }

        /// <summary>
        /// Number of colonists needed to win on current mission
        /// </summary>
        int goalColonists;
        /// <summary>
        /// Number of colonists needed to win on current mission
        /// </summary>
        public int GoalColonists { get { return goalColonists; } set { goalColonists = value; } }

        /// <summary>
        /// Number of days to stand dervived by mission
        /// </summary>
        int goalDaysAlive;
        /// <summary>
        /// Number of days to stand dervived by mission
        /// </summary>
        public int GoalDaysAlive { get { return goalDaysAlive; } set { goalDaysAlive = value; } }

        /// <summary>
        /// Amount of gold produced to achieve current mission
        /// </summary>
        int goalGold;
        /// <summary>
        /// Amount of gold produced to achieve current mission
        /// </summary>
        public int GoalGold { get { return goalGold; } set { goalGold = value; } }

        /// <summary>
        /// Amount of wood produced to achieve current mission
        /// </summary>
        int goalWood;
        /// <summary>
        /// Amount of wood produced to achieve current mission
        /// </summary>
        public int GoalWood { get { return goalWood; } set { goalWood = value; } }

        /// <summary>
        /// Amount of stone produced to achieve current mission
        /// </summary>
        int goalStone;
        /// <summary>
        /// Amount of stone produced to achieve current mission
        /// </summary>
        public int GoalStone { get { return goalStone; } set { goalStone = value; } }

        /// <summary>
        /// Amount of iron produced to achieve current mission
        /// </summary>
        int goalIron;
        /// <summary>
        /// Amount of iron produced to achieve current mission
        /// </summary>
        public int GoalIron { get { return goalIron; } set { goalIron = value; } }

        /// <summary>
        /// Amount of oil produced to achieve current mission
        /// </summary>
        int goalOil;
        /// <summary>
        /// Amount of oil produced to achieve current mission
        /// </summary>
        public int GoalOil { get { return goalOil; } set { goalOil = value; } }

        /// <summary>
        /// Es necesario acabar con todas las hordas de infectados para ganar en esta misión
        /// </summary>
        bool goalAllInfectedKilled;
        /// <summary>
        /// Es necesario acabar con todas las hordas de infectados para ganar en esta misión
        /// </summary>
        public bool GoalAllInfectedKilled { get { return goalAllInfectedKilled; } set { goalAllInfectedKilled = value; } }

        /// <summary>
        /// Whether if it is needed to resist all swarms attacks
        /// </summary>
        bool goalResistAllSwarms;
        /// <summary>
        /// Whether if it is needed to resist all swarms attacks
        /// </summary>
        public bool GoalResistAllSwarms { get { return goalResistAllSwarms; } set { goalResistAllSwarms = value; } }

        /// <summary>
        /// Whether if it is needed to exit fortress
        /// </summary>
        bool goalExitFortress;
        /// <summary>
        /// Whether if it is needed to exit fortress
        /// </summary>
        public bool GoalExitFortress { get { return goalExitFortress; } set { goalExitFortress = value; } }

        /// <summary>
        /// Whether if it is necessary for win to destroy infected villages elements
        /// </summary>
        bool goalDoomVillagesDestroyed;
        /// <summary>
        /// Whether if it is necessary for win to destroy infected villages elements
        /// </summary>
        public bool GoalDoomVillagesDestroyed { get { return goalDoomVillagesDestroyed; } set { goalDoomVillagesDestroyed = value; } }

        /// <summary>
        /// IDs of units required to keep ineactive to win the mission (ej: A-Item,B-Item)
        /// </summary>
        string goalIDEntitiesTaken;
        /// <summary>
        /// IDs of units required to keep ineactive to win the mission (ej: A-Item,B-Item)
        /// </summary>
        public string GoalIDEntitiesTaken { get { return goalIDEntitiesTaken; } set { goalIDEntitiesTaken = value; } }

        Dictionary<ZXEntity, int> goalEntitiesTaken = new Dictionary<ZXEntity, int>();
        /// <summary>
        /// Entities that have to be in the hands of the player to win this mission, i.e A-Item
        /// </summary>
        public Dictionary<ZXEntity, int> GetTakenEntities()
        {
            return goalEntitiesTaken;
        }
        /// <summary>
        /// Entities that have to be in the hands of the player to win this mission, i.e A-Item
        /// </summary>
        public void SetTakenEntities(Dictionary<ZXEntity, int> value)
        {
            goalEntitiesTaken = value;
        }

        /// <summary>
        /// Time in days for completing the mission
        /// </summary>
        public int MaxTime
        {
            get
            {
                // With no campaign state, for example outside a campaign, the unscaled base time
                // is used.
                if (ZXCampaignState.CurrentCampaignState()==null)
                {
                    return MaxTimeBase;
                }
                // The duration factor of the running mission's state comes first; when there is no
                // mission state, the campaign's default difficulty is used. The result is rounded
                // up, so a base of 10 days with a factor of 1.25 gives 13 days (12.5 rounded up).
                return (int)Math.Ceiling(MaxTimeBase * (ZXMissionState.GetCurrentMissionState()?.Difficulty.FactorMissionDuration??ZXCampaignState.CurrentCampaignState().DefaultDifficulty.FactorMissionDuration ));
            }
        }

        /// <summary>
        /// Maximum time (days) allowed to win this mission. Time is increased for more difficult dificulty levels
        /// </summary>
        int maxTimeBase;
        /// <summary>
        /// Maximum time (days) allowed to win this mission. Time is increased for more difficult dificulty levels
        /// </summary>
        public int MaxTimeBase { get { return maxTimeBase; } set { maxTimeBase = value; } }

        /// <summary>
        /// Units in Goal (i.e A-Item)
        /// </summary>
        string idGoalEntities;
        /// <summary>
        /// Units in Goal (i.e A-Item)
        /// </summary>
        public string IDGoalEntities { get { return idGoalEntities; } set { idGoalEntities = value; } }

        Dictionary<ZXEntity, int> goalEntities;
        /// <summary>
        /// Entities required to win the mission(i.e A-Item)
        /// </summary>
        public Dictionary<ZXEntity, int> GoalEntities
        {
            get
            {
                if (goalEntities == null)
                {
                    // Same lazy parse-and-cache as InitialUnits: edits to IDGoalEntities after the
                    // first read are not seen.
                    goalEntities = DXParser.GetDictionaryInt<ZXEntity>(this.IDGoalEntities, a => GameMain.GetInstance().GetEntityFromType(a) as ZXEntity);
                }
                return goalEntities;
            }
        }

        List<ZXMapCondition> mapConditions=new List<ZXMapCondition>();
        /// <summary>
        /// Map conditions that can be applied
        /// </summary>
        public List<ZXMapCondition> MapConditions { get { return mapConditions; } set { mapConditions = value; } }

        /// <summary>
        /// Parameter Modificators associated to current mission
        /// </summary>
        public IEnumerable<ZXParameterModificator> Mods { get { return MapConditions.SelectMany(a => a.Mods); } }

        /// <summary>
        /// Factor for modificating infection nests indispensable for victory 
        /// </summary>
        float infectionNestsFactor = 1;
        /// <summary>
        /// Factor for modificating infection nests indispensable for victory 
        /// </summary>
        public float InfectionNestsFactor
        {
            get
            {
                return infectionNestsFactor;
            }
            set
            {
                infectionNestsFactor = value;
            }
        }

        /// <summary>
        /// Generators speed for current dificulty
        /// </summary>
        Components.CUnitGenerator.TGeneratorSpeed? generatorsSpeed;
        /// <summary>
        /// Generators speed for current dificulty
        /// </summary>
        public Components.CUnitGenerator.TGeneratorSpeed? GeneratorsSpeed { get { return generatorsSpeed; } set { generatorsSpeed = value; } }

        /// <summary>
        /// Get mission by ID
        /// </summary>
        /// <param name="id">id of the mission</param>
        /// <returns></returns>
        public static ZXMission LoadFromCampaignTable(string id)
        {
            ZXMission result = new ZXMission();
            // Fills the plain properties from the mission's row in the campaign table. Map
            // conditions, level events, taken entities and generator speed are set by hand below.
            GameMain.GetInstance().TableManagerCampaign.AutoReadPropertiesInCols(nameof(ZXMission), result, id, false, string.Empty);
            var colEvents = GameMain.GetInstance().TableManagerCampaign[nameof(ZXMission)].Cols[nameof(result.MapConditions)];
            var evConds = GameMain.GetInstance().TableManagerCampaign[nameof(ZXMission)][id, nameof(result.MapConditions)];
            if (evConds != null)
            {
                result.MapConditions.AddRange(ZXMapCondition.ParseConditions(evConds));
            }
            //load level events
            result.DefaultLevelEvents.Clear();
            var colEvent = GameMain.GetInstance().TableManagerCampaign[nameof(GameSystems.ZXLevelEvent)].Cols[nameof(ZXMission.ID)];
            // Collects every level-event row whose mission column equals this mission ID; the row
            // key has to parse as an int, which is the event's ID.
            foreach (var row in GameMain.GetInstance().TableManagerCampaign[nameof(GameSystems.ZXLevelEvent)].Rows.Where(a => a.Value[colEvent] == id))
            {
                GameSystems.ZXLevelEvent ev = new GameSystems.ZXLevelEvent(int.Parse(row.Key));
                result.DefaultLevelEvents.Add(ev);
            }
            //create it if necessary
            if (result.TrainStartHour > 0 && result.MissionType == ZXMissionType.Colony)
            {
                GameSystems.ZXLevelEvent ev = new GameSystems.ZXLevelEvent();
                ev.Name = "MidnightTrain";
                ev.GameTimeH = result.TrainStartHour;
                ev.RepeatTimeH = 24;
                var sendTrain = new Editor.ZXAction_SendTrain();
                sendTrain.GoToCommandCenter = true;
                ev.Script.RootAction.AddChild(sendTrain);
                result.DefaultLevelEvents.Add(ev);
            }

            // When the column is empty, the empty dictionary set at the field stays in place, so
            // CompletedGoalEntitiesTaken counts as met.
            if (!string.IsNullOrWhiteSpace(result.GoalIDEntitiesTaken))
            {
                result.SetTakenEntities(DXParser.GetDictionaryInt<ZXEntity>(result.GoalIDEntitiesTaken, a => GameMain.GetInstance().GetEntityFromType(a) as ZXEntity));
            }


            //get speed generator for generators of salvation
            {
                // An empty cell keeps the speed null, meaning it is not set, instead of falling
                // back to the enum's default value.
                if (string.IsNullOrWhiteSpace(GameMain.GetInstance().TableManagerCampaign[nameof(ZXMission)][id, nameof(result.GeneratorsSpeed)]))
                {
                    result.GeneratorsSpeed = null;
                }
                else
                {
                    result.GeneratorsSpeed = GameMain.GetInstance().TableManagerCampaign[nameof(ZXMission)].GetAsEnum(id, nameof(result.GeneratorsSpeed), default(Components.CUnitGenerator.TGeneratorSpeed));
                }
            }
            return result;
        }
        /// <summary>
        /// Whether the player has at least the given number of enabled entities of the type of the given entity
        /// </summary>
        /// <param name="entity">entity whose type is counted</param>
        /// <param name="count">required number</param>
        /// <returns></returns>
        public static bool HasEnoughOfType(ZXEntity entity, int count)
        {
            // Only entities of team 0 that are enabled are counted; the count compares types, not
            // the given instance.
            return DXGame.Current.EntitiesOfType(entity.GetType()).Where(a => (a as ZXEntity).Team == 0 && (a as ZXEntity).Enabled).Count() >= count;
        }
        /// <summary>
        /// Whether current mission is playe
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                // False when there is no game or campaign state, so every goal check below then
                // fails and every failure check returns false.
                return ZXGameState.GetCurrent()?.CampaignState?.IDCurrentMission == ID;
            }
        }
        /// <summary>
        /// Current colonists is greater or equal to current mission goal
        /// </summary>
        public bool CompleteGoalColonists
        {
            get
            {
                // A goal of 0 means the goal is not used and counts as met. The resource goals
                // below follow the same rule.
                return IsPlaying && (this.GoalColonists == 0 || ZXLevelState.GetCurrent().GetColonists() >= this.GoalColonists);
            }
        }
        /// <summary>
        /// Current number of days alive is greater or equal to current goal
        /// </summary>
        public bool CompletedGoalDaysAlive
        {
            get
            {
                return IsPlaying && (GoalDaysAlive == 0 || ZXLevelState.GetCurrent().ColonyDays >= GoalDaysAlive);
            }
        }
        /// <summary>
        /// Gold produced to reach in the current mission
        /// </summary>
        public bool CompletedGoalGold
        {
            get
            {
                return IsPlaying && (GoalGold == 0 || ZXLevelState.GetCurrent().GoldGeneratedByCommandCenter >= GoalGold);
            }
        }
        /// <summary>
        /// Wood produced to reach in the current mission
        /// </summary>
        public bool CompletedGoalWood
        {
            get
            {
                return IsPlaying && (GoalWood == 0 || ZXLevelState.GetCurrent().WoodProduction >= GoalWood);
            }
        }
        /// <summary>
        /// Stone produced to reach in the current mission
        /// </summary>
        public bool CompletedGoalStone
        {
            get
            {
                return IsPlaying && (GoalStone == 0 || ZXLevelState.GetCurrent().StoneProduction >= GoalStone);
            }
        }
        /// <summary>
        /// Iron produced to reach in the current mission
        /// </summary>
        public bool CompletedGoalIron
        {
            get
            {
                return IsPlaying && (GoalIron == 0 || ZXLevelState.GetCurrent().IronProduction >= GoalIron);
            }
        }
        /// <summary>
        /// Oil produced to reache in the current mission
        /// </summary>
        public bool CompletedGoalOil
        {
            get
            {
                return IsPlaying && (GoalOil == 0 || ZXLevelState.GetCurrent().OilProduction >= GoalOil);
            }
        }
        /// <summary>
        /// All entities of the goal are alive
        /// </summary>
        public bool CompletedGoalEntites
        {
            get
            {
                // An empty GoalEntities counts as met, because All is true on an empty set.
                return IsPlaying && GoalEntities.All(a => ZXMission.HasEnoughOfType(a.Key, a.Value));
            }
        }
        /// <summary>
        /// Swarms mission is completed
        /// </summary>
        public bool CompletedGoalAllInfectedKilled
        {
            get
            {
                if (IsPlaying)
                {
                    if (GoalAllInfectedKilled)
                    {
                        // Needs every zombie to be dead and no DoomBuilding entity to remain at
                        // all, even a dead one.
                        return DXVision.DXGame.Current.EntitiesOfType<Entities.Zombie>().All(a => a.GetLife()?.IsAlive != true) && DXVision.DXGame.Current.EntitiesOfType<Entities.DoomBuilding>().Count() == 0;
                    }
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Attacks mission is completed
        /// </summary>
        public bool CompletedGoalResistAllSwarms
        {
            get
            {
                if (IsPlaying)
                {
                    if (GoalResistAllSwarms)
                    {
                        // Each event that notifies the player has to be finished and at least 2
                        // game hours past its start time, and no swarm indicator may be left on
                        // the minimap.
                        return ZXLevelState.GetCurrent().LevelEvents.Where(a => a.AutoNotifyPlayer).All(a => a.Finished && ZXLevelState.GetCurrent().ColonyHours >= a.GameTimeH + 2) && Enumerable.OfType<ZXMiniMapIndicatorInfectedSwarn>(ZXLevelState.GetCurrent().MiniMapIndicators).Count() == 0;
                    }
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// All villages with doom places are destroyed
        /// </summary>
        public bool CompletedGoalDoomVillagesDestroyed
        {
            get
            {
                if (IsPlaying)
                {
                    if (GoalDoomVillagesDestroyed)
                    {
                        // Unlike the infected goal, dead DoomBuildings still on the map are
                        // allowed here; an entity with no life component counts as destroyed.
                        return DXVision.DXGame.Current.EntitiesOfType<Entities.DoomBuilding>().All(a => !(a?.GetLife()?.IsAlive ?? false));
                    }
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// All entities of GoalEntitiesTaken are alive
        /// </summary>
        public bool CompletedGoalEntitiesTaken
        {
            get
            {
                if (IsPlaying)
                {
                    if (GetTakenEntities().Count != 0)
                    {
                        return GetTakenEntities().All(a => ZXLevelState.GetCurrent().GetEntitiesTakenCount(a.Key.Template) >= a.Value);
                    }
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Whether current entitiy (such as A-Item) has been taken by the player
        /// </summary>
        /// <param name="entity">entity ej:A-Item</param>
        /// <returns></returns>
        public bool IsGoalEntityMet(ZXEntity entity)
        {
            // False for an entity that is not in the taken-entities goal.
            return IsPlaying && GetTakenEntities().ContainsKey(entity) && ZXLevelState.GetCurrent().GetEntitiesTakenCount(entity.Template) >= GetTakenEntities()[entity];
        }
        /// <summary>
        /// Max number of research points required for winning extra achievement in current mission
        /// </summary>
        public bool FoundAllResearchPoints
        {
            get
            {
                // Met if the running mission state has reached the target, or if the mission state
                // is already completed with the target reached. A target of 0 is always met while
                // playing.
                return IsPlaying && (ZXMissionState.GetCurrentMissionState().ResearchPointsTaken >= BonusItemsPointsResearch) || (IsPlaying && CurrentState.Completed && CurrentState.ResearchPointsTaken >= BonusItemsPointsResearch);
            }
        }
        /// <summary>
        /// Max number of empire points required for winning extra achievement in current mission
        /// </summary>
        public bool FoundAllEmpirePoints
        {
            get
            {
                return IsPlaying && (ZXMissionState.GetCurrentMissionState().EmpirePointsTaken >= BonusItemsPointsEmpire) || (IsPlaying && CurrentState.Completed && CurrentState.EmpirePointsTaken >= BonusItemsPointsEmpire);
            }
        }
        /// <summary>
        /// Rate of taken research points (in current mission) calculated in range from 0 to 1.0f
        /// </summary>
        public float FactorBonusResearchPointsTaken
        {
            get
            {
                // A target of 0 gives 1, so a mission with no bonus items counts as fully
                // collected. Above the target, the ratio can go higher than 1.
                if (BonusItemsPointsResearch != 0)
                {
                    return CurrentState.ResearchPointsTaken / (float)BonusItemsPointsResearch;
                }
                return 1;
            }
        }
        /// <summary>
        /// Rate of taken empire points (in current mission) calculated in range from 0 to 1.0f
        /// </summary>
        public float FactorBonusEmpirePointsTaken
        {
            get
            {
                if (BonusItemsPointsEmpire != 0)
                {
                    return CurrentState.EmpirePointsTaken / (float)BonusItemsPointsEmpire;
                }
                return 1;
            }
        }
        /// <summary>
        /// Current mission has exceeded the dayss timeout
        /// </summary>
        public bool FailedByMaxDaysLimit
        {
            get
            {
                // A MaxTime of 0 or less turns the time limit off.
                return IsPlaying && (MaxTime > 0 && ZXLevelState.GetCurrent().ColonyDays >= MaxTime);
            }
        }
        /// <summary>
        /// COmmand center of current level has reached critical damages or infection
        /// </summary>
        public bool FailedByCommandCenterInfected
        {
            get
            {
                // Each failure check applies only to its own mission type: command center for
                // Colony, outpost for Swarm, hero for Tactic.
                if (IsPlaying && MissionType == ZXMissionType.Colony)
                {
                    return EntityOfTypeMayBeDestroyedOrInfectedForMission(ZXLevelState.GetCurrent()?.CurrentCommandCenter);
                }
                return false;
            }
        }
        /// <summary>
        /// Outpost of swarm mission hasreached critical damages or infection
        /// </summary>
        public bool FailedByOutpostInfected
        {
            get
            {
                return IsPlaying && MissionType == ZXMissionType.Swarm && EntityOfTypeMayBeDestroyedOrInfectedForMission(Entities.Outpost.FindOutpost());
            }
        }
        /// <summary>
        /// Hero of current tactic mission has reached critical damages or infection
        /// </summary>
        public bool FailedByHeroDead
        {
            get
            {
                return IsPlaying && MissionType == ZXMissionType.Tactic && EntityOfTypeMayBeDestroyedOrInfectedForMission(Entities.Hero.FindHero());
            }
        }
        /// <summary>
        /// Whether given entity may be destroyed or infected in order to fail current mission
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool EntityOfTypeMayBeDestroyedOrInfectedForMission(ZXEntity entity)
        {
            // A missing entity never counts as a failure.
            if (entity == null)
            {
                return false;
            }
            // Needs a life component that reports dead; an entity with no life component is not
            // treated as dead.
            if (entity.GetLife()?.IsAlive == false)
            {
                return true;
            }
            if ((entity as Entities.Building)?.Infected ?? false)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Whether current mission is completed
        /// </summary>
        public bool IsCurrentMissionWon
        {
            get
            {
                if (IsPlaying)
                {
                    // Every goal has to hold at once. Goals that are not used report true, so they
                    // do not block the win.
                    return CompleteGoalColonists && CompletedGoalDaysAlive && CompletedGoalGold && CompletedGoalWood && CompletedGoalStone && CompletedGoalIron && CompletedGoalOil && CompletedGoalEntites && CompletedGoalAllInfectedKilled && CompletedGoalResistAllSwarms && CompletedGoalDoomVillagesDestroyed && CompletedGoalEntitiesTaken;
                }
                return false;
            }
        }
        /// <summary>
        /// WHether ccurrent mission is failed
        /// </summary>
        public bool IsCurrentMissionFailed
        {
            get
            {
                if (IsPlaying)
                {
                    // Any one failure is enough.
                    return FailedByCommandCenterInfected || FailedByMaxDaysLimit || FailedByOutpostInfected || FailedByHeroDead;
                }
                return false;
            }
        }
        /// <summary>
        /// State of the mission, used when the mission has begun
        /// </summary>
        public ZXMissionState CurrentState
        {
            get
            {
                if (ZXGameState.GetCurrent() == null)
                {
                    return null;
                }
                // While a mission is being replayed, its replay state is used in place of the
                // stored campaign state.
                if (ZXCampaignState.CurrentCampaignState().ReplayingMissionState?.IDMission == ID)
                {
                    return ZXCampaignState.CurrentCampaignState().ReplayingMissionState;
                }
                // May create the mission state as a side effect of reading this property.
                return ZXCampaignState.CurrentCampaignState().GetOrCreateMissionState(ID);
            }
        }
        /// <summary>
        /// Current mission
        /// </summary>
        /// <returns></returns>
        public static ZXMission Current()
        {
            return ZXCampaignState.CurrentCampaignState()?.GetCurrentMission();
        }
        /// <summary>
        /// Missions of current campaign
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<ZXMission> AllMissions()
        {
            return ZXCampaign.GetCurrent().Missions;
        }
        /// <summary>
        /// Gets all won missions
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<ZXMission> CompletedMissions()
        {
            // Reading CurrentState can create a state for each mission in the campaign.
            return ZXCampaign.GetCurrent().Missions.Where(a => a.CurrentState.Completed);
        }
        /// <summary>
        /// ID and name of the mission
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ID + StringTable.Lookup(-474414566) + Name;
        }
    }
}
