using System;
using System.ComponentModel;
using System.Linq;

using DXVision;

using ZX.Components;
using ZX.Entities;

namespace ZX.Editor
{
    /// <summary>
    /// Unloads colonists into the empty dwellings when the train arrives and adds the research bonus resources.
    /// </summary>
    [DisplayName(" ▶ Train: Unload Colonists")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Unload colonists to fill the empty dwellings..")]
    internal sealed class ZXAction_TrainUnloadColonists : ZXAction
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ZXAction_TrainUnloadColonists()
        {
        }

        /// <summary>
        /// Gets if it is supposed to use on the level or reserved for internal program.
        /// </summary>
        public override bool PublicUse => false;

        /// <summary>
        /// Process the action by unloading the colonists of the train.
        /// </summary>
        protected override void ExecuteCore(System.Action onFinished)
        {
            // Get the locomotive.
            var locomotive = Locomotive.FindFirstOnLine();

            // With no locomotive on the line there is nothing to unload, so the chain simply
            // continues.
            if (locomotive == null)
            {
                onFinished?.Invoke();

                return;
            }

            // Set the hour now.
            locomotive.ArrivalCommandCenterHour = ZXLevelState.GetCurrent().ColonyHours;

            // Animate the text message.
            SelectionController.GetInstance().ShowEntityNotification(
                locomotive,
                GameMain.Localize("Train has Arrived!"),
                System.Drawing.Color.White,
                ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage19());

            // Unload the colonists..
            foreach (var d in DXGame.Current.EntitiesOfType<Dwelling>().Where(w =>
                w.Team == ZXTeamType.Player && // Only for player 1.
                !w.ColonistsAvailable &&
                !w.IsBeingBuilt))
                d.ColonistsAvailable = true; // Yes, colonists are available now.

            // Play the train arrival notification.
            SoundManager.Instance.PlayNotification(
                ZXNotificationType.TrainArrival, null);

            // Get research bonus materials.
            if (ZXCampaignState.CurrentCampaignState() != null)
            {
                // Each granted bonus appends a line that starts with a newline. The leading break
                // is removed by Trim before display.
                string message = string.Empty;

                // Each total sums one field over every unlocked research. For example, two
                // researches giving 50 and 25 gold make 75.
                int GoldBonus = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(b => b.TrainBonusGold);
                int WoodBonus = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(b => b.TrainBonusWood);
                int StoneBonus = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(b => b.TrainBonusStone);
                int IronBonus = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(b => b.TrainBonusIron);
                int OilBonus = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(b => b.TrainBonusOil);

                // Only positive totals are added and reported. A zero or negative total adds no
                // resources and produces no message line.
                if (GoldBonus > 0)
                {
                    ZXLevelState.GetCurrent().AddGold(GoldBonus);
                    message += Environment.NewLine + GameMain.Localize("Added Gold") + ": " + GoldBonus;
                }

                if (WoodBonus > 0)
                {
                    ZXLevelState.GetCurrent().AddWood(WoodBonus);
                    message += Environment.NewLine + GameMain.Localize("Added Wood") + ": " + WoodBonus;
                }

                if (StoneBonus > 0)
                {
                    ZXLevelState.GetCurrent().AddStone(StoneBonus);
                    message += Environment.NewLine + GameMain.Localize("Added Stone") + ": " + StoneBonus;
                }

                if (IronBonus > 0)
                {
                    ZXLevelState.GetCurrent().AddIron(IronBonus);
                    message += Environment.NewLine + GameMain.Localize("Added Iron") + ": " + IronBonus;
                }

                if (OilBonus > 0)
                {
                    ZXLevelState.GetCurrent().AddOil(OilBonus);
                    message += Environment.NewLine + GameMain.Localize("Added Oil") + ": " + OilBonus;
                }

                // The message is shown only when at least one bonus was granted, so a campaign
                // without train bonuses shows no text. A new message component is added to the
                // locomotive on each arrival.
                if (!string.IsNullOrWhiteSpace(message))
                    locomotive.AddComponent<ZXComponentMessage>().ShowMultilineMessage(message.Trim(), 1f);

                // Grant the train bonus of each research unlocked in the campaign.
                foreach (var r in ZXCampaignState.CurrentCampaignState().ResearchsUnlocked)
                    r.GrantTrainBonus();
            }

            onFinished?.Invoke();
        }
    }
}
