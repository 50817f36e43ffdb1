/*
 * Maps keyboard commands to lists of keys under three layouts. Standard and WASD sets are built
 * once and cached, while the custom set lives in the game configuration. Reload picks the active
 * set from the configured layout. IsPressed calls Reload if none is active yet, but GetPrimaryKey,
 * GetKeys and IsBoundTo read the active set directly. When the layout is Custom, the active set is
 * the same dictionary that ResetBinding, ClearBinding and AddBinding edit, so their changes apply
 * at once.
 */
using DXVision;
using System.Collections.Generic;
using System.Linq;
using ZX;

internal static partial class KeyBindings
{
    /// <summary>
    /// A single shared list that GetKeys returns for unbound commands. Callers must not add to it.
    /// </summary>
    private static List<DXKeys> emptyKeys = new List<DXKeys>();

    /// <summary>
    /// Null until the first Reload. It then points at one of the cached sets or at the
    /// configuration's own dictionary, never a copy.
    /// </summary>
    private static Dictionary<ZXKeyboardCommand, List<DXKeys>> activeBindings = null;

    private static Dictionary<ZXKeyboardCommand, List<DXKeys>> standardBindings = null;

    private static Dictionary<ZXKeyboardCommand, List<DXKeys>> wasdBindings = null;

    private static ZXKeyboardLayoutType layoutType = ZXKeyboardLayoutType.Standard;

    public static ZXKeyboardLayoutType GetLayoutType()
    {
        return layoutType;
    }

    private static void SetLayoutType(ZXKeyboardLayoutType layout)
    {
        layoutType = layout;
    }

    private static List<DXKeys> ToKeyList(DXKeys[] keys)
    {
        return keys.ToList();
    }

    /// <summary>
    /// Starts from a freshly built standard set and overrides its camera commands with a letter
    /// plus an arrow each. Attack moves to Q and stop to Z. Every call builds a new dictionary.
    /// </summary>
    public static Dictionary<ZXKeyboardCommand, List<DXKeys>> BuildWasdBindings()
    {
        Dictionary<ZXKeyboardCommand, List<DXKeys>> bindings = BuildStandardBindings();
        bindings[ZXKeyboardCommand.CameraDown] = ToKeyList(new DXKeys[2]
        {
            DXKeys.S,
            DXKeys.Down
        });
        bindings[ZXKeyboardCommand.CameraUp] = ToKeyList(new DXKeys[2]
        {
            DXKeys.W,
            DXKeys.Up
        });
        bindings[ZXKeyboardCommand.CameraLeft] = ToKeyList(new DXKeys[2]
        {
            DXKeys.A,
            DXKeys.Left
        });
        bindings[ZXKeyboardCommand.CameraRight] = ToKeyList(new DXKeys[2]
        {
            DXKeys.D,
            DXKeys.Right
        });
        bindings[ZXKeyboardCommand.CommandAttack] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Q
        });
        bindings[ZXKeyboardCommand.CommandStop] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Z
        });
        return bindings;
    }

    /// <summary>
    /// Copies the standard list, so later additions to this command leave the cached standard set
    /// unchanged. standardBindings must already be built by Reload, and the indexer throws if the
    /// command has no standard entry.
    /// </summary>
    public static void ResetBinding(ZXKeyboardCommand command)
    {
        ZXGameConfiguration.GetInstance().GetKeyBindings()[command] = standardBindings[command].ToList();
    }

    public static void ClearBinding(ZXKeyboardCommand command)
    {
        ZXGameConfiguration.GetInstance().GetKeyBindings()[command] = new List<DXKeys>();
    }

    /// <summary>
    /// The command must already have an entry, or the indexer throws. A key that is already bound
    /// is not added again.
    /// </summary>
    public static void AddBinding(ZXKeyboardCommand command, DXKeys key)
    {
        DXLinq.AddIfNotPresent(ZXGameConfiguration.GetInstance().GetKeyBindings()[command], key);
    }

    /// <summary>
    /// Reads the configured layout on every call. An unrecognised layout returns early and leaves
    /// the previous active set in place.
    /// </summary>
    public static void Reload()
    {
        SetLayoutType(ZXGameConfiguration.GetInstance().KeyboardLayout);
        if (standardBindings == null)
        {
            standardBindings = BuildStandardBindings();
        }
        if (wasdBindings == null)
        {
            wasdBindings = BuildWasdBindings();
        }
        if (GetLayoutType() == ZXKeyboardLayoutType.Standard)
        {
            activeBindings = standardBindings;
        }
        else if (GetLayoutType() == ZXKeyboardLayoutType.CameraWASD)
        {
            activeBindings = wasdBindings;
        }
        else
        {
            if (GetLayoutType() != ZXKeyboardLayoutType.Custom)
            {
                return;
            }
            if (ZXGameConfiguration.GetInstance().GetKeyBindings() == null)
            {
                // A fresh build, separate from the cached standard set, so editing custom bindings
                // cannot change it.
                ZXGameConfiguration.GetInstance().SetKeyBindings(BuildStandardBindings());
            }
            else
            {
                // Fills commands missing from saved custom bindings with the standard keys. The
                // lists are copied so later edits cannot change the standard set.
                var missing = standardBindings.Where((KeyValuePair<ZXKeyboardCommand, List<DXKeys>> a) => !ZXGameConfiguration.GetInstance().GetKeyBindings().ContainsKey(a.Key));
                foreach (KeyValuePair<ZXKeyboardCommand, List<DXKeys>> item in missing)
                {
                    ZXGameConfiguration.GetInstance().GetKeyBindings().Add(item.Key, item.Value.ToList());
                }
            }
            // Refers to the configuration dictionary itself, so later custom edits take effect
            // without another Reload.
            activeBindings = ZXGameConfiguration.GetInstance().GetKeyBindings();
        }
    }

    /// <summary>
    /// Returns the first key in the list. A command that is missing or bound to nothing gives
    /// DXKeys.None.
    /// </summary>
    public static DXKeys GetPrimaryKey(ZXKeyboardCommand command)
    {
        if (activeBindings.TryGetValue(command, out var value))
        {
            if (value.Count == 0)
            {
                return DXKeys.None;
            }
            return value[0];
        }
        return DXKeys.None;
    }

    /// <summary>
    /// Returns the live list from the active set, not a copy.
    /// </summary>
    public static List<DXKeys> GetKeys(ZXKeyboardCommand command)
    {
        if (activeBindings.TryGetValue(command, out var value))
        {
            return value;
        }
        return emptyKeys;
    }

    /// <summary>
    /// True as soon as any bound key is down. A command with no entry counts as not pressed.
    /// </summary>
    public static bool IsPressed(ZXKeyboardCommand command)
    {
        if (activeBindings == null)
        {
            Reload();
        }
        if (!activeBindings.TryGetValue(command, out var value))
        {
            return false;
        }
        for (int i = 0; i < value.Count; i++)
        {
            if (DXInputState.Current.IsKeyPressed(value[i], false))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Relies on GetKeys, so an active set must already exist.
    /// </summary>
    public static bool IsBoundTo(DXKeys key, ZXKeyboardCommand command)
    {
        return GetKeys(command).Contains(key);
    }
}
