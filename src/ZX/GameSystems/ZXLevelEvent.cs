/*
 * Models a timed level event that, at a scheduled colony hour, can warn the player and then queue
 * unit-generation requests on map generators, optionally repeating on a fixed period. Editor
 * string properties such as GameTime and RepeatTime are views over integer hour fields, formatted
 * by FormatHours and parsed by DXParser. Ten EntityType slots, stored in UnitsGenerationPack, hold
 * "Template (range)" expressions; these are parsed into template/range pairs for power estimates,
 * unit counts and spawn requests. Initialize rolls StartTimeH and builds the merged template map.
 * ShouldNotifyNow and ShouldTriggerNow decide whether NotifyPlayer and TriggerEvent are due,
 * linked through the NTimesNotified and NTimesTriggered counters. The chosen generator group is
 * cached and re-rolled after every trigger.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using ZX.Components;
using ZX.Editor;
using ZX.Entities;

namespace ZX.GameSystems
{
    /// <summary>
    /// Implements ICloneable through a member-wise copy. Hour fields hold raw values, and the
    /// string properties are derived from them on every access.
    /// </summary>
    internal sealed class ZXLevelEvent : ICloneable
    {
        /// <summary>
        /// Lazily resolved generator group for the current or next trigger; TriggerEvent replaces
        /// it with a fresh pick after spawning.
        /// </summary>
        private List<CUnitGenerator> m_CurrentUnitGenerators;
        /// <summary>
        /// Generator names for the current pick. When this is non-null and the component list is
        /// not yet resolved, CurrentUnitGenerators looks generators up by these names instead of
        /// rolling a new group.
        /// </summary>
        private List<String> m_CurrentIDGenerators;
        private bool m_Created = false;
        /// <summary>
        /// Per-event random source. Initialize, BuildInfectionCounts and PickActiveGenerators
        /// create it on demand, seeded from DXRandom.Global.
        /// </summary>
        private DXRandom m_Random;
        /// <summary>
        /// Number of completed triggers. It offsets the next trigger hour by NTimesTriggered ×
        /// RepeatTimeH and drives unit scaling per repetition.
        /// </summary>
        private int m_NTimesTriggered = 0;
        /// <summary>
        /// Actual first trigger hour: GameTimeH plus a random fraction of GameTimeRandomOffsetH,
        /// rolled in Initialize or ScaleTiming.
        /// </summary>
        private int m_StartTimeH;
        /// <summary>
        /// Configured base trigger hour, before the random offset is applied.
        /// </summary>
        private int m_GameTimeH;
        private int m_RepeatTimeH;
        private int m_MaxTimeH;
        private int m_GameTimeRandomOffsetH;
        /// <summary>
        /// First notification hour (StartTimeH − TimeToNotifyInAdvanceH). It is only assigned when
        /// AutoNotifyPlayer is set.
        /// </summary>
        private int m_StartNotifyTimeH;
        private int m_TimeToNotifyInAdvanceH;
        private int m_NTimesNotified;
        /// <summary>
        /// Derived in Initialize as RepeatTimeH &gt; 0, so changing RepeatTimeH afterwards does not
        /// update it until Initialize runs again.
        /// </summary>
        private bool m_Repeteable = false;
        /// <summary>
        /// Starts as a random value cast from DXGuid.New(). The int constructor overwrites it
        /// before the campaign table is read.
        /// </summary>
        private int m_ID = (int)DXGuid.New();
        private string m_Name = "NameLevelEvent";
        private bool m_AutoNotifyPlayer;
        private bool m_AttackCommandCenter = true;
        private int m_MaxCellDispersionGeneration;
        /// <summary>
        /// Defaults to 6; the editor validator limits it to 1–12. It is copied as-is into every
        /// generation request.
        /// </summary>
        private int m_GenerationSpeed = 6;
        private ZXUnitsGenerationPack m_UnitsGenerationPack = new ZXUnitsGenerationPack();
        private ZXScript m_Script = new ZXScript();
        private ZXScript m_ScriptOnFinish = new ZXScript();

        /// <summary>
        /// Leaves ID random and skips Initialize, so StartTimeH, Repeteable and the template map
        /// keep their defaults until Initialize is called.
        /// </summary>
        public ZXLevelEvent() { }
        /// <summary>
        /// The order matters. ID must be set first because LoadFromCampaignTable uses it as the row
        /// key, and Initialize must run last so StartTimeH is rolled from the GameTimeH and offset
        /// read from the table.
        /// </summary>
        public ZXLevelEvent(int id)
        {
            ID = id;
            LoadFromCampaignTable();
            Initialize();
        }

        /// <summary>
        /// Drawn once per process from the global random and mixed into NMusicNumber, so the music
        /// variant for a given event and notification count differs between sessions.
        /// </summary>
        static readonly int SessionNumber = DXVision.DXRandom.Global.Next(1000);
        
        /// <summary>
        /// MemberwiseClone copies every field by reference, so the copy shares its lists, Random,
        /// scripts and template-range map with the original. Only UnitsGenerationPack is cloned, so
        /// changing EntityType slots on the copy leaves the original's descriptors untouched.
        /// </summary>
        public object Clone()
        {
            ZXLevelEvent copy = (ZXLevelEvent)this.MemberwiseClone();
            copy.UnitsGenerationPack = (ZXUnitsGenerationPack)this.UnitsGenerationPack.Clone();
            return copy;
        }

        /// <summary>
        /// Splits hours into whole days and leftover hours. For example, 50 gives "2D2H", 48 gives
        /// "2D" and 5 gives "5H". UseOnlyDays only changes how zero is shown: blank for optional
        /// fields, "0D" otherwise. Negative input yields no day or hour part, so it formats like
        /// zero.
        /// </summary>
        public static String FormatHours(int Hours, bool UseOnlyDays)
        {
            String Value = String.Empty;
            // Optional fields such as offset, repeat and max time show blank rather than "0D" when
            // unset.
            if (Hours == 0 && UseOnlyDays)
            {
                return string.Empty;
            }

            // Integer division truncates, so 47 hours gives NDays 1 and leaves 23 hours for the
            // "H" part.
            int NDays = Hours / 24;
            if (NDays > 0)
            {
                Hours -= NDays * 24;
                Value += NDays.ToString() + "D";
            }
            if (Hours > 0)
            {
                Value += Hours.ToString() + "H";
            }
            Value = Value.Trim();

            // The mandatory start time never shows blank; zero hours is rendered as "0D".
            if (!UseOnlyDays && string.IsNullOrEmpty(Value))
            {
                return "0D";
            }
            return Value.Trim();
        }
        /// <summary>
        /// Resolves the generator group lazily. If names were stored (for example through
        /// CurrentIDGenerators), it finds the scene generators whose configuration name is in that
        /// list. Otherwise it rolls a group with PickActiveGenerators. The result is cached until
        /// the setter or TriggerEvent replaces it.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        internal List<CUnitGenerator> CurrentUnitGenerators
        {
            get
            {
                if (m_CurrentUnitGenerators == null)
                {
                    if (m_CurrentIDGenerators != null)
                    {
                        // Names with no matching generator in the scene are dropped, so the
                        // resolved list can be shorter than the name list, or empty.
                        m_CurrentUnitGenerators = DXGame.Current.ComponentsOfType<CUnitGenerator>().Where(a => _FilterUnitGenerator(a)).ToList();
                    }
                    else
                    {
                        m_CurrentUnitGenerators = PickActiveGenerators();
                    }
                }
                return m_CurrentUnitGenerators;
            }
            set { m_CurrentUnitGenerators = value; }
        }
        /// <summary>
        /// Returns the stored names if present. Otherwise it derives them from the already resolved
        /// generators and caches them. It returns null when neither has been set. Unlike
        /// CurrentUnitGenerators, it carries no ExcludeFromSerialization attribute.
        /// </summary>
        [Browsable(false)]
        public List<String> CurrentIDGenerators
        {
            get
            {
                if (m_CurrentIDGenerators != null)
                {
                    return m_CurrentIDGenerators;
                }
                if (m_CurrentUnitGenerators != null)
                {
                    m_CurrentIDGenerators = m_CurrentUnitGenerators.Select(a => a.Configuration.Name).ToList();
                }
                return m_CurrentIDGenerators;
            }
            set { m_CurrentIDGenerators = value; }
        }
        /// <summary>
        /// Set to true by Initialize.
        /// </summary>
        [Browsable(false)]
        public bool Created
        {
            get { return m_Created; }
            set { m_Created = value; }
        }
        [Browsable(false)]
        public DXRandom Random
        {
            get { return m_Random; }
            set { m_Random = value; }
        }
        [Browsable(false)]
        public int NTimesTriggered
        {
            get { return m_NTimesTriggered; }
            set { m_NTimesTriggered = value; }
        }
        [Browsable(false)]
        public int StartTimeH
        {
            get { return m_StartTimeH; }
            set { m_StartTimeH = value; }
        }
        [Browsable(false)]
        public int GameTimeH
        {
            get { return m_GameTimeH; }
            set { m_GameTimeH = value; }
        }
        [Browsable(false)]
        public int RepeatTimeH
        {
            get { return m_RepeatTimeH; }
            set { m_RepeatTimeH = value; }
        }
        [Browsable(false)]
        public int MaxTimeH
        {
            get { return m_MaxTimeH; }
            set { m_MaxTimeH = value; }
        }
        [Browsable(false)]
        public int GameTimeRandomOffsetH
        {
            get { return m_GameTimeRandomOffsetH; }
            set { m_GameTimeRandomOffsetH = value; }
        }
        [Browsable(false)]
        public int StartNotifyTimeH
        {
            get { return m_StartNotifyTimeH; }
            set { m_StartNotifyTimeH = value; }
        }
        [Browsable(false)]
        public int TimeToNotifyInAdvanceH
        {
            get { return m_TimeToNotifyInAdvanceH; }
            set { m_TimeToNotifyInAdvanceH = value; }
        }
        [Browsable(false)]
        public int NTimesNotified
        {
            get { return m_NTimesNotified; }
            set { m_NTimesNotified = value; }
        }
        [Browsable(false)]
        public bool Repeteable
        {
            get { return m_Repeteable; }
            set { m_Repeteable = value; }
        }
        [Browsable(false)]
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        [DisplayName("Name ID")]
        [Category("1. Event")]
        [Description("Select a unique name to identify this event. Example: 'Infected Weak Groups A'")]
        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// Editor view of GameTimeH. Setting it only updates the base hour; StartTimeH is not
        /// re-rolled until Initialize or ScaleTiming runs.
        /// </summary>
        [Category("2. Start")]
        [ExcludeFromSerialization()]
        [DisplayName("Start Time")]
        [Description("Game time to trigger the event. Example, for trigguering the event on day 10 use '10D'")]
        public String GameTime
        { 
            get { return FormatHours(GameTimeH, false); }
            set { GameTimeH = DXParser.FromTimeSpanInHours(value, true); }
        }


        /// <summary>
        /// Upper bound of the random delay added to GameTimeH. With GameTimeH 240 and offset 24,
        /// StartTimeH falls between 240 and 263 after the int cast.
        /// </summary>
        [DisplayName("Start Time Random Offset")]
        [Category("2. Start")]
        [ExcludeFromSerialization()]
        [Description("The event will start with a random offset from the Start Time. Leave empty if the event starting time is fixed.")]
        public String GameTimeRandomOffset
        {
            get { return FormatHours(GameTimeRandomOffsetH, true); }
            set { GameTimeRandomOffsetH = DXParser.FromTimeSpanInHours(value, true); }
        }
        /// <summary>
        /// Checked in ShouldNotifyNow when AutoNotifyPlayer is set, otherwise in ShouldTriggerNow.
        /// In both cases the time test must also pass.
        /// </summary>
        [DisplayName("(❔) Condition (ZXCode): ")]
        [Category("2. Start")]
        [Description("Optionally you can add a custom condition for triggering the event using the ZXCode language. Both, the Start Time and the Custom Condition, must be accomplished to trigger the event.")]
        public String Condition_ZXCode { get; set; }
        /// <summary>
        /// A non-zero period makes Initialize set Repeteable. Each later trigger and notification
        /// is due RepeatTimeH hours after the previous slot.
        /// </summary>
        [Category("3. Repetition")]
        [DisplayName("Repeat Period")]
        [Description("The event will trigger again after this time. Leave empty or zero if the event should not repeat.")]
        [ExcludeFromSerialization()]
        public String RepeatTime
        {
            get { return FormatHours(RepeatTimeH, true); }
            set { RepeatTimeH = DXParser.FromTimeSpanInHours(value, true); }
        }
        /// <summary>
        /// Zero means repeating events never stop on count. Finished and EndGameTimeH also read it,
        /// treating zero as a single occurrence.
        /// </summary>
        [Category("3. Repetition")]
        [DisplayName("Max. Repetitions")]
        [Description("The event will repeat this number of times. Leave empty or zero if the event should repeat for ever.")]
        public int MaxRepetitions { get; set; }

        /// <summary>
        /// Once colony hours pass this value, both ShouldNotifyNow and ShouldTriggerNow return
        /// false. Zero disables the limit.
        /// </summary>
        [Category("3. Repetition")]
        [DisplayName("Max. Time for Repetitions")]
        [Description("The event won't repeat again after this game time selected. Leave empty or zero if there is no time limit for the repetitions.")]
        public String MaxTime
        {
            get { return FormatHours(MaxTimeH, true); }
            set { MaxTimeH = DXParser.FromTimeSpanInHours(value, true); }
        }
        /// <summary>
        /// TriggerEvent multiplies counts by 1 + (NTimesTriggered − 1) × factor. With 0.5, the
        /// third trigger uses 1 + 2 × 0.5 = 2, so counts double.
        /// </summary>
        [Category("3. Repetition")]
        [DisplayName("Factor Units Number per repetition")]
        [Description("Every repetition the units number of the event will be scaled by this factor. For example, if you wish that with every repetition the number of the units is increased by 50%, enter: '0.5'.")]
        public float FactorUnitsNumberPerRepetition { get; set; }

        /// <summary>
        /// The cap is applied to the added factor, not to the total multiplier, and only when it is
        /// greater than zero. A cap of 1 with factor 0.5 limits counts to 2× from the third trigger
        /// on.
        /// </summary>
        [Category("3. Repetition")]
        [DisplayName("Max. Factor Units Number")]
        [Description("The increase of the units number won't go beyond this value. Leave empty if there is no restrictions.")]
        public float MaxFactorUnitsNumberPerRepetition { get; set; }


        [Category("4. Notification")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Notify the player?")]
        [Description("If checked, the event will be notified to the player.")]
        public bool AutoNotifyPlayer
        {
            get { return m_AutoNotifyPlayer; }
            set { m_AutoNotifyPlayer = value; }
        }
        /// <summary>
        /// When non-empty, BuildNotificationText returns this text with embedded ZXCode expressions
        /// evaluated, instead of the generated danger and direction lines.
        /// </summary>
        [Category("4. Notification")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("Notificatión Message")]
        [Description("This short message will be displayed when the event is notified.")]
        public String Message { get; set; }

        /// <summary>
        /// Subtracted from StartTimeH to get StartNotifyTimeH. When a condition fires,
        /// ShouldNotifyNow also uses it to pull GameTimeH forward. Its parser call passes false
        /// where the other hour setters pass true.
        /// </summary>
        [Category("4. Notification")]
        [ExcludeFromSerialization()]
        [DisplayName("Time for notifying the event")]
        [Description("The event will be notified this time before the event is triggered.")]
        public String TimeToNotifyInAdvance
        {
            get { return FormatHours(TimeToNotifyInAdvanceH, true); }
            set { TimeToNotifyInAdvanceH = DXParser.FromTimeSpanInHours(value, false); }
        }


        /// <summary>
        /// NotifyPlayer plays music and sounds only when this is set and at least one generator is
        /// picked.
        /// </summary>
        [Category("4. Notification")]
        [DisplayName("Show Countdown?")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [Description("If checked, the countdown window will be displayed to announce the event. Also a random countdown music will be played.")]
        public bool ShowCountdown { get; set; }
        /// <summary>
        /// Controls whether TriggerEvent plays SwarmMusic and adds one mini-map indicator per
        /// chosen generator.
        /// </summary>
        [Category("4. Notification")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Show in Minimap?")]
        [Description("If checked, the event will be displayed on the minimap. A random swarm music or the final swarm music if checked will be played.")]
        public bool ShowMiniMapIndicator { get; set; }

        [Category("4. Notification")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Show as next swarm?")]
        [Description("If checked, the next swarm indicator in the map GUI will be displayed with the day that this event will trigger.")]
        [Browsable(true)]
        public bool ShowAsNextSwarm { get; set; } = true;



        /// <summary>
        /// Parsed by ParseGeneratorGroups. AND joins generators into one group, and OR separates
        /// alternative groups, of which PickActiveGenerators picks one at random per trigger.
        /// </summary>
        [Category("5. Units Generation")]
        [DisplayName("Generators")]
        [Description("The units will be generated from these generators. The generators must becreated on the map with the same names. Use the Generator Syntaxis: Example:s 'N and S' for generators N and S. 'E or W or S' for choosing randomly between E,W and S generators.")]
        public String Generators { get; set; }
        [Category("5. Units Generation")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Go to Command Center?")]
        [Description("If checked, the units generated will go directly to the Command Center.")]
        public bool AttackCommandCenter
        {
            get { return m_AttackCommandCenter; }
            set { m_AttackCommandCenter = value; }
        }
        /// <summary>
        /// Copied unchanged into every generation request.
        /// </summary>
        [Category("5. Units Generation")]
        [DisplayName("Generation Dispersion")]
        [Description("If zero, the units will be generated randomly on the generators area. If greater than zero, then a random position will be chosen for the swarm, and then all units will be generated in that position inside the given cell radius.")]
        public int MaxCellDispersionGeneration
        {
            get { return m_MaxCellDispersionGeneration; }
            set { m_MaxCellDispersionGeneration = value; }
        }
        [Category("5. Units Generation")]
        [DisplayName("Generation Speed")]
        [PropValidatorRange(1, 12)]
        [Description("Number of units generated by iteration, from 1 to 12, default 6.")]
        public int GenerationSpeed
        {
            get { return m_GenerationSpeed; }
            set { m_GenerationSpeed = value; }
        }

        /// <summary>
        /// Holds the ten group descriptors that the EntityType1–EntityType10 string properties read
        /// and replace.
        /// </summary>
        [Category("5. Units Generation")]
        [DisplayName("Units")]
        [Description("Select here the groups of units you wish to generate.")]
        public ZXUnitsGenerationPack UnitsGenerationPack
        {
            get { return m_UnitsGenerationPack; }
            set { m_UnitsGenerationPack = value; }
        }
        [Category("6. Special Flags")]
        [DisplayName("Script")]
        [Browsable(false)]
        [Description("Here you can configure other actions to execute when the script is triggered.")]
        public ZXScript Script
        {
            get { return m_Script; }
            set { m_Script = value; }
        }

        [Category("6. Special Flags")]
        [DisplayName("Script")]
        [Browsable(false)]
        [Description("Here you can configure other actions to execute when the script is triggered.")]
        public ZXScript ScriptOnFinished
        {
            get { return m_ScriptOnFinish; }
            set { m_ScriptOnFinish = value; }
        }

        [Category("6. Special Flags")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Game Won if swarm Destroyed")]
        [Description("If checked, the game will be won after destroying their units generated.")]
        public bool GameWonWhenSwarmDestroyed { get; set; } = false;
        [Category("6. Special Flags")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Game Lost?")]
        [Description("If checked, the game will end as Game Over.")]
        public bool GameOver { get; set; }
        [Category("6. Special Flags")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Game Won?")]
        [Description("If checked, the game will end as Game Won.")]
        public bool GameWon { get; set; }
        /// <summary>
        /// When set, it selects fixed music keys, the top danger text and notification sound, and
        /// makes Finished also wait until no living infected remain.
        /// </summary>
        [Category("6. Special Flags")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Is Final Swarm")]
        [Description("If checked, the event will be displayed as the final swarm and it will use the final swarm music.")]
        public bool FinalSwarm { get; set; } = false;
        [Category("6. Special Flags")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Reveal the Full Map")]
        [Description("If checked, the full map will be revealed when the event is trigguered.")]
        public bool ShowAllMap { get; set; } = false;
        /// <summary>
        /// On trigger, every existing Zombie entity and every CInfectionNest component gets
        /// AttackCommandCenter set to true.
        /// </summary>
        [Category("6. Special Flags")]
        [TypeConverter(typeof(DXVision.DXConverter_Bool))]
        [DisplayName("Send All Infected to Command Center")]
        [Description("If checked, when the event is trigguered, all the infected on the map will go directly to the Command Center.")]
        public bool AllInfectedToCommandCenter { get; set; } = false;

        /// <summary>
        /// String view of the first descriptor. Setting it builds a new descriptor from the text,
        /// and ScaleUnits writes null here to clear the slot before refilling. The other nine slots
        /// follow the same pattern.
        /// </summary>
        [Browsable(false)]
        public String EntityType1
        {
            get { return UnitsGenerationPack.EntityDescriptor1.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor1 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType2
        {
            get { return UnitsGenerationPack.EntityDescriptor2.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor2 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType3
        {
            get { return UnitsGenerationPack.EntityDescriptor3.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor3 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType4
        {
            get { return UnitsGenerationPack.EntityDescriptor4.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor4 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType5
        {
            get { return UnitsGenerationPack.EntityDescriptor5.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor5 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType6
        {
            get { return UnitsGenerationPack.EntityDescriptor6.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor6 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType7
        {
            get { return UnitsGenerationPack.EntityDescriptor7.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor7 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType8
        {
            get { return UnitsGenerationPack.EntityDescriptor8.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor8 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType9
        {
            get { return UnitsGenerationPack.EntityDescriptor9.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor9 = new ZXEntityGroupDescriptor(value); }
        }
        [Browsable(false)]
        public String EntityType10
        {
            get { return UnitsGenerationPack.EntityDescriptor10.ToString(); }
            set { UnitsGenerationPack.EntityDescriptor10 = new ZXEntityGroupDescriptor(value); }
        }
        /// <summary>
        /// Sums template default power × minimum count over all parsed slots. For power 10 with
        /// range 5–9, MinPower is 50, MaxPower 90 and AveragePower 70.
        /// </summary>
        [Browsable(false)]
        public int MinPower
        {
            get
            {
                int Sum = 0;
                foreach(var range in this.EntityRanges)
                {
                    var defaults = GameMain.GetInstance().GetEntityDefaults(range.Item1);
                    Sum += defaults.Power * range.Item2.A;
                }
                return Sum;
            }
        }
        [Browsable(false)]
        public int MaxPower
        {
            get
            {
                int Sum = 0;
                foreach (var range in this.EntityRanges)
                {
                    var defaults = GameMain.GetInstance().GetEntityDefaults(range.Item1);
                    Sum += defaults.Power * range.Item2.B;
                }
                return Sum;
            }
        }

        /// <summary>
        /// Multiplication happens before the halving, and integer division truncates per slot. For
        /// example, power 3 with range 1–2 gives 9 / 2 = 4, not 4.5.
        /// </summary>
        [Browsable(false)]
        public int AveragePower
        {
            get
            {
                int Sum = 0;
                foreach (var range in this.EntityRanges)
                {
                    var defaults = GameMain.GetInstance().GetEntityDefaults(range.Item1);
                    Sum += defaults.Power * (range.Item2.A + range.Item2.B)/2;
                }
                return Sum;
            }
        }

        [Browsable(false)]
        public String Music { get; set; }

        /// <summary>
        /// Re-parses all ten slots on every access. Blank or rangeless slots are skipped, and an
        /// unknown template name throws. A template used in two slots appears twice here, whereas
        /// m_EntityTemplateRange merges them.
        /// </summary>
        [ExcludeFromSerialization()]
        [Browsable(false)]
        public List<(DXEntityTemplate, DXPair<int>)> EntityRanges
        {
            get
            {
                var ranges = new List<(DXEntityTemplate, DXPair<int>)>();
                foreach (var entityType in this.EntityTypes)
                {
                    var Info = _GetTemplateInfo(entityType);
                    if (Info.HasValue)
                    {
                        ranges.Add(Info.Value);
                    }
                }
                return ranges;
            }
        }
        /// <summary>
        /// Hour of the last scheduled trigger. For example, StartTimeH 240, RepeatTimeH 48 and
        /// MaxRepetitions 3 give 240 + 48 × 2 = 336. With MaxRepetitions 0 it returns StartTimeH
        /// alone.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        public int EndGameTimeH
        {
            get
            {
                if (MaxRepetitions == 0)
                {
                    return StartTimeH;
                }
                return StartTimeH + RepeatTimeH * (MaxRepetitions - 1);
            }
        }
        /// <summary>
        /// Decides whether the next warning is due. It returns false if notification is off, if
        /// MaxTimeH has passed, if a non-repeating event was already notified, if the repetition
        /// limit is reached, if the slot hour has not arrived, or if the condition fails. The
        /// getter also has a side effect on GameTimeH when a condition is present and passes.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        public bool ShouldNotifyNow
        {
            get
            {
                if (!AutoNotifyPlayer)
                {
                    return false;
                }
                if (MaxTimeH > 0 && ZXLevelState.GetCurrent().ColonyHours > MaxTimeH)
                {
                    return false;
                }
                // A non-repeating event is notified at most once.
                if (NTimesNotified > 0 && !Repeteable)
                {
                    return false;
                }
                if (Repeteable)
                {
                    if (MaxRepetitions > 0 && NTimesNotified >= MaxRepetitions)
                    {
                        return false;
                    }
                }
                // The k-th warning (k = NTimesNotified) is due at StartNotifyTimeH + k ×
                // RepeatTimeH. With 216 and 48, the second warning waits until hour 264.
                if (ZXLevelState.GetCurrent().ColonyHours < StartNotifyTimeH + NTimesNotified * RepeatTimeH)
                {
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(this.Condition_ZXCode))
                {
                    if (!ZXCompiler.EvaluateConditionString(this.Condition_ZXCode))
                    {
                        return false;
                    }

                    // SET THE SPAWN IN VERY NEAR FUTURE
                    GameTimeH = Math.Min(GameTimeH, ZXLevelState.GetCurrent().ColonyHours + TimeToNotifyInAdvanceH);
                }
                return true;
            }
        }
        /// <summary>
        /// True in the gap between NotifyPlayer, which increments NTimesNotified first, and the
        /// matching TriggerEvent, which brings NTimesTriggered level again.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        public bool IsCurrentlyBeingNotified
        {
            get
            {
                if (!AutoNotifyPlayer)
                {
                    return false;
                }
                return NTimesNotified > NTimesTriggered;
            }
        }
        /// <summary>
        /// Decides whether the next spawn is due. With AutoNotifyPlayer, it requires one more
        /// notification than triggers, so each trigger follows its own warning and the condition is
        /// not re-checked. Without notification, the condition is evaluated here. The n-th trigger
        /// is due at StartTimeH + n × RepeatTimeH.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        public bool ShouldTriggerNow
        {
            get
            {
                // Should notify and trigger?
                if (AutoNotifyPlayer && NTimesNotified < NTimesTriggered +1)
                {
                    return false;
                }
                if (MaxTimeH > 0 && ZXLevelState.GetCurrent().ColonyHours > MaxTimeH)
                {
                    return false;
                }
                if (NTimesTriggered > 0 && !Repeteable)
                {
                    return false;
                }
                // The trigger count cap applies only to repeatable events. Zero MaxRepetitions
                // leaves repeats unlimited here.
                if (Repeteable && MaxRepetitions != 0 && NTimesTriggered >= MaxRepetitions)
                {
                    return false;
                }
                if (ZXLevelState.GetCurrent().ColonyHours < StartTimeH + NTimesTriggered * RepeatTimeH)
                {
                    return false;
                }
                if (!AutoNotifyPlayer && !ZXCompiler.EvaluateConditionString(this.Condition_ZXCode))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True after at least one trigger when MaxRepetitions is zero or has been reached. So a
        /// repeating event with no count limit reports finished after its first trigger. For a
        /// final swarm it additionally requires every Zombie to be outside a scene or not alive; a
        /// missing life component counts as not alive.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        public bool Finished
        {
            get
            {
                if (NTimesTriggered > 0)
                {
                    if (MaxRepetitions == 0 || NTimesTriggered >= MaxRepetitions)
                    {
                        if (this.FinalSwarm)
                        {
                            return GameMain.GetInstance().EntitiesOfType<Zombie>().All(a =>
                            {
                                if (a.SceneObject?.Scene == null)
                                {
                                    return true;
                                }
                                if (a.GetLife()?.IsAlive != true)
                                {
                                    return true;
                                }
                                return false;
                            });
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Yields the ten slot strings in fixed order. Each is read at enumeration time, so edits
        /// made between accesses are seen.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        IEnumerable<String> EntityTypes
        {
            get
            {
                yield return EntityType1;
                yield return EntityType2;
                yield return EntityType3;
                yield return EntityType4;
                yield return EntityType5;
                yield return EntityType6;
                yield return EntityType7;
                yield return EntityType8;
                yield return EntityType9;
                yield return EntityType10;
            }
        }
        /// <summary>
        /// Calls PickActiveGenerators on every access. Each read consumes the event's Random, and
        /// with OR groups of different sizes the result can change from one read to the next.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization()]
        public int TotalInfected
        {
            get
            {
                return PickActiveGenerators().Count() * UnitsGenerationPack.TotalInfected;
            }
        }

        /// <summary>
        /// Builds a one-line summary: the time marker, the day (GameTimeH / 24, truncated), the
        /// name, the optional condition, the generators and non-blank unit slots when generators
        /// are set, and the script when non-empty. ReplaceLast then rewrites the final " | "
        /// separator.
        /// </summary>
        public override string ToString()
        {
            string Result = "{@TIME} " + ((this.GameTimeH  / 24).ToString(DXGame.Current.DateFormat)) + " | ";
            Result += Name + " | ";
            if (!string.IsNullOrWhiteSpace(Condition_ZXCode))
            {
                Result += "ZXCode: " + Condition_ZXCode;
            }

            if (!string.IsNullOrWhiteSpace(this.Generators))
            {
                Result += " | Generators: " + this.Generators;
                Result += " | Units: " + DXLinq.ToFullString(EntityTypes.Where(a => !string.IsNullOrWhiteSpace(a)), " + ", string.Empty);
            }

            if (!Script.IsEmpty)
            {
                Result += " | Action: " + Script.ToString();
            }

            Result = Result.ReplaceLast(" | ", " ");
            return Result;
        }
        
        /// <summary>
        /// Plain flag with no effect inside this class.
        /// </summary>
        [Browsable(false)]
        public bool Optimized
        {
            get { return _Optimized; }
            set { _Optimized = value; }
        }

        bool _Optimized = false;

        /// <summary>
        /// Collapses each range to a single count at position Scale between its bounds. For
        /// example, 4–10 at 0.5 becomes 7, and at 0 becomes 4. Math.Round rounds halves to even, so
        /// 2.5 becomes 2. Surviving entries are packed into slots 1, 2, … in order. Scale 1 returns
        /// early and keeps the ranges intact. The cached m_EntityTemplateRange is not touched;
        /// Initialize rebuilds it.
        /// </summary>
        public void ScaleUnits(float Scale)
        {
            if (Scale == 1)
            {
                return;
            }
            int Count = 0;
            // The ranges must be captured before the slots are cleared below, because EntityRanges
            // reads the slots.
            var Ranges = this.EntityRanges.ToList();

            EntityType1 = null;
            EntityType2 = null;
            EntityType3 = null;
            EntityType4 = null;
            EntityType5 = null;
            EntityType6 = null;
            EntityType7 = null;
            EntityType8 = null;
            EntityType9 = null;
            EntityType10 = null;

            foreach (var range in Ranges)
            {
                // Formula: A + Scale × (B − A). For 3–8 at 0.3: 3 + 1.5 = 4.5, which rounds to 4.
                var Value = (int)Math.Round(range.Item2.A + Scale * (range.Item2.B - range.Item2.A));
                var ValueRecord = string.Format("{0} ({1})", range.Item1.Name, Value);

                if (Count == 0)
                {
                    EntityType1 = ValueRecord;
                }
                if (Count == 1)
                {
                    EntityType2 = ValueRecord;
                }
                if (Count == 2)
                {
                    EntityType3 = ValueRecord;
                }
                if (Count == 3)
                {
                    EntityType4 = ValueRecord;
                }
                if (Count == 4)
                {
                    EntityType5 = ValueRecord;
                }
                if (Count == 5)
                {
                    EntityType6 = ValueRecord;
                }
                if (Count == 6)
                {
                    EntityType7 = ValueRecord;
                }
                if (Count == 7)
                {
                    EntityType8 = ValueRecord;
                }
                if (Count == 8)
                {
                    EntityType9 = ValueRecord;
                }
                if (Count == 9)
                {
                    EntityType10 = ValueRecord;
                }
                ++Count;
            }
        }

        /// <summary>
        /// Estimates the next spawn size. It sums the integer midpoint of each slot, then scales by
        /// NTimesTriggered × factor. Because this runs before the trigger increments the counter,
        /// it matches the (NTimesTriggered − 1) factor TriggerEvent applies afterwards. For
        /// example, ranges 10–20 and 5–6 give 15 + 5 = 20; with factor 0.5 after two triggers, the
        /// result is 40.
        /// </summary>
        public int ComputeUnitCount()
        {
            int Count = 0;
            foreach (var entityType in this.EntityTypes)
            {
                var Info = _GetTemplateInfo(entityType);
                if (Info.HasValue)
                {
                    Count += (Info.Value.Item2.A + Info.Value.Item2.B) / 2;
                }
            }
            var factorForIterations = 0.0f;
            if (FactorUnitsNumberPerRepetition != 0)
            {
                factorForIterations = NTimesTriggered * FactorUnitsNumberPerRepetition;
                if (MaxFactorUnitsNumberPerRepetition > 0)
                {
                    factorForIterations = Math.Min(MaxFactorUnitsNumberPerRepetition, factorForIterations);
                }
            }
            // The cast truncates toward zero, so 20 × 1.25 = 25 exactly, but 21 × 1.1 gives 23.
            return (int)(Count * (1.0f + factorForIterations));
        }

        /// <summary>
        /// Uses reflection to visit EntityType1–EntityType10 by property name. It multiplies both
        /// bounds by Scale and rounds, with a minimum of 1. Only templates whose default power is
        /// at most MaxPowerToScale are changed. For example, "X (3-7)" at 1.5 gives 4.5 → 4 and
        /// 10.5 → 10, written back as "X (4-10)".
        /// </summary>
        public void ScaleEntityTypes(float Scale, int MaxPowerToScale)
        {
            for (int Index = 1; Index <= 10; Index++)
            {
                var Property = typeof(ZXLevelEvent).GetProperty("EntityType" + Index.ToString());
                var Expression = (string)Property.GetValue(this);
                if (string.IsNullOrWhiteSpace(Expression))
                {
                    continue;
                }
                // Every non-blank slot must parse to a template with a non-empty range, since
                // .Value on a null result throws InvalidOperationException.
                var Info = _GetTemplateInfo(Expression).Value;
                // Slots with a 0–0 range are left as they are, so the minimum of 1 below cannot
                // turn them into spawns.
                if (Info.Item2.A == 0 && Info.Item2.B == 0)
                {
                    continue;
                }
                if (GameMain.GetInstance().GetEntityDefaults(Info.Item1).Power <= MaxPowerToScale)
                {
                    var Min = Math.Max(1, (int)Math.Round(Info.Item2.A * Scale));
                    var Max = Math.Max(1, (int)Math.Round(Info.Item2.B * Scale));
                    Property.SetValue(this, string.Format("{0} ({1}-{2})", Info.Item1.Name, Min, Max));
                }
            }
        }

        /// <summary>
        /// Multiplies the base, repeat and max hours by Scale, rounding up, and keeps zero values
        /// at zero. It then re-rolls StartTimeH using the global random rather than the event's
        /// own. For example, 240 × 0.75 gives 180 and 50 × 0.75 gives 37.5 → 38. The random offset
        /// and the notify lead time are not scaled.
        /// </summary>
        public void ScaleTiming(float Scale)
        {
            GameTimeH = GameTimeH == 0 ? 0 : (int)Math.Ceiling(GameTimeH * Scale);
            RepeatTimeH = RepeatTimeH == 0 ? 0 : (int)Math.Ceiling(RepeatTimeH * Scale);
            MaxTimeH = MaxTimeH == 0 ? 0 : (int)Math.Ceiling(MaxTimeH * Scale);
            StartTimeH = (int)(GameTimeH + DXRandom.Global.NextFloat() * GameTimeRandomOffsetH);
            if (AutoNotifyPlayer)
            {
                StartNotifyTimeH = StartTimeH - TimeToNotifyInAdvanceH;
            }
        }

        /// <summary>
        /// Selects one of three music variants. For example, 500 + 7 + 1 = 508, and 508 % 3 = 1. A
        /// negative sum, possible because ID can be negative, gives a negative remainder, which the
        /// switches below send to their default branch.
        /// </summary>
        private int NMusicNumber
        {
            get { return (SessionNumber + ID + NTimesNotified) % 3; }
        }
        /// <summary>
        /// Returns a fixed key for the final swarm; otherwise the key is chosen by NMusicNumber.
        /// NotifyPlayer plays it when the countdown is shown.
        /// </summary>
        [Browsable(false)]
        public string CountdownMusic {
            get
            {
                if (FinalSwarm)
                {
                    return Strings2.MessageKeys.hec();
                }
                switch (NMusicNumber)
                {
                    case 0:
                        return Strings2.MessageKeys.hcr();
                    case 1:
                        return Strings2.MessageKeys.hcs();
                    default:
                        return Strings2.MessageKeys.hct();
                }
            }
        }
        /// <summary>
        /// Picked the same way as CountdownMusic. TriggerEvent plays it through PlayDelayedMusic
        /// when the mini-map indicator is enabled.
        /// </summary>
        [Browsable(false)]
        public string SwarmMusic
        {
            get
            {
                if (FinalSwarm)
                {
                    return Strings2.MessageKeys.hee();
                }
                switch (NMusicNumber)
                {
                    case 0:
                        return Strings2.MessageKeys.hev();
                    case 1:
                        return Strings2.MessageKeys.hew();
                    default:
                        return Strings2.MessageKeys.hex();
                }
            }
        }
        /// <summary>
        /// The end-of-swarm counterpart, chosen by the same final-swarm flag and NMusicNumber.
        /// </summary>
        [Browsable(false)]
        public string SwarmMusicEnd
        {
            get
            {
                if (FinalSwarm)
                {
                    return Strings2.MessageKeys.hed();
                }
                switch (NMusicNumber)
                {
                    case 0:
                        return Strings2.MessageKeys.hes();
                    case 1:
                        return Strings2.MessageKeys.het();
                    default:
                        return Strings2.MessageKeys.heu();
                }
            }
        }

        #region Generators
        /// <summary>
        /// Keeps only generators whose configuration name is in the stored ID list. It returns
        /// false for every generator when no list is stored.
        /// </summary>
        bool _FilterUnitGenerator(CUnitGenerator Generator)
        {
            return m_CurrentIDGenerators != null && m_CurrentIDGenerators.Contains(Generator.Configuration.Name);
        }
        #endregion

        #region Generators
        /// <summary>
        /// One merged count range per template. Slots naming the same template are summed by
        /// _AddTemplateInfo.
        /// </summary>
        private Dictionary<DXEntityTemplate, DXPair<int>> m_EntityTemplateRange;
        /// <summary>
        /// Draws one count per template in A..B, passing B + 1 as the upper bound. Because the draw
        /// happens once per call, TriggerEvent gives the same base counts to every chosen
        /// generator. If Initialize never ran, the map is built here on first use.
        /// </summary>
        public Dictionary<DXEntityTemplate, int> BuildInfectionCounts()
        {
            if (Random == null)
            {
                Random = new DXRandom(DXRandom.Global.Next());
            }

            if (m_EntityTemplateRange == null)
            {
                m_EntityTemplateRange = new Dictionary<DXEntityTemplate, DXPair<int>>();
                foreach (var entityType in this.EntityTypes)
                {
                    _AddTemplateInfo(entityType);
                }
            }
            return m_EntityTemplateRange.ToDictionary(a => a.Key, a => Random.Next(a.Value.A, a.Value.B+1));
        }
        
        /// <summary>
        /// Turns the generator expression into alternative groups. The text is uppercased, OR
        /// becomes '|', AND becomes '&amp;' and ANY is removed. For example, "n and s or e" becomes
        /// "N &amp; S | E", giving groups [N,S] and [E]. Each member's first word is compared
        /// exactly with generator configuration names, so generators must be named in uppercase on
        /// the map to match.
        /// </summary>
        public static List<List<CUnitGenerator>> ParseGeneratorGroups(string Text)
        {
            if(string.IsNullOrWhiteSpace(Text))
            {
                return new List<List<CUnitGenerator>>();
            }
            Text = Text.Trim().ToUpper();
            Text = Text.Replace("OR", "|").Replace("AND", "&").Replace("ANY", string.Empty);

            var Generators = DXGame.Current.ComponentsOfType<CUnitGenerator>();
            var Groups = new List<List<CUnitGenerator>>();
            foreach (String GroupText in Text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var Group = new List<CUnitGenerator>();
                foreach (String MemberText in GroupText.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var Name = DXParser.GetWord(MemberText);
                    var Matching = Generators.Where(a => a.Configuration.Name == Name).ToList();
                    // On an unknown name, a delayed info window is scheduled and parsing stops.
                    // The groups completed so far are returned, and the current and later groups
                    // are dropped.
                    if (Matching.Count == 0) 
                    {
                        DXGame.Current.InvokeOnStartFrame(delegate
                        {
                            DXHelper_Task.ExecuteOnlyAfterTime(delegate
                            {
                                MessageBoxes.CreateInfoWindow(za.zc.hch, "Missing Generator " + Name, null);
                            }, 30000);
                        });
                        return Groups;
                    }
                    Group.AddRange(Matching);
                }
                Groups.Add(Group);
            }
            return Groups;
        }
        /// <summary>
        /// Returns one parsed group picked with the event's Random, or an empty list when the
        /// Generators text is null or yields no groups. Each call consumes randomness.
        /// </summary>
        public List<CUnitGenerator> PickActiveGenerators()
        {
            if (Random == null)
            {
                Random = new DXRandom(DXRandom.Global.Next());
            }

            var Generators = DXGame.Current.ComponentsOfType<CUnitGenerator>();
            if(this.Generators == null)
            {
                return new List<CUnitGenerator>();
            }
            var Groups = ZXLevelEvent.ParseGeneratorGroups(this.Generators);
            if (Groups.Count == 0)
            {
                return new List<CUnitGenerator>();
            }
            return Groups.RandomElement(Random);
        }
        /// <summary>
        /// Prepares the event for a fresh run. It resets the trigger count, derives Repeteable from
        /// RepeatTimeH and rolls StartTimeH. For example, GameTimeH 240 with offset 24 and a draw
        /// of 0.5 gives 252; with a 12-hour lead, StartNotifyTimeH becomes 240. It then rebuilds
        /// the merged template map from the current slots.
        /// </summary>
        public void Initialize()
        {
            if (Random == null)
            {
                Random = new DXRandom(DXRandom.Global.Next());
            }

            Created = true;
            // Clearing rather than keeping the map means slot edits since the last build are
            // picked up instead of being added on top of old totals.
            if (m_EntityTemplateRange == null)
            {
                m_EntityTemplateRange = new Dictionary<DXEntityTemplate, DXPair<int>>();
            }
            else
            {
                m_EntityTemplateRange.Clear();
            }

            NTimesTriggered = 0;
            Repeteable = RepeatTimeH > 0;
            StartTimeH = (int)(GameTimeH + Random.NextFloat() * GameTimeRandomOffsetH);
            if (AutoNotifyPlayer)
            {
                StartNotifyTimeH = StartTimeH - TimeToNotifyInAdvanceH;
            }

            foreach (var entityType in this.EntityTypes)
            {
                _AddTemplateInfo(entityType);
            }
        }
        /// <summary>
        /// Fills properties from the campaign "Levels" row keyed by ID, then reads eight count
        /// columns. The first six are multiplied by the row's InfectedFactor (default 0); the last
        /// two are used unscaled. Each positive count is spread over a fixed template set by
        /// _SetEntityRanges, using both values as min and max.
        /// </summary>
        public void LoadFromCampaignTable()
        {
            var SID = ID.ToString();
            var Table = GameMain.GetInstance().TableManagerCampaign["Levels"];
            GameMain.GetInstance().TableManagerCampaign.AutoReadPropertiesInCols("Levels", this, SID, false);
            var InfectedFactor = Table.GetAsInt(SID, "InfectedFactor", 0);
            var N1 = Table.GetAsInt(SID, "Infected_MegaParasite_Lethal_2526_(10D_10D)", 0) * InfectedFactor;
            var N2 = Table.GetAsInt(SID, "Infected_MegaParasite_Ground_35000_(10D_10D)", 0) * InfectedFactor;
            var N3 = Table.GetAsInt(SID, "Infected_Arachnid_Mutant_10000_(10D_10D)", 0) * InfectedFactor;
            var N4 = Table.GetAsInt(SID, "Infected_Women_Advanced_6150_(10D_10D)", 0) * InfectedFactor;
            var N5 = Table.GetAsInt(SID, "Infected_MegaParasite_Invisible_Dead_2620_(10D_10D)", 0) * InfectedFactor;
            var N6 = Table.GetAsInt(SID, "Infected_Bosses_7421_(10D_10D)", 0) * InfectedFactor;
            var N7 = Table.GetAsInt(SID, "Infected_MegaParasite_Electric_Transport_12200_(90D_160D)", 0);
            var N8 = Table.GetAsInt(SID, "Infected_MegaParasite_Acid_Dead_(5000)", 0);
            if (N1 > 0)
            {
                _SetEntityRanges(N1, N1, TemplateCatalog.TemplateGroup16.GetTemplate16009(), TemplateCatalog.TemplateGroup16.GetTemplate16010(), TemplateCatalog.TemplateGroup16.GetTemplate16011());
            }
            if (N2 > 0)
            {
                _SetEntityRanges(N2, N2, TemplateCatalog.TemplateGroup16.GetTemplate16012(), TemplateCatalog.TemplateGroup16.GetTemplate16013(), TemplateCatalog.TemplateGroup16.GetTemplate16004(), TemplateCatalog.TemplateGroup16.GetTemplate16005());
            }
            if (N3 > 0)
            {
                _SetEntityRanges(N3, N3, TemplateCatalog.TemplateGroup16.GetTemplate16001());
            }
            if (N4 > 0)
            {
                _SetEntityRanges(N4, N4, TemplateCatalog.TemplateGroup16.GetTemplate16007());
            }
            if (N5 > 0)
            {
                _SetEntityRanges(N5, N5, TemplateCatalog.TemplateGroup16.GetTemplate16008());
            }
            if (N6 > 0)
            {
                _SetEntityRanges(N6, N6, TemplateCatalog.TemplateGroup16.GetTemplate16003());
            }
            if (N7 > 0)
            {
                _SetEntityRanges(N7, N7, TemplateCatalog.TemplateGroup16.GetTemplate16002());
            }
            if (N8 > 0)
            {
                _SetEntityRanges(N8, N8, TemplateCatalog.TemplateGroup16.GetTemplate16006());
            }
        }

        /// <summary>
        /// Gives each template an equal share of the count, with the remainder added to the last
        /// template. For example, 10 over three templates gives 3, 3 and 4. Each template takes the
        /// next empty descriptor in the pack, and it throws when none are left. Shares are cast to
        /// ushort, so they must fit in 0–65535.
        /// </summary>
        void _SetEntityRanges(int XMin, int XMax, params DXEntityTemplate[] Templates)
        {
            foreach (var Template in Templates)
            {
                var Descriptor = this.UnitsGenerationPack.AllGroupDescriptors.FirstOrDefault(l => l.IsEmpty);
                if (Descriptor == null)
                {
                    throw new Exception("Canont empty group for the LEvel Event " + ID);
                }
                Descriptor.Min = (ushort)(XMin / Templates.Length);
                Descriptor.Max = (ushort)(XMax/ Templates.Length);
                // The last template is found by reference comparison with the final array element.
                if (Template == Templates.Last())
                {
                    Descriptor.Min += (ushort)((XMin - Templates.Length * (XMin / Templates.Length))); 
                    Descriptor.Max += (ushort)((XMax - Templates.Length * (XMax / Templates.Length)));
                }
                Descriptor.Template = Template;
            }
        }
        (DXEntityTemplate, DXPair<int>)? _GetTemplateInfo(string EntityExpression)
        {
            // Parses "Name (range)". A blank expression, an empty function name or an empty range
            // returns null. A name that matches no project template throws instead, so a typo in a
            // slot fails loudly.
            if (string.IsNullOrWhiteSpace(EntityExpression))
            {
                return null;
            }
            var FunctionName = DXParser.GetFunctionName(EntityExpression);
            if (string.IsNullOrWhiteSpace(FunctionName))
            {
                return null;
            }
            var Template = DXProject.Current.EntityTemplateFromName(FunctionName);
            if (Template == null)
            {
                throw new Exception("Unknown entity template on Level Event: " + FunctionName);
            }
            var Range = DXParser.GetRangeInt(DXParser.GetFunctionArgument(EntityExpression));
            if (Range.IsEmpty)
            {
                return null;
            }
            return (Template, Range);
        }
        /// <summary>
        /// Adds one slot's range into m_EntityTemplateRange, creating the map if needed. For
        /// example, "A (2-4)" followed by "A (1-1)" yields A → 3–5.
        /// </summary>
        void _AddTemplateInfo(string EntityExpression)
        {
            var Info = _GetTemplateInfo(EntityExpression);
            if (!Info.HasValue)
            {
                return;
            }
            if (m_EntityTemplateRange == null)
            {
                m_EntityTemplateRange = new Dictionary<DXEntityTemplate, DXPair<int>>();
            }
            if (m_EntityTemplateRange.ContainsKey(Info.Value.Item1))
            {
                var OldValue = m_EntityTemplateRange[Info.Value.Item1];
                m_EntityTemplateRange[Info.Value.Item1] = new DXPair<int>(OldValue.A + Info.Value.Item2.A, OldValue.B + Info.Value.Item2.B);
            }
            else
            {
                m_EntityTemplateRange.Add(Info.Value.Item1, Info.Value.Item2);
            }
        }
        /// <summary>
        /// Records one warning and resolves the generator pick that the later trigger will use.
        /// NTimesNotified is incremented first, which is what ShouldTriggerNow and
        /// IsCurrentlyBeingNotified test. Music and sounds play only with ShowCountdown and a
        /// non-empty pick.
        /// </summary>
        public void NotifyPlayer()
        {
            NTimesNotified++;

            if (this.CurrentUnitGenerators == null)
            {
                this.CurrentUnitGenerators = PickActiveGenerators();
            }

            if (ShowCountdown)
            {
                if (CurrentUnitGenerators.Count > 0)
                {
                    SoundManager.Instance.PlayMusic(CountdownMusic);

                    string SoundFileName = Strings2.ButtonLabels.hsf();
                    string MiniMapSoundName = null;

                    // Sound tiers by estimated count: below 200, below 1500, and the rest. The
                    // final swarm keeps the initial key regardless of count.
                    int NUnits = ComputeUnitCount();
                    if (FinalSwarm)
                    {
                        SoundFileName = Strings2.ButtonLabels.hsf();
                    }
                    else if (NUnits < 200)
                    {
                        SoundFileName = Strings2.ButtonLabels.hsg();
                    }
                    else if (NUnits < 1500)
                    {
                        SoundFileName = Strings2.ButtonLabels.hst();
                    }
                    else
                    {
                        SoundFileName = Strings2.ButtonLabels.hsw();
                    }

                    // When the pick covers every generator on the map, and there is more than one,
                    // a dedicated key is used. Otherwise only the first generator's name selects
                    // the direction sound; unlisted names get none.
                    if (CurrentUnitGenerators.Count > 1 && CurrentUnitGenerators.Count == DXGame.Current.CountComponentsOfType<CUnitGenerator>())
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsh();
                    }

                    else if (CurrentUnitGenerators[0].Configuration.Name == "N")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsm();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "S")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsj();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "E")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsi();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "W")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsp();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "NE")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsn();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "NW")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsk();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "SE")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hso();
                    }
                    else if (CurrentUnitGenerators[0].Configuration.Name == "SW")
                    {
                        MiniMapSoundName = Strings2.ButtonLabels.hsl();
                    }

                    if (SoundFileName != null)
                    {
                        int SoundNumber = SoundManager.Instance.PlayUniqueSoundFile(ZXSoundCategory.Notifications, ZXUniqueSoundType.Event, SoundFileName);

                        if(MiniMapSoundName != null)
                        {
                            var Sound = DXSoundSystem.GetSoundFromID(SoundNumber);
                            if (Sound != null)
                            {
                                // The direction sound is chained to the end of the main
                                // notification. The handler clears itself first so it runs only
                                // once, then plays the second sound after a short delay.
                                Sound.OnFinish = delegate (DXSound FinishedSound)
                                {
                                    FinishedSound.OnFinish = null;
                                    DXHelper_Task.ExecuteWithDelay(600, delegate ()
                                    {
                                        SoundManager.Instance.PlayUniqueSoundFile(ZXSoundCategory.Notifications, ZXUniqueSoundType.Event, MiniMapSoundName);
                                    });
                                };
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Performs one occurrence. It increments NTimesTriggered, applies map reveal and music,
        /// draws counts once, and for each chosen generator adds an indicator and one request per
        /// template. Each generator gets its own seed and request ID, which links the indicator to
        /// its spawns. It ends by re-rolling the generator pick for the next occurrence.
        /// </summary>
        public void TriggerEvent()
        {

            NTimesTriggered++;
            if (ShowAllMap)
            {
                ZXLevelState.GetCurrent().ShowFullMap = true;
            }

            if (ShowMiniMapIndicator)
            {
                SoundManager.Instance.PlayDelayedMusic(SwarmMusic);
            }

            if (this.CurrentUnitGenerators == null)
            {
                this.CurrentUnitGenerators = PickActiveGenerators();
            }

            var Counts = BuildInfectionCounts();
            var factorForIterations = 0.0f;
            if (FactorUnitsNumberPerRepetition != 0)
            {
                // Uses the count before this trigger, so the first trigger is unscaled. For
                // example, with factor 0.5 on the third trigger, a drawn count of 10 becomes 10 ×
                // 2 = 20.
                factorForIterations = (NTimesTriggered - 1) * FactorUnitsNumberPerRepetition;
                if (MaxFactorUnitsNumberPerRepetition > 0)
                {
                    factorForIterations = Math.Min(MaxFactorUnitsNumberPerRepetition, factorForIterations);
                }
            }
            if (CurrentUnitGenerators != null)
            {
                foreach (CUnitGenerator Generator in CurrentUnitGenerators)
                {
                    var GenerationSeed = Random.Next();
                    var IdGenerationRequest = DXGuid.New();


                    if (ShowMiniMapIndicator)
                    {
                        var Indicator = new ZXMiniMapIndicatorInfectedSwarn();
                        Indicator.IDRequestEvent = IdGenerationRequest;
                        Indicator.Text = BuildNotificationText().Replace(Environment.NewLine, string.Empty);
                        Indicator.Title = LookupText("EVENT");
                        Indicator.IDLevelEvent = ID;
                        ZXLevelState.GetCurrent().AddMiniMapIndicator(Indicator);
                    }

                    foreach (var TemplateCount in Counts)
                    {
                        var Request = new CUnitGenerator.GenerationRequest();
                        Request.IDEvent = IdGenerationRequest;
                        Request.SetTemplate(TemplateCount.Key);
                        Request.Count = (int)Math.Round(TemplateCount.Value * (1.0f + factorForIterations));
                        Request.AttackCommandCenter = AttackCommandCenter;
                        Request.MaxCellDispersionGeneration = MaxCellDispersionGeneration;
                        Request.GenerationSeed = GenerationSeed;
                        Request.GenerationSpeed = GenerationSpeed;
                        Generator.AddRequest(Request);
                    }
                }
            }

            // This applies to units already on the map when the event fires; units spawned by the
            // requests above get the flag through Request.AttackCommandCenter.
            if(AllInfectedToCommandCenter)
            {
                foreach (var Infected in GameMain.GetInstance().EntitiesOfType<Zombie>())
                {
                    Infected.AttackCommandCenter = true;
                }
                foreach (var Nest in GameMain.GetInstance().ComponentsOfType<CInfectionNest>())
                {
                    Nest.AttackCommandCenter = true;
                }
            }

            // Clearing the names makes the freshly picked group the one that the next NotifyPlayer
            // announces and the next trigger uses.
            m_CurrentIDGenerators = null;
            m_CurrentUnitGenerators = PickActiveGenerators();
        }
        /// <summary>
        /// Returns minutes until the next trigger slot, or null when a non-repeating event has
        /// fired or the repetition limit is reached. The value turns negative once the slot is
        /// overdue. For example, StartTimeH 240, one trigger and RepeatTimeH 48 give hour 288, so
        /// 17280 minus the current colony minutes.
        /// </summary>
        public int? GetNextTriggerMinutes()
        {
            if (RepeatTimeH == 0 && NTimesTriggered > 0)
            {
                return null;
            }
            if (RepeatTimeH > 0)
            {
                if (MaxRepetitions > 0 && NTimesTriggered >= MaxRepetitions)
                {
                    return null;
                }
            }
            return (StartTimeH + NTimesTriggered * RepeatTimeH) * 60 - ZXLevelState.GetCurrent().ColonyMinutes;
        }
        /// <summary>
        /// Day index of the next trigger slot. For example, hour 288 / 24 gives day 12, and hour
        /// 263 gives day 10.
        /// </summary>
        public int GetCurrentDay()
        {
            return (int)Math.Floor((StartTimeH + NTimesTriggered * RepeatTimeH) / 24f);
        }

        public static string LookupText(string Name)
        {
            return GameMain.Localize(Name);
        }

        #region Messages
        /// <summary>
        /// Returns the custom Message when set. Otherwise it builds a danger line from the
        /// estimated unit count, with a top tier for the final swarm and thresholds at 150 and
        /// 1500. A direction sentence is added for each picked generator with a known name, but
        /// only when two or fewer are picked. Reading CurrentUnitGenerators here may roll a pick if
        /// none is cached.
        /// </summary>
        public string BuildNotificationText()
        {
            if (!string.IsNullOrEmpty(Message))
            {
                return ZXCompiler.EvaluateEmbeddedExpressions(Message);
            }
            StringBuilder sb = new StringBuilder();
            var NUnits = ComputeUnitCount();

            if (FinalSwarm)
            {
                sb.AppendLineFormat(LookupText("EVENT_Super_Dangerous"));
            }
            else if (NUnits < 150)
            {
                sb.AppendLineFormat(LookupText("EVENT_Low_Danger"));
            }
            else if (NUnits < 1500)
            {
                sb.AppendLineFormat(LookupText("EVENT_Medium_Danger"));
            }
            else
            {
                sb.AppendLineFormat(LookupText("EVENT_Great_Danger"));
            }

            if (CurrentUnitGenerators.Count <= 2)
            {
                foreach (var Generator in CurrentUnitGenerators)
                {
                    var Name = Generator.Configuration.Name;
                    if (Name == "S")
                    {
                        sb.Append("\n" + LookupText("EVENT_S") + DXParser.EndSentence);
                    }
                    else if (Name == "N")
                    {
                        sb.Append("\n" + LookupText("EVENT_N") + DXParser.EndSentence);
                    }
                    else if (Name == "W")
                    {
                        sb.Append("\n" + LookupText("EVENT_W") + DXParser.EndSentence);
                    }
                    else if (Name == "E")
                    {
                        sb.Append("\n" + LookupText("EVENT_E") + DXParser.EndSentence);
                    }
                    else if (Name == "NE")
                    {
                        sb.Append("\n" + LookupText("EVENT_NE") + DXParser.EndSentence);
                    }
                    else if (Name == "SE")
                    {
                        sb.Append("\n" + LookupText("EVENT_SE") + DXParser.EndSentence);
                    }
                    else if (Name == "NW")
                    {
                        sb.Append("\n" + LookupText("EVENT_NW") + DXParser.EndSentence);
                    }
                    else if (Name == "SW")
                    {
                        sb.Append("\n" + LookupText("EVENT_SW") + DXParser.EndSentence);
                    }
                }
            }
            // Trim removes the trailing line break left by the danger line when no direction
            // sentence follows.
            return sb.ToString().Trim();
        }
        #endregion
        #endregion
    }
}
