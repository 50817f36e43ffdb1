/*
 * Describes a wonder with a medium-blink light mode whose bonus text lists energy supply, energy
 * transfer radius and, outside a campaign, score points.
 */
namespace ZX.Entities {
  using DXVision;
  
  internal sealed class TheSpire : Wonder {
    public TheSpire() {
    }
    
    protected override Building.LightModeType GetLightMode() {
      return Building.LightModeType.MediumBlink;
    }
    
    public override string WonderBonusText {
      get {
        // Each entry is a translated label, the same separator lookup and a value; the score entry
        // is appended only when ZXCampaign.GetCurrent() is null.
        return ZXEntity.Translate(StringTable.Lookup(-474374089)) + StringTable.Lookup(-474414566) + DXExtensions_Int.ToStringSigned(this.GetDefaultParams().EnergySupply)
                    + StringTable.Lookup(-474387215) + ZXEntity.Translate(StringTable.Lookup(-474374101)) + StringTable.Lookup(-474414566) + this.GetDefaultParams().EnergyTransferRadius.ToString()
                    + (ZXCampaign.GetCurrent() == null
                    ? StringTable.Lookup(-474387215) + ZXEntity.Translate(StringTable.Lookup(-474373959)) + StringTable.Lookup(-474414566) + DXExtensions_Int.ToStringSigned(this.GetDefaultParams().ScorePoints)
                    : string.Empty);
      }
    }
  }
}
