/*
 * Lets a building-like entity hold a few units inside it. Each slot holds a reference to one unit.
 * TryEnterBuilding takes a unit out of selection and physics, gives it a range bonus and places it
 * in a free slot. EjectEntity reverses those steps and moves the unit to an exit point. Every slot
 * access locks on the component. Body changes are queued on the physics world, and visual or
 * selection changes run at the start of the next frame. _RefreshPositions lays the occupants out
 * on a small grid over the holder. Units are ejected in place when the holder dies, and with a
 * forced exit position when the holder leaves the scene.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using DXVision;

using ZX.Commands;
using ZX.Entities;

namespace ZX.Components
{
    sealed class CUnitsHolder : ZXComponent
    {
        /// <summary>
        /// Fixed at four entries; every loop bounds its index by both NTotalSlots and this array's
        /// length, so the usable capacity is the smaller of the two.
        /// </summary>
        DXEntityRef [] slots = new DXEntityRef[4];

        public CUnitsHolder()
        {
        }

        public override string Description
        {
            get { return StringTable.Lookup(-474388682); }
        }

        public TTemplateConfiguration GetTemplateConfiguration() {  return TemplateConfiguration as TTemplateConfiguration; }

        public DXEntityRef[] Slots { get => slots; set => slots = value; }

        /// <summary>
        /// Lock is re-entrant for the same thread, so the nested locked calls between these members
        /// do not deadlock.
        /// </summary>
        protected override void OnReset()
        {
            base.OnReset();

            lock(this)
            {
                Array.Clear(slots, 0, slots.Length);
            }
        }

        protected override void OnEntityAttached()
        {
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            DXGame.Current.InvokeOnStartFrame(Entity_OnUpdate);
        }
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            // Remove all and make them visible
            EjectAll(true);
        }

        /// <summary>
        /// Returns null for an out-of-range index; otherwise converts the stored reference, which
        /// may itself hold no entity.
        /// </summary>
        public DXEntity GetSlotEntity(int n)
        {
            if (n < 0 || n >= slots.Length)
                return null;

            return slots[n];
        }

        /// <summary>
        /// Capacity comes from the holder's Params and may differ from the four-entry array; loops
        /// below check both.
        /// </summary>
        public int NTotalSlots
        {
            get
            {
                return Params.MaxUnitsInside;
            }
        }

        public int NSlotsUsed
        {
            get
            {
                lock (this)
                {
                    int nUsed = 0;

                    for (int i = 0; i < NTotalSlots; i++)
                    {
                        if (i >= 0 && i < slots.Length && slots[i].Entity != null)
                        {
                            nUsed++;
                        }
                    }

                    return nUsed;
                }
            }
        }
        public List<DXEntity> UnitsInside
        {
            get
            {
                List<DXEntity> collection = new List<DXEntity>();

                lock (this)
                {
                    for (int i = 0; i < NTotalSlots; i++)
                    {
                        if (i >= 0 && i < slots.Length && slots[i].Entity != null)
                        {
                            collection.Add(slots[i]);
                        }
                    }
                }

                return collection;
            }
        }
        /// <summary>
        /// Returns the lowest empty slot index within capacity, or -1 when full.
        /// </summary>
        public int FindFreeSlot()
        {
            lock (this)
            {
                for (int i = 0; i < NTotalSlots; i++)
                {
                    if (i >= 0 && i < slots.Length && slots[i].Entity == null)
                    {
                        return i;
                    }
                }

                return -1;
            }
        }
        public int IndexOfEntity(DXEntity entity)
        {
            lock (this)
            {
                for (int i = 0; i < NTotalSlots; i++)
                {
                    if (i >= 0 && i < slots.Length && slots[i].Entity == entity)
                    {
                        return i;
                    }
                }

                return -1;
            }
        }
        /// <summary>
        /// Entry is refused when either side is not a ZXEntity, the unit's params forbid entering,
        /// the holder is gone, no slot is free, or the unit has no CSelectable. Any exception also
        /// returns false, unless a debugger is attached, in which case the filter lets it
        /// propagate.
        /// </summary>
        public bool TryEnterBuilding(DXEntity entity)
        {
            lock (this)
            {
                try
                {
                    if (!(entity is ZXEntity) || !(this.Entity is ZXEntity) || !(entity as ZXEntity).GetDefaultParams().CanEnterInBuildings )
                    {
                        return false;
                    }

                    if (Entity == null || Entity.Disposed)
                    {
                        return false;
                    }

                    int freeSlot = FindFreeSlot();

                    if (freeSlot < 0)
                    {
                        return false;
                    }

                    CSelectable selectableComponent = entity.GetComponent<CSelectable>();

                    if (selectableComponent == null)
                    {
                        return false;
                    }

                    // If the entering unit was the only selected object, selection passes to the
                    // holder so the player keeps a selection.
                    if (selectableComponent.Selected && CSelectable.SelectedObjects.Count == 1)
                    {
                        selectableComponent.Selected = false;

                        // Select our holder
                        Entity.GetComponent<CSelectable>().Selected = true;
                    }
                    selectableComponent.Selected = false;
                    selectableComponent.SetHovered(false);
                    selectableComponent.Enabled = false;

                    SelectionController.GetInstance().MarkSelectionChanged();

                    (entity as ZXEntity).GetMovable().ClearTarget();
                    (entity as ZXEntity).GetCommandable().SetCurrentCommand(ZXCommand.FindFirstCommand<Hold>());

                    // The slot is filled before the body masks are updated and before the deferred
                    // body disposal runs, so those steps see the unit as inside.
                    slots[freeSlot] = entity;

                    entity.AddComponent<CInsideBuilding>();

                    (this.Entity as ZXEntity).UpdateBodyCategoryMask();
                    (entity as ZXEntity).UpdateBodyCategoryMask();

                    (entity as ZXEntity).RangeBonus = Params.RangeBonus;
                    (entity as ZXEntity).GetMapWatcher().ResizeWatchObject();

                    // Fade-in over 500 in the engine's animation units, with opacity going from 0
                    // to 1.
                    DXGame.Current.InvokeOnStartFrame(delegate
                    {
                        entity.SceneObject.Animation.Clips.Clear();
                        entity.SceneObject.Animation.NewClip().NewTransition(500).RangeOpacity = new DXRange<float?>(0, 1);
                    });

                    // The body is disposed on the physics world's side; afterwards, at the next
                    // frame start, the slot layout is reapplied and the unit's height is set to
                    // the holder's default height.
                    DXPhysicWorld.Invoke(delegate
                    {
                        if (entity != null)
                        {
                            entity.Body?.Dispose();

                            DXGame.Current.InvokeOnStartFrame(delegate
                            {
                                Entity_OnUpdate();
                                entity.H = (Entity as ZXEntity).GetDefaultParams().Height;
                            });
                        }
                    });

                    return true;
                }
                catch when (!DXGame.IsDebuggerAttached)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Silently ignores a missing array, an out-of-range index or an empty slot.
        /// </summary>
        public void EjectSlot(int n, bool force)
        {
            lock (this)
            {
                if (Slots == null)
                    return;

                if (n < 0 || n >= Slots.Length)
                    return;

                DXEntity entity = slots[n].Entity;

                if (entity == null)
                    return;

                EjectEntity(entity, force);
            }
        }
        protected override void OnMessage(DXMessage message)
        {
            // On the holder's death units are ejected without force, so they leave at the holder's
            // own position.
            if (message == ZXMessage.EntityDeadMessage)
            {
                EjectAll(false);
            }
        }
        /// <summary>
        /// Does nothing if the entity is not in a slot. Otherwise it clears the slot and undoes the
        /// entry effects: component, height, masks, commands, range bonus and physics. Exceptions
        /// are swallowed unless a debugger is attached.
        /// </summary>
        public void EjectEntity(DXEntity entity, bool force)
        {
            lock (this)
            {
                try
                {
                    int slot = IndexOfEntity(entity);

                    if (slot < 0)
                    {
                        return;
                    }

                    slots[slot] = (DXEntity)null;

                    entity.RemoveComponent<CInsideBuilding>();
                    entity.H = 0;
                    entity.LastH = 0;

                    (this.Entity as ZXEntity).UpdateBodyCategoryMask();
                    (entity as ZXEntity).UpdateBodyCategoryMask();

                    PointF newPointOut = Entity.Position;

                    // Force send the unit
                    if (force)
                    {
                        // A forced eject asks the world grid for an available position based on
                        // the holder's cell instead of reusing the holder's position.
                        newPointOut = DXWorldGrid.GetAvailablePosition(1, Entity.Cell, Entity.Cell.Add(0, 1));
                    }

                    // Repacks the remaining occupants before this unit is moved; the ejected unit
                    // is no longer in a slot, so it is not repositioned here.
                    _RefreshPositions();

                    // Shifts the unit by the distance from holder to exit point, keeping its seat
                    // offset. Example: holder X 10, unit X 10.15, exit X 12 gives 12.15.
                    entity.X = (entity.X + newPointOut.X - this.Entity.X);
                    entity.Y = (entity.Y + newPointOut.Y - this.Entity.Y);

                    entity.Z_Offset = 0;

                    (entity as ZXEntity).GetCommandable().CancelCommands();
                    (entity as ZXEntity).RangeBonus = 0;
                    (entity as ZXEntity).GetMapWatcher().ResizeWatchObject();

                    entity.PhysicsDisabled = false;

                    // The new body is created on the physics side, while the fade-in and
                    // re-enabling selection wait for the next frame start.
                    DXPhysicWorld.Invoke(delegate
                    {
                        entity.CreateBody();
                    });

                    DXGame.Current.InvokeOnStartFrame(delegate
                    {
                        entity.SceneObject.Animation.Clips.Clear();
                        entity.PhysicsDisabled = false;
                        entity.SceneObject.Animation.NewClip().NewTransition(500).RangeOpacity = new DXRange<float?>(0, 1);
                        _RefreshPositions();

                        entity.GetComponent<CSelectable>().Enabled = true;
                    });
                }
                catch when (!DXGame.IsDebuggerAttached)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Seats occupants around a point offset from the holder's position: one unit in the
        /// middle, two side by side 0.25 apart, and three or four on the corners of a square. Each
        /// seat has its own Z_Offset for draw order. Counts above four leave positions unchanged.
        /// </summary>
        void _RefreshPositions()
        {
            lock (this)
            {
                var fromPoint = Entity.Position.Add(0.4f);

                List<DXEntity> units = UnitsInside;

                if (NSlotsUsed == 0)
                    return;

                if (NSlotsUsed == 1)
                {
                    units[0].Position = fromPoint;
                    units[0].Z_Offset = -6;
                    return;
                }

                if (NSlotsUsed == 2)
                {
                    units[0].Position = new PointF(fromPoint.X - 0.25f, fromPoint.Y);
                    units[1].Position = new PointF(fromPoint.X + 0.25f, fromPoint.Y);

                    units[0].Z_Offset = -3;
                    units[1].Z_Offset = -8;

                    return;
                }

                if (NSlotsUsed == 3)
                {
                    units[0].Position = new PointF(fromPoint.X - 0.25f, fromPoint.Y - 0.25f);
                    units[1].Position = new PointF(fromPoint.X + 0.25f, fromPoint.Y - 0.25f);
                    units[2].Position = new PointF(fromPoint.X - 0.25f, fromPoint.Y + 0.25f);

                    units[0].Z_Offset = -1;
                    units[1].Z_Offset = -6;
                    units[2].Z_Offset = -6;

                    return;
                }

                if (NSlotsUsed == 4)
                {
                    units[0].Position = new PointF(fromPoint.X - 0.25f, fromPoint.Y - 0.25f);
                    units[1].Position = new PointF(fromPoint.X + 0.25f, fromPoint.Y - 0.25f);
                    units[2].Position = new PointF(fromPoint.X - 0.25f, fromPoint.Y + 0.25f);
                    units[3].Position = new PointF(fromPoint.X + 0.25f, fromPoint.Y + 0.25f);

                    units[0].Z_Offset = -1;
                    units[1].Z_Offset = -6;
                    units[2].Z_Offset = -6;
                    units[3].Z_Offset = -10;

                    return;
                }
            }
        }
        /// <summary>
        /// Ejects slot by slot; each EjectSlot takes the lock itself, and the loop itself holds no
        /// lock.
        /// </summary>
        internal void EjectAll(bool force )
        {
            for (int i = 0; i < NTotalSlots; i++)
            {
                if (i >= 0 && i < slots.Length)
                {
                    EjectSlot(i, force);
                }
            }
        }
        /// <summary>
        /// Any exception while scanning counts as having no units.
        /// </summary>
        public bool HasUnits
        {
            get
            {
                lock (this)
                {
                    try
                    {
                    for (int i = 0; i < NTotalSlots; i++)
                    {
                            if (i >= 0 && i < slots.Length && (slots[i].Entity != null) )
                            {
                            return true;
                        }
                    }

                    return false;
                }
                    catch
                    {
                        return false;
                    }
                }
            }
        }
        public bool HasFreeSlots
        {
            get
            {
                lock (this)
                {
                    for (int i = 0; i < NTotalSlots; i++)
                    {
                        if (i >= 0 && i < slots.Length && (slots[i].Entity == null))
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }
        }
        /// <summary>
        /// Runs at the start of the frame after the holder enters the scene and after each entry.
        /// For every occupied slot among the first four it disables physics, deletes the body,
        /// disables selection, updates the mask and reapplies the layout.
        /// </summary>
        void Entity_OnUpdate()
        {
            lock(this)
            {
                for ( int i = 0; i < NTotalSlots; i++ )
                {
                    if (i < 4)
                    {
                        ZXEntity unit = (slots[i].Entity as ZXEntity);

                        if ( unit != null )
                        {
                            unit.PhysicsDisabled = true;
                            unit.DeleteBodySafe();
                            unit.GetSelectable().Enabled = false;
                            unit.UpdateBodyCategoryMask();

                            _RefreshPositions();
                        }
                    }
                }
            }
        }

        #region Configuration

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }

        }

        #endregion
    }
}
