/*
 * Wonder whose bonus text announces that it reveals the map, with signed score points appended
 * only when no campaign is current.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class TheGreatTelescope : Wonder
    {
        public TheGreatTelescope() { }

        public override string WonderBonusText
        {
            get
            {
                return LocalText.revealsTheMap + (ZXCampaign.GetCurrent() == null ? LocalText.plus + LocalText.scorePoints + ": " + GetDefaultParams().ScorePoints.ToStringSigned() : string.Empty);
            }
        }
    }
}
