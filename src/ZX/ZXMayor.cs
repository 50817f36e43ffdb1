/*
 * Describes a mayor as a definitions-table row. The row's columns are read into properties, and
 * its bonus technologies, bonus entities with counts, extra resources and parameter modifiers are
 * parsed from text cells. LoadAll creates one mayor per row whose flag column is true and stores
 * them in the static MayorsById map; the ID constructor does the per-row work through Load. Image
 * picks a portrait, Features builds a bulleted description from the same data, and ApplyToLevel
 * records the mayor on a level and grants all of its bonuses. GetLevelRequirement maps levels 1 to
 * 4 to colonist thresholds held in ZXGlobal.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZX.Commands;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX
{
    internal sealed class ZXMayor
    {
        private bool active;
        private string id;
        private string name;
        private string quote;
        private int level;
        private bool custom;

        private ZXGenderType gender;
        private int extraGold;
        private int extraWood;
        private int extraStone;
        private int extraIron;
        private int extraOil;

        private string idBonusTechnologies;
        private string idBonusEntities;

        private List<ZXCommand> bonusTechnologies;
        private Dictionary<DXEntityTemplate, int> bonusEntities;

        /// <summary>
        /// Starts empty so Features and ApplyToLevel can enumerate it even before Load assigns the
        /// parsed list.
        /// </summary>
        private List<ZXParameterModificator> mods = new List<ZXParameterModificator>();

        public ZXMayor()
        {
        }

        /// <summary>
        /// Keys are row ids. LoadAll fills this with Add, so it expects none of those ids to be
        /// present yet.
        /// </summary>
        public static Dictionary<string, ZXMayor> MayorsById = new Dictionary<string, ZXMayor>();

        public ZXMayor(string ID)
        {
            Load(ID);
        }

        /// <summary>
        /// Any level outside 1 to 4, such as 0 or 5, needs 0 colonists. For example,
        /// GetLevelRequirement(3) returns ZXGlobal.MayorColonistsForLevel3.
        /// </summary>
        public static int GetLevelRequirement(int Level)
        {
            if (Level == 1)
            {
                return ZXGlobal.MayorColonistsForLevel1;
            }
            if (Level == 2)
            {
                return ZXGlobal.MayorColonistsForLevel2;
            }
            if (Level == 3)
            {
                return ZXGlobal.MayorColonistsForLevel3;
            }
            if (Level == 4)
            {
                return ZXGlobal.MayorColonistsForLevel4;
            }
            return 0;
        }

        public static ZXMayor GetCurrent()
        {
            // Returns null when there is no current level state, through the null-conditional
            // operator.
            return ZXLevelState.GetCurrent()?.Mayor;
        }

        public static void LoadAll()
        {
            foreach (KeyValuePair<string, string[]> KeyValuePair in GameMain.GetInstance().TableManagerDefinitions[StringTable.Lookup(-474441634)].Rows)
            {
                // A row is loaded only when GetAsBool returns true for that row's flag column;
                // false is passed as its default argument.
                if (GameMain.GetInstance().TableManagerDefinitions[StringTable.Lookup(-474441634)].GetAsBool(KeyValuePair.Key, StringTable.Lookup(-474441653), false))
                {
                    MayorsById.Add(KeyValuePair.Key, new ZXMayor(KeyValuePair.Key));
                }
            }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Quote
        {
            get { return quote; }
            set { quote = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public bool Custom
        {
            get { return custom; }
            set { custom = value; }
        }

        public ZXGenderType Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        public int ExtraGold
        {
            get { return extraGold; }
            set { extraGold = value; }
        }

        public int ExtraWood
        {
            get { return extraWood; }
            set { extraWood = value; }
        }

        public int ExtraStone
        {
            get { return extraStone; }
            set { extraStone = value; }
        }

        public int ExtraIron
        {
            get { return extraIron; }
            set { extraIron = value; }
        }

        public int ExtraOil
        {
            get { return extraOil; }
            set { extraOil = value; }
        }

        public string IDBonusTechnologies
        {
            get { return idBonusTechnologies; }
            set { idBonusTechnologies = value; }
        }

        public string IDBonusEntities
        {
            get { return idBonusEntities; }
            set { idBonusEntities = value; }
        }

        public List<ZXCommand> BonusTechnologies
        {
            get { return bonusTechnologies; }
            set { bonusTechnologies = value; }
        }

        public Dictionary<DXEntityTemplate, int> BonusEntities
        {
            get { return bonusEntities; }
            set { bonusEntities = value; }
        }

        public List<ZXParameterModificator> Mods
        {
            get { return mods; }
            set { mods = value; }
        }

        public DXProjectImage Image
        {
            get
            {
                DXProjectImage ProjectImage = null;
                // A custom mayor uses the image whose name equals the ID, ignoring case. If there
                // is none, a debugging session throws; otherwise the miss is logged and a fixed
                // fallback image is returned.
                if (Custom)
                {
                    ProjectImage = DXProject.Current.CategoryFromName(StringTable.Lookup(-474373997)).Images.FirstOrDefault(image => image.Name.ToUpper() == ID.ToUpper());
                    if (ProjectImage == null)
                    {
                        if (DXGame.IsDebuggerAttached) throw new Exception(StringTable.Lookup(-474441612) + ID);
                        DXLog.Write(StringTable.Lookup(-474441612) + ID);
                        return ImageCatalog.ImageLookup2.ImageGalleryById50();
                    }
                    return ProjectImage;
                }
                // Excludes the portraits of mayors with a lower Level on the current level state.
                // Reading mayor.Image evaluates this same getter for each of them, so their
                // portraits are resolved first.
                List<DXProjectImage> usedImages = ZXLevelState.GetCurrent().Mayors.Where(mayor => mayor.Level < Level).Select(mayor => mayor.Image).ToList();
                if (Gender == ZXGenderType.Female)
                {
                    // Candidates are images whose names start with a gender-specific prefix and
                    // that appear neither in usedImages nor in the level state's list of image ids
                    // already used by mayors. RandomElement receives ID.GetDXHashCode(), which
                    // ties the choice to this mayor's ID. A null result falls back to a fixed
                    // female image.
                    ProjectImage = DXProject.Current.CategoryFromName(StringTable.Lookup(-474373997)).Images.Where(image => image.Name.StartsWith(StringTable.Lookup(-474441568)) && usedImages.Contains(image) == false && ZXLevelState.GetCurrent().IDImagesUsedByMayors.Contains(image.ID) == false).RandomElement(ID.GetDXHashCode());
                    if (ProjectImage == null) ProjectImage = ImageCatalog.ImageLookup2.ImageGalleryById39();
                }
                else
                {
                    ProjectImage = DXProject.Current.CategoryFromName(StringTable.Lookup(-474373997)).Images.Where(image => image.Name.StartsWith(StringTable.Lookup(-474441555)) && usedImages.Contains(image) == false && ZXLevelState.GetCurrent().IDImagesUsedByMayors.Contains(image.ID) == false).RandomElement(ID.GetDXHashCode());
                    if (ProjectImage == null) ProjectImage = ImageCatalog.ImageLookup2.ImageGalleryById45();
                }
                return ProjectImage;
            }
        }

        public string Features
        {
            get
            {
                StringBuilder StringBuilder = new StringBuilder();
                // A resource line appears only for a positive amount. It is built from a prefix, a
                // localized resource label, a separator and the amount formatted by
                // FormatPositiveSigned.
                if (ExtraGold > 0)
                {
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474441706)) + StringTable.Lookup(-474414566) + TextHelper.FormatPositiveSigned(ExtraGold));
                }
                if (ExtraWood > 0)
                {
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474441718)) + StringTable.Lookup(-474414566) + TextHelper.FormatPositiveSigned(ExtraWood));
                }
                if (ExtraStone > 0)
                {
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474441666)) + StringTable.Lookup(-474414566) + TextHelper.FormatPositiveSigned(ExtraStone));
                }
                if (ExtraIron > 0)
                {
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474441261)) + StringTable.Lookup(-474414566) + TextHelper.FormatPositiveSigned(ExtraIron));
                }
                if (ExtraOil > 0)
                {
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474441273)) + StringTable.Lookup(-474414566) + TextHelper.FormatPositiveSigned(ExtraOil));
                }
                foreach (ZXCommand ZXCommand in BonusTechnologies)
                {
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474393970)) + StringTable.Lookup(-474414566) + ZXCommand.GetTitle(null));
                }
                foreach (KeyValuePair<DXEntityTemplate, int> KeyValuePair in BonusEntities)
                {
                    // The count is appended between the enclosing strings only when it exceeds 1,
                    // so a single bonus entity shows just its name. The template's entity must be
                    // a ZXEntity, because the as-cast gives null otherwise.
                    StringBuilder.AppendLine(StringTable.Lookup(-474368846) + GameMain.Localize(StringTable.Lookup(-474393312)) + StringTable.Lookup(-474414566) + (KeyValuePair.Key.Entity as ZXEntity).GetDefaultParams().Name + (KeyValuePair.Value > 1 ? StringTable.Lookup(-474412778) + KeyValuePair.Value + StringTable.Lookup(-474403729) : string.Empty));
                }
                foreach (ZXParameterModificator modificator in Mods)
                {
                    // Modifiers whose TemplateName contains a given lookup string are left out of
                    // the text, although ApplyToLevel still applies them.
                    if (modificator.TemplateName.Contains(StringTable.Lookup(-474432991)) == false)
                    {
                        StringBuilder.AppendLine(StringTable.Lookup(-474368846) + modificator.Description);
                    }
                }
                // Trim removes the line break left by the last AppendLine.
                return StringBuilder.ToString().Trim();
            }
        }

        /// <summary>
        /// Reads the mayor's row in a fixed order: auto-read columns first, then modifiers, then
        /// both bonus lists, and finally the localized name and quote. IDBonusTechnologies and
        /// IDBonusEntities must be filled by the auto-read, because the parsing below reads them.
        /// </summary>
        public void Load(string ID)
        {
            this.ID = ID;
            try
            {
                GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols(StringTable.Lookup(-474441634), this, ID, false, string.Empty);
            }
            catch (Exception ex)
            {
                // With a debugger attached the original exception is rethrown unchanged; otherwise
                // it is wrapped in ZXExceptionGameDataFilesCorrupted.
                if (DXGame.IsDebuggerAttached) throw;
                throw new ZXExceptionGameDataFilesCorrupted(ex);
            }

            Mods = ZXParameterModificator.ParseList(GameMain.GetInstance().TableManagerDefinitions[StringTable.Lookup(-474441634)][ID, StringTable.Lookup(-474380175)]);
            Name = ID;
            BonusTechnologies = new List<ZXCommand>();
            if (String.IsNullOrWhiteSpace(IDBonusTechnologies) == false)
            {
                // Technologies are semicolon-separated command names, each trimmed and resolved
                // with FindCommandByName.
                foreach (string technologyName in IDBonusTechnologies.Split(true, ';'))
                {
                    BonusTechnologies.Add(ZXCommand.FindCommandByName(technologyName.Trim()));
                }
            }
            BonusEntities = new Dictionary<DXEntityTemplate, int>();
            if (String.IsNullOrWhiteSpace(IDBonusEntities) == false)
            {
                foreach (string entityEntry in IDBonusEntities.Split(true, ';'))
                {
                    // Each entry is read as function-style text: the function name selects the
                    // template, and the argument, if present, gives the count. The count is parsed
                    // with int.Parse, which throws on non-numeric text, and an entry without an
                    // argument counts as 1. Naming the same template twice makes Add throw.
                    var EntityTemplate = DXProject.Current.EntityTemplateFromName(DXParser.GetFunctionName(entityEntry));
                    var amountText = DXParser.GetFunctionArgument(entityEntry);
                    var Amount = 1;
                    if (String.IsNullOrWhiteSpace(amountText) == false)
                    {
                        Amount = int.Parse(amountText);
                    }
                    BonusEntities.Add(EntityTemplate, Amount);
                }
            }
            Name = GameMain.GetText(StringTable.Lookup(-474441634), ID, StringTable.Lookup(-474384275));
            Quote = GameMain.GetText(StringTable.Lookup(-474441634), ID, StringTable.Lookup(-474441222));
            // Evaluates Features, so BonusTechnologies, BonusEntities and Mods must all be
            // assigned before this line.
            System.Console.WriteLine(Features + StringTable.Lookup(-474441242));
        }

        /// <summary>
        /// Adds a MayorState with this ID and the current colony day, runs each bonus technology
        /// command, and passes each bonus template with its count to CreatePlayerEntity. It then
        /// adds the extra resources and applies the modifiers through ZXDefaultParams. The day and
        /// the resources go to ZXLevelState.GetCurrent(), while the state, commands and entities go
        /// to the Level argument.
        /// </summary>
        public void ApplyToLevel(ZXLevelState Level)
        {
            ZXLevelState.MayorState MayorState = new ZXLevelState.MayorState();
            MayorState.ID = ID;
            MayorState.Day = ZXLevelState.GetCurrent().ColonyDays;
            Level.MayorStates.Add(MayorState);
            foreach (ZXCommand command in BonusTechnologies)
            {
                Level.ExecuteCommand(command, true);
            }
            foreach (KeyValuePair<DXEntityTemplate, int> KeyValuePair in BonusEntities)
            {
                Level.CreatePlayerEntity(KeyValuePair.Key, KeyValuePair.Value);
            }
            ZXLevelState.GetCurrent().AddGold(ExtraGold);
            ZXLevelState.GetCurrent().AddStone(ExtraStone);
            ZXLevelState.GetCurrent().AddWood(ExtraWood);
            ZXLevelState.GetCurrent().AddIron(ExtraIron);
            ZXLevelState.GetCurrent().AddOil(ExtraOil);
            ZXDefaultParams.ApplyModificators(Mods);
        }
    }
}
