/*
 * Builds the default key map as a fresh dictionary from each keyboard command to its keys. Each
 * entry is wrapped by ToKeyList and set by indexer, and the finished dictionary goes back to the
 * caller, which owns it.
 */
using DXVision;
using System.Collections.Generic;
using ZX;

internal static partial class KeyBindings
{
    /// <summary>
    /// Builds a new set of the standard bindings, one list per command: arrows move the camera,
    /// plus and minus zoom, Space pauses, Escape opens the game menu, Enter selects the command
    /// centre, Tab hides the interface, the digits recall the selection groups and F1 to F8 open
    /// the command categories. Attack and stop are A and S; W, A, S, D, Q and Z are otherwise left
    /// free, because the WASD layout moves the camera there and attack and stop to Q and Z. Every
    /// call returns new lists, so the caller may change them.
    /// </summary>
    private static Dictionary<ZXKeyboardCommand, List<DXKeys>> BuildStandardBindings()
    {
        // Entries are set with the indexer, so a command written twice keeps its last list instead
        // of throwing as Add would. As the table stands, each command appears once and no key
        // appears under two commands.
        Dictionary<ZXKeyboardCommand, List<DXKeys>> bindings = new Dictionary<ZXKeyboardCommand, List<DXKeys>>();
        // The bracketed array length must equal the number of keys listed, or the initializer does
        // not compile. Giving a command a second key means raising it to 2, as the zoom entries
        // do.
        bindings[ZXKeyboardCommand.CameraUp] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Up
        });
        bindings[ZXKeyboardCommand.CameraDown] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Down
        });
        bindings[ZXKeyboardCommand.CameraLeft] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Left
        });
        bindings[ZXKeyboardCommand.CameraRight] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Right
        });
        // Zoom in accepts both the keypad plus and the main-row plus key, so it works with or
        // without a number pad. Zoom out below pairs the two minus keys in the same way.
        bindings[ZXKeyboardCommand.CameraZoomIn] = ToKeyList(new DXKeys[2]
        {
            DXKeys.Add,
            DXKeys.Oemplus
        });
        bindings[ZXKeyboardCommand.CameraZoomOut] = ToKeyList(new DXKeys[2]
        {
            DXKeys.Subtract,
            DXKeys.OemMinus
        });
        bindings[ZXKeyboardCommand.CommandCenter] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Enter
        });
        bindings[ZXKeyboardCommand.RepairAll] = ToKeyList(new DXKeys[1]
        {
            DXKeys.X
        });
        bindings[ZXKeyboardCommand.ShowMajors] = ToKeyList(new DXKeys[1]
        {
            DXKeys.M
        });
        // Held down, like the Alt key of the first versions.
        bindings[ZXKeyboardCommand.ShowLifeMeters] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Menu
        });
        bindings[ZXKeyboardCommand.FlatMode] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F
        });
        bindings[ZXKeyboardCommand.SelectArmy] = ToKeyList(new DXKeys[1]
        {
            DXKeys.K
        });
        bindings[ZXKeyboardCommand.ShowGUI] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Tab
        });
        // Held down.
        bindings[ZXKeyboardCommand.DisplayEnergyMap] = ToKeyList(new DXKeys[1]
        {
            DXKeys.E
        });
        // Space pauses and Escape, next, opens the game menu; neither has a second key.
        bindings[ZXKeyboardCommand.Pause] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Space
        });
        bindings[ZXKeyboardCommand.GameMenu] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Escape
        });
        // Only eight selection groups get keys, D1 to D8; D9 and D0 stay unbound in this set.
        bindings[ZXKeyboardCommand.SelectionGroup1] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D1
        });
        bindings[ZXKeyboardCommand.SelectionGroup2] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D2
        });
        bindings[ZXKeyboardCommand.SelectionGroup3] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D3
        });
        bindings[ZXKeyboardCommand.SelectionGroup4] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D4
        });
        bindings[ZXKeyboardCommand.SelectionGroup5] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D5
        });
        bindings[ZXKeyboardCommand.SelectionGroup6] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D6
        });
        bindings[ZXKeyboardCommand.SelectionGroup7] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D7
        });
        bindings[ZXKeyboardCommand.SelectionGroup8] = ToKeyList(new DXKeys[1]
        {
            DXKeys.D8
        });
        // The eight categories take F1 through F8 in the order written here. The command names
        // keep their own spelling and must be used as they stand.
        bindings[ZXKeyboardCommand.CategoryBonus] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F1
        });
        bindings[ZXKeyboardCommand.CategoryDeffense] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F2
        });
        bindings[ZXKeyboardCommand.CategoryColonists] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F3
        });
        bindings[ZXKeyboardCommand.CategoryWonders] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F4
        });
        bindings[ZXKeyboardCommand.CategoryEnergy] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F5
        });
        bindings[ZXKeyboardCommand.CategoryIndustry] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F6
        });
        bindings[ZXKeyboardCommand.CategoryMillitary] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F7
        });
        bindings[ZXKeyboardCommand.CategoryResources] = ToKeyList(new DXKeys[1]
        {
            DXKeys.F8
        });
        bindings[ZXKeyboardCommand.CommandPatrol] = ToKeyList(new DXKeys[1]
        {
            DXKeys.P
        });
        // Before giving another command a letter, check the entries below. P, T, H, C, G, I, L, U,
        // Y, O and R are already taken by unit commands, alongside X, M, F, K and E above.
        bindings[ZXKeyboardCommand.CommandAttack] = ToKeyList(new DXKeys[1]
        {
            DXKeys.A
        });
        bindings[ZXKeyboardCommand.CommandStop] = ToKeyList(new DXKeys[1]
        {
            DXKeys.S
        });
        bindings[ZXKeyboardCommand.CommandTravel] = ToKeyList(new DXKeys[1]
        {
            DXKeys.T
        });
        bindings[ZXKeyboardCommand.CommandHold] = ToKeyList(new DXKeys[1]
        {
            DXKeys.H
        });
        bindings[ZXKeyboardCommand.CommandChase] = ToKeyList(new DXKeys[1]
        {
            DXKeys.C
        });
        bindings[ZXKeyboardCommand.CommandThrowGrenade] = ToKeyList(new DXKeys[1]
        {
            DXKeys.G
        });
        bindings[ZXKeyboardCommand.CommandUseItem_MediKit] = ToKeyList(new DXKeys[1]
        {
            DXKeys.I
        });
        bindings[ZXKeyboardCommand.CommandPlaceCarriedObject] = ToKeyList(new DXKeys[1]
        {
            DXKeys.L
        });
        bindings[ZXKeyboardCommand.CommandUpgrade] = ToKeyList(new DXKeys[1]
        {
            DXKeys.U
        });
        bindings[ZXKeyboardCommand.CommandSetRallyPoint] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Y
        });
        bindings[ZXKeyboardCommand.CommandPauseProduction] = ToKeyList(new DXKeys[1]
        {
            DXKeys.O
        });
        // Destroy and undo-building take Delete and Back, the only editing keys in the table.
        bindings[ZXKeyboardCommand.CommandDestroy] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Delete
        });
        bindings[ZXKeyboardCommand.CommandUndoBuilding] = ToKeyList(new DXKeys[1]
        {
            DXKeys.Back
        });
        bindings[ZXKeyboardCommand.CommandRepair] = ToKeyList(new DXKeys[1]
        {
            DXKeys.R
        });
        // The dictionary is returned as built. The lists inside it are the ones ToKeyList produced
        // during this call.
        return bindings;
    }
}
