/*
 * Adds a separately drawn preview child and unit holding to defensive structures. On scene add,
 * the clip's child found by ID is moved onto the isometric grid with its own Z, and its area
 * within the clip is recorded. Each parallel scene update copies the main object's image
 * attributes onto it and recomputes its area after a move. The cursor reflects whether the
 * selection can enter, and a killed tower hands its slots to the killer and ejects everything.
 */
namespace ZX.Entities {
  using ZX.Components;
  using DXVision;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  
  internal abstract class Tower : DeffensiveStructure {
    /// <summary>
    /// Null when the clip lacks the child or after scene removal; EnumerateSceneObjects yields it
    /// even when null.
    /// </summary>
    private DXVision.DXObject previewObject;
    /// <summary>
    /// The child's area inside the clip, captured once at scene add and reused by
    /// UpdateSlotObjectArea.
    /// </summary>
    private RectangleF realChildArea;
    
    protected Tower() {
    }
    
    public override List<Type> DefaultComponents {
      get {
        List<Type> list = base.DefaultComponents;
        list.Add(typeof(CUnitsHolder));
        return list;
      }
    }
    
    public override float GetBaseFactor() {
      return 1.5f;
    }
    
    public override float SelectorAreaFactor {
      get {
        return 1.7f;
      }
    }
    
    public override System.Collections.Generic.IEnumerable<DXVision.DXObject> EnumerateSceneObjects() {
      yield return this.SceneObject;
      yield return this.previewObject;
    }
    
    public override void OnEnabledChanged(bool enabled) {
      base.OnEnabledChanged(enabled);
      if (!(this.previewObject == null)) {
        this.previewObject.State.CopyImageAttributes(this.SceneObject.State);
      }
    }
    
    protected override void OnSceneAdded() {
      base.OnSceneAdded();
      this.previewObject = ((DXVision.DXObject)(this.SceneObject as DXVision.DXObject_ProjectClip)).ObjectByID(StringTable.Lookup(-474373750));
      if (this.previewObject == null) {
        return;
      }
      this.previewObject.ChangeParent(DXVision.DXIsometricGridObject.Current);
      this.previewObject.Z = (DXVision.DXWorldGrid.GetZ(this.Position.Add(0f, 0f), this.GetBaseFactor()) + 3);
      this.previewObject.Tag = this;
      this.realChildArea = (this.SceneObject as DXVision.DXObject_ProjectClip).GetRealChildArea(this.previewObject);
      this.UpdateSlotObjectArea();
    }
    
    protected override void OnSceneRemoved() {
      base.OnSceneRemoved();
      if (this.previewObject != null) {
        this.previewObject.RemoveFromScene();
      }
      this.previewObject = null;
    }
    
    protected override void OnUpdateSceneObjectParallel() {
      if (this.previewObject == null) {
        return;
      }
      this.previewObject.State.CopyImageAttributes(this.SceneObject.State);
      // Area recomputation runs only when the position changed since the last update, or on every
      // update in the designer.
      if (DXVision.DXGame.IsInDesigner || (this.LastPosition != this.Position)) {
        this.UpdateSlotObjectArea();
        this.LastPosition = this.Position;
      }
    }
    
    public override void OnKilledBy(ZXEntity entity) {
      CUnitsHolder holder = this.GetComponent<CUnitsHolder>();
      (entity as Tower).GetComponent<CUnitsHolder>().Slots = holder.Slots.ToArray();
      // After the killer receives a new array built from these slots, each slot's entity here is
      // cleared before everything is ejected.
      for (int i = 0; (i < holder.Slots.Length); i = (i + 1)) {
        holder.Slots[i].Entity = null;
      }
      holder.EjectAll(true);
    }
    
    public void UpdateSlotObjectArea() {
      // Both callers in this class run this only after checking previewObject for null.
      this.previewObject.Area = DXVision.DXIsometricGridObject.Current.ObjectAreaToObjectArea(this.SceneObject, this.realChildArea, false);
    }
    
    public override ZXTypeOfCursor CursorType {
      get {
        try {
          List<CSelectable> list = CSelectable.SelectedObjects.ToList();
          // Enter is offered only for an enabled tower without a CBuildable component, when any
          // selected object can enter buildings or an extract-from-holder command is active.
          if (this.Enabled && (this.HasComponent<CBuildable>() == false)) {
            if (list.Any(a => a.Params.CanEnterInBuildings) || (SelectionController.GetInstance().activeCommand is ZX.Commands.ExtractFromUnitHolderSlot) || (SelectionController.GetInstance().activeCommand is ZX.Commands.ExtractAllUnitsFromHolder)) {
              return ZXTypeOfCursor.Enter;
            }
          }
          // Otherwise, a selection containing a unit where nothing can enter gets the Invalid
          // cursor.
          if (list.Count > 0) {
            if (list.Any(a => a.Entity is Unit)) {
              if (list.All(a => a.Params.CanEnterInBuildings == false)) {
                return ZXTypeOfCursor.Invalid;
              }
            }
          }
          return base.CursorType;
        } catch when (DXVision.DXGame.IsDebuggerAttached == false) {
        }
        // Reached only after a swallowed exception; the filter swallows only when no debugger is
        // attached, so under a debugger the exception propagates.
        return base.CursorType;
      }
    }
    
    public override Type SameBuildingType {
      get {
        // Returns the base Tower type, so every subclass reports the same building type.
        return typeof(Tower);
      }
    }
  }
}
