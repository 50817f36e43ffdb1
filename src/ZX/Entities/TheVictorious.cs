/*
 * Describes a wonder whose bonus text shows its gold factor near buildings as a signed percentage
 * and its defenses life, plus signed score points when no campaign is current.
 */
namespace ZX.Entities {
    using DXVision;
    
    internal sealed class TheVictorious : Wonder {
        public TheVictorious() {
        }
        
        public override string WonderBonusText {
            get {
                // The first label goes through GameMain.Localize, while the others use
                // ZXEntity.Translate.
                return (GameMain.Localize(StringTable.Lookup(-474373643)) + StringTable.Lookup(-474414566) + TextHelper.FormatPercentSigned(this.GetDefaultParams().FactorGoldNearBuildings)) + StringTable.Lookup(-474387215) + ZXEntity.Translate(StringTable.Lookup(-474373737)) + StringTable.Lookup(-474414566) + this.GetDefaultParams().DeffensesLife.ToString()
                            + (ZXCampaign.GetCurrent() == null
                          ? (StringTable.Lookup(-474387215) + ZXEntity.Translate(StringTable.Lookup(-474373959)) + StringTable.Lookup(-474414566) + DXExtensions_Int.ToStringSigned(this.GetDefaultParams().ScorePoints))
                          : string.Empty);
            }
        }
    }
}
