using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DXVision;
using ZX;
using ZX.Commands;
using ZX.Entities;
using ZX.GameSystems;

/// <summary>
/// Localization over the strings tables, and the game data: the definition and campaign tables,
/// the commands and the default parameters of every entity.
/// </summary>
internal sealed partial class GameMain
{
    /// <summary>
    /// Name of the main strings table (keys in the first column, one column per language). It is
    /// loaded first, so it is the first table of the strings table manager.
    /// </summary>
    const string MainStringsTable = "Strings";

    /// <summary>
    /// Separator of the data files in the Data folder.
    /// </summary>
    const string DataSeparator = ",";

    /// <summary>
    /// The strings tables as last loaded by LoadLanguages. It outlives a GameMain, so a second
    /// instance (the editor's) reuses it.
    /// </summary>
    public static DXTableManager cachedTableManager;

    static List<DXLanguageType> supportedLanguages;

    static readonly Random random = new Random();

    public DXTableManager TableManagerStrings { get; private set; }

    public DXTableManager TableManagerDefinitions { get; private set; }

    public DXTableManager TableManagerCampaign { get; private set; }

    /// <summary>
    /// One instance of every command. Commands that create an entity (build, train, upgrade) come
    /// once per entity type, and the slot extraction once per slot.
    /// </summary>
    public List<ZXCommand> Commands { get; private set; } = new List<ZXCommand>();

    /// <summary>
    /// Default parameters of each entity template, by template name.
    /// </summary>
    public Dictionary<string, ZXEntityDefaultParams> EntityDefaults { get; private set; }

    static string DataFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

    #region Languages

    /// <summary>
    /// The language of the configuration; English while none is chosen.
    /// </summary>
    public static DXLanguageType CurrentLanguage
    {
        get
        {
            DXLanguageType language = instance?.Configuration?.Language ?? DXLanguageType.English;
            return language == DXLanguageType.Default ? DXLanguageType.English : language;
        }
    }

    /// <summary>
    /// Name of the current language as the strings tables name their columns.
    /// </summary>
    public static string CurrentLanguageName => CurrentLanguage.ToString();

    public static bool IsAsianLanguage()
    {
        DXLanguageType language = CurrentLanguage;
        return language == DXLanguageType.Chinese || language == DXLanguageType.ChineseTraditional || language == DXLanguageType.Japanese || language == DXLanguageType.Korean;
    }

    /// <summary>
    /// Every language that has a column in the main strings table.
    /// </summary>
    public static IEnumerable<DXLanguageType> StringTableLanguages
    {
        get
        {
            DXTable table = GetMainStringsTable();
            if (table == null)
                return Enumerable.Empty<DXLanguageType>();
            return Enum.GetValues(typeof(DXLanguageType)).Cast<DXLanguageType>().Distinct().Where(language => table.Cols.ContainsKey(language.ToString())).ToList();
        }
    }

    /// <summary>
    /// The languages the options offer. Until set, the languages of the strings table (English when
    /// it has none).
    /// </summary>
    public static List<DXLanguageType> SupportedLanguages
    {
        get
        {
            if (supportedLanguages == null || supportedLanguages.Count == 0)
            {
                List<DXLanguageType> languages = StringTableLanguages.ToList();
                if (languages.Count == 0)
                    languages.Add(DXLanguageType.English);
                return languages;
            }
            return supportedLanguages;
        }
        set { supportedLanguages = value; }
    }

    /// <summary>
    /// Loads the strings tables of the Data/Strings folder, the main table first. They are read
    /// once per process unless reload is set.
    /// </summary>
    public void LoadLanguages(bool reload)
    {
        if (cachedTableManager == null || reload)
            cachedTableManager = LoadTables(Path.Combine(DataFolder, "Strings"), MainStringsTable);
        TableManagerStrings = cachedTableManager;
    }

    static DXTable GetMainStringsTable()
    {
        DXTableManager tables = instance?.TableManagerStrings ?? cachedTableManager;
        if (tables == null || tables.Tables.Count == 0)
            return null;
        DXTable table;
        if (tables.Tables.TryGetValue(MainStringsTable, out table))
            return table;
        return tables.Tables.Values.First();
    }

    /// <summary>
    /// One table per .csv file of the folder, named after the file; the table named first is added
    /// first. A missing folder gives an empty manager.
    /// </summary>
    static DXTableManager LoadTables(string folder, string firstTable)
    {
        DXTableManager manager = new DXTableManager();
        if (!Directory.Exists(folder))
        {
            DXLog.Write("GameMain: data folder not found: " + folder);
            return manager;
        }
        IEnumerable<string> files = Directory.GetFiles(folder, "*.csv").OrderBy(f => Path.GetFileNameWithoutExtension(f) == firstTable ? 0 : 1).ThenBy(f => f, StringComparer.Ordinal);
        foreach (string file in files)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            manager.Tables[name] = DXTable.FromCSV(file, DataSeparator);
        }
        return manager;
    }

    #endregion

    #region Localization

    /// <summary>
    /// The text of a key in the current language (a leading '$' marks a key and is dropped). A key
    /// that no strings table holds comes back as it is.
    /// </summary>
    public static string Localize(string text)
    {
        return FindLocalizedText(text, true);
    }

    /// <summary>
    /// Looks the key up in every strings table that has language columns, the main table first.
    /// The current language is used, English when the current language has no text. A missing key
    /// gives the key itself with returnKeyIfMissing, otherwise an empty text.
    /// </summary>
    public static string FindLocalizedText(string key, bool returnKeyIfMissing)
    {
        if (string.IsNullOrEmpty(key))
            return key ?? string.Empty;
        string id = key.StartsWith("$") ? key.Substring(1) : key;
        DXTableManager tables = instance?.TableManagerStrings ?? cachedTableManager;
        if (tables != null)
        {
            foreach (DXTable table in tables.Tables.Values)
            {
                if (table == null || !table.Rows.ContainsKey(id))
                    continue;
                int column = GetLanguageColumn(table, CurrentLanguageName);
                int fallback = GetLanguageColumn(table, DXLanguageType.English.ToString());
                if (column < 0 && fallback < 0)
                    continue;
                string text = GetTextFromRow(table, id, column, fallback);
                if (!string.IsNullOrEmpty(text))
                    return text;
            }
        }
        return returnKeyIfMissing ? id : string.Empty;
    }

    static int GetLanguageColumn(DXTable table, string language)
    {
        int index;
        return table.Cols.TryGetValue(language, out index) ? index : -1;
    }

    /// <summary>
    /// Column of the text col in the current language: "Language_col" (also "col_Language"), then
    /// the English column, then a column named col. -1 when there is none.
    /// </summary>
    public static int GetColumnIndexInTable(DXTable table, string col)
    {
        int index = GetColumnIndexForLanguage(table, col, CurrentLanguageName);
        if (index < 0)
            index = GetColumnIndexForLanguage(table, col, DXLanguageType.English.ToString());
        if (index < 0 && table != null && col != null && table.Cols.TryGetValue(col, out int plain))
            index = plain;
        return index;
    }

    static int GetColumnIndexForLanguage(DXTable table, string col, string language)
    {
        if (table == null || col == null)
            return -1;
        int index;
        if (table.Cols.TryGetValue(language + "_" + col, out index))
            return index;
        if (table.Cols.TryGetValue(col + "_" + language, out index))
            return index;
        return -1;
    }

    /// <summary>
    /// GetColumnIndexInTable on the strings table of that name; -1 when there is no such table.
    /// </summary>
    public static int GetColumnIndex(string tableName, string col)
    {
        DXTable table = GetStringsTable(tableName);
        return table == null ? -1 : GetColumnIndexInTable(table, col);
    }

    static DXTable GetStringsTable(string tableName)
    {
        DXTableManager tables = instance?.TableManagerStrings ?? cachedTableManager;
        DXTable table = null;
        if (tables != null && tableName != null)
            tables.Tables.TryGetValue(tableName, out table);
        return table;
    }

    /// <summary>
    /// The text col of row id of a strings table, in the current language. Empty when the table or
    /// the row is missing.
    /// </summary>
    public static string GetText(string tableName, string id, string col)
    {
        DXTable table = GetStringsTable(tableName);
        if (table == null)
            return string.Empty;
        return GetTextFromColumn(table, id, col);
    }

    public static string GetTextFromColumn(DXTable table, string key, string col)
    {
        return GetTextFromRow(table, key, GetColumnIndexInTable(table, col), GetColumnIndexForLanguage(table, col, DXLanguageType.English.ToString()));
    }

    /// <summary>
    /// The cell of column col of the row, or of fallbackCol when that cell is empty; escapes are
    /// resolved. Empty when the row is missing.
    /// </summary>
    public static string GetTextFromRow(DXTable table, string key, int col, int fallbackCol)
    {
        string[] row;
        if (table == null || key == null || !table.Rows.TryGetValue(key, out row))
            return string.Empty;
        string text = col >= 0 && col < row.Length ? row[col] : null;
        if (string.IsNullOrEmpty(text))
            text = fallbackCol >= 0 && fallbackCol < row.Length ? row[fallbackCol] : null;
        return UnescapeText(text ?? string.Empty);
    }

    /// <summary>
    /// Fills every writable text property of target whose name has a column in row id of the
    /// strings table (for example Name and Description of the entity defaults).
    /// </summary>
    public static void BindLocalizedProperties(string tableName, string id, object target)
    {
        DXTable table = GetStringsTable(tableName);
        if (table == null || target == null || id == null || !table.Rows.ContainsKey(id))
            return;
        foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
        {
            if (property.PropertyType != typeof(string) || !property.CanWrite || property.GetIndexParameters().Length > 0)
                continue;
            int col = GetColumnIndexInTable(table, property.Name);
            if (col < 0)
                continue;
            string text = GetTextFromRow(table, id, col, GetColumnIndexForLanguage(table, property.Name, DXLanguageType.English.ToString()));
            if (!string.IsNullOrEmpty(text))
                property.SetValue(target, text, null);
        }
    }

    /// <summary>
    /// A text may hold several lines, of which one is picked at random; a line that is a key
    /// ('$' first) is localized.
    /// </summary>
    public static string GetRandomLine(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return text ?? string.Empty;
        string[] lines = text.Replace("\r", string.Empty).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
        if (lines.Length == 0)
            return string.Empty;
        string line;
        lock (random)
            line = lines[random.Next(lines.Length)];
        return line.StartsWith("$") ? Localize(line) : line;
    }

    /// <summary>
    /// Resolves the escapes a text may carry from a table or a script: \n, \t, \" and \\.
    /// </summary>
    public static string UnescapeText(string text)
    {
        if (string.IsNullOrEmpty(text) || text.IndexOf('\\') < 0)
            return text ?? string.Empty;
        StringBuilder result = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\\' && i + 1 < text.Length)
            {
                char next = text[i + 1];
                if (next == 'n') { result.Append('\n'); i++; continue; }
                if (next == 't') { result.Append('\t'); i++; continue; }
                if (next == '"') { result.Append('"'); i++; continue; }
                if (next == '\\') { result.Append('\\'); i++; continue; }
            }
            result.Append(c);
        }
        return result.ToString();
    }

    #endregion

    #region Game data

    /// <summary>
    /// Loads the definition and campaign tables, then builds in order: the commands, the default
    /// parameters of every entity template (they look up their attack commands), the commands that
    /// create entities (they need the entity defaults), the default parameters of the commands,
    /// and the campaigns, research, engineering advances, mayors, news and map themes.
    /// </summary>
    public void InitializeGameData()
    {
        if (CurrentProject == null)
            CurrentProject = GameProjects.GetProject();
        TableManagerDefinitions = LoadTables(Path.Combine(DataFolder, "Definitions"), null);
        TableManagerCampaign = LoadTables(Path.Combine(DataFolder, "Campaign"), null);
        ZXEntity.SetTableManager(TableManagerDefinitions);

        Commands = CreateCommands();

        // Built aside and published whole: a template's prototype entity takes its defaults from
        // this dictionary the first time it is made, so it must not see a partial one.
        Dictionary<string, ZXEntityDefaultParams> entityDefaults = new Dictionary<string, ZXEntityDefaultParams>();
        foreach (DXEntityTemplate template in GetProjectTemplates().Where(t => IsOfClass(t, typeof(ZXEntity))))
        {
            if (template.Name == null || entityDefaults.ContainsKey(template.Name))
                continue;
            ZXEntityDefaultParams defaults = new ZXEntityDefaultParams(template.Name);
            // A second copy keeps the values as loaded, so modificators can be undone.
            defaults.DefaultValues = new ZXEntityDefaultParams(template.Name);
            entityDefaults.Add(template.Name, defaults);
        }
        EntityDefaults = entityDefaults;

        Commands.AddRange(CreateEntityCommands());
        foreach (ZXCommand command in Commands)
        {
            command.ResetDefaults();
            command.GetDefaultParams().DefaultValues = new ZXCommandDefaultParams(command.GetType().Name);
        }

        List<ZXDefaultParams> allParams = new List<ZXDefaultParams>();
        allParams.AddRange(EntityDefaults.Values);
        allParams.AddRange(Commands.Select(c => c.GetDefaultParams()).Where(p => p != null));
        ZXDefaultParams.SetAllParams(allParams);

        ZXCampaign.LoadCampaigns();
        ZXResearch.ResearchById.Clear();
        ZXResearch.BuildTree();
        ZXResearchAdvance.All.Clear();
        ZXResearchAdvance.ReadAll();
        ZXEngineeringAdvance.All.Clear();
        ZXEngineeringAdvance.ReadAll();
        ZXMayor.MayorsById.Clear();
        ZXMayor.LoadAll();
        ZXNews.allNews.Clear();
        try
        {
            ZXNews.RegisterAll();
        }
        catch (Exception ex)
        {
            // The news come from keys of the main strings table; without them there are none.
            ZXNews.allNews.Clear();
            DXLog.Write("GameMain: news not found in the strings table", ex);
        }
        ZXMapTheme.GetThemes();
    }

    /// <summary>
    /// Whether the template makes entities of that class, without making its prototype entity.
    /// </summary>
    static bool IsOfClass(DXEntityTemplate template, Type type)
    {
        return template.ClassType != null && type.IsAssignableFrom(template.ClassType);
    }

    IEnumerable<DXEntityTemplate> GetProjectTemplates()
    {
        DXProject project = CurrentProject ?? DXProject.Current;
        if (project == null)
            return Enumerable.Empty<DXEntityTemplate>();
        return project.EntityTemplates.Values;
    }

    /// <summary>
    /// One instance of each concrete command of the game that needs no argument, plus one slot
    /// extraction per holder slot. Custom commands belong to the levels that define them.
    /// </summary>
    static List<ZXCommand> CreateCommands()
    {
        List<ZXCommand> commands = new List<ZXCommand>();
        IEnumerable<Type> types = typeof(ZXCommand).Assembly.GetTypes()
            .Where(t => typeof(ZXCommand).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
            .Where(t => t != typeof(ZXCustomCommand) && t != typeof(ExtractFromUnitHolderSlot))
            .Where(t => t.GetConstructor(Type.EmptyTypes) != null)
            .OrderBy(t => t.FullName, StringComparer.Ordinal);
        foreach (Type type in types)
            commands.Add((ZXCommand)Activator.CreateInstance(type));
        for (int slot = 0; slot < 4; slot++)
            commands.Add(new ExtractFromUnitHolderSlot(slot));
        return commands;
    }

    /// <summary>
    /// A Train command for each unit type built in another entity, a Build command for each other
    /// type built there, and an Upgrade command for each type some entity upgrades to.
    /// </summary>
    List<ZXCommand> CreateEntityCommands()
    {
        List<ZXCommand> commands = new List<ZXCommand>();
        HashSet<Type> trained = new HashSet<Type>();
        HashSet<Type> built = new HashSet<Type>();
        HashSet<Type> upgrades = new HashSet<Type>();
        foreach (DXEntityTemplate template in GetProjectTemplates().Where(t => IsOfClass(t, typeof(ZXEntity))))
        {
            ZXEntityDefaultParams defaults;
            if (template.Name == null || !EntityDefaults.TryGetValue(template.Name, out defaults))
                continue;
            Type type = template.ClassType;
            if (defaults.BuildingFrom != null)
            {
                if (IsOfClass(template, typeof(Unit)))
                {
                    if (trained.Add(type))
                        commands.Add(new Train(type));
                }
                else if (built.Add(type))
                {
                    commands.Add(new Build(type));
                }
            }
            if (defaults.UpgradeTo != null && upgrades.Add(defaults.UpgradeTo))
                commands.Add(new Upgrade(defaults.UpgradeTo));
        }
        return commands;
    }

    public ZXCommand FindCommandById(int id)
    {
        if (id == 0)
            return null;
        return Commands.FirstOrDefault(c => c.ID == id);
    }

    /// <summary>
    /// The first command of that class name.
    /// </summary>
    public ZXCommand FindCommandByName(string name)
    {
        return Commands.FirstOrDefault(c => c.GetType().Name == name);
    }

    public ZXCommand FindCommandByType(Type type)
    {
        return Commands.FirstOrDefault(c => c.GetType() == type);
    }

    /// <summary>
    /// The entity of the template with that name, or else of the first template whose entity
    /// class has that name.
    /// </summary>
    public DXEntity GetEntityFromType(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
            return null;
        name = name.Trim();
        DXEntityTemplate template = GetProjectTemplates().FirstOrDefault(t => t.Name == name && t.ClassType != null)
            ?? GetProjectTemplates().FirstOrDefault(t => t.ClassType != null && t.ClassType.Name == name);
        return template?.Entity;
    }

    /// <summary>
    /// The entity of the first template whose entity is of exactly that class.
    /// </summary>
    public DXEntity GetEntityFromType(Type type)
    {
        return GetTemplateFromEntityType(type)?.Entity;
    }

    public DXEntityTemplate GetTemplateFromEntityType(Type type)
    {
        if (type == null)
            return null;
        return GetProjectTemplates().FirstOrDefault(t => t.ClassType == type);
    }

    public ZXEntityDefaultParams GetEntityDefaults(DXEntityTemplate template)
    {
        if (template == null || template.Name == null || EntityDefaults == null)
            return null;
        ZXEntityDefaultParams defaults;
        return EntityDefaults.TryGetValue(template.Name, out defaults) ? defaults : null;
    }

    /// <summary>
    /// Defaults of the first template of that entity class; null when no template has it.
    /// </summary>
    public ZXEntityDefaultParams GetEntityDefaultsByType(Type type)
    {
        return GetEntityDefaults(GetTemplateFromEntityType(type));
    }

    #endregion
}
