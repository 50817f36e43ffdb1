/*
 * Wonder whose bonus text shows its signed food supply, plus score points outside a campaign. Each
 * parallel scene update shows the "Crystal" child object only while the building is not energy
 * connected and not in the designer.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class TheCrystalPalace : Wonder
    {
        public TheCrystalPalace() { }

        public override string WonderBonusText
        {
            get
            {
                return LocalText.growsFoodSupply + ": " + GetDefaultParams().FoodSupply.ToStringSigned() + (ZXCampaign.GetCurrent() == null ? LocalText.plus + LocalText.scorePoints + ": " + GetDefaultParams().ScorePoints.ToStringSigned() : string.Empty);
            }
        }
        protected override void OnUpdateSceneObjectParallel()
        {
            base.OnUpdateSceneObjectParallel();
            SceneObject["Crystal"].Visible = !EnergyConnected && !DXGame.IsInDesigner;
        }
    }
}
