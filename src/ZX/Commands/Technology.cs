/*
 * Describes a research command whose title and minimap picture come from the entity template that
 * lists this command type as its CommandRequisite. Starting it is refused once every entity type
 * it provides has reached its MaxInstances count. In a campaign it is also refused when none of
 * those types is available yet. Execution plays the selection sound for a selected executer, and
 * completion raises a research-completed map alert. ApplyAll marks every Technology command as
 * used in one step.
 */
using DXVision;
using System;using System.Collections;using System.Collections.Generic;using System.Diagnostics;using System.Linq;using System.Text;using System.Threading.Tasks;using System.Drawing;
using ZX.Entities;using ZX.Components;
namespace ZX.Commands
{
    class Technology : ZXCommand
    {
        public Technology()
        {
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            // Scans all template entities for the first whose default CommandRequisite equals this
            // exact runtime type; with no match the title is null.
            var template = GameMain.GetInstance().EntitiesOfTemplates.OfType<ZXEntity>().FirstOrDefault(e => e.GetDefaultParams().CommandRequisite == this.GetType());
            if (template != null)
                return template.GetDefaultParams().Name;
            return null;
        }

        public static void ApplyAll()
        {
            // Flags each Technology command in the game's command list as used in the current
            // level state, without running any of them.
            foreach (var c in GameMain.GetInstance().Commands.OfType<Technology>())
                ZXLevelState.GetCurrent().SetCommandUsed(c, true);
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
        {
            base.OnExecute(entExecuter, target);
            // The feedback sound plays only when the executer is the first selected entity, so
            // research started on an unselected building stays silent.
            if (CSelectable.GetFirstSelectedEntity() == entExecuter)
                SelectionController.GetInstance().PlaySelectedSound();
        }

        public override int GetBuildingTime(ZXEntity entExecuter)
        {
            // Fixed at 1.4 × BuildingTimeFactor × 50, rounded: a factor of 1 gives 70 and a factor
            // of 0.5 gives 35. The executer is not consulted.
            return (int)Math.Round(1.4f * GetDefaultParams().BuildingTimeFactor * 50f);
        }

        protected override void CompleteExecution(ZXEntity entExecuter)
        {
            base.CompleteExecution(entExecuter);
            // The alert is raised only after the base completion logic has run.
            MapAlertService.GetInstance().NotifyResearchCompleted(entExecuter, this);
        }

        protected override void CancelBuild(ZXEntity entExecuter)
        {
            base.CancelBuild(entExecuter);
        }

        public override bool CanBeQueued =>
            false;

        public override string GetProgressText(ZXEntity entExecuter) =>
            string.Format(Translate(StringTable.Lookup(-474414338)), GetTitle(entExecuter));

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            // Uses the same template lookup as GetTitle and returns that template's portrait, or
            // null when no template requires this command.
            var template = GameMain.GetInstance().EntitiesOfTemplates.OfType<ZXEntity>().FirstOrDefault(b => b.GetDefaultParams().CommandRequisite == this.GetType());
            if (template != null)
                return template.GetPortraitImage();
            return null;
        }

        public override void OnCommandCanceled(ZXEntity entExecuter)
        {
            base.OnCommandCanceled(entExecuter);
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            if (base.CanStart(entExecuter) == false)
                return false;

            // Rejects the command when every provided type is capped. A type counts as capped only
            // if it resolves to an entity, has MaxInstances above zero and already has at least
            // that many instances in play; for example, MaxInstances 1 with one instance present
            // is capped. Since All is true on an empty sequence, a command providing no entities
            // is refused here.
            if (base.EntitiesProvided.All(b =>
            {
                ZXEntity bb = (ZXEntity)GameMain.GetInstance().GetEntityFromType(b);
                if (bb == null)
                    return false;

                int maxInstances = bb.GetDefaultParams().MaxInstances;
                if (maxInstances <= 0)
                    return false;

                int totalInGame = GameMain.GetInstance().EntitiesOfType(b).Count();
                return totalInGame >= maxInstances;
            }))
                return false;

            // Inside a campaign at least one provided type must be available in the campaign
            // state; outside a campaign this check is skipped.
            if (ZXCampaign.GetCurrent() != null)
            {
                if (base.EntitiesProvided.Any(b => ZXCampaignState.CurrentCampaignState().IsEntityAvailable(b)) == false)
                    return false;
            }

            return true;
        }
    }
}
