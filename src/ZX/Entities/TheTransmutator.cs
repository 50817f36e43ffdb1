/*
 * Describes a wonder whose bonus text shows its signed oil generation, followed by its signed
 * score points only when no campaign is current.
 */
namespace ZX.Entities {
    using DXVision;
    
    internal sealed class TheTransmutator : Wonder {
        public TheTransmutator() {
        }
        
        public override string WonderBonusText {
            get {
                return (ZXEntity.Translate(StringTable.Lookup(-474373692)) + StringTable.Lookup(-474414566) + DXExtensions_Int.ToStringSigned(this.GetDefaultParams().OilGen))
                            + (ZXCampaign.GetCurrent() == null
                            ? (StringTable.Lookup(-474387215) + ZXEntity.Translate(StringTable.Lookup(-474373959)) + StringTable.Lookup(-474414566) + DXExtensions_Int.ToStringSigned(this.GetDefaultParams().ScorePoints))
                            : string.Empty);
            }
        }
    }
}
