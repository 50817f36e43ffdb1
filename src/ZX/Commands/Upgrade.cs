/*
 * Turns a structure into another entity type in place, for the difference between the target
 * type's cost and the current entity's cost. Execution swaps in a fresh CBuildable in Upgrading
 * mode whose BuildingFactor rises each tick. At 1 a new instance takes over the old cell area and
 * selection, and the old entity is removed and disposed at the start of a frame. Cancelling
 * returns a scaled share of the price. Starting requires campaign availability and no upgrade
 * already running; executing requires a structure at full life with no enemies nearby.
 */
using DXVision;
using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using System.Drawing;using ZX.Entities;using ZX.Components;
namespace ZX.Commands
{
    sealed class Upgrade : CreateEntityCommand
    {
        public Upgrade(Type entityType)
        {
            base.EntityType = entityType;
        }

        public static Upgrade FindForType(Type entityType) => GameMain.GetInstance().Commands.OfType<Upgrade>().FirstOrDefault(c => c.EntityType == entityType);

        public override ZXKeyboardCommand KeyboardCommand => ZXKeyboardCommand.CommandUpgrade;

        /// <summary>
        /// Cached title, built on the first call that has both an executer and a type and then
        /// returned unchanged.
        /// </summary>
        string _GetCommandText;
        public override string GetTitle(ZXEntity entExecuter)
        {
            // With no executer the title is formatted with an empty name and the cache is left
            // untouched.
            if (entExecuter == null)
                return string.Format(Translate(StringTable.Lookup(-474414190)), string.Empty);
            if (EntityType == null)
                return base.GetTitle(entExecuter);
            if (_GetCommandText == null)
            {
                if (Entity == null)
                    _GetCommandText = string.Format(Translate(StringTable.Lookup(-474414190)), StringTable.Lookup(-474412269));
                else
                    _GetCommandText = string.Format(Translate(StringTable.Lookup(-474414190)), Entity.GetDefaultParams().Name);
            }
            return _GetCommandText;
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return string.Format(string.Format(Translate(StringTable.Lookup(-474414190)), GameMain.GetInstance().GetEntityDefaultsByType(EntityType).Name));
        }

        public override ZXTypeOfCommandTarget TargetType => ZXTypeOfCommandTarget.None;

        public override ZXCommandProgessType ProgressType => ZXCommandProgessType.Progressive;

        public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity entExecuter)
        {
            // The price is the target cost minus the current entity's cost. A resource worth 300
            // in the target type and 200 in the current entity makes a price of 100.
            return ZXResourcesCost.FromType(EntityType) - ZXResourcesCost.FromEntity(entExecuter);
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
        {
            var newResourcesCost = GetResourcesCostOfCommand(entExecuter).Value;
            AddResources(newResourcesCost);
            // Any existing CBuildable is replaced, so progress always restarts from 0 in Upgrading
            // mode.
            entExecuter.RemoveComponent<CBuildable>();
            {
                CBuildable newComponentBuildable = new CBuildable();
                newComponentBuildable.BuildMode = ZXBuildMode.Upgrading;
                entExecuter.AddComponent(newComponentBuildable);
                newComponentBuildable.BuildingFactor = 0;
            }
        }

        protected override void AdvanceProgress(ZXEntity entExecuter)
        {
            ZXEntity nextBuildingTemplate = GameMain.GetInstance().GetEntityFromType(EntityType) as ZXEntity;
            CBuildable c = entExecuter.GetComponent<CBuildable>();
            if (c != null)
                c.BuildingFactor += 33.333332f / (nextBuildingTemplate.GetDefaultParams().BuildingTime * 1000f);
        }

        public override float GetProgressFactor(ZXEntity entity)
        {
            CBuildable c = entity.GetComponent<CBuildable>();
            if (c == null)
                return 0;
            return c.BuildingFactor;
        }

        public override string GetProgressText(ZXEntity entity) =>
            string.Format(Translate(StringTable.Lookup(-474414204)), Entity.GetDefaultParams().Name);

        protected override void CompleteExecution(ZXEntity entExecuter)
        {
            base.CompleteExecution(entExecuter);

            // The price is recomputed while the old entity still exists, before it is replaced.
            var neededCost = GetResourcesCostOfCommand(entExecuter).Value;
            RemoveResources(neededCost);

            {
                DXEntityTemplate baseTemplate = GameMain.GetInstance().GetTemplateFromEntityType(EntityType);
                var newInstance = (ZXEntity)baseTemplate.CreateInstance(null);
                newInstance.CellArea = entExecuter.CellArea;
                // The old entity is reported as killed by its replacement, and its selection state
                // carries over to the new instance.
                entExecuter.OnKilledBy(newInstance);
                bool selectedValue = entExecuter.GetComponent<CSelectable>().Selected;
                newInstance.GetComponent<CSelectable>().Selected = selectedValue;
                entExecuter.RemoveComponent<CBuildable>();
                // Scene removal, insertion of the new instance, disposal and the completion alert
                // are deferred to the start of a frame instead of running in the current call.
                DXGame.Current.InvokeOnStartFrame(() =>
                {
                    entExecuter.RemoveFromScene();
                    if (newInstance is Structure)
                        (newInstance as Structure).CreatedByUpgrading = true;
                    newInstance.AddToScene(null);
                    entExecuter.Dispose();
                    MapAlertService.GetInstance().NotifyConstructionCompleted(newInstance);
                });
            }
        }

        public override bool Cancelable => true;

        protected override void CancelBuild(ZXEntity entExecuter)
        {
            ZXResourcesCost resourcesCost = GetResourcesCostOfCommand(entExecuter).Value;
            // The returned share is scaled by the entity's FactorResourcesReturn, so a price of
            // 100 with a factor of 0.5 gives back 50.
            resourcesCost.ScaleBy(entExecuter.GetDefaultParams().FactorResourcesReturn);
            ZXLevelState.GetCurrent().ReturnResources(resourcesCost);
            // The CBuildable is completed and removed, so the structure stays as it was before the
            // upgrade.
            entExecuter.GetComponent<CBuildable>().CompleteConstruction();
            entExecuter.RemoveComponent<CBuildable>();
            RemoveResources(resourcesCost);
        }

        public override bool IsBuildingComplete(ZXEntity entity)
        {
            var component = entity.GetComponent<CBuildable>();
            // A structure with no CBuildable counts as complete.
            return component == null || component.BuildingFactor >= 1;
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            if (base.CanStart(entExecuter) == false)
                return false;
            if (ZXGameState.GetCurrent().InCampaign)
                if (ZXGameState.GetCurrent().CampaignState.IsEntityAvailable(EntityType) == false)
                    return false;
            // Refused while this upgrade is already the executer's current command, so the same
            // upgrade cannot be started twice.
            if (entExecuter.GetCommandable().GetCurrentCommand() == this)
                return false;
            return true;
        }

        public override int PanelPosition =>
            5;

        public override bool CanExecute(ZXEntity entExecuter)
        {
            if (!base.CanExecute(entExecuter))
                return false;

            Structure structure = entExecuter as Structure;
            if (structure != null)
            {
                {
                    // A damaged structure reports the unavailable message and one with nearby
                    // enemies reports the busy message; executers that aren't structures skip both
                    // checks.
                    if (structure.GetLife().HasFullLife == false)
                    {
                        errorMessage = GetUnavailableMessage();
                        return false;
                    }
                    if (structure.HasNearEnemies)
                    {
                        errorMessage = GetBusyMessage();
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
