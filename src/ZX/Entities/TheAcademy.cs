/*
 * Wonder whose bonus text mentions training soldiers, plus signed score points when no campaign is
 * current. Each time it starts functioning, every Human on its team that can become a veteran and
 * is not one yet becomes a veteran. Nothing is undone when it stops functioning.
 */
using System.Linq;
using DXVision;

namespace ZX.Entities
{
    internal sealed class TheAcademy : Wonder
    {
        public TheAcademy() { }

        public override string WonderBonusText
        {
            get
            {
                return LocalText.trainsNewSoldiers + (ZXCampaign.GetCurrent() == null ? LocalText.plus + LocalText.scorePoints + ": " + GetDefaultParams().ScorePoints.ToStringSigned() : string.Empty);
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }

        public override void OnEnabledChanged(bool isFunctioning)
        {
            base.OnEnabledChanged(isFunctioning);

            if (isFunctioning)
            {
                foreach (var item in DXGame.Current.EntitiesOfType<Human>().Where(a => a.Team == Team))
                {
                    if (item.CanBeVeteran && !item.IsVeteran)
                        item.IsVeteran = true;
                }
            }
        }
    }
}
