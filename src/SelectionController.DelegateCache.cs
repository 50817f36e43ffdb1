/*
 * Selects every player unit whose type matches the object under the cursor, measures distance to
 * the cursor cell, and ends a level as won or lost. Its nested cache holds one shared instance and
 * many static delegate fields. Callers fill each field on first use with `Field ?? (Field =
 * Instance.Method)` and reuse it afterwards. The cache methods filter and project entities,
 * buildings, humans, selectables and level events for LINQ queries, and handle pause, menu, save
 * and exit buttons. LevelLoadContext pairs a level with its owning controller, forwards button
 * presses to that controller, and builds the repair and wood tooltips by grouping structures or
 * buildings by their default params.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

internal sealed partial class SelectionController : GameComponentBase
{
    /// <summary>
    /// Takes the type from the Tag of a child found under a looked-up key, and selects every entity
    /// of that runtime type that passes the player-unit filter. Shift keeps the current selection,
    /// and the controller is told once at the end that the selection changed.
    /// </summary>
    private void SelectAllOfSameType(DXVision.DXObject a)
    {
        // The exception filter swallows any failure in the selection when no debugger is attached,
        // so a bad object leaves the selection partly changed. With a debugger attached the
        // exception propagates.
        try
        {
            // A missing child or a null Tag gives no type to match, so the method returns before
            // clearing anything and the current selection stays as it was.
            if (a[StringTable.Lookup(-474367312)]?.Tag == null)
            {
                return;
            }
            // Without Shift the old selection is dropped first, so the result holds only the
            // matched units. With Shift they are added to what is already selected.
            if (!DXVision.DXInputState.Current.IsKeyPressed(DXKeys.Shift, false))
            {
                ZX.Components.CSelectable.ClearAllSelections();
            }
            // ToList takes a snapshot of the matching entities before any Selected flag changes,
            // so the loop below does not enumerate the live entity query while it edits selection
            // state.
            System.Collections.Generic.List<DXVision.DXEntity> playerUnits = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(GameMain.GetInstance().EntitiesOfType(a[StringTable.Lookup(-474367312)].Tag.GetType()), SelectionController.DelegateCache.PlayerUnitFilter ?? (SelectionController.DelegateCache.PlayerUnitFilter = SelectionController.DelegateCache.Instance.IsPlayerUnit)));
            foreach (DXVision.DXEntity unit in playerUnits)
            {
                (unit as ZX.Entities.Unit).GetSelectable().Selected = true;
            }
            // Runs once after all units are flagged, not once per unit.
            MarkSelectionChanged();
        }
        catch when (!DXVision.DXGame.IsDebuggerAttached)
        {
        }
    }

    /// <summary>
    /// Reads a.Entity without a null check, so the selectable must be attached to an entity.
    /// </summary>
    private int DistanceFromCursor(ZX.Components.CSelectable a)
    {
        // Uses the fast distance between the entity's cell and cursorCell, suited to ordering and
        // not to exact measures.
        return DXVision.DXExtensions_Point.DistanceFast(a.Entity.Cell, cursorCell);
    }

    /// <summary>
    /// The four end-level wrappers differ only in the flag they pass to EndLevel: false for a loss
    /// and true for a win. The AfterScript forms pass the same values as their plain counterparts.
    /// </summary>
    private void EndLevelAsLost()
    {
        EndLevel(false);
    }

    private void EndLevelAsWon()
    {
        EndLevel(true);
    }

    private void EndLevelAsWonAfterScript()
    {
        EndLevel(true);
    }

    private void EndLevelAsLostAfterScript()
    {
        EndLevel(false);
    }

    /// <summary>
    /// Each static field starts null and is filled the first time a caller needs it, with a
    /// delegate bound to the single Instance below. Later calls reuse that delegate instead of
    /// allocating a new one. The fields are static, so every SelectionController shares them.
    /// </summary>
    [System.Serializable]
    private sealed class DelegateCache
    {
        public static System.Predicate<DXVision.DXEntity> EntityMatchFirst;

        public static System.Predicate<DXVision.DXEntity> EntityMatchSecond;

        public static System.Func<DXVision.DXEntity, ulong> EntityIdSelector;

        public static System.Action<DXVision.GUI.DXButton> PauseButtonAction;

        public static System.Action<DXVision.GUI.DXButton> ResumeButtonAction;

        /// <summary>
        /// Filled by BuildRepairHelp to group structures by their default params.
        /// </summary>
        public static System.Func<ZX.Entities.Structure, ZX.ZXEntityDefaultParams> StructureParamsSelector;

        /// <summary>
        /// Filled by BuildRepairHelp to order those groups by level, highest first.
        /// </summary>
        public static System.Func<System.Linq.IGrouping<ZX.ZXEntityDefaultParams, ZX.Entities.Structure>, int> StructureLevelGroupKey;

        public static System.Action<DXVision.GUI.DXButton> CancelButtonAction;

        public static System.Action<DXVision.DXObject> ObjectResetAction;

        /// <summary>
        /// Building filters, params selectors and supply selectors come in numbered sets, one per
        /// resource. BuildWoodHelp fills BuildingParamsSelector and BuildingWoodSupplySelector from
        /// the wood set.
        /// </summary>
        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector;

        public static System.Func<ZX.Entities.Building, int> BuildingWoodSupplySelector;

        public static System.Func<ZX.Entities.Human, bool> HumanPlayerFilter;

        /// <summary>
        /// Filled by BuildWoodHelp to sum wood generation over player humans.
        /// </summary>
        public static System.Func<ZX.Entities.Human, int> HumanWoodGenSelector;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter2;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector2;

        public static System.Func<ZX.Entities.Building, int> BuildingStoneSupplySelector;

        public static System.Func<ZX.Entities.Human, bool> HumanPlayerFilter2;

        public static System.Func<ZX.Entities.Human, int> HumanStoneGenSelector;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter3;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector3;

        public static System.Func<ZX.Entities.Building, int> BuildingIronSupplySelector;

        public static System.Func<ZX.Entities.Human, bool> HumanPlayerFilter3;

        public static System.Func<ZX.Entities.Human, int> HumanIronGenSelector;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter4;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector4;

        public static System.Func<ZX.Entities.Building, int> BuildingOilSupplySelector;

        public static System.Func<ZX.Entities.Human, bool> HumanPlayerFilter4;

        public static System.Func<ZX.Entities.Human, int> HumanOilGenSelector;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter5;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector5;

        public static System.Func<ZX.Entities.Building, int> BuildingGoldSupplySelector;

        public static System.Func<ZX.Entities.Building, int> BuildingEnergySupplySelector;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter6;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector6;

        public static System.Func<ZX.Entities.Building, int> BuildingFoodSupplySelector;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter7;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector7;

        public static System.Func<ZX.Entities.Building, int> BuildingEnergySupplySelector2;

        public static System.Func<ZX.Entities.Building, bool> BuildingEnabledFilter8;

        public static System.Func<ZX.Entities.Building, ZX.ZXEntityDefaultParams> BuildingParamsSelector8;

        public static System.Func<ZX.Entities.Building, int> BuildingWorkersSupplySelector;

        public static System.Func<ZX.Entities.ZXEntity, bool> EntityEnabledFilter;

        public static System.Func<ZX.Entities.ZXEntity, ZX.ZXEntityDefaultParams> EntityParamsSelector;

        /// <summary>
        /// Filled inside HasNoFinishingClips the first time it runs against an object that has an
        /// animation.
        /// </summary>
        public static System.Func<DXVision.DXClip, bool> ClipRemoveWhenFinishedFilter;

        public static System.Predicate<ZX.OSalvableObject> SalvablePredicate;

        public static System.Func<DXVision.DXObject, bool> ObjectAnimationFilter;

        public static System.Func<DXVision.DXObject, DXVision.DXImage> ObjectImageSelector;

        public static System.Action<DXVision.DXImage> ImageResetAction;

        public static System.Predicate<string> StringNotInPerksPredicate;

        public static System.Predicate<string> StringNotInResearchPredicate;

        public static System.Func<System.Collections.Generic.KeyValuePair<ZX.Entities.ZXEntity, int>, ZX.Entities.ZXEntity> KeyValueEntityKeySelector;

        public static System.Func<System.Collections.Generic.KeyValuePair<ZX.Entities.ZXEntity, int>, int> KeyValueLevelSelector;

        public static System.Func<ZX.ZXResearch, System.Collections.Generic.IEnumerable<DXVision.DXEntityTemplate>> ResearchExtraEntitiesSelector;

        public static System.Func<System.Collections.Generic.KeyValuePair<ZX.Entities.ZXEntity, int>, int> KeyValueLevelSelector2;

        public static System.Func<System.Drawing.Point, bool> PointCellFilter;

        public static System.Func<ZX.Entities.Zombie, DXVision.DXEntityTemplate> ZombieTemplateSelector;

        public static System.Func<ZX.Entities.Structure, bool> StructureDamagedFilter;

        public static System.Func<ZX.Entities.Structure, int> StructureLevelSelector;

        public static System.Func<ZX.Entities.CommandCenter, bool> CommandCenterPlayerFilter;

        public static System.Func<ZX.Entities.Unit, bool> UnitPlayerFilter;

        public static System.Func<ZX.Entities.Building, bool> BuildingPlayerFilter;

        public static System.Action ResetOnceAction;

        public static System.Func<ZX.Entities.Unit, bool> UnitPlayerFilter2;

        public static System.Func<ZX.GameSystems.ZXLevelEvent, bool> LevelEventSwarmFilter;

        public static System.Func<ZX.GameSystems.ZXLevelEvent, bool> LevelEventCountdownFilter;

        public static System.Func<ZX.GameSystems.ZXLevelEvent, bool> LevelEventFilter3;

        public static System.Func<DXVision.DXEntity, bool> EntityMinimapFilter;

        public static System.Func<DXVision.DXEntity, bool> EntityTemplateFilter;

        public static System.Func<DXVision.DXEntity, bool> EntityNameFilter;

        public static System.Func<DXVision.DXEntity, bool> EntityNameFilter2;

        public static System.Func<ZX.ZXMiniMapIndicator, bool> MiniMapIndicatorSwarmFilter;

        /// <summary>
        /// Filled by SpawnDwellingComponent to keep only dwellings whose area is not visible.
        /// </summary>
        public static System.Func<ZX.Entities.Dwelling, bool> DwellingHiddenFilter;

        /// <summary>
        /// Filled by ScheduleDwellingSpawn and handed to the delayed task runner.
        /// </summary>
        public static System.Action SpawnDelayAction;

        public static System.Action ResetAction2;

        public static System.Action ResetAction3;

        public static System.Action ResetAction4;

        public static System.Predicate<ZX.OSalvableObject> SalvablePredicate2;

        public static System.Func<DXVision.DXObject, bool> ObjectFilterA;

        public static System.Func<DXVision.DXObject, bool> ObjectFilterB;

        public static System.Func<DXVision.DXObject, bool> ObjectFilterC;

        public static System.Func<DXVision.DXObject, bool> ObjectFilterD;

        public static System.Func<DXVision.DXObject, bool> ObjectFilterE;

        public static System.Func<DXVision.DXObject, bool> ObjectFilterF;

        public static System.Func<DXVision.DXEntity, float> EntityFloatSelector;

        public static System.Func<DXVision.DXEntity, float> EntityFloatSelector2;

        public static System.Func<ZX.GameSystems.ZXLevelEvent, bool> LevelEventFilter4;

        public static System.Func<ZX.GameSystems.ZXLevelEvent, int> LevelEventIntSelector;

        public static System.Func<ZX.Entities.ZXEntity, bool> EntityFilter2;

        public static System.Func<ZX.GameSystems.ZXLevelEvent, bool> LevelEventFilter5;

        public static System.Func<ZX.Components.CSelectable, DXVision.DXEntity> SelectableEntitySelector;

        public static System.Func<ZX.Components.CSelectable, ZX.Entities.ZXEntity> SelectableZXEntitySelector;

        public static System.Predicate<ZX.Entities.ZXEntity> ZXEntityPredicate;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter;

        public static System.Func<ZX.Entities.ZXEntity, int> ZXEntityLevelSelector;

        public static System.Func<ZX.Entities.HumanArmyUnit, System.ValueTuple<ZX.Entities.HumanArmyUnit, int>> ArmyUnitTupleSelector;

        public static System.Func<DXVision.DXEntity, bool> EntityFilter3;

        public static System.Comparison<System.ValueTuple<ZX.Entities.HumanArmyUnit, int>> ArmyTupleComparison;

        public static System.Action<DXVision.DXObject> ObjectAction1;

        public static System.Action<DXVision.DXObject> ObjectAction2;

        public static System.Action<DXVision.DXObject> ObjectAction3;

        public static System.Action<DXVision.DXObject> ObjectAction4;

        /// <summary>
        /// Filled by SelectAllOfSameType with IsPlayerUnit.
        /// </summary>
        public static System.Func<DXVision.DXEntity, bool> PlayerUnitFilter;

        public static System.Action<DXVision.GUI.DXButton> ButtonAction1;

        public static System.Action<DXVision.GUI.DXButton> ButtonAction2;

        public static System.Action<DXVision.GUI.DXButton> ButtonAction3;

        public static System.Action<DXVision.GUI.DXButton> ButtonAction4;

        /// <summary>
        /// Filled by SaveAndExitToMenu and passed to SaveGame.
        /// </summary>
        public static System.Action ExitToMenuAction;

        public static System.Action<DXVision.GUI.DXButton> ButtonAction5;

        public static System.Action<DXVision.GUI.DXButton> ButtonAction6;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter2;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter3;

        public static System.Action ReloadAction;

        public static System.Func<ZX.Entities.ZXEntity, ZX.Components.CSelectable> ZXEntityToSelectable;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter4;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter5;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter6;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter7;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter8;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter9;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter10;

        public static System.Func<ZX.Components.CSelectable, System.Type> SelectableTypeSelector;

        public static System.Func<System.Type, System.Type> TypeIdentitySelector;

        public static System.Func<DXVision.DXEntity, System.Drawing.PointF> EntityPointSelector;

        public static System.Func<ZX.Components.CSelectable, bool> SelectableFilter11;

        public static System.Func<ZX.Components.CSelectable, DXVision.DXEntity> SelectableEntitySelector2;

        public static System.Action<DXVision.DXObject> ObjectAction5;

        public static System.Action<DXVision.DXObject> ObjectAction6;

        /// <summary>
        /// Filled by CompleteCampaignOrLoad and passed to the campaign stats screen.
        /// </summary>
        public static System.Action RestartCampaignIntroAction;

        public static System.Action CompleteCampaignOrLoadAction;

        public static System.Action ActionC;

        public static System.Action ActionD;

        public static System.Action ActionE;

        public static System.Action ActionF;

        public static System.Action ActionG;

        /// <summary>
        /// Filled by ShowDialogThenReset and passed to ReturnToMainMenu.
        /// </summary>
        public static System.Action ClearBlurAnimationAction;

        public static System.Action<DXVision.GUI.DXButton> ButtonActionI;

        public static System.Action<bool> BoolAction1;

        public static System.Action<bool> BoolAction2;

        /// <summary>
        /// The only target object for all cached delegates. None of the shown methods read instance
        /// fields, so one shared object serves every caller.
        /// </summary>
        public static readonly SelectionController.DelegateCache Instance = new SelectionController.DelegateCache();

        internal bool HasSalvableComponent(DXVision.DXEntity a)
        {
            return a.HasComponent<ZX.Components.CSalvable>();
        }

        internal ulong GetEntityId(DXVision.DXEntity a)
        {
            return a.ID;
        }

        /// <summary>
        /// Flips the global pause flag, then refreshes the level state so it sees the new value,
        /// then plays the matching sound. Swapping the first two steps would refresh against the
        /// old flag.
        /// </summary>
        internal void TogglePause(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().Paused = !GameMain.GetInstance().Paused;
            ZX.ZXLevelState.GetCurrent().RefreshPauseState();
            SoundManager.Instance.PlayPauseStateSound();
        }

        internal void OpenMayorSlots(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ShowMayorSlots();
        }

        internal ZX.ZXEntityDefaultParams GetStructureParams(ZX.Entities.Structure a)
        {
            return a.GetDefaultParams();
        }

        /// <summary>
        /// The key that orders repair help groups in descending order, so groups with a higher
        /// Level come first.
        /// </summary>
        internal int GetGroupLevel(System.Linq.IGrouping<ZX.ZXEntityDefaultParams, ZX.Entities.Structure> a)
        {
            return a.Key.Level;
        }

        /// <summary>
        /// Deselects only the first object in SelectedObjects and leaves any others selected. If
        /// nothing is selected, it returns without doing anything.
        /// </summary>
        internal void ClearFirstSelection(DXVision.GUI.DXButton a)
        {
            ZX.Components.CSelectable b = ZX.Components.CSelectable.SelectedObjects.FirstOrDefault();
            if (b == null)
            {
                return;
            }

            b.Selected = false;
        }

        /// <summary>
        /// 1f restores normal contrast, undoing the 1.5f set by the SetContrastHigh methods.
        /// </summary>
        internal void ResetContrast(DXObject a)
        {
            a.Contrast = 1f;
        }

        internal ZX.ZXEntityDefaultParams GetBuildingParams(ZX.Entities.Building a)
        {
            return a.GetDefaultParams();
        }

        internal int GetBuildingWoodSupply(ZX.Entities.Building a)
        {
            return a.TotalWoodSupply;
        }

        /// <summary>
        /// Reads the value from the human's default params, not from per-instance state, so humans
        /// sharing the same params each add the same wood generation.
        /// </summary>
        internal int GetHumanWoodGen(ZX.Entities.Human a)
        {
            return a.GetDefaultParams().WoodGen;
        }

        internal bool IsBuildingEnabled(ZX.Entities.Building a)
        {
            return a.Enabled;
        }

        /// <summary>
        /// This check and its numbered copies count a human only when its Team is Player. Friendly
        /// or neutral humans do not count.
        /// </summary>
        internal bool IsHumanPlayer(ZX.Entities.Human a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        internal int GetHumanStoneGen(ZX.Entities.Human a)
        {
            return a.GetDefaultParams().StoneGen;
        }

        internal bool IsBuildingEnabled2(ZX.Entities.Building a)
        {
            return a.Enabled;
        }

        internal ZX.ZXEntityDefaultParams GetBuildingParams2(ZX.Entities.Building a)
        {
            return a.GetDefaultParams();
        }

        internal bool IsHumanPlayer2(ZX.Entities.Human a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        internal bool IsBuildingEnabled3(ZX.Entities.Building a)
        {
            return a.Enabled;
        }

        internal int GetBuildingOilSupply(ZX.Entities.Building a)
        {
            return a.TotalOilSupply;
        }

        internal bool IsHumanPlayer3(ZX.Entities.Human a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        internal int GetHumanOilGen(ZX.Entities.Human a)
        {
            return a.GetDefaultParams().OilGen;
        }

        internal bool IsBuildingEnabled4(ZX.Entities.Building a)
        {
            return a.Enabled;
        }

        internal ZX.ZXEntityDefaultParams GetBuildingParams3(ZX.Entities.Building a)
        {
            return a.GetDefaultParams();
        }

        internal int GetBuildingGoldSupply(ZX.Entities.Building a)
        {
            return a.TotalGoldSupply;
        }

        internal bool IsBuildingEnabled5(ZX.Entities.Building a)
        {
            return a.Enabled;
        }

        internal ZX.ZXEntityDefaultParams GetBuildingParams4(ZX.Entities.Building a)
        {
            return a.GetDefaultParams();
        }

        internal int GetBuildingFoodSupply(ZX.Entities.Building a)
        {
            return a.TotalFoodSupply;
        }

        internal ZX.ZXEntityDefaultParams GetBuildingParams5(ZX.Entities.Building a)
        {
            return a.GetDefaultParams();
        }

        internal int GetBuildingEnergySupply(ZX.Entities.Building a)
        {
            return a.TotalEnergySupply;
        }

        internal ZX.ZXEntityDefaultParams GetBuildingParams6(ZX.Entities.Building a)
        {
            return a.GetDefaultParams();
        }

        internal int GetBuildingWorkersSupply(ZX.Entities.Building a)
        {
            return a.TotalWorkersSupply;
        }

        internal ZX.ZXEntityDefaultParams GetEntityParams(ZX.Entities.ZXEntity a)
        {
            return a.GetDefaultParams();
        }

        /// <summary>
        /// Returns true when the object has no animation at all, or when none of its clips is
        /// flagged to remove the object when it finishes. For example, three clips with one flagged
        /// give false.
        /// </summary>
        internal bool HasNoFinishingClips(ZX.OSalvableObject a)
        {
            DXVision.DXAnimation b = a.Animation;
            if (b == null)
            {
                return true;
            }
            // The filter field is filled lazily here, so the first call against an object with an
            // animation builds the delegate and later calls reuse it.
            return !System.Linq.Enumerable.Any(b.Clips, ClipRemoveWhenFinishedFilter ?? (ClipRemoveWhenFinishedFilter = Instance.RemovesWhenFinished));
        }

        internal bool RemovesWhenFinished(DXVision.DXClip a)
        {
            return a.RemoveObjectWhenFinished;
        }

        internal DXVision.DXImage GetObjectImage(DXVision.DXObject a)
        {
            return a.Image;
        }

        internal bool IsNotPerk(string a)
        {
            return !ZX.ZXHeroPerk.perksById.ContainsKey(a);
        }

        /// <summary>
        /// True for any string that is not a key in the research table, mirroring IsNotPerk for the
        /// perk table.
        /// </summary>
        internal bool IsNotResearch(string a)
        {
            return !ZX.ZXResearch.ResearchById.ContainsKey(a);
        }

        internal ZX.Entities.ZXEntity GetEntityFromKeyValue(System.Collections.Generic.KeyValuePair<ZX.Entities.ZXEntity, int> a)
        {
            return a.Key;
        }

        internal System.Collections.Generic.IEnumerable<DXVision.DXEntityTemplate> GetResearchExtraEntities(ZX.ZXResearch a)
        {
            return a.ExtraEntitiesOnStart;
        }

        /// <summary>
        /// Every test must pass, in order: Player team, a life component, damaged, repairable by
        /// params, not under construction and not already being repaired. Short-circuiting means
        /// GetLife is checked for null before IsDamaged is read. A damaged player structure that is
        /// already being repaired gives false.
        /// </summary>
        internal bool IsRepairableStructure(ZX.Entities.Structure a)
        {
            return a.Team == ZX.ZXTeamType.Player && a.GetLife() != null && a.GetLife().IsDamaged && a.GetDefaultParams().CanBeRepaired && !a.IsBeingBuilt && !a.IsBeingRepaired;
        }

        internal int GetStructureLevel(ZX.Entities.Structure a)
        {
            return a.GetDefaultParams().Level;
        }

        internal bool IsCommandCenterPlayer(ZX.Entities.CommandCenter a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        internal bool IsUnitPlayer(ZX.Entities.Unit a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        internal bool IsBuildingPlayer(ZX.Entities.Building a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        /// <summary>
        /// Picks one random file from the Music category list, narrowed by a looked-up string, and
        /// plays it in that category.
        /// </summary>
        internal void PlayMusic()
        {
            SoundManager.Instance.PlayRandomSoundFromList(ZX.ZXSoundCategory.Music, SoundManager.GetSoundFiles(ZX.ZXSoundCategory.Music, StringTable.Lookup(-474417199)));
        }

        internal bool IsUnitPlayer2(ZX.Entities.Unit a)
        {
            return a.Team == ZX.ZXTeamType.Player;
        }

        /// <summary>
        /// Needs both conditions: the event has fired at least once and is marked as the final
        /// swarm. An untriggered final swarm gives false.
        /// </summary>
        internal bool IsTriggeredFinalSwarm(ZX.GameSystems.ZXLevelEvent a)
        {
            return a.NTimesTriggered > 0 && a.FinalSwarm;
        }

        internal bool IsTriggeredCountdown(ZX.GameSystems.ZXLevelEvent a)
        {
            return a.NTimesTriggered > 0 && a.ShowCountdown;
        }

        /// <summary>
        /// Template is tested for null first, so an entity without a template gives false instead
        /// of failing. ZXEntity instances are excluded even when their template says to show them
        /// on the minimap.
        /// </summary>
        internal bool IsMiniMapEntity(DXVision.DXEntity a)
        {
            return a.Template != null && !(a is ZX.Entities.ZXEntity) && a.Template.ShowOnMiniMap;
        }

        /// <summary>
        /// Rejects an entity either because its template name contains the looked-up substring or
        /// because it is a Cliff. Either match alone is enough to exclude it.
        /// </summary>
        internal bool IsNotCliff(DXVision.DXEntity a)
        {
            return !a.TemplateName.Contains(StringTable.Lookup(-474417215)) && !(a is ZX.Cliff);
        }

        /// <summary>
        /// Passes only when the template name contains neither looked-up substring.
        /// </summary>
        internal bool IsNotSpecialTemplate(DXVision.DXEntity a)
        {
            return !a.TemplateName.Contains(StringTable.Lookup(-474417203)) && !a.TemplateName.Contains(StringTable.Lookup(-474417153));
        }

        internal bool IsSwarmIndicator(ZX.ZXMiniMapIndicator a)
        {
            return a is ZX.ZXMiniMapIndicatorInfectedSwarn;
        }

        /// <summary>
        /// Queues SpawnDwellingComponent to run once after a delay of 30000 in the task helper's
        /// units, through the cached delegate.
        /// </summary>
        internal void ScheduleDwellingSpawn()
        {
            DXVision.DXHelper_Task.ExecuteWithDelay(30000, SpawnDelayAction ?? (SpawnDelayAction = Instance.SpawnDwellingComponent));
        }

        /// <summary>
        /// Picks a random dwelling whose area is not visible and adds a component created from a
        /// type name found in the string table. If no dwelling is returned, the `?.` skips the add.
        /// </summary>
        internal void SpawnDwellingComponent()
        {
            try
            {
                // Type.GetType returns null for an unknown name, and Activator.CreateInstance then
                // throws. That exception, like any other here, is swallowed, so the spawn quietly
                // does nothing.
                DXVision.DXLinq.RandomElement(System.Linq.Enumerable.Where(GameMain.GetInstance().EntitiesOfType<ZX.Entities.Dwelling>(), DwellingHiddenFilter ?? (DwellingHiddenFilter = Instance.IsDwellingHidden)))?.AddComponent((DXVision.DXComponent)System.Activator.CreateInstance(System.Type.GetType(StringTable.Lookup(-474417169))));
            }
            catch
            {
            }
        }

        internal bool IsDwellingHidden(ZX.Entities.Dwelling a)
        {
            return !a.SceneObject.IsPixelAreaVisible;
        }

        internal void OpenMayorElection()
        {
            GameMain.GetInstance().ShowMayorElection();
        }

        /// <summary>
        /// Drops project clips. The `!= true` comparison lets objects with no Entity pass, as well
        /// as objects whose entity is not inside a building.
        /// </summary>
        internal bool IsNotProjectClipOutsideBuilding(DXObject a)
        {
            return !(a is DXVision.DXObject_ProjectClip) && a.Entity?.HasComponent<ZX.Components.CInsideBuilding>() != true;
        }

        /// <summary>
        /// A parent counts only when it belongs to a pickable item and its opacity is above 0.3. An
        /// opacity of exactly 0.3 fails, so a faded parent does not make its child pickable.
        /// </summary>
        internal bool IsPickableOrUnit(DXObject a)
        {
            return a.Entity is ZX.Entities.PickableItem || a.Tag is ZX.Entities.Unit || (a.Parent != null && a.Parent.Entity is ZX.Entities.PickableItem && a.Parent.Opacity > 0.3f);
        }

        /// <summary>
        /// Looks for the unit in order: the object's own Entity, then its Tag, then its parent's
        /// entity when that parent is more than 0.3 opaque. The first match wins, and the unit must
        /// also be alive.
        /// </summary>
        internal bool IsAliveUnitFromObject(DXObject a)
        {
            ZX.Entities.Unit b = a.Entity as ZX.Entities.Unit;
            if (b == null)
            {
                b = a.Tag as ZX.Entities.Unit;
            }

            if (b == null && a.Parent != null && a.Parent.Entity is ZX.Entities.Unit && a.Parent.Opacity > 0.3f)
            {
                b = a.Parent.Entity as ZX.Entities.Unit;
            }

            if (b == null)
            {
                return false;
            }
            // Reads GetLife() without a null check, so any unit found must carry a life component.
            if (!b.GetLife().IsAlive)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs the countdown shown, the next-swarm flag set, the event unfinished and its current
        /// day not below ColonyDays. For example, event day 5 with ColonyDays 5 passes, while day 4
        /// fails.
        /// </summary>
        internal bool IsUpcomingSwarm(ZX.GameSystems.ZXLevelEvent a)
        {
            return a.ShowCountdown && a.ShowAsNextSwarm && !a.Finished && !(a.GetCurrentDay() < ZX.ZXLevelState.GetCurrent().ColonyDays);
        }

        internal int GetEventDays(ZX.GameSystems.ZXLevelEvent a)
        {
            return a.GetCurrentDay();
        }

        /// <summary>
        /// A null Key gives false before any parsing. Otherwise the Key string is parsed as a
        /// DXKeys name, ignoring case, and a name that matches no DXKeys member makes Enum.Parse
        /// throw.
        /// </summary>
        internal bool IsHotkeyPressed(ZX.Entities.ZXEntity a)
        {
            return a.GetDefaultParams().Key != null && DXVision.DXInputState.Current.IsKeyPressed((DXKeys)System.Enum.Parse(typeof(DXKeys), a.GetDefaultParams().Key, true), false);
        }

        internal bool IsFinalSwarm(ZX.GameSystems.ZXLevelEvent a)
        {
            return a.FinalSwarm;
        }

        internal DXEntity GetSelectableEntity(CSelectable a)
        {
            return a.Entity;
        }

        /// <summary>
        /// Returns true for null or disposed entities, for entities without a live life component,
        /// and for those with no selectable. Only a living entity with a selectable is judged by
        /// its Enabled flag, giving true when that flag is off.
        /// </summary>
        internal bool IsInactive(ZX.Entities.ZXEntity a)
        {
            if (a != null && !a.Disposed)
            {
                if (a.GetLife()?.IsAlive == true && a.GetSelectable() != null)
                {
                    return !a.GetSelectable().Enabled;
                }
            }

            return true;
        }

        internal int GetEntityLevel(ZX.Entities.ZXEntity a)
        {
            return a.GetDefaultParams().Level;
        }

        /// <summary>
        /// Starts every army unit with 0 in the int slot of its tuple, the tuple shape that
        /// ArmyTupleComparison orders.
        /// </summary>
        internal System.ValueTuple<ZX.Entities.HumanArmyUnit, int> CreateArmyTuple(ZX.Entities.HumanArmyUnit a)
        {
            return new System.ValueTuple<ZX.Entities.HumanArmyUnit, int>(a, 0);
        }

        /// <summary>
        /// Sets contrast to 1.5f, the raised level that the matching ResetContrast methods return
        /// to 1f.
        /// </summary>
        internal void SetContrastHigh(DXObject a)
        {
            a.Contrast = 1.5f;
        }

        internal void ResetContrast2(DXObject a)
        {
            a.Contrast = 1f;
        }

        internal void SetContrastHigh2(DXObject a)
        {
            a.Contrast = 1.5f;
        }

        internal void ResetContrast3(DXObject a)
        {
            a.Contrast = 1f;
        }

        /// <summary>
        /// Casts to Unit before reading Team, so only Unit entities may be passed in.
        /// </summary>
        internal bool IsPlayerUnit(DXEntity a)
        {
            return (a as ZX.Entities.Unit).Team == ZX.ZXTeamType.Player;
        }

        internal void OpenSaveDialog(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ShowSaveDialog(null, null);
        }

        internal void OpenLoadDialog(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ShowLoadDialog(null, null);
        }

        internal void OpenOptionsMenu(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ShowOptionsMenu();
        }

        internal void OpenHelpWindow(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ShowHelpWindow();
        }

        /// <summary>
        /// ExitToMenu is handed to SaveGame through the cached delegate instead of being called
        /// here, so leaving for the menu is left to the save call.
        /// </summary>
        internal void SaveAndExitToMenu(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().SaveGame(ZX.ZXGameState.GetCurrent().Name, ExitToMenuAction ?? (ExitToMenuAction = Instance.ExitToMenu), true, true);
        }

        internal void ExitToMenu()
        {
            GameMain.GetInstance().ReturnToMainMenu(null, true);
        }

        internal void ExitToMenuConfirm(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ReturnToMainMenu(null, true);
        }

        /// <summary>
        /// Non-ZXEntity entities give false, so this is the checked form of IsPlayerZXEntity.
        /// </summary>
        internal bool IsPlayerEntity(CSelectable a)
        {
            ZXEntity b = a.Entity as ZXEntity;
            if (b == null)
            {
                return false;
            }

            return b.Team == ZXTeamType.Player;
        }

        internal void PlayInterfaceSound()
        {
            SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.ClickSound(), false);
        }

        internal bool HasEntity(CSelectable a)
        {
            return a.Entity != null;
        }

        internal bool IsPlayerUnitSelectable(CSelectable a)
        {
            return (a.Entity is Unit && (a.Entity as Unit).Team == ZXTeamType.Player);
        }

        /// <summary>
        /// Unlike IsPlayerEntity, this casts without a type test, so the selectable's Entity must
        /// be a ZXEntity.
        /// </summary>
        internal bool IsPlayerZXEntity(CSelectable a)
        {
            return (a.Entity as ZXEntity).Team == ZXTeamType.Player;
        }

        /// <summary>
        /// This check and the two after it test Relation, not Team. Each gives false for any entity
        /// that is not a ZXEntity.
        /// </summary>
        internal bool IsFriendly(CSelectable a)
        {
            return a.Entity is ZXEntity && (a.Entity as ZXEntity).Relation == ZXRelationshipType.Friend;
        }

        internal bool IsNeutral(CSelectable a)
        {
            return a.Entity is ZXEntity && (a.Entity as ZXEntity).Relation == ZXRelationshipType.Neutral;
        }

        internal bool IsEnemy(CSelectable a)
        {
            return a.Entity is ZXEntity && (a.Entity as ZXEntity).Relation == ZXRelationshipType.Enemy;
        }

        /// <summary>
        /// Requires a ZXEntity behind the selectable, like IsPlayerZXEntity.
        /// </summary>
        internal bool IsVeteran(CSelectable a)
        {
            return (a.Entity as ZXEntity).IsVeteran;
        }

        /// <summary>
        /// Returns its argument unchanged, matching TypeIdentitySelector's Type-to-Type shape.
        /// </summary>
        internal System.Type IdentityType(System.Type a)
        {
            return a;
        }

        /// <summary>
        /// Requires both components. An entity that can move but takes no commands gives false.
        /// </summary>
        internal bool HasMovableCommandable(CSelectable a)
        {
            return a.Entity.HasComponent<CMovable>() && a.Entity.HasComponent<CCommandable>();
        }

        internal void SetContrastHigh3(DXObject a)
        {
            a.Contrast = 1.5f;
        }

        internal void ResetContrast4(DXObject a)
        {
            a.Contrast = 1f;
        }

        /// <summary>
        /// A finished campaign plays a celebration and shows the stats screen, which restarts the
        /// campaign intro; otherwise the bridge action runs.
        /// </summary>
        internal void CompleteCampaignOrLoad()
        {
            if (ZXCampaignState.CurrentCampaignState().Completed)
            {
                SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Celebration);
                // The stats screen receives RestartCampaignIntro through the cached field, so the
                // intro restart is handed to that screen.
                CampaignMapScreen.ShowCampaignStats(RestartCampaignIntroAction ?? (RestartCampaignIntroAction = Instance.RestartCampaignIntro));
            }
            else
            {
                GameMain.GetInstance().InvokeBridgeAction(true, null);
            }
        }

        internal void RestartCampaignIntro()
        {
            // The level state is cleared once the level is unloaded (its unload reads it) and before
            // saving, so the save holds no level in progress.
            GameMain.GetInstance().StartCampaignIntro(() =>
            {
                ZX.ZXGameState.GetCurrent().LevelState = null;
                GameMain.GetInstance().SaveGame(ZX.ZXGameState.GetCurrent().Name, null, false, false);
            });
        }

        /// <summary>
        /// Sets the game-wide input flag, so input is turned back on for the whole game and not for
        /// a single control.
        /// </summary>
        internal void EnableInput()
        {
            DXVision.DXGame.Current.InputEnabled = true;
        }

        /// <summary>
        /// Returns to the main menu and passes ClearBlurAnimation as the callback. Clearing the
        /// static blur animation is therefore left to ReturnToMainMenu.
        /// </summary>
        internal void ShowDialogThenReset(DXVision.GUI.DXButton a)
        {
            GameMain.GetInstance().ReturnToMainMenu(ClearBlurAnimationAction ?? (ClearBlurAnimationAction = Instance.ClearBlurAnimation), true);
        }

        internal void ClearBlurAnimation()
        {
            // The field is static, so clearing it affects every SelectionController.
            SelectionController.blurAnimation = null;
        }

        internal void OnScoreUploaded(bool a)
        {
        }
        
    }

    private sealed partial class LevelLoadContext
    {
        /// <summary>
        /// AddStartingUnitTypes casts this level's Extension to ZXLevelExtension, so a level with
        /// another extension type fails there.
        /// </summary>
        public DXVision.DXLevel Level;

        /// <summary>
        /// The controller whose members every handler here forwards to. It must be set before any
        /// of them runs.
        /// </summary>
        public SelectionController Owner;

        public LevelLoadContext()
        {
        }

        /// <summary>
        /// Preloads the four templates only for Exterior levels. Other level types preload nothing
        /// here.
        /// </summary>
        internal void AddStartingUnitTypes()
        {
            if (((ZXLevelExtension) Level.Extension).LevelType == ZXTypeOfLevel.Exterior)
            {
                Owner.PreloadTemplates<ZX.Entities.Worker_A>();
                Owner.PreloadTemplates<ZX.Entities.Worker_B>();
                Owner.PreloadTemplates<ZX.Entities.Sniper>();
                Owner.PreloadTemplates<ZX.Entities.Fire>();
            }
        }

        internal void RefreshMinimapImage()
        {
            Owner.RefreshMinimap();
        }

        internal void OnCommandCenterButtonPressed(DXVision.GUI.DXButton a)
        {
            Owner.FocusCommandCenter();
        }

        internal void OnMissionInfoButtonPressed(DXVision.GUI.DXButton a)
        {
            // Stops the mission button's first child animation and restores normal contrast before
            // marking the mission info as displayed and closing it.
            System.Linq.Enumerable.First(Owner.missionOrMayorsButton.Children)
                .Animation.Clear();
            System.Linq.Enumerable.First(Owner.missionOrMayorsButton.Children)
                .Contrast = 1f;
            ZXMissionState.GetCurrentMissionState()
                .MissionInfoDisplayed = true;
            CampaignMapScreen.ShowCurrentMissionWindow();
        }

        internal void OnMenuButtonPressed(DXVision.GUI.DXButton a)
        {
            Owner.ShowPauseMenu();
        }

        internal void OnRepairAllButtonPressed(DXVision.GUI.DXButton a)
        {
            Owner.RepairAllStructures();
        }

        /// <summary>
        /// Builds the repair tooltip. It shows a fixed message when the player has no structures,
        /// and otherwise one line per params group with its count and name. It adds an error text
        /// when none of those structures can be repaired right now.
        /// </summary>
        internal ZXHelp BuildRepairHelp()
        {
            ZXHelp help = new ZXHelp(ZXAlignment.MiddleLeft, GameComponentBase.LookupText(StringTable.Lookup(-474447582)), GameComponentBase.LookupText(StringTable.Lookup(-474417271)), null, null, null)
            {
                KeyboardCommand = ZXKeyboardCommand.RepairAll,
            };
            // ToList lets the count check and the grouping below walk one snapshot of
            // GetStructures instead of querying it twice.
            System.Collections.Generic.List<ZX.Entities.Structure> structures = Owner.GetStructures()
                .ToList();
            if (structures.Count == 0)
            {
                help.ExtraDescription = StringTable.Lookup(-474403737) + GameComponentBase.LookupText(StringTable.Lookup(-474417241)) + StringTable.Lookup(-474403729);
            }
            else
            {
                System.Text.StringBuilder lines = new System.Text.StringBuilder();
                // LINQ's OrderByDescending is stable, so groups with equal Level keep GroupBy's
                // first-seen order. For example, three structures sharing level 2 params and one
                // at level 3 give two lines, the level 3 group first with count 1.
                foreach (System.Linq.IGrouping<ZXEntityDefaultParams, ZX.Entities.Structure> group in System.Linq.Enumerable.OrderByDescending(System.Linq.Enumerable.GroupBy(structures, SelectionController.DelegateCache.StructureParamsSelector ?? (SelectionController.DelegateCache.StructureParamsSelector = SelectionController.DelegateCache.Instance.GetStructureParams)), SelectionController.DelegateCache.StructureLevelGroupKey ?? (SelectionController.DelegateCache.StructureLevelGroupKey = SelectionController.DelegateCache.Instance.GetGroupLevel)))
                {
                    DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417318), new object[]
                    {
                        group.Count(),
                        group.Key.Name
                    });
                }

                help.ExtraDescription = lines.ToString();
                // The error is set only when structures exist but none is repairable. With no
                // structures at all, only the fixed message shows and no error is set.
                if (!System.Linq.Enumerable.Any(Owner.GetRepairableStructures()))
                {
                    help.Error = GameComponentBase.LookupText(StringTable.Lookup(-474417334));
                }
            }

            // Both the repair and the wood tooltips anchor at the resources help placement.
            help.Place = Owner.HelpPlaceResources;
            return help;
        }

        internal void OnCancelCommandButtonPressed(DXVision.GUI.DXButton a)
        {
            Owner.ResetCommandState();
        }

        /// <summary>
        /// Builds the wood tooltip from enabled buildings grouped by params and from the wood
        /// generation of player humans. The combined net figure appears in both the title and the
        /// description.
        /// </summary>
        internal ZXHelp BuildWoodHelp()
        {
            int total;
            System.Text.StringBuilder lines = new System.Text.StringBuilder();
            total = 0;
            // Only enabled buildings are grouped, so disabled ones add neither lines nor supply.
            foreach (System.Linq.IGrouping<ZXEntityDefaultParams, ZX.Entities.Building> group in (from a in DXVision.DXGame.Current.EntitiesOfType<ZX.Entities.Building>()
                where a.Enabled
                select a).GroupBy(SelectionController.DelegateCache.BuildingParamsSelector ?? (SelectionController.DelegateCache.BuildingParamsSelector = SelectionController.DelegateCache.Instance.GetBuildingParams)))
            {
                int supply;
                ZXEntityDefaultParams definition = group.Key;
                int count = group.Count();
                // Sums the wood supply of every building in the group; a group whose total is zero
                // adds no line and nothing to the running total.
                supply = DXVision.DXLinq.SumFast(group, SelectionController.DelegateCache.BuildingWoodSupplySelector ?? (SelectionController.DelegateCache.BuildingWoodSupplySelector = SelectionController.DelegateCache.Instance.GetBuildingWoodSupply));
                if (supply != 0)
                {
                    // A group of one uses the format without a count. For example, three buildings
                    // supplying 6 in total use the other format, which carries the name, 3 and +6.
                    if (count == 1)
                    {
                        DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[]
                        {
                            definition.Name,
                            TextHelper.FormatPositiveSigned(supply)
                        });
                    }
                    else
                    {
                        DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[]
                        {
                            definition.Name,
                            count,
                            TextHelper.FormatPositiveSigned(supply)
                        });
                    }

                    // total builds up the net wood change per tick shown in the title, starting with
                    // building supply and adding human generation below.
                    total += supply;
                }
            }

            // Counts only humans on the Player team and sums the wood generation from their
            // default params.
            int fromHumans = DXVision.DXLinq.SumFast(DXVision.DXGame.Current.EntitiesOfType<ZX.Entities.Human>().Where(a => a.Team == ZX.ZXTeamType.Player),
                SelectionController.DelegateCache.HumanWoodGenSelector ?? (SelectionController.DelegateCache.HumanWoodGenSelector = SelectionController.DelegateCache.Instance.GetHumanWoodGen));
            // Human generation gets its own line only when it is non-zero, and only then changes
            // the total. Buildings +6 and humans +4 make a total of 10.
            if (fromHumans != 0)
            {
                total += fromHumans;
                DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, GameComponentBase.LookupText(StringTable.Lookup(-474417388)), new object[]
                {
                    TextHelper.FormatPositiveSigned(fromHumans)
                });
            }

            // The title shows the signed total, or nothing when it is zero. The description gives
            // the signed total with current and maximum wood, and the body is trimmed so no blank
            // line trails the last entry.
            return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474387207)) + StringTable.Lookup(-474387228) + TextHelper.FormatSignedOrEmpty(total), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417399)), DXVision.DXExtensions_Int.ToStringSigned(total), ZXLevelState.GetCurrent().Wood, ZXLevelState.GetCurrent().GetResourcesStorage()), lines.ToString()
                .Trim(new char[] {'\r', '\n'}), null, null, Owner.HelpPlaceResources);
        }
    }
}
