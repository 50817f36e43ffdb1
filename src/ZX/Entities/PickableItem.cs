/*
 * A map item that units collect. On selected frames it scans a small circle for units: contact
 * pickables go to the first unit found, others only to a unit that targets the item and is not
 * attacking. PickUp, guarded by a lock and the IsPicked flag, either hands a carryable item to the
 * human or removes it from the level. It then credits each configured resource, with Quantity
 * replacing the default amount when set, shows a summary message, and fades or removes the entity
 * before calling OnPicked for subclasses. Re-adding the item to a scene resets IsPicked and
 * restarts a contrast pulse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    internal abstract class PickableItem : ZXEntity
    {
        /// <summary>
        /// Optional override for resource amounts; null means each resource uses its configured
        /// default.
        /// </summary>
        private int? quantity;
        /// <summary>
        /// Set once a pickup completes and cleared in OnSceneAdded; while it is true PickUp returns
        /// at once, so the item cannot be collected twice.
        /// </summary>
        public bool IsPicked;
         /// <summary>
         /// When true, any qualifying unit in range collects the item; when false, the unit must
         /// target this item and not be running an Attack command.
         /// </summary>
         public abstract bool PickableOnContact { get; }

        public PickableItem()
        {
        }

        public PickableItem(int quantity)
        {
            this.Quantity = quantity;
        }

        public int? Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }

        /// <summary>
        /// Adds ZXComponentMessage only once, since the Contains check prevents a duplicate; PickUp
        /// relies on it to show the collected-resources message.
        /// </summary>
        public override List<Type> DefaultComponents
        {
            get
            {
                List<Type> result = base.DefaultComponents;
                if (!result.Contains(typeof(ZXComponentMessage)))
                {
                    result.Add(typeof(ZXComponentMessage));
                }
                return result;
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // The scan runs only when IsIAFrameModule(10) holds, not on every update.
            if (IsIAFrameModule(10))
            {
                // Radius 0.6 around the item; the 32u argument is passed as given.
                List<DXEntity> entities = DXWorldGrid.GetEntitiesInCircle(Position, 0.6f, 32u, null);
                for (Int32 i = 0; i < entities.Count; i++)
                {
                    ZXEntity entity = entities[i] as ZXEntity;
                    if (entity != null && entity is Unit && entity.GetBehaviour() != null)
                    {
                        // Example: with PickableOnContact false, a unit walking past whose
                        // behaviour target is another entity is skipped.
                        if (!PickableOnContact && entity.GetBehaviour().Behaviour.Data.TargetEntity.Entity != this)
                        {
                            continue;
                        }
                        if (!PickableOnContact && entity.GetCommandable()?.GetCurrentCommand() is Commands.Attack)
                        {
                            continue;
                        }
                        // The first qualifying unit ends the scan; the return stops any later unit
                        // in the same pass.
                        PickUp(entity as Human);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A fixed single-bit mask (1 &lt;&lt; 30) shared by every pickable that does not override
        /// it.
        /// </summary>
        public override uint BodyCategoryMask
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return 1073741824u;
            }
        }

        protected override void OnLoad()
        {
            base.OnLoad();
            // Pickables belong to no team, whatever the loaded data set.
            Team = ZXTeamType.None;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // Reset so an item re-added to a scene can be picked again; selection and hover are
            // cleared only when a selectable component exists.
            IsPicked = false;
            if (GetSelectable() != null)
            {
                GetSelectable().Selected = false;
                GetSelectable().SetHovered(false);
            }
            ApplyAnimation();
        }

        private void ApplyAnimation()
        {
            // The setup is queued to run at frame start; OnConfigurationChanged calls it again so
            // the pulse follows the new contrast.
            DXGame.Current.InvokeOnStartFrame(InternalApplyAnimation);
        }

        protected override void OnConfigurationChanged()
        {
            base.OnConfigurationChanged();
            ApplyAnimation();
        }

        /// <summary>
        /// Null means no sound is played on pick, and subclasses return a sound name; SoundOnDrop
        /// is not read in this class.
        /// </summary>
        public virtual string SoundOnPick => null;

        public virtual string SoundOnDrop => null;

        /// <summary>
        /// Steps run in a fixed order: sounds, then carry or removal, marking picked, crediting
        /// resources, the message, removal visuals, and finally OnPicked.
        /// </summary>
        public void PickUp(Human human)
        {
            // The lock plus the IsPicked check make any call after the first completed pickup
            // return immediately, including concurrent ones.
            lock (this)
            {
                if (IsPicked)
                {
                    return;
                }
                if (SoundOnPick != null)
                {
                    SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, this, SoundOnPick);
                }
                // The picking human's voice line is scheduled with a delay of 500 before the carry
                // checks below, so it is queued even when those checks return early.
                DXHelper_Task.ExecuteWithDelay(500, () =>
                   {
                       SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, human.GetDefaultParams().SoundsOnPick);
                   });
                // A carryable item needs a human with no carried entity and CanCarryObjects;
                // otherwise the method returns without setting IsPicked, and the item stays for a
                // later scan. Non-carryable items are removed from the level state straight away.
                if (GetDefaultParams().CanBeCarried)
                {
                    if (human.GetCarriedEntity() != null)
                    {
                        return;
                    }
                    if (human.GetDefaultParams().CanCarryObjects)
                    {
                        human.SetCarriedEntity(this);
                        human.AddComponent<CCarriedObject>();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    ZXLevelState.GetCurrent().RemoveEntity(this);
                }
                IsPicked = true;
                GetSelectable().Selected = false;
                GetSelectable().SetHovered(false);
                String message = String.Empty;
                // Each resource with a positive default is credited separately, and Quantity, when
                // set, replaces every one of those amounts. Example: WoodGen 5 and GoldGen 3 with
                // Quantity null add 5 wood and 3 gold; with Quantity 20 they add 20 of each.
                if (GetDefaultParams().WoodGen > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().WoodGen;
                    ZXLevelState.GetCurrent().AddWood(amount);
                    // Each credited resource appends the looked-up strings, its translated name
                    // and the amount to the message.
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474387207)) + StringTable.Lookup(-474373430) + amount.ToString();
                }
                if (GetDefaultParams().StoneGen > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().StoneGen;
                    ZXLevelState.GetCurrent().AddStone(amount);
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474387220)) + StringTable.Lookup(-474373430) + amount.ToString();
                }
                if (GetDefaultParams().IronGen > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().IronGen;
                    ZXLevelState.GetCurrent().AddIron(amount);
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474387304)) + StringTable.Lookup(-474373430) + amount.ToString();
                }
                if (GetDefaultParams().OilGen > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().OilGen;
                    ZXLevelState.GetCurrent().AddOil(amount);
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474387321)) + StringTable.Lookup(-474373430) + amount.ToString();
                }
                if (GetDefaultParams().GoldGen > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().GoldGen;
                    ZXLevelState.GetCurrent().AddGold(amount);
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474387315)) + StringTable.Lookup(-474373430) + amount.ToString();
                }
                if (GetDefaultParams().EnergySupply > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().EnergySupply;
                    // Energy, food and workers raise the level's extra command-centre values
                    // rather than a stockpile; the current command centre, if there is one, then
                    // refreshes its resources.
                    ZXLevelState.GetCurrent().CommandCenterExtraEnergy += amount;
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474389935)) + StringTable.Lookup(-474373430) + amount.ToString();
                    ZXLevelState.GetCurrent().CurrentCommandCenter?.RefreshResources();
                }
                if (GetDefaultParams().FoodSupply > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().FoodSupply;
                    ZXLevelState.GetCurrent().CommandCenterExtraFood += amount;
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474389846)) + StringTable.Lookup(-474373430) + amount.ToString();
                    ZXLevelState.GetCurrent().CurrentCommandCenter?.RefreshResources();
                }
                if (GetDefaultParams().WorkersSupply > 0)
                {
                    int amount = Quantity.HasValue ? Quantity.Value : GetDefaultParams().WorkersSupply;
                    ZXLevelState.GetCurrent().CommandCenterExtraWorkers += amount;
                    message += StringTable.Lookup(-474387215) + Translate(StringTable.Lookup(-474371749)) + StringTable.Lookup(-474373430) + amount.ToString();
                    ZXLevelState.GetCurrent().CurrentCommandCenter?.RefreshResources();
                }
                // Nothing is shown when no resource was credited, for example when every default
                // amount is zero.
                if (!String.IsNullOrEmpty(message))
                {
                    DXGame.Current.InvokeOnStartFrame(() =>
                   {
                       GetComponent<ZXComponentMessage>().ShowMultilineMessage(message, 1f);
                   });
                }
                // Carried items leave the scene immediately. Others fade opacity from 1 to 0 while
                // shifting their centre by (0, -1) over a transition of 500, and are removed from
                // the scene when the animation ends; the shadow is dropped at once.
                if (GetDefaultParams().CanBeCarried)
                {
                    InvokeRemoveFromScene();
                }
                else
                {
                    DXAnimation animation = DXPool.New<DXAnimation>();
                    DXTransition transition = animation.NewClip(false, false).NewTransition(500);
                    transition.RangeOpacity = new DXRange<float?>(1, 0);
                    transition.DeltaCenter = new PointF(0, -1);
                    AddComponent(new DXComponentAnimation(animation, DXComponentAnimation.ActionOnFinishType.RemoveFromScene));
                    RemoveComponent<CShadow>();
                }
                OnPicked();
            }
        }

        /// <summary>
        /// Hook for subclasses, run last inside the lock after all resource and removal work; it is
        /// empty here.
        /// </summary>
        public virtual void OnPicked()
        {
        }

        /// <summary>
        /// Returns the base cursor while a command is active. Otherwise it returns Normal unless
        /// the first selected entity is a Unit, Gear for non-carryable items, Invalid when no
        /// selected entity can carry, and Pick when at least one can.
        /// </summary>
        public override ZXTypeOfCursor CursorType
        {
            get
            {
                if (SelectionController.GetInstance().activeCommand != null)
                {
                    return base.CursorType;
                }
                else
                {
                    if (!(CSelectable.GetFirstSelectedEntity() is Unit))
                    {
                        return ZXTypeOfCursor.Normal;
                    }
                    if (!GetDefaultParams().CanBeCarried)
                    {
                        return ZXTypeOfCursor.Gear;
                    }
                    else if (!CSelectable.SelectedObjects.ToList().Any(a => ((ZXEntity)a.Entity).GetDefaultParams().CanCarryObjects))
                    {
                        return ZXTypeOfCursor.Invalid;
                    }
                    else
                    {
                        return ZXTypeOfCursor.Pick;
                    }
                }
            }
        }

        public override String Description
        {
            get
            {
                // Appends the formatted amount: Quantity when set, else the largest configured
                // amount. Example: WoodGen 10, GoldGen 4 and all others 0 give 10.
                return base.Description + StringTable.Lookup(-474387215) + String.Format(Translate(StringTable.Lookup(-474373392)), Quantity.HasValue ? Quantity : DXMath.Max(GetDefaultParams().GoldGen, GetDefaultParams().WoodGen, GetDefaultParams().StoneGen, GetDefaultParams().OilGen, GetDefaultParams().IronGen, GetDefaultParams().FoodSupply, GetDefaultParams().WorkersSupply, GetDefaultParams().EnergySupply));
            }
        }

        private void InternalApplyAnimation()
        {
            // Clearing first keeps repeated calls from stacking loop clips.
            SceneObject.Animation.Clear();
            // Delay falls in 0..999 from the scene's virtual time; for example, 12345 gives 345,
            // so items started at different times pulse out of step.
            SceneObject.Animation.Delay = DXScene.Current.VirtualTimeInt % 1000;
            DXClip clip = SceneObject.Animation.NewClip(true, false);
            DXTransition t = clip.NewTransition(200);
            // Contrast loops within 0.05 of the current value; for example, 1.0 cycles between
            // 0.95 and 1.05.
            t.RangeContrast = new DXRange<float?>(SceneObject.Contrast - 0.05f, SceneObject.Contrast + 0.05f);
            clip.AddTransitionsToSeamlessLoop();
        }
    }
}
