using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DXVision;
using DXVision.GUI;
using DXVision.Serialization;
using ZX;
using ZX.Editor;
using ZX.GameSystems;

/// <summary>
/// Save files, the account and the configuration, and the windows the game opens: options, key
/// bindings, help, save, load and mayors.
/// </summary>
internal sealed partial class GameMain
{
    /// <summary>
    /// Archive entries of a save file. The first two are the ones ZXGameStateInfo.IsValidSaveFile
    /// asks for; the game clock is there only for a level in progress.
    /// </summary>
    static string SaveInfoEntry => StringTable.Lookup(-474432544);
    static string SaveStateEntry => StringTable.Lookup(-474386177);
    const string SaveClockEntry = "Clock";

    /// <summary>
    /// Save files are the save name plus this ending, in the saves folder.
    /// </summary>
    static string SaveExtension => StringTable.Lookup(-474444591);

    /// <summary>
    /// The periodic backup of a level is saved under the game name plus this suffix.
    /// </summary>
    static string BackupSuffix => StringTable.Lookup(-474444251);

    /// <summary>
    /// A save written when the game closed unexpectedly carries this suffix; the title menu offers
    /// it first.
    /// </summary>
    static string CrashSuffix => StringTable.Lookup(-474444232);

    const string AccountEntry = "Account";
    const string ConfigurationEntry = "Configuration";

    static string AccountFile => Path.Combine(GetSaveRootFolder(), "Account.DXZip");
    static string ConfigurationFile => Path.Combine(GetSaveRootFolder(), "GameConfiguration.DXZip");

    /// <summary>
    /// Statistics of the player, kept across games.
    /// </summary>
    public ZXGameAccount GameAccount { get; private set; }

    #region Saves

    static string GetSaveFilePath(string id)
    {
        return Path.Combine(GetSavesFolder(), DXHelper_Path.FixFileName(id) + SaveExtension);
    }

    /// <summary>
    /// Save files of the saves folder, the newest first.
    /// </summary>
    static List<string> GetSaveFiles()
    {
        return Directory.GetFiles(GetSavesFolder())
            .Where(f => Path.GetFileName(f).EndsWith(SaveExtension, StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(f => File.GetLastWriteTimeUtc(f))
            .ToList();
    }

    /// <summary>
    /// The save name a file belongs to: its name without the ending and without the backup or
    /// crash suffix.
    /// </summary>
    static string GetSaveId(string file)
    {
        string name = Path.GetFileName(file);
        name = name.Substring(0, name.Length - SaveExtension.Length);
        foreach (string suffix in new[] { CrashSuffix, BackupSuffix })
        {
            if (name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                return name.Substring(0, name.Length - suffix.Length);
        }
        return name;
    }

    static bool IsPlainSave(string file)
    {
        string name = Path.GetFileName(file);
        return string.Equals(GetSaveId(file) + SaveExtension, name, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The names of all saved games, the most recently saved first.
    /// </summary>
    public List<string> SaveFileIDs
    {
        get { return GetSaveFiles().Select(GetSaveId).Distinct(StringComparer.OrdinalIgnoreCase).ToList(); }
    }

    /// <summary>
    /// The files of one saved game: the crash save first, then the normal save, then the periodic
    /// backup; only those that exist.
    /// </summary>
    public List<string> FindSaveFilesById(string id)
    {
        List<string> files = new List<string>();
        if (string.IsNullOrWhiteSpace(id))
            return files;
        foreach (string file in new[] { GetSaveFilePath(id + CrashSuffix), GetSaveFilePath(id), GetSaveFilePath(id + BackupSuffix) })
        {
            if (File.Exists(file))
                files.Add(file);
        }
        return files;
    }

    public void DeleteSaveFiles(string id)
    {
        foreach (string file in FindSaveFilesById(id))
        {
            try
            {
                File.Delete(file);
            }
            catch (Exception ex)
            {
                DXLog.Write("GameMain: could not delete " + file, ex);
            }
        }
    }

    /// <summary>
    /// The header of every save file (backups and crash saves too, so a game that has only those
    /// can be loaded), the newest first. FileName is the file name inside the saves folder.
    /// </summary>
    public List<ZXGameStateInfo> LoadSaveInfos()
    {
        List<ZXGameStateInfo> infos = new List<ZXGameStateInfo>();
        foreach (string file in GetSaveFiles())
        {
            if (!ZXGameStateInfo.IsValidSaveFile(file))
                continue;
            try
            {
                ZXGameStateInfo info = ZipSerializer.ReadCrypted<ZXGameStateInfo>(file, SaveInfoEntry);
                if (info == null)
                    continue;
                info.FileName = Path.GetFileName(file);
                infos.Add(info);
            }
            catch (Exception ex) when (!DXGame.IsDebuggerAttached)
            {
                DXLog.Write("GameMain: unreadable save " + file, ex);
            }
        }
        return infos;
    }

    static bool IsInCampaignMission(ZXGameState state)
    {
        return state.InCampaign && state.CampaignState.IDCurrentMission != null;
    }

    /// <summary>
    /// Writes the current game under the name id, at once (callers change the state around the
    /// call). With showWaitCursor the wait cursor shows while writing. With saveLevel the level in
    /// progress goes in too: its state with, unless it is a campaign mission (those come from the
    /// project), the level itself as the state's generated level, and the game clock. onSaved runs
    /// at the start of the next frame.
    /// </summary>
    public void SaveGame(string id, Action onSaved, bool showWaitCursor, bool saveLevel)
    {
        ZXGameState state = ZXGameState.GetCurrent();
        if (state == null || string.IsNullOrWhiteSpace(id))
        {
            DXLog.Write("GameMain: nothing to save as " + id);
            InvokeOnStartFrame(onSaved);
            return;
        }
        if (showWaitCursor)
            PushWaitCursor();
        try
        {
            string file = GetSaveFilePath(id);
            List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();
            entries.Add(new KeyValuePair<string, object>(SaveInfoEntry, state.CreateInfo(Path.GetFileName(file))));
            if (saveLevel && state.LevelState != null && DXLevel.Current != null)
            {
                if (!IsInCampaignMission(state))
                    state.LevelState.CurrentGeneratedLevel = DXLevel.Current;
                state.LevelState.KeepLevelEntities(DXLevel.Current);
                DXGameState clock = new DXGameState();
                clock.Capture();
                entries.Add(new KeyValuePair<string, object>(SaveClockEntry, clock));
            }
            entries.Add(new KeyValuePair<string, object>(SaveStateEntry, state));
            // Written aside first, so a failed write leaves the previous save intact.
            string temporary = file + ".tmp";
            ZipSerializer.WriteCrypted(temporary, entries.ToArray());
            File.Copy(temporary, file, true);
            File.Delete(temporary);
        }
        catch (Exception ex) when (!DXGame.IsDebuggerAttached)
        {
            DXLog.Write("GameMain: could not save " + id, ex);
        }
        finally
        {
            if (showWaitCursor)
                PopWaitCursor();
        }
        InvokeOnStartFrame(onSaved);
    }

    /// <summary>
    /// Loads a saved game, by name or by file. A level in progress goes on in the level screen
    /// (paused, as it was saved); a campaign without a level opens the campaign map.
    /// </summary>
    public void LoadGame(string idOrFile)
    {
        string file = File.Exists(idOrFile) ? idOrFile : GetSaveFilePath(idOrFile);
        ZXGameState state;
        DXGameState clock = null;
        try
        {
            state = ZipSerializer.ReadCrypted<ZXGameState>(file, SaveStateEntry);
            if (ZipSerializer.GetFiles(file).Contains(SaveClockEntry))
                clock = ZipSerializer.ReadCrypted<DXGameState>(file, SaveClockEntry);
        }
        catch (Exception ex) when (!DXGame.IsDebuggerAttached)
        {
            DXLog.Write("GameMain: could not load " + file, ex);
            MessageBoxes.CreateInfoWindow(GameComponentBase.LookupText(StringTable.Lookup(-474430636)), GameComponentBase.LookupText(StringTable.Lookup(-474430601)) + " " + ex.Message, null);
            return;
        }
        if (state == null)
            return;
        ZXGameState.SetCurrent(state);
        if (state.LevelState != null)
        {
            IsLoadingGame = true;
            ShowLoadingScreen(20, () =>
            {
                DisposeCurrentGameSystem();
                CurrentGameSystem = DXSystem.Load<SelectionController>(false);
                (CurrentGameSystem as SelectionController).LoadLevel(GetLevelOfSave(state));
                clock?.Restore();
            }, () =>
            {
                CurrentGameSystem.OnUpdate();
                InvokeOnStartFrame(() => IsLoadingGame = false);
            }, GetLoadingTips(), true);
        }
        else if (state.InCampaign)
        {
            ShowCampaignMap(null);
        }
        else
        {
            DXLog.Write("GameMain: the save " + file + " holds no level and no campaign");
        }
    }

    /// <summary>
    /// The level a saved game plays on: the mission's map in a campaign, else the level kept in the
    /// level state (the map drawer then spawns nothing, the saved entities come back instead), else
    /// the random level of the survival parameters, made again under the id it was saved with.
    /// </summary>
    static DXLevel GetLevelOfSave(ZXGameState state)
    {
        if (IsInCampaignMission(state))
        {
            ZXMission mission = state.CampaignState.GetCampaign().FindMission(state.CampaignState.IDCurrentMission);
            if (mission != null)
                return mission.Map;
        }
        if (state.LevelState.CurrentGeneratedLevel != null)
            return state.LevelState.CurrentGeneratedLevel;
        if (state.SurvivalModeParams != null)
        {
            // The same seed makes the same map again: the level the state was saved on.
            DXLevel level = LevelGenerator.GenerateLevel(state.SurvivalModeParams);
            level.ID = state.LevelState.IDCurrentMission;
            return level;
        }
        throw new InvalidDataException("The saved game holds no level.");
    }

    /// <summary>
    /// The tips of the loading screen, in the current language.
    /// </summary>
    static List<string> GetLoadingTips()
    {
        DXTable table = GetStringsTable(StringTable.Lookup(-474430558));
        int column = GetColumnIndex(StringTable.Lookup(-474430558), StringTable.Lookup(-474382615));
        if (table == null || column < 0)
            return null;
        return table.Rows.Select(row => column < row.Value.Length ? row.Value[column] : null).Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
    }

    #endregion

    #region Account and configuration

    static T ReadSetting<T>(string file, string entry) where T : class
    {
        if (!File.Exists(file))
            return null;
        try
        {
            return ZipSerializer.ReadCrypted<T>(file, entry);
        }
        catch (Exception ex) when (!DXGame.IsDebuggerAttached)
        {
            DXLog.Write("GameMain: could not read " + file, ex);
            return null;
        }
    }

    static void WriteSetting(string file, string entry, object value)
    {
        try
        {
            string temporary = file + ".tmp";
            ZipSerializer.WriteCrypted(temporary, new KeyValuePair<string, object>(entry, value));
            File.Copy(temporary, file, true);
            File.Delete(temporary);
        }
        catch (Exception ex) when (!DXGame.IsDebuggerAttached)
        {
            DXLog.Write("GameMain: could not write " + file, ex);
        }
    }

    static ZXGameConfiguration LoadConfiguration()
    {
        return ReadSetting<ZXGameConfiguration>(ConfigurationFile, ConfigurationEntry) ?? new ZXGameConfiguration();
    }

    static ZXGameAccount LoadGameAccount()
    {
        return ReadSetting<ZXGameAccount>(AccountFile, AccountEntry) ?? new ZXGameAccount();
    }

    public void SaveConfiguration()
    {
        WriteSetting(ConfigurationFile, ConfigurationEntry, Configuration);
    }

    /// <summary>
    /// With flushStats the store statistics are sent as well; with writeFile the account is
    /// written to disk.
    /// </summary>
    public void SaveGameAccount(bool flushStats, bool writeFile)
    {
        if (flushStats)
            SteamIntegration.FlushStats();
        if (writeFile)
            WriteSetting(AccountFile, AccountEntry, GameAccount);
    }

    #endregion

    #region Windows

    static string T(string text)
    {
        return GameComponentBase.LookupText(text);
    }

    static string YesNo(bool value)
    {
        return T(StringTable.Lookup(value ? -474371525 : -474371551));
    }

    /// <summary>
    /// The configuration properties the options offer, by category.
    /// </summary>
    static readonly string[] OptionCategories = { "Graphics", "Sound", "Game", "Controls" };

    List<PropertyInfo> GetOptionProperties()
    {
        return typeof(ZXGameConfiguration).GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.CanWrite && p.DeclaringType == typeof(ZXGameConfiguration))
            .Where(p => p.GetCustomAttributes(typeof(System.ComponentModel.CategoryAttribute), true).Cast<System.ComponentModel.CategoryAttribute>().Any(c => OptionCategories.Contains(c.Category)))
            .Where(p => p.PropertyType.IsEnum || p.PropertyType == typeof(bool) || p.PropertyType == typeof(float))
            .ToList();
    }

    static string FormatOption(object value)
    {
        if (value is bool)
            return YesNo((bool)value);
        if (value is float)
            return ((int)Math.Round((float)value * 100)).ToString() + "%";
        if (value is DXQuality4Type)
            return TextHelper.ToDisplayName((DXQuality4Type)value);
        if (value is ZXScreenCaptureSizeType)
            return TextHelper.ToDisplayName((ZXScreenCaptureSizeType)value);
        if (value is ZXKeyboardLayoutType)
            return TextHelper.ToDisplayName((ZXKeyboardLayoutType)value);
        return value?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// The next value of an option: enums cycle, flags toggle, volumes go up by a quarter and wrap
    /// to zero.
    /// </summary>
    static object NextOptionValue(object value, Type type)
    {
        if (type == typeof(bool))
            return !(bool)value;
        if (type == typeof(float))
        {
            float volume = (float)value;
            return volume >= 0.999f ? 0f : Math.Min(1f, volume + 0.25f);
        }
        Array values = Enum.GetValues(type);
        int index = Array.IndexOf(values, value);
        return values.GetValue((index + 1) % values.Length);
    }

    /// <summary>
    /// The options: language, every setting of the configuration's option categories, and the key
    /// bindings. Choosing a line changes it, saves the configuration and shows the options again.
    /// </summary>
    public void ShowOptionsMenu()
    {
        List<PropertyInfo> properties = GetOptionProperties();
        List<string> lines = new List<string>();
        lines.Add(T("$ZX_IHE_OPTIONS_Language") + ": " + CurrentLanguageName);
        foreach (PropertyInfo property in properties)
            lines.Add(T("$ZX_IHE_OPTIONS_" + property.Name) + ": " + FormatOption(property.GetValue(Configuration, null)));
        lines.Add(T("$ZX_IHE_OPTIONS_KeyBindings"));
        MessageBoxes.CreateSelectionWindow(new ZXWindowMessage(T(StringTable.Lookup(-474429311)), null, ZXCustomEventSoundType.Informative, null), index =>
        {
            if (index == 0)
            {
                List<DXLanguageType> languages = SupportedLanguages;
                int current = languages.IndexOf(Configuration.Language);
                Configuration.Language = languages[(current + 1) % languages.Count];
                SaveConfiguration();
                ShowOptionsMenu();
            }
            else if (index <= properties.Count)
            {
                PropertyInfo property = properties[index - 1];
                property.SetValue(Configuration, NextOptionValue(property.GetValue(Configuration, null), property.PropertyType), null);
                SaveConfiguration();
                if (property.PropertyType == typeof(ZXKeyboardLayoutType))
                    KeyBindings.Reload();
                ShowOptionsMenu();
            }
            else
            {
                ShowKeyBindings();
            }
        }, () => { }, lines.ToArray());
    }

    static IEnumerable<ZXKeyboardCommand> GetBindableCommands()
    {
        return Enum.GetValues(typeof(ZXKeyboardCommand)).Cast<ZXKeyboardCommand>().Where(c => c != ZXKeyboardCommand.None);
    }

    static string DescribeBinding(ZXKeyboardCommand command)
    {
        return TextHelper.ToDisplayName(command) + ": " + string.Join(", ", KeyBindings.GetKeys(command).Select(k => TextHelper.ToDisplayName(k)));
    }

    /// <summary>
    /// Editing a binding switches to the custom layout, which starts from the keys in use.
    /// </summary>
    void UseCustomKeyBindings()
    {
        if (Configuration.KeyboardLayout == ZXKeyboardLayoutType.Custom)
            return;
        if (Configuration.GetKeyBindings() == null)
            Configuration.SetKeyBindings(GetBindableCommands().ToDictionary(c => c, c => KeyBindings.GetKeys(c).ToList()));
        Configuration.KeyboardLayout = ZXKeyboardLayoutType.Custom;
        KeyBindings.Reload();
    }

    /// <summary>
    /// Every command with its keys. Choosing one offers to add a key (captured from the keyboard),
    /// clear its keys or reset it to the standard keys.
    /// </summary>
    void ShowKeyBindings()
    {
        KeyBindings.Reload();
        List<ZXKeyboardCommand> commands = GetBindableCommands().ToList();
        MessageBoxes.CreateSelectionWindow(new ZXWindowMessage(T("$ZX_IHE_OPTIONS_KeyBindings"), null, ZXCustomEventSoundType.Informative, null), index =>
        {
            ZXKeyboardCommand command = commands[index];
            string[] actions = { T("$ZX_IHE_KEYBINDING_ADD"), T("$ZX_IHE_KEYBINDING_CLEAR"), T("$ZX_IHE_KEYBINDING_RESET") };
            MessageBoxes.CreateSelectionWindow(new ZXWindowMessage(DescribeBinding(command), null, ZXCustomEventSoundType.Informative, null), action =>
            {
                UseCustomKeyBindings();
                if (action == 0)
                {
                    MessageBoxes.CreateKeyCaptureWindow(key =>
                    {
                        KeyBindings.AddBinding(command, key);
                        SaveConfiguration();
                        KeyBindings.Reload();
                        ShowKeyBindings();
                    }, ShowKeyBindings);
                    return;
                }
                if (action == 1)
                    KeyBindings.ClearBinding(command);
                else
                    KeyBindings.ResetBinding(command);
                SaveConfiguration();
                KeyBindings.Reload();
                ShowKeyBindings();
            }, ShowKeyBindings, actions);
        }, ShowOptionsMenu, commands.Select(DescribeBinding).ToArray());
    }

    /// <summary>
    /// The keyboard reference: every command with its keys, scrolled when it is taller than the
    /// window.
    /// </summary>
    public void ShowHelpWindow()
    {
        KeyBindings.Reload();
        string text = string.Join("\n", GetBindableCommands().Select(DescribeBinding));
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(T(StringTable.Lookup(-474382686)), ZX.GUI.ZXWindow.TWindowType.BigWindow);
        DXTextObject textObject = window.AddText(GameProjects.TextRenderers.GetTextRenderer24(), text, DXScene.Unit * 10f);
        if (textObject.Height > window.OContent.Height - DXScene.Unit * 20f)
            ScrollPanelHelper.WrapInScrollPanel(textObject, window.OContent.Width, window.OContent.Height - DXScene.Unit * 20f);
        window.AddCloseButton(null, ZX.GUI.ZXWindow.TButtonPosition.Center);
        window.Show(null, ZXWindowAnimationType.Blend);
    }

    /// <summary>
    /// Asks for a name and saves the current game under it; the running game keeps its name. A name
    /// in use asks before overwriting. onSaved runs after the save, onCancelled if the window is
    /// left.
    /// </summary>
    public void ShowSaveDialog(Action onSaved, Action onCancelled)
    {
        ZXGameState state = ZXGameState.GetCurrent();
        if (state == null)
            return;
        bool inLevel = CurrentGameSystem is SelectionController;
        Action<string> save = name =>
        {
            string oldName = state.Name;
            state.Name = name;
            SaveGame(name, onSaved, true, inLevel);
            state.Name = oldName;
        };
        ZX.GUI.ZXWindow input = null;
        input = MessageBoxes.CreateTextInputWindow(T(StringTable.Lookup(-474422956)), T(StringTable.Lookup(-474384275)), state.Name, DXEditBoxObject.TypeOfInput.FileName, 16, save, onCancelled ?? (() => { }), name =>
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                MessageBoxes.CreateInfoWindow(T(StringTable.Lookup(-474384275)), T(StringTable.Lookup(-474433680)), null);
                return false;
            }
            if (File.Exists(GetSaveFilePath(name)))
            {
                input.Visible = false;
                MessageBoxes.CreateChoiceWindow(T(StringTable.Lookup(-474433691)), T(StringTable.Lookup(-474433767)), () =>
                {
                    input.Close(null);
                    save(name);
                }, () => { input.Visible = true; });
                return false;
            }
            return true;
        });
    }

    /// <summary>
    /// The saved games, the newest first; choosing one loads its normal save (or the only file it
    /// has). onLoaded runs once the load has started, onCancelled if the window is left.
    /// </summary>
    public void ShowLoadDialog(Action onLoaded, Action onCancelled)
    {
        List<string> ids = SaveFileIDs;
        if (ids.Count == 0)
        {
            MessageBoxes.CreateInfoWindow(T(StringTable.Lookup(-474424452)), T(StringTable.Lookup(-474446854)), onCancelled);
            return;
        }
        MessageBoxes.CreateSelectionWindow(new ZXWindowMessage(T(StringTable.Lookup(-474424452)), null, ZXCustomEventSoundType.Informative, null), index =>
        {
            List<string> files = FindSaveFilesById(ids[index]);
            if (files.Count == 0)
                return;
            string file = files.FirstOrDefault(f => IsPlainSave(f)) ?? files[0];
            DXModalScreen.CloseAll();
            LoadGame(file);
            onLoaded?.Invoke();
        }, onCancelled ?? (() => { }), ids.ToArray());
    }

    /// <summary>
    /// The four mayor ranks of the colony: the mayor chosen for each, or the colony score that
    /// calls the next election.
    /// </summary>
    public void ShowMayorSlots()
    {
        ZXLevelState level = ZXLevelState.GetCurrent();
        if (level == null)
            return;
        List<string> lines = new List<string>();
        List<ZXLevelState.MayorState> states = level.MayorStates.ToList();
        for (int rank = 1; rank <= 4; rank++)
        {
            ZXMayor mayor = null;
            if (rank <= states.Count && states[rank - 1].ID != null)
                ZXMayor.MayorsById.TryGetValue(states[rank - 1].ID, out mayor);
            if (mayor != null)
                lines.Add(rank + ". " + mayor.Name + "\n" + mayor.Features);
            else
                lines.Add(rank + ". " + T("$ZX_IHE_MAYOR_SCORE") + " " + ZXMayor.GetLevelRequirement(rank));
        }
        MessageBoxes.CreateInfoWindow(T("$ZX_IHE_MAYORS"), string.Join("\n\n", lines), null);
    }

    /// <summary>
    /// The colony elects its next mayor: up to three candidates of the next rank who were not
    /// elected before. The chosen one is applied to the level; with no candidate left the
    /// election is over.
    /// </summary>
    public void ShowMayorElection()
    {
        ZXLevelState level = ZXLevelState.GetCurrent();
        if (level == null)
            return;
        HashSet<string> elected = new HashSet<string>(level.MayorStates.Select(s => s.ID).Where(id => id != null));
        int rank = elected.Count + 1;
        List<ZXMayor> candidates;
        lock (random)
            candidates = ZXMayor.MayorsById.Values.Where(m => m.Level == rank && !elected.Contains(m.ID)).OrderBy(m => random.Next()).Take(3).ToList();
        if (candidates.Count == 0)
        {
            level.SetMayorPending(false);
            return;
        }
        // The list shows the names; what each candidate brings is told in the message above it, on
        // one line, because the message keeps only one of the lines of a text of several.
        string text = string.Join("  ", candidates.Select(m => m.Name + ": " + string.Join(", ", m.Features.Replace("\r", string.Empty).Split('\n')) + "."));
        string[] options = candidates.Select(m => m.Name).ToArray();
        MessageBoxes.CreateSelectionWindowWithOptions(false, new ZXWindowMessage(T("$ZX_IHE_MAYOR_ELECTION"), text, ZXCustomEventSoundType.Informative, null), index =>
        {
            candidates[index].ApplyToLevel(level);
            level.SetMayorPending(false);
        }, () => level.SetMayorPending(false), options);
    }

    #endregion
}
