/*
 * Gives level scripts a set of named queries and actions over the running game. A symbol table is
 * built once on first use and then cached. It maps names to either an entity class (a System.Type)
 * or one specific DXEntityTemplate. Query methods resolve a name through that table and then take
 * one of two paths: they count live components or entities through GameMain, or they sum
 * per-template statistics kept in ZXLevelState. ID-based queries match CNameID components against
 * the names the level has recorded. Action methods write to ZXLevelState, SelectionController or
 * ZXGameState, and every Description string is built from the shared help constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DXVision;
using ZX.Components;
using ZX.Entities;

namespace ZX.Editor
{
    /// <summary>
    /// Every member is static and the class keeps no state apart from the cached symbol table. The
    /// members in the region are public even though the class itself is internal.
    /// </summary>
    internal static class ZXCodeVariablesAndFunctions
    {
        /// <summary>
        /// Opens the parameter section of a help text. The two newlines leave a blank line between
        /// the summary and the "Parameters:" heading.
        /// </summary>
        private const string ParamsLabel = "\n\nParameters:";
        /// <summary>
        /// Bullet prefix for parameter lines written inline in a Description. The HelpParam
        /// constants below already start with it, so they are appended without it.
        /// </summary>
        private const string PrefixParam = "\n• ";
        /// <summary>
        /// Ready-made parameter lines shared by several Description attributes, each starting with
        /// its own newline and bullet.
        /// </summary>
        private const string HelpParamEntityID = "\n• [Entity ID] (symbol): The ID of the entity/entities that it has been manually set in the map editor.";
        private const string HelpParamEntityType = "\n• [Entity Type] (symbol): See symbols reference. Example: Soldier.";
        private const string HelpParamCount = "\n• [Count] (int): Number of elements.";
        /// <summary>
        /// Used by the Give* resource methods, where the sign of the amount chooses between adding
        /// and removing.
        /// </summary>
        private const string HelpParamQuantity = "\n• [Count] (int): Quantity to add if positive or remove if negative.";
        /// <summary>
        /// Appended only to the Log description.
        /// </summary>
        private const string HelpParamMessagae = "\n• [Message] (string): Message text. The string must be enclosed by \".";

        /// <summary>
        /// Stays null until Symbols is first read, then holds the table for the rest of the
        /// process.
        /// </summary>
        private static Dictionary<string, object> _Symbols = null;
        private static List<DXEntityTemplate> EmptyTemplateList = new List<DXEntityTemplate>();

        /// <summary>
        /// Values are of two kinds. A Type stands for a whole category, such as a component class
        /// or an entity base class. A DXEntityTemplate stands for one template. Count,
        /// TemplatesFromSymbol and GiveEntities each branch on which kind they get.
        /// </summary>
        internal static Dictionary<string, object> Symbols
        {
            get
            {
                // The table is built here only on the first read and reused afterwards. The
                // templates it holds are the objects the catalog returned at that moment.
                if (_Symbols == null)
                {
                    // The comparer makes keys case-insensitive, so "zombie", "Zombie" and "ZOMBIE"
                    // all resolve to typeof(Zombie). The initializer calls Add for every entry, so
                    // two keys that are equal ignoring case would throw on this first read. The
                    // first eight keys are fixed names mapped to types. The rest take their names
                    // from StringTable and map to templates.
                    _Symbols = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                    {
                        {"Zombie", typeof(Zombie)},
                        {"Robot", typeof(HumanArmyUnit)},
                        {"Building", typeof(Structure)},
                        {"DoomBuilding", typeof(DoomBuilding)},
                        {"Residential", typeof(Dwelling)},
                        {"Wonder", typeof(Wonder)},
                        {"Wall", typeof(Wall)},
                        {"Infected", typeof(CInfected)},
                        {StringTable.Lookup(-474394480), TemplateCatalog.TemplateGroup10.GetTemplate10008()},
                        {StringTable.Lookup(-474394492), TemplateCatalog.TemplateGroup10.GetTemplate10041()},
                        {StringTable.Lookup(-474394444), TemplateCatalog.TemplateGroup10.GetTemplate10016()},
                        {StringTable.Lookup(-474394460), TemplateCatalog.TemplateGroup10.GetTemplate10021()},
                        {StringTable.Lookup(-474394536), TemplateCatalog.TemplateGroup10.GetTemplate10013()},
                        {StringTable.Lookup(-474394551), TemplateCatalog.TemplateGroup10.GetTemplate10029()},
                        {StringTable.Lookup(-474394504), TemplateCatalog.TemplateGroup10.GetTemplate10032()},
                        {StringTable.Lookup(-474394523), TemplateCatalog.TemplateGroup10.GetTemplate10054()},
                        {StringTable.Lookup(-474394604), TemplateCatalog.TemplateGroup10.GetTemplate10019()},
                        {StringTable.Lookup(-474394617), TemplateCatalog.TemplateGroup10.GetTemplate10023()},
                        {StringTable.Lookup(-474394566), TemplateCatalog.TemplateGroup10.GetTemplate10038()},
                        {StringTable.Lookup(-474394577), TemplateCatalog.TemplateGroup10.GetTemplate10009()},
                        {StringTable.Lookup(-474394174), TemplateCatalog.TemplateGroup10.GetTemplate10059()},
                        {StringTable.Lookup(-474394127), TemplateCatalog.TemplateGroup10.GetTemplate10015()},
                        {StringTable.Lookup(-474394116), TemplateCatalog.TemplateGroup10.GetTemplate10057()},
                        {StringTable.Lookup(-474394132), TemplateCatalog.TemplateGroup10.GetTemplate10004()},
                        {StringTable.Lookup(-474394209), TemplateCatalog.TemplateGroup10.GetTemplate10026()},
                        {StringTable.Lookup(-474394232), TemplateCatalog.TemplateGroup10.GetTemplate10040()},
                        {StringTable.Lookup(-474394180), TemplateCatalog.TemplateGroup10.GetTemplate10039()},
                        {StringTable.Lookup(-474394195), TemplateCatalog.TemplateGroup10.GetTemplate10053()},
                        {StringTable.Lookup(-474394275), TemplateCatalog.TemplateGroup10.GetTemplate10056()},
                        {StringTable.Lookup(-474394254), TemplateCatalog.TemplateGroup10.GetTemplate10018()},
                        {StringTable.Lookup(-474394270), TemplateCatalog.TemplateGroup10.GetTemplate10031()},
                        {StringTable.Lookup(-474394349), TemplateCatalog.TemplateGroup10.GetTemplate10036()},
                        {StringTable.Lookup(-474394361), TemplateCatalog.TemplateGroup10.GetTemplate10055()},
                        {StringTable.Lookup(-474394313), TemplateCatalog.TemplateGroup10.GetTemplate10017()},
                        {StringTable.Lookup(-474394335), TemplateCatalog.TemplateGroup10.GetTemplate10028()},
                        {StringTable.Lookup(-474370352), TemplateCatalog.TemplateGroup10.GetTemplate10005()},
                        {StringTable.Lookup(-474370337), TemplateCatalog.TemplateGroup10.GetTemplate10030()},
                        {StringTable.Lookup(-474370355), TemplateCatalog.TemplateGroup10.GetTemplate10033()},
                        {StringTable.Lookup(-474370334), TemplateCatalog.TemplateGroup10.GetTemplate10014()},
                        {StringTable.Lookup(-474370323), TemplateCatalog.TemplateGroup10.GetTemplate10003()},
                        {StringTable.Lookup(-474370427), TemplateCatalog.TemplateGroup10.GetTemplate10045()},
                        {StringTable.Lookup(-474370378), TemplateCatalog.TemplateGroup10.GetTemplate10046()},
                        {StringTable.Lookup(-474370399), TemplateCatalog.TemplateGroup10.GetTemplate10042()},
                        {StringTable.Lookup(-474370474), TemplateCatalog.TemplateGroup10.GetTemplate10047()},
                        {StringTable.Lookup(-474370488), TemplateCatalog.TemplateGroup10.GetTemplate10048()},
                        {StringTable.Lookup(-474370436), TemplateCatalog.TemplateGroup10.GetTemplate10044()},
                        {StringTable.Lookup(-474370540), TemplateCatalog.TemplateGroup10.GetTemplate10043()},
                        {StringTable.Lookup(-474370545), TemplateCatalog.TemplateGroup10.GetTemplate10052()},
                        {StringTable.Lookup(-474370500), TemplateCatalog.TemplateGroup10.GetTemplate10049()},
                        {StringTable.Lookup(-474370515), TemplateCatalog.TemplateGroup18.GetTemplate18005()},
                        {StringTable.Lookup(-474370082), TemplateCatalog.TemplateGroup18.GetTemplate18009()},
                        {StringTable.Lookup(-474370104), TemplateCatalog.TemplateGroup18.GetTemplate18003()},
                        {StringTable.Lookup(-474370054), TemplateCatalog.TemplateGroup18.GetTemplate18008()},
                        {StringTable.Lookup(-474388236), TemplateCatalog.TemplateGroup18.GetTemplate18010()},
                        {StringTable.Lookup(-474370073), TemplateCatalog.TemplateGroup18.GetTemplate18011()},
                        {StringTable.Lookup(-474370157), TemplateCatalog.TemplateGroup16.GetTemplate16009()},
                        {StringTable.Lookup(-474370175), TemplateCatalog.TemplateGroup16.GetTemplate16010()},
                        {StringTable.Lookup(-474370121), TemplateCatalog.TemplateGroup16.GetTemplate16011()},
                        {StringTable.Lookup(-474370139), TemplateCatalog.TemplateGroup16.GetTemplate16012()},
                        {StringTable.Lookup(-474370215), TemplateCatalog.TemplateGroup16.GetTemplate16013()},
                        {StringTable.Lookup(-474370227), TemplateCatalog.TemplateGroup16.GetTemplate16004()},
                        {StringTable.Lookup(-474370207), TemplateCatalog.TemplateGroup16.GetTemplate16005()},
                        {StringTable.Lookup(-474370283), TemplateCatalog.TemplateGroup16.GetTemplate16001()},
                        {StringTable.Lookup(-474370290), TemplateCatalog.TemplateGroup16.GetTemplate16007()},
                        {StringTable.Lookup(-474370270), TemplateCatalog.TemplateGroup16.GetTemplate16002()},
                        {StringTable.Lookup(-474370864), TemplateCatalog.TemplateGroup16.GetTemplate16003()},
                        {StringTable.Lookup(-474370874), TemplateCatalog.TemplateGroup16.GetTemplate16008()},
                    };
                }

                // Every caller gets this same dictionary instance, so any change made through it
                // is seen by all later lookups.
                return _Symbols;
            }
        }

        /// <summary>
        /// Case-insensitive check against the symbol table. A null symbol reaches
        /// Dictionary.ContainsKey, which throws ArgumentNullException.
        /// </summary>
        internal static bool IsValidSymbol(string symbol)
        {
            if (Symbols.ContainsKey(symbol))
                return true;
            return false;
        }

        #region Functions implemented in ZXCode

        /// <summary>
        /// The upper bound of Next is exclusive, so Next(1, 101) gives 1 through 100 inclusive.
        /// </summary>
        [Description("Returns a random value between 1 and 100.")]
        public static int D100 { get { return DXRandom.Global.Next(1, 101); } }

        /// <summary>
        /// Like all the properties below, this reads ZXLevelState.GetCurrent() on every access, so
        /// the value reflects the level at the moment the script evaluates it.
        /// </summary>
        [Description("Returns the current game colony day.")]
        public static int Day { get { return ZXLevelState.GetCurrent().ColonyDays; } }

        [Description("Returns the current game colony hour of day (0-23).")]
        public static int Hour { get { return ZXLevelState.GetCurrent().ColonyHourOfDay; } }

        /// <summary>
        /// Read directly from the ColonyHours field rather than computed here from Day and Hour.
        /// </summary>
        [Description("Returns the total game colony hours = Day * 24 + Hour.")]
        public static int TotalHours { get { return ZXLevelState.GetCurrent().ColonyHours; } }

        [Description("Returns the colony gold reserves.")]
        public static int Gold { get { return ZXLevelState.GetCurrent().Gold; } }

        [Description("Returns the colony wood reserves.")]
        public static int Wood { get { return ZXLevelState.GetCurrent().Wood; } }

        [Description("Returns the colony stone reserves.")]
        public static int Stone { get { return ZXLevelState.GetCurrent().Stone; } }

        [Description("Returns the colony tol iron reserves.")]
        public static int Iron { get { return ZXLevelState.GetCurrent().Iron; } }

        [Description("Returns the colony oil reserves.")]
        public static int Oil { get { return ZXLevelState.GetCurrent().Oil; } }

        /// <summary>
        /// Workers and the properties after it call methods on the level state rather than reading
        /// stored fields.
        /// </summary>
        [Description("Returns the colony total workers.")]
        public static int Workers { get { return ZXLevelState.GetCurrent().GetWorkersTotal(); } }

        /// <summary>
        /// Food returns the result of GetFoodProduction. FoodAvailable further down returns
        /// GetFoodSurplus.
        /// </summary>
        [Description("Returns the colony total food.")]
        public static int Food { get { return ZXLevelState.GetCurrent().GetFoodProduction(); } }

        [Description("Returns the colony total energy.")]
        public static int Energy { get { return ZXLevelState.GetCurrent().GetEnergyProduction(); } }

        [Description("Returns the colony total colonists.")]
        public static int Colonists { get { return ZXLevelState.GetCurrent().GetColonists(); } }

        [Description("Returns the colony workers available.")]
        public static int WorkersAvailable { get { return ZXLevelState.GetCurrent().GetWorkersAvailable(); } }

        [Description("Returns the colony food available.")]
        public static int FoodAvailable { get { return ZXLevelState.GetCurrent().GetFoodSurplus(); } }

        [Description("Returns the colony energy available.")]
        public static int EnergyAvailable { get { return ZXLevelState.GetCurrent().GetEnergySurplus(); } }

        /// <summary>
        /// The five production properties are plain field reads from the current level state.
        /// </summary>
        [Description("Returns the colony gold production value.")]
        public static int GoldProduction { get { return ZXLevelState.GetCurrent().GoldProduction; } }

        [Description("Returns the colony wood production value.")]
        public static int WoodProduction { get { return ZXLevelState.GetCurrent().WoodProduction; } }

        [Description("Returns the colony stone production value.")]
        public static int StoneProduction { get { return ZXLevelState.GetCurrent().StoneProduction; } }

        [Description("Returns the colony iron production value.")]
        public static int IronProduction { get { return ZXLevelState.GetCurrent().IronProduction; } }

        [Description("Returns the colony oil production value.")]
        public static int OilProduction { get { return ZXLevelState.GetCurrent().OilProduction; } }

        [Description("Returns a random value between 1 and max." + ParamsLabel + PrefixParam + "[Max] (Number): Maximum random value.")]
        public static int Random(int Max)
        {
            // Adding one turns the exclusive upper bound into an inclusive one: Max = 6 calls
            // Next(1, 7) and yields 1 through 6.
            return DXRandom.Global.Next(1, Max + 1);
        }

        [Description("Returns a random value between min and max." + ParamsLabel + PrefixParam + "[Min] (Number): Minimium random value." + PrefixParam + "[Max] (Number): Maximum random value.")]
        public static int Random(int Min, int Max)
        {
            // Same inclusive adjustment: Min = 3 and Max = 5 call Next(3, 6) and yield 3, 4 or 5.
            return DXRandom.Global.Next(Min, Max + 1);
        }

        /// <summary>
        /// The checks run in a fixed order. Component types come first, then the one special
        /// template, then the Wonder type, then the generic template or entity-type path. An
        /// earlier match returns before the later filters can apply.
        /// </summary>
        [Description("Returns the total of elements of this type in the current game. Buildings under construction does not count." + ParamsLabel + HelpParamEntityType)]
        public static int Count(string EntityType)
        {
            // An unknown name counts as 0 rather than raising an error.
            if (!Symbols.TryGetValue(EntityType, out var symbol))
                return 0;

            // A component class, such as the "Infected" symbol, is counted by component instances,
            // with no life, team or construction filter.
            if (symbol is Type structType && structType.Is<DXComponent>())
                return GameMain.GetInstance().ComponentsOfType(structType).Count();

            // This template is compared by reference with the object the same catalog call
            // returns. When it matches, the count is the number of command centers with
            // TelescopeEnabled, not the number of entities built from that template.
            if (symbol == TemplateCatalog.TemplateGroup10.GetTemplate10044())
                return GameMain.GetInstance().EntitiesOfType<CommandCenter>().Count(cc => cc.TelescopeEnabled);

            // When the Wonder type reaches this point, it counts telescope-enabled command centers
            // plus living Wonder entities. Returning here means Wonders skip the IsBeingBuilt
            // filter that other structures get below.
            if (symbol is Type wonderType && wonderType == typeof(Wonder))
                return GameMain.GetInstance().EntitiesOfType<CommandCenter>().Count(cc => cc.TelescopeEnabled) + GameMain.GetInstance().EntitiesOfType<Wonder>().Where(wonder => wonder?.GetLife()?.IsAlive == true).Count();

            // A template is reduced to the runtime class of its prototype entity. All entities of
            // that class are then counted, so two templates sharing a class give the same total.
            Type entityType = null;

            // Any symbol that is neither a template nor a DXEntity type ends here with 0.
            if (symbol is DXEntityTemplate template)
                entityType = template.Entity.GetType();
            else if (symbol is Type && (symbol as Type).Is<DXEntity>())
                entityType = (Type)symbol;
            else
                return 0;

            // Structures count only while alive and not under construction. Units count only while
            // alive. Any other entity class is counted as is, with no life filter.
            if (entityType.Is<Structure>())
                return GameMain.GetInstance().EntitiesOfType(entityType).Where(t => (t as ZXEntity)?.GetLife()?.IsAlive == true && (t as Structure)?.IsBeingBuilt == false).Count();
            else if (entityType.Is<Unit>())
            {
                // Units of the HumanArmyUnit class, reached through the "Robot" symbol or a
                // template of that class, count only when they belong to the player's team.
                if (entityType.Is<HumanArmyUnit>())
                    return GameMain.GetInstance().EntitiesOfType(entityType).OfType<Unit>().Where(t => t?.GetLife()?.IsAlive == true && t.Team == ZXTeamType.Player).Count();
                else
                    return GameMain.GetInstance().EntitiesOfType(entityType).OfType<Unit>().Where(t => t?.GetLife()?.IsAlive == true).Count();
            }
            else
                return GameMain.GetInstance().EntitiesOfType(entityType).Count();
        }

        /// <summary>
        /// Expands a symbol into templates. A template symbol yields just itself. A type symbol
        /// yields every project template whose prototype entity passes the Is check against that
        /// type. An unknown name yields nothing. The method is an iterator, so this work happens
        /// each time the result is enumerated.
        /// </summary>
        private static IEnumerable<DXEntityTemplate> TemplatesFromSymbol(string symbol)
        {
            if (Symbols.TryGetValue(symbol, out var sym))
            {
                if (sym is DXEntityTemplate t)
                {
                    yield return t;
                }
                else if (sym is Type)
                {
                    // Scans DXProject.Current.EntityTemplates again on every enumeration, so
                    // templates added later are included.
                    foreach (var template in DXProject.Current.EntityTemplates.Values.Where(entry => entry.Entity.GetType().Is(sym as Type)))
                        yield return template;
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the ID is blank or the level never recorded
        /// it. IsDead and IsInfected rely on that to tell "unknown ID" apart from "no living
        /// matches". The input is trimmed and upper-cased, and NameIDsDefined is checked with that
        /// form. For example, " gate1 " becomes "GATE1" and matches an entity whose NameID is
        /// "Gate1".
        /// </summary>
        private static IEnumerable<ZXEntity> EntitiesWithID(StringID EntityID)
        {
            if (string.IsNullOrWhiteSpace(EntityID.ID))
                return null;

            var entityID = EntityID.ID.Trim().ToUpper();

            if (!ZXLevelState.GetCurrent().NameIDsDefined.Contains(entityID))
                return null;

            // A deferred query, evaluated anew on each enumeration. The outer filter keeps only
            // living ZXEntity instances, so the cast in the select never produces null.
            return
            from e in
               (from c in GameMain.GetInstance().ComponentsOfType<CNameID>()
                where c.NameID != null &&
                      c.NameID.ToUpper() == entityID
                select c.Entity)
            where (e as ZXEntity)?.GetLife()?.IsAlive == true
            select e as ZXEntity;
        }

        [Description("Returns the number of entities dead or destroyed of the selected type." + ParamsLabel + HelpParamEntityType)]
        public static int CountDeads(StringID EntityType)
        {
            // Sums GetTotalDied over every template the symbol expands to, so a type symbol adds
            // up the deaths of all its templates.
            return TemplatesFromSymbol(EntityType).SumFast(template => ZXLevelState.GetCurrent().GetTotalDied(template));
        }

        [Description("Returns the number of entities bonus remaining of the selected type." + ParamsLabel + HelpParamEntityType)]
        public static int CountBonus(StringID EntityType)
        {
            // Same expansion as CountDeads, but it sums the remaining bonus uses per template.
            return TemplatesFromSymbol(EntityType).SumFast(template => ZXLevelState.GetCurrent().GetBonusUses(template));
        }

        [Description("Returns true if all entities with this ID are dead or destroyed." + ParamsLabel + HelpParamEntityID)]
        public static bool IsDead(StringID EntityID)
        {
            // A blank or never-defined ID returns false. A defined ID with no living matching
            // entity returns true.
            var entities = EntitiesWithID(EntityID);
            if (entities == null)
                return false;
            return !entities.Any();
        }

        [Description("Returns true if all entities with this ID are infected." + ParamsLabel + HelpParamEntityID)]
        public static bool IsInfected(StringID EntityID)
        {
            // Enumerable.All is true for an empty sequence. So if the ID is defined but every
            // matching entity is dead, this also returns true.
            var entities = EntitiesWithID(EntityID);
            if (entities == null)
                return false;
            return entities.All(entity => entity.HasComponent<CInfected>());
        }

        [Description("Finish the game. The game is won.")]
        public static void EndGameWon()
        {
            // Passes true to EndLevel for a win; EndGameLost below passes false for a loss.
            SelectionController.GetInstance().EndLevel(true);
        }

        [Description("Finish the game. The game is lost.")]
        public static void EndGameLost()
        {
            SelectionController.GetInstance().EndLevel(false);
        }

        /// <summary>
        /// Returns without doing anything unless every guard passes. The count must be positive.
        /// The name must be known and must map to a template, so type symbols such as "Zombie" or
        /// "Building" are ignored. The template's prototype must be a ZXEntity that is not on the
        /// zombie team and is not a Zombie or DoomBuilding.
        /// </summary>
        [Description("Give to the colony these entities as bonus." + ParamsLabel + HelpParamEntityType + HelpParamCount)]
        public static void GiveEntities(string EntityType, int count)
        {
            if (count <= 0)
                return;

            if (!Symbols.TryGetValue(EntityType, out var symbol))
                return;

            if (!(symbol is DXEntityTemplate template))
                return;

            var ZXEntity = template.Entity as ZXEntity;
            if (ZXEntity == null)
                return;

            if (ZXEntity.Team == ZXTeamType.Zombie)
                return;

            if (ZXEntity is ZX.Entities.Zombie || ZXEntity is ZX.Entities.DoomBuilding)
                return;

            // Adds the count to the entities the colony has available from this template.
            ZXLevelState.GetCurrent().AddAvailableEntity(template, count);
        }

        [Description("Give (or remove) gold to the colony." + ParamsLabel + HelpParamQuantity)]
        public static void GiveGold(int amount)
        {
            // Zero is skipped. A negative amount is passed on as is, so AddGold receives it as a
            // removal. The other Give* methods below follow the same rule.
            if (amount == 0)
                return;
            ZXLevelState.GetCurrent().AddGold(amount);
        }

        [Description("Give (or remove) Wood to the colony." + ParamsLabel + HelpParamQuantity)]
        public static void GiveWood(int amount)
        {
            if (amount == 0)
                return;
            ZXLevelState.GetCurrent().AddWood(amount);
        }

        [Description("Give (or remove) Stone to the colony." + ParamsLabel + HelpParamQuantity)]
        public static void GiveStone(int amount)
        {
            if (amount == 0)
                return;
            ZXLevelState.GetCurrent().AddStone(amount);
        }

        [Description("Give (or remove) Iron to the colony." + ParamsLabel + HelpParamQuantity)]
        public static void GiveIron(int amount)
        {
            if (amount == 0)
                return;
            ZXLevelState.GetCurrent().AddIron(amount);
        }

        [Description("Give (or remove) Oil to the colony." + ParamsLabel + HelpParamQuantity)]
        public static void GiveOil(int amount)
        {
            if (amount == 0)
                return;
            ZXLevelState.GetCurrent().AddOil(amount);
        }

        [Description("For debugging. It adds a new entry to the game log. Example: Log(\"My variable is {@MyVariable}.\");" + HelpParamMessagae)]
        public static void Log(string message)
        {
            // The "Log: " prefix is added first, and the whole string then goes through
            // ZXCompiler.EvaluateEmbeddedExpressions, so embedded references like {@MyVariable} in
            // the message are processed before DXLog.Write.
            DXLog.Write(ZXCompiler.EvaluateEmbeddedExpressions("Log: " + message));
        }

        [Description("Returns true if the symbol has been defined in the GameState (only available for Campaign Mode)")]
        public static bool Defined(string symbol)
        {
            // Reads ZXGameState rather than ZXLevelState. How names are compared is decided by the
            // SymbolsDefined collection.
            return ZXGameState.GetCurrent().SymbolsDefined.Contains(symbol);
        }

        [Description("Set the symbol defined in the GameState (only available for Campaign Mode). Returns false if it was already defined.")]
        public static bool Define(string symbol)
        {
            // A blank name and an already-defined name both return false without changing state.
            // Only a newly added name returns true.
            if (string.IsNullOrWhiteSpace(symbol))
                return false;

            if (Defined(symbol))
                return false;
            ZXGameState.GetCurrent().SymbolsDefined.AddIfNotPresent(symbol);
            return true;
        }

        #endregion
    }
}
