/*
 * Stores the per-level settings that an editor property grid shows, grouped by
 * System.ComponentModel Category attributes: info text, water level, victory and defeat goals,
 * scripts, user variables, events and generation flags. Next to these stored values, several
 * read-only properties work out gameplay rules on each read from LevelType and from the mission
 * returned by ZXMission.Current(), so they follow any change to either. A ZXMapDrawer sized to the
 * level's cell count does the map work: Check, UpdateLevel and ResetMapLayers each forward to it.
 * One editor button adds border generator entities to a level, but only while the level has no
 * unit generators yet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DXVision;
using ZX.Commands;
using ZX.Components;
using ZX.Editor;

namespace ZX.GameSystems
{
    internal sealed class ZXLevelExtension : DXLevelExtension
    {
        /// <summary>
        /// A field of this type that is never assigned reads as High, because High is the first
        /// member and so has the value zero.
        /// </summary>
        public enum ZXWaterLevelType
        {
            High,
            Medium
        }

        #region Internals

        private ZXMapDrawer mapDrawer;
        private ZXTypeOfLevel levelType;
        private string imageFile;
        private string title;
        private string description;
        private ZXWaterLevelType watertLevelType;
        /// <summary>
        /// These collections and scripts start as empty objects, so readers of a fresh extension
        /// get empty lists rather than null, though the setters accept whatever is assigned.
        /// </summary>
        private List<ZXLevelCondition> victoryConditions = new List<ZXLevelCondition>();
        private List<ZXLevelCondition> defeatConditions = new List<ZXLevelCondition>();
        /// <summary>
        /// Nullable, so a goal that was never given a value stays distinct from zero or false.
        /// </summary>
        private int? goalColonists;
        private bool? goalSurviveLastSwarm;
        private ZXScript scriptOnGameStart = new ZXScript();
        private ZXScript scriptOnGameWon = new ZXScript();
        private ZXScript scriptOnGameLost = new ZXScript();
        private List<ZXUserVariable> userVariables = new List<ZXUserVariable>();
        private List<ZXLevelEvent> levelEvents = new List<ZXLevelEvent>();
        private bool forceRandomGeneration;
        private ZXCustomCommandInfo customCommandInfo = new ZXCustomCommandInfo();
        /// <summary>
        /// Unlike the other flags, this one starts as true.
        /// </summary>
        private bool allowMayors = true;

        #endregion

        /// <summary>
        /// This constructor does not create MapDrawer, so a drawer must be assigned before Check,
        /// UpdateLevel or ResetMapLayers is called.
        /// </summary>
        public ZXLevelExtension()
        {
        }

        public ZXLevelExtension(DXLevel level)
        {
            // Level has to be set before the next line, because the drawer is sized from
            // Level.NCells.
            Level = level;
            MapDrawer =  new ZXMapDrawer(Level.NCells);
        }

        public static ZXLevelExtension GetCurrent()
        {
            // Returns null when there is no current level, or when the current level's extension
            // is some other type.
            return DXLevel.Current?.Extension as ZXLevelExtension;
        }

        public ZXMapDrawer MapDrawer
        {
            get { return mapDrawer; }
            set { mapDrawer = value; }
        }

        public ZXTypeOfLevel LevelType
        {
            get { return levelType; }
            set { levelType = value; }
        }

        [DisplayName("Picture")]
        [Category("Info")]
        [Description("You can show a custom PNG picture here. Write the file name of the picture to show. It must be in the same folder as the project file. Example: 'MyHeader.png'")]
        public string ImageFile
        {
            get { return imageFile; }
            set { imageFile = value; }
        }

        [DisplayName("Title")]
        [Category("Info")]
        [Description("Title of the Level.")]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        [DisplayName("Text")]
        [Category("Info")]
        [Description("Description of the Level")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DisplayName("Water Level")]
        [Category("Info")]
        [Description("Water level of the whole map.")]
        public ZXWaterLevelType WaterLevelType
        {
            get { return watertLevelType; }
            set { watertLevelType = value; }
        }

        [DisplayName("Victory Conditions")]
        [Category("Goals")]
        [Description("Conditions to win the game.")]
        public List<ZXLevelCondition> VictoryConditions
        {
            get { return victoryConditions; }
            set { victoryConditions = value; }
        }

        [DisplayName("Defeat Conditions")]
        [Category("Goals")]
        [Description("Conditions for game over")]
        public List<ZXLevelCondition> DefeatConditions
        {
            get { return defeatConditions; }
            set { defeatConditions = value; }
        }

        [DisplayName("Colonists")]
        [Category("Goals")]
        [Description("Min. amount of colonists to win.")]
        public int? GoalColonists
        {
            get { return goalColonists; }
            set { goalColonists = value; }
        }

        [DisplayName("Colonists")]
        [Category("Goals")]
        [Description("Survive the last configured swarm with countdown.")]
        public bool? GoalSurviveLastSwarm
        {
            get { return goalSurviveLastSwarm; }
            set { goalSurviveLastSwarm = value; }
        }

        [DisplayName("Script On Game Start")]
        [Category("Scripts")]
        [Description("Executes this script when the game starts.")]
        public ZXScript ScriptOnGameStart
        {
            get { return scriptOnGameStart; }
            set { scriptOnGameStart = value; }
        }

        [DisplayName("Script On Game Won")] 
        [Category("Scripts")]
        [Description("Executes this script when the game is won.")]
        public ZXScript ScriptOnGameWon
        {
            get { return scriptOnGameWon; }
            set { scriptOnGameWon = value; }
        }

        [DisplayName("Script On Game Lost")]
        [Category("Scripts")]
        [Description("Executes this script when the game  lost.")]
        public ZXScript ScriptOnGameLost
        {
            get { return scriptOnGameLost; }
            set { scriptOnGameLost = value; }
        }

        [Category("Scripts")]
        public List<ZXUserVariable> UserVariables
        {
            get { return userVariables; }
            set { userVariables = value; }
        }

        public ZXUserVariable FindUserVariable(String  name)
        {
            // The match ignores case, and the first entry in list order wins, so "Score" finds a
            // variable named "score"; the result is null when no name matches.
            return UserVariables.FirstOrDefault(i => string.Compare(i.Name, name, true) == 0);
        }

        [Category("Events")]
        public List<ZXLevelEvent> LevelEvents
        {
            get { return levelEvents; }
            set { levelEvents = value; }
        }

        [Category("Map Generation")]
        public bool ForceRandomGeneration
        {
            get { return forceRandomGeneration; }
            set { forceRandomGeneration = value; }
        }

        [Category("Extra Commands")]
        public ZXCustomCommandInfo CustomCommandCenterCommand
        {
            get { return customCommandInfo; }
            set { customCommandInfo = value; }
        }

        [Category("Extra Info")]
        public bool AllowMayors
        {
            get { return allowMayors; }
            set { allowMayors = value; }
        }

        public bool ColonistsFromTrain
        {
            // With no current mission the null-propagated comparison is false, so colonists come
            // from the train only in Colony missions.
            get { return ZXMission.Current()?.MissionType == ZXMissionType.Colony;}
        }

        /// <summary>
        /// This property and the three like it below are true for every level type except Interior;
        /// InfectedDisabledUntilWatched is the opposite.
        /// </summary>
        public bool HideEnemiesIfNotWatched
        {
            get { return LevelType != ZXTypeOfLevel.Interior; }
        }

        public bool CanUnitsRegenerate
        {
            get { return LevelType != ZXTypeOfLevel.Interior; }
        }

        public bool HideMapNotWatched
        {
            get { return LevelType != ZXTypeOfLevel.Interior; }
        }

        public int ExtraBonusWatchRadius
        {
            // Only Interior levels keep the map visible, so they alone get the extra radius:
            // Interior gives 3, and any other type gives 0.
            get { return HideMapNotWatched ? 0 : 3; }
        }

        public bool NotifyStructureAttacks
        {
            get { return LevelType != ZXTypeOfLevel.Interior; }
        }

        public bool InfectedDisabledUntilWatched
        {
            get { return LevelType == ZXTypeOfLevel.Interior; }
        }

        public bool AutoFloorUnderBuilding
        {
            // True only on Exterior levels, and only when there is no mission or a Colony mission;
            // Interior levels never qualify.
            get { return LevelType == ZXTypeOfLevel.Exterior && ((ZXMission.Current() == null) || (ZXMission.Current().MissionType == ZXMissionType.Colony)); }
        }

        public bool StartNewLevelPaused
        {
            get { return ZXMission.Current()?.MissionType == ZXMissionType.Swarm; }
        }

        public int ExtraCellsInBuildableLimit
        {
            // Swarm missions get one extra cell per 32 map cells, using integer division: NCells
            // 4096 gives 128, while NCells 20 gives 0.
            get { return (ZXMission.Current()?.MissionType == ZXMissionType.Swarm) ? (Level.NCells / 32) : 0; }
        }

        public bool TimeInDaysAndHours
        {
            // Without a mission this is true; only Tactic missions turn it off.
            get { return (ZXMission.Current() == null) || (ZXMission.Current().MissionType != ZXMissionType.Tactic); }
        }

        public bool EnableChaseCommand
        {
            // If there is no mission, the null-propagated value is null, which is not equal to
            // Tactic, so chasing stays enabled.
            get { return ZXMission.Current()?.MissionType != ZXMissionType.Tactic; }
        }

        public int MaxOpaqueCellsVisible
        {
            // Tactic missions allow 1 cell; any other mission, and no mission at all, allow 3.
            get { return (ZXMission.Current()?.MissionType == ZXMissionType.Tactic) ? 1 : 3; }
        }

        public bool PlayIntroColonyMusicOnStartGame
        {
            get {return (ZXMission.Current()==null) || ZXMission.Current()?.MissionType == ZXMissionType.Colony; }
        }

        public override void Check()
        {
            // Forwards to the drawer, so the drawer must already exist.
            MapDrawer.EnsureLayers();
        }

        public override void UpdateLevel()
        {
            // The drawer is handed the level itself rather than reading it back from this
            // extension.
            MapDrawer.RegenerateLevel(Level);

        }

        public void ResetMapLayers()
        {
            MapDrawer.ResetLayers();
        }

        public override DXCustomButton ButtonExtension1
        {
            get
            {
                // A new button is built on each read; its action runs on the level passed to it,
                // not on this extension's own Level.
                return new DXCustomButton(StringTable.Lookup(-474379535), null, level =>
                {
                    // The guard makes the action add generators only once: as soon as any entity
                    // has a CUnitGenerator, pressing again does nothing.
                    if (level.Entities.Any(k => k.HasComponent<CUnitGenerator>())) return;

                    foreach (DXEntity cEntity in LevelGenerator.CreateMapBorderGenerators(level))
                    {
                        // Each entity is added to the level first and then placed in the scene, in
                        // the order the generator returns them.
                        level.AddEntity(cEntity);
                        cEntity.AddToScene(null);
                    }

                });
            }
        }

    }
}
