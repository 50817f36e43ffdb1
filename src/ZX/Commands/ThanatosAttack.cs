/*
 * Declares several command types: empty Thanatos and Titan attack commands, a Throw base with a
 * ThrowGrenade subclass that spends the mission's grenades, an abstract non-queueable
 * TradeCommand, and Train, which produces a unit from a building. Train reserves and refunds food,
 * energy, workers and consumed raw resources around a CBuilder progress component placed on the
 * producer. Each tick raises that component's BuildingFactor toward 1. On completion Train spawns
 * the unit near the building, passes it the building's rally path and removes the CBuilder.
 */
using DXVision;
using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using System.Drawing;

using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
    sealed class ThanatosAttack : ZXCommand
    {
        public ThanatosAttack()
        {
        }
    }
    sealed class ThanatosExtraAttack : ZXCommand
    {
        public ThanatosExtraAttack()
        {
        }
    }
    class Throw : ZXCommand
    {
        public Throw()
        {
        }
    }
    sealed class ThrowGrenade : Throw
    {
        public ThrowGrenade()
        {
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get { return ZXKeyboardCommand.CommandThrowGrenade; }
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414441));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474414454));
        }

        protected override void PerformAction(ZXEntity a, ZXCommandTarget target)
        {
            base.PerformAction(a, target);
            // Each throw spends one grenade from the mission state, clamped so the count never
            // drops below zero: 2 becomes 1, and 0 stays 0.
            ZXMissionState.GetCurrentMissionState().NGrenades = Math.Max(0, ZXMissionState.GetCurrentMissionState().NGrenades - 1);
        }
    }
    sealed class TitanAttack : ZXCommand
    {
        public TitanAttack()
        {
        }
    }
    abstract class TradeCommand : ZXCommand
    {
        protected TradeCommand()
        {
        }

        /// <summary>
        /// Trade commands can't be queued behind other orders.
        /// </summary>
        public override bool CanBeQueued => false;

        public override bool CanExecute(ZXEntity entExecuter)
        {
            return base.CanExecute(entExecuter);
        }
    }
    sealed class Train : CreateEntityCommand
    {
        public Train(Type entityType)
        {
            EntityType = entityType;
        }

        /// <summary>
        /// Returns the first registered Train whose EntityType matches, or null when no Train
        /// produces that type.
        /// </summary>
        public static Train FindForType(Type entityType) => GameMain.GetInstance().Commands.OfType<Train>().FirstOrDefault(c => c.EntityType == entityType);

        /// <summary>
        /// Holds the title last built by GetTitle. It is rebuilt on every call, so it always
        /// reflects the current veteran setting.
        /// </summary>
        string _GetCommandTextDescription;
        public override string GetTitle(ZXEntity entExecuter)
        {
            if (EntityType == null)
                return base.GetTitle(entExecuter);
            // When the produced type has no entity, a fixed fallback text is used in place of a
            // formatted name.
            if (Entity == null)
                _GetCommandTextDescription = StringTable.Lookup(-474412269);
            else
            {
                // The veteran suffix is appended only when the level makes all units veteran and
                // the produced entity is a Human that can be veteran.
                if (ZXLevelState.GetCurrent().AllUnitsVeteran && ((Entity as Human)?.CanBeVeteran ?? false))
                    _GetCommandTextDescription = string.Format(Translate(StringTable.Lookup(-474414403)), Entity.GetDefaultParams().Name + StringTable.Lookup(-474412778) + Translate(StringTable.Lookup(-474412769)) + StringTable.Lookup(-474403729));
                else
                    _GetCommandTextDescription = string.Format(Translate(StringTable.Lookup(-474414403)), Entity.GetDefaultParams().Name);
            }
            return _GetCommandTextDescription;
        }

        public override string GetDescription(ZXEntity entExecuter) =>
            Entity.Description;

        public override ZXTypeOfCommandTarget TargetType => ZXTypeOfCommandTarget.None;

        public override int TargetSize => 0;

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
        {
            // The queue is locked, and costs are refunded only when no orders are queued; a null
            // queue skips this step entirely.
            if (entExecuter.GetCommandable().OrdersQueued != null)
                lock (entExecuter.GetCommandable().OrdersQueued)
                    if (entExecuter.GetCommandable().OrdersQueued.Count == 0)
                        RefundCosts();

            // Progress is tracked by a CBuilder on the producing entity, which starts at 0 and
            // uses the yellow meter style.
            var builder = entExecuter.AddComponent<CBuilder>();
            builder.BuildingFactor = 0;
            builder.MeterStyle = UiResources.YellowMeterStyle;

            if (CSelectable.GetFirstSelectedEntity() == entExecuter)
                SelectionController.GetInstance().PlaySelectedSound();
        }

        protected override void AdvanceProgress(ZXEntity entExecuter)
        {
            if (entExecuter == null)
                return;
            var entity = Entity;
            if (entity == null)
                return;
            var builder = entExecuter.GetComponent<CBuilder>();
            if (builder == null)
                return;

            // Adds 33.333332 / (BuildingTime × 1000) per call, so production finishes after about
            // BuildingTime × 30 calls; a BuildingTime of 10 reaches 1 after about 300 calls. Calls
            // with no executer, no entity or no CBuilder change nothing.
            builder.BuildingFactor += 33.333332f / (entity.GetDefaultParams().BuildingTime * 1000f);
        }

        public override void OnCommandCanceled(ZXEntity entExecuter)
        {
            // Cancelling from the command side gives back what ReserveCosts takes.
            RefundCosts();
        }

        public override void OnExecuteForProgressiveCommands(ZXEntity entExecuter)
        {
            ReserveCosts();
        }

        protected override void CompleteExecution(ZXEntity entExecuter)
        {
            // Costs are reserved before the unit is created.
            ReserveCosts();

            ZXEntity newInstance;
            {
                DXEntityTemplate baseTemplate = GameMain.GetInstance().GetTemplateFromEntityType(EntityType);
                newInstance = (ZXEntity)baseTemplate.CreateInstance(null);
                // Looks for a free cell near a point two cells right of and two cells below the
                // producer, with a search limit of 10. If no cell is found, the unit is placed at
                // the producer's position instead.
                Point? cell = DXWorldGrid.GetNearestAvailableCellAroundAreaNearToDestiny(1, entExecuter.CellArea, new Point(entExecuter.CellX + 2, entExecuter.CellY + 2), 10);
                if (cell.HasValue)
                    newInstance.Cell = cell.Value;
                else
                    newInstance.Position = entExecuter.Position;
                // The unit enters the scene first and is then registered with the level state as a
                // new unit.
                newInstance.InvokeAddToScene(null);
                ZXLevelState.GetCurrent().OnNewUnit(newInstance);

                var rpCreator = entExecuter.GetComponent<CRallyPoint>();
                // When the producer has a rally point with a next waypoint, the new unit gets a
                // Travel order to that waypoint. It also gets its own rally path: its current
                // position followed by the producer's whole path.
                if (rpCreator != null)
                {
                    var newPosition = rpCreator.GetNextWaypoint();
                    if (newPosition.HasValue)
                    {
                        var commandable = newInstance.GetComponent<CCommandable>();
                        commandable.SetCurrentCommand(ZXCommand.FindFirstCommand<Travel>());
                        commandable.commandTarget.TargetPosition = rpCreator.GetNextWaypoint().Value;
                        var rpCreated = newInstance.AddComponent<CRallyPoint>();
                        rpCreated.ClearPath();
                        rpCreated.AddPoint(newInstance.Position, -1);
                        rpCreated.Path.AddRange(rpCreator.Path);
                    }
                }

                // Removing the CBuilder makes IsBuildingComplete and GetProgressFactor report
                // false and 0 for the producer again.
                entExecuter.RemoveComponent<CBuilder>();
                // This uses the same veteran rule as GetTitle, so the title and the produced unit
                // agree.
                if (ZXLevelState.GetCurrent().AllUnitsVeteran && ((newInstance as Human)?.CanBeVeteran ?? false))
                    newInstance.IsVeteran = true;
                SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.UnitVoices, newInstance.GetDefaultParams().SoundsOnCreation);

                MapAlertService.GetInstance().NotifyConstructionCompleted(newInstance);
            }
        }

        public override bool IsBuildingComplete(ZXEntity entity)
        {
            CBuilder b = entity.GetComponent<CBuilder>();
            // Without a CBuilder nothing is in production, so the build counts as incomplete.
            if (b == null)
                return false;
            return b.BuildingFactor >= 1;
        }

        public override float GetProgressFactor(ZXEntity entity)
        {
            CBuilder b = entity.GetComponent<CBuilder>();
            if (b == null)
                return 0;
            return b.BuildingFactor;
        }

        public override string GetProgressText(ZXEntity entExecuter) =>
            string.Format(Translate(StringTable.Lookup(-474414512)), Entity.GetDefaultParams().Name);

        protected override void CancelBuild(ZXEntity entExecuter)
        {
            ReserveCosts();
            // The amount returned is the produced type's full cost, with no scaling.
            ZXResourcesCost cost = GetResourcesCostOfCommand(entExecuter).Value;
            ZXLevelState.GetCurrent().ReturnResources(cost);
            entExecuter.RemoveComponent<CBuilder>();
        }

        public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity entExecuter)
        {
            // The cost depends only on the produced type and never on the executer.
            return ZXResourcesCost.FromType(EntityType);
        }

        public override ZXCommandProgessType ProgressType => ZXCommandProgessType.Progressive;

        public override bool Cancelable => true;

        public override ZXHelp GetHelp(ZXEntity executer)
        {
            ZXHelp help = base.GetHelp(executer);
            // A negative count of available workers turns the help into an error. A negative
            // OilGen appends its positive amount, so an OilGen of -3 shows 3.
            if (ZXLevelState.GetCurrent().GetWorkersAvailable() < 0)
                help.Error = Translate(StringTable.Lookup(-474414518));
            if (Entity.GetDefaultParams().OilGen < 0)
                help.ExtraDescription += Translate(StringTable.Lookup(-474414491))
                        + StringTable.Lookup(-474414566) + (-Entity.GetDefaultParams().OilGen);

            return help;
        }

        public override int GetBuildingTime(ZXEntity entExecuter)
        {
            // Fixed at 1.4 × BuildingTimeFactor × 20, rounded; a factor of 1 gives 28.
            return (int)Math.Round(1.4f * GetDefaultParams().BuildingTimeFactor * 20f);
        }

        public void RefundCosts()
        {
            // Adds back each positive need and the size of each negative generation value;
            // positive generation values are ignored. Example: FoodNeeded 2 and IronGen -5 give +2
            // food and +5 iron.
            var template = Entity.GetDefaultParams();
            if (template.FoodNeeded > 0)
                ZXLevelState.GetCurrent().AddFood(template.FoodNeeded);
            if (template.EnergyNeeded > 0)
                ZXLevelState.GetCurrent().AddEnergy(template.EnergyNeeded);
            if (template.WorkersNeeded > 0)
                ZXLevelState.GetCurrent().AddWorkers(template.WorkersNeeded);

            if (template.OilGen < 0)
                ZXLevelState.GetCurrent().AddOil(-template.OilGen);
            if (template.IronGen < 0)
                ZXLevelState.GetCurrent().AddIron(-template.IronGen);
            if (template.WoodGen < 0)
                ZXLevelState.GetCurrent().AddWood(-template.WoodGen);
            if (template.StoneGen < 0)
                ZXLevelState.GetCurrent().AddStone(-template.StoneGen);
        }

        public void ReserveCosts()
        {
            // Exact inverse of RefundCosts. With FoodNeeded 2 and IronGen -5 it removes 2 food and
            // 5 iron, so one call of each leaves the level unchanged.
            var template = Entity.GetDefaultParams();
            if (template.FoodNeeded > 0)
                ZXLevelState.GetCurrent().AddFood(-template.FoodNeeded);
            if (template.EnergyNeeded > 0)
                ZXLevelState.GetCurrent().AddEnergy(-template.EnergyNeeded);
            if (template.WorkersNeeded > 0)
                ZXLevelState.GetCurrent().AddWorkers(-template.WorkersNeeded);

            if (template.OilGen < 0)
                ZXLevelState.GetCurrent().AddOil(template.OilGen);
            if (template.IronGen < 0)
                ZXLevelState.GetCurrent().AddIron(template.IronGen);
            if (template.WoodGen < 0)
                ZXLevelState.GetCurrent().AddWood(template.WoodGen);
            if (template.StoneGen < 0)
                ZXLevelState.GetCurrent().AddStone(template.StoneGen);
        }

        public override int PanelPosition =>
            Entity.GetDefaultParams().PanelPosition; 

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            {
                return Entity.GetPortraitImage();
            }
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            // Affordability of the produced entity is checked before the base rules.
            if (!CanAffordProduction(Entity))
                return false;

            if (base.CanExecute(entExecuter) == false)
                return false;

            return true;
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            if (base.CanStart(entExecuter) == false)
                return false;

            // Inside a campaign the produced type itself must be available.
            if (ZXCampaign.GetCurrent() != null && ZXCampaignState.CurrentCampaignState().IsEntityAvailable(EntityType) == false)
                return false;

            return true;
        }
    }
}
