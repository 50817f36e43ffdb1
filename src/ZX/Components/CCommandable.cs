/*
 * Tracks an entity's current command and an optional queue of orders, and builds the list of
 * commands the entity offers. On load, the entity gets a queue if its params allow one, and
 * IssueNextOrder runs the front queued order or falls back to Stop or to no command. Each update
 * advances the current command only when it is progressive or runs until it finishes. Command
 * lists are generated per runtime entity type and cached in a static dictionary shared by all
 * instances. Non-player entities always receive the one shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using System.ComponentModel;
using ZX.Commands;
using ZX.Entities;

namespace ZX.Components
{
	internal sealed class CCommandable : ZXComponent
    {
        #region Miembros

        /// <summary>
        /// Set by SetCurrentCommand only for Progressive and UntilFinish commands, and it gates the
        /// AdvanceAndFinish call made on each update.
        /// </summary>
        private bool needProgressUpdate;
        private ZXCommand currentCommand;

        [Category("Base")]
        internal ZXCommandTarget commandTarget;

        /// <summary>
        /// Returned for every entity not on the player team, so all of them share this one list
        /// instance.
        /// </summary>
        public static List<ZXCommand> sharedCommands = new List<ZXCommand>();
        /// <summary>
        /// Created on the first GetFallbackCommands call and holding just Destroy; every later call
        /// returns the same instance.
        /// </summary>
        private static List<ZXCommand> outOfBoundsZoneCommands = null;
        /// <summary>
        /// Keyed by runtime entity type. Regenerating a type clears and refills its existing list
        /// in place, so lists handed out earlier see the new contents.
        /// </summary>
        internal static Dictionary<Type, List<ZXCommand>> availableCommandsDictionary = new Dictionary<Type, List<ZXCommand>>();

        public static List<ZXCommand> GetFallbackCommands()
        {
            if(outOfBoundsZoneCommands == null)
            {
                outOfBoundsZoneCommands = new List<ZXCommand>() { ZXCommand.FindFirstCommand<Destroy>() };
            }
            return outOfBoundsZoneCommands;
        }

        #endregion

        #region Specific
        public CCommandable()
        {

        }

        #endregion

        #region Implementation of EntityComponent

        public override string Description
        {
            get
            {
                return StringTable.Lookup(-474408848); 
            }
        }
        public override DXTypeOfComponentAvailability Availability
        {
            get
            {
                return DXTypeOfComponentAvailability.Gameplay;
            }
        }
        #endregion

        [Category("Base")]
        public int IDCommand
        {
            get
            {
                // Zero means there is no current command. The setter resolves an id back to a
                // command through FindCommandById.
                if (GetCurrentCommand() == null)
                {
                    return 0;
                }
                else
                {
                    return GetCurrentCommand().ID;
                }
            }

            set
            {
                this.SetCurrentCommand(ZXCommand.FindCommandById(value));
            }
        }

        public ZXCommand GetCurrentCommand()
        {
            return currentCommand;
        }

        /// <summary>
        /// Assigning the command that is already current does nothing. When a Continuos command is
        /// replaced, CancelBuilding is called on it with false before the new command is stored.
        /// </summary>
        public void SetCurrentCommand(ZXCommand command)
        {
            if(this.currentCommand != command)
            {
                if(this.currentCommand != null && this.currentCommand.ProgressType == ZXCommandProgessType.Continuos)
                {
                    this.currentCommand.CancelBuilding(this.Entity as ZXEntity ,false);
                }
                this.currentCommand = command;
                this.needProgressUpdate = this.currentCommand != null && (this.currentCommand.ProgressType == ZXCommandProgessType.Progressive || this.currentCommand.ProgressType == ZXCommandProgessType.UntilFinish);
            }
        }

        [Category("Base")]
        public ZXCommandTarget Target
        {
            get
            {
                return (this.commandTarget);
            }
            set
            {
                this.commandTarget = value;
            }
        }

        public List<ZXOrder> OrdersQueued { get; set; }

        #region Overridables



        /// <summary>
        /// The queue list is emptied but kept, so an entity that could queue orders can still do so
        /// after a reset.
        /// </summary>
        protected override void OnReset()
        {
            this.currentCommand = null;
            this.commandTarget.Reset();
            this.needProgressUpdate = false;
            if(this.OrdersQueued != null)
            {
                this.OrdersQueued.Clear();
            }
        }



        /// <summary>
        /// When an order is queued, the current command is cleared first so a continuous one is
        /// cancelled, and the target is reset. The order's command then executes against the stored
        /// target, and only after that is the order removed. With no queue or an empty one, the
        /// entity falls back to Stop if its defaults allow stopping, otherwise to no command.
        /// </summary>
        public void IssueNextOrder()
        {
            if(this.OrdersQueued != null)
            {
                // Issue, Queue, Cancel and Clear all lock the list object itself, so their changes
                // to the queue do not interleave.
                lock(this.OrdersQueued)
                {
                    if(this.OrdersQueued.Count > 0)
                    {
                        this.SetCurrentCommand(null);
                        this.commandTarget.Reset();
                        ZXOrder current = this.OrdersQueued[0];
                        current.GetCommand().Execute(this.Entity as ZXEntity, current.Target);
                        this.OrdersQueued.RemoveAt(0);
                        return;
                    }
                }
            }
            if ((this.Entity as ZXEntity).GetDefaultParams().CanStop)
            {
                this.SetCurrentCommand(ZXCommand.FindFirstCommand<Stop>());
            }else
            {
                this.SetCurrentCommand(null);
            }
            this.commandTarget.Reset();
        }

        /// <summary>
        /// An order is dropped without notice when the entity has no queue or the queue already
        /// holds ZXGlobal.MaxCommandsQueue entries.
        /// </summary>
        public void QueueOrder(ZXCommand command ,ZXCommandTarget trgt)
        {
            if(this.OrdersQueued == null)
            {
                return;
            }
            lock(this.OrdersQueued)
            {
                if(this.OrdersQueued.Count >= ZXGlobal.MaxCommandsQueue)
                {
                    return;
                }
                OrdersQueued.Add(new ZXOrder(command, trgt));
            }
        }

        public void CancelQueuedOrder(int position)
        {
            if (this.OrdersQueued == null)
            {
                return;
            }
            lock (this.OrdersQueued)
            {
                // Out-of-range positions are ignored. With two queued orders, positions 0 and 1
                // are valid and position 2 does nothing.
                if(position < 0 || this.OrdersQueued.Count <= position)
                {
                    return;
                }
                ZXCommand temp = OrdersQueued[position].GetCommand();
                ZXCommandTarget target = OrdersQueued[position].Target;
                // A cancelled order's cost is refunded to the executer before it leaves the queue.
                temp.RefundCost(this.Entity as ZXEntity);
                this.OrdersQueued.RemoveAt(position);
            }
        }

        /// <summary>
        /// Player entities get the cached list for their type, which is generated on the first
        /// request when no list is cached yet.
        /// </summary>
        public List<ZXCommand> AvailableCommands
        {
            get
            {
                if((this.Entity as ZXEntity).Team != ZXTeamType.Player)
                {
                    return sharedCommands;
                }
                List<ZXCommand> commands = null;
                availableCommandsDictionary.TryGetValue(this.Entity.GetType(), out commands);
                if(commands == null)
                {
                    return GenerateAvailableCommandsDefinitions(this.Entity as ZXEntity);
                }
                else
                {
                    return availableCommandsDictionary[this.Entity.GetType()];
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for the entity's runtime type from its default params, the entity
        /// templates, the registered commands and the entity's extra commands. The list is sorted
        /// by Order at the end, so the order of the Add calls does not decide the final order.
        /// </summary>
        private static List<ZXCommand> GenerateAvailableCommandsDefinitions(ZXEntity where)
        {
            List<ZXCommand> commands = null;
            Type typeOfZXEntity = where.GetType();
            if (availableCommandsDictionary.ContainsKey(typeOfZXEntity))
            {
                commands = availableCommandsDictionary[typeOfZXEntity];
                commands.Clear();
            }
            else
            {
                commands = new List<ZXCommand>();
                availableCommandsDictionary.Add(typeOfZXEntity, commands);
            }

            ZXEntityDefaultParams param = where.GetDefaultParams();

            if (param.CanCarryObjects)
            {
                commands.Add(ZXCommand.FindFirstCommand<PlaceCarriedObject>());
            }
            if (param.CanTravel)
            {
                commands.Add(ZXCommand.FindFirstCommand<Travel>());
            }
            if (param.CanStop)
            {
                commands.Add(ZXCommand.FindFirstCommand<Stop>());
            }
            if (param.CanPatrol)
            {
                commands.Add(ZXCommand.FindFirstCommand<Patrol>());
            }
            if (param.CanHold)
            {
                commands.Add(ZXCommand.FindFirstCommand<Hold>());
            }
            if (param.CanChase)
            {
                commands.Add(ZXCommand.FindFirstCommand<Chase>());
            }
            if (param.CanBeDisabled)
            {
                commands.Add(ZXCommand.FindFirstCommand<PauseProduction>());
                commands.Add(ZXCommand.FindFirstCommand<ResumeProduction>());
            }
            if (param.CanBeDestroyed)
            {
                commands.Add(ZXCommand.FindFirstCommand<Destroy>());
            }
            if(where is Structure)
            {
                commands.Add(ZXCommand.FindFirstCommand<UndoBuilding>());
            }
            if (param.CanBeRepaired)
            {
                commands.Add(ZXCommand.FindFirstCommand<Repair>());
            }
            if(param.AttackCommandBasic != null)
            {
                if(where is Unit)
                {
                    commands.Add(ZXCommand.FindFirstCommand<Attack>());
                    commands.Add(ZXCommand.FindFirstCommand<SetTargetPriorityNearest>());
                    commands.Add(ZXCommand.FindFirstCommand<SetTargetPriorityStrongest>());
                }
            }
            if(param.MaxUnitsInside > 0)
            {
                commands.Add(ZXCommand.FindFirstCommand<ExtractAllUnitsFromHolder>());
                commands.Add(ZXCommand.FindFirstCommand<SetTargetPriorityNearest>());
                commands.Add(ZXCommand.FindFirstCommand<SetTargetPriorityStrongest>());
            }
            if(where is AttackTower || where is MachineWeaponPortable)
            {
                commands.Add(ZXCommand.FindFirstCommand<SetTargetPriorityNearest>());
                commands.Add(ZXCommand.FindFirstCommand<SetTargetPriorityStrongest>());
            }
            // Adds one extract command per slot, capped at four. MaxUnitsInside 6 gives slots 0 to
            // 3, and MaxUnitsInside 2 gives slots 0 and 1. First throws if no registered command
            // has the requested slot.
            for(int i = 0; i < System.Math.Min(4, param.MaxUnitsInside); i++)
            {
                commands.Add(GameMain.GetInstance().Commands.OfType<ExtractFromUnitHolderSlot>().First(o => { return (o.NSlot == i); }));
            }
            if(where is Building  && where.HasComponent<CRallyPoint>())
            {
                commands.Add(ZXCommand.FindFirstCommand<SetRallyPoint>());
            }
            if(param.UpgradeTo != null && GameMain.GetInstance().GetEntityDefaultsByType(param.UpgradeTo) != null)
            {
                commands.Add(Upgrade.FindForType(param.UpgradeTo));
            }
            // Each template whose BuildingFrom names this type becomes a Train command when its
            // type resolves to a Unit, and a Build command otherwise.
            foreach (ZXEntity building in DXProject.Current.EntityTemplates.Select(m => m.Value.Entity).OfType<ZXEntity>())
            {
                if(building.GetDefaultParams().BuildingFrom == typeOfZXEntity)
                {
                    if(GameMain.GetInstance().GetEntityFromType(building.GetType()) is Unit)
                    {
                        commands.Add(Train.FindForType(building.GetType()));
                    }
                    else
                    {
                        commands.Add(Build.FindByType(building.GetType()));
                    }
                }
            }
            // A registered command also joins the list when it has ShowAsCommand set and lists
            // this type in AvailableFor.
            foreach (ZXCommand command in GameMain.GetInstance().Commands)
            {
                if(command.GetDefaultParams().ShowAsCommand && command.GetDefaultParams().AvailableFor.Contains(typeOfZXEntity))
                {
                    commands.Add(command);
                }
            }
            List<ZXCommand> toAdd = where.GetExtraCommands();
            if(toAdd != null)
            {
                commands.AddRange(toAdd);
            }
            // Subtracting the Order values sorts in ascending Order. List.Sort is not stable, so
            // commands with equal Order have no fixed position relative to each other.
            commands.Sort((ZXCommand l, ZXCommand r) => l.Order - r.Order);
            return commands;
        }

        protected override void OnEntityAttached()
        {
            this.Entity.EventOnUpdate += new Action(OnUpdate);
            this.Entity.EventOnLoad += new Action(OnLoadEntity);
        }

        /// <summary>
        /// Creates the queue only when Params allow queueing. An entity loaded without a command
        /// then gets its first queued order, or the Stop or no-command fallback.
        /// </summary>
        private void OnLoadEntity()
        {
            if (Params.CanQueueCommands && this.OrdersQueued == null)
            {
                this.OrdersQueued = new List<ZXOrder>();
            }
            if(this.currentCommand == null)
            {
                this.IssueNextOrder();
            }
        }

        private void OnUpdate()
        {
            if(this.needProgressUpdate)
            {
                this.currentCommand?.AdvanceAndFinish(this.Entity as ZXEntity);
            }
        }

        /// <summary>
        /// Fills the per-type cache when the scene object is created, so AvailableCommands can read
        /// the cached list instead of generating it.
        /// </summary>
        protected override void OnCreateSceneObject(DXObjectState state)
        {
            if(!availableCommandsDictionary.ContainsKey(this.Entity.GetType()))
            {
                GenerateAvailableCommandsDefinitions(this.Entity as ZXEntity);
            }
        }
        public void CancelCurrentCommand()
        {
            // Only a cancelable command is cancelled here. This call passes true to
            // CancelBuilding, whereas SetCurrentCommand passes false.
            if(this.GetCurrentCommand() != null && this.GetCurrentCommand().Cancelable)
            {
                this.GetCurrentCommand().CancelBuilding(this.Entity as ZXEntity, true);
            }
        }
        /// <summary>
        /// Drops every order: the queue is cleared, a cancelable current command is cancelled
        /// with its refund, and the entity falls back to Stop or to no command.
        /// </summary>
        public void CancelCommands()
        {
            this.ClearQueuedOrders();
            // The queue is already empty at this point, so the else branch makes IssueNextOrder
            // pick the Stop or no-command fallback. The cancel branch does not call IssueNextOrder
            // itself.
            if(this.GetCurrentCommand() != null && this.GetCurrentCommand().Cancelable)
            {
                this.CancelCurrentCommand();
            }
            else
            {
                this.IssueNextOrder();
            }
        }
        public void ClearQueuedOrders()
        {
            if (this.OrdersQueued != null)
            {
                lock (this.OrdersQueued)
                {
                    if(this.OrdersQueued != null)
                    {
                        this.OrdersQueued.Clear();
                    }
                }
            }
        }
        #endregion
    }
}
