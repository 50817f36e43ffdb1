/*
 * Holds eight signed amounts that can be edited in a property grid. Gold, Wood, Stone, Iron and
 * Oil are colony resources, and Food, Energy and Workers are Command Center supplies. Deserialize
 * builds a pack from property text. ToString gives a localized summary that lists only the
 * non-zero amounts. ApplyToLevel pushes the amounts into the current level state and then asks the
 * current Command Center to refresh. The target flag in ApplyToLevel changes the sign of the five
 * resources, but the three supplies are always added as stored.
 */
using System;
using System.ComponentModel;
using DXVision;

namespace ZX.Editor
{
  /// <summary>
  /// The expandable converter shows the pack as a node whose amounts are edited in place, and the
  /// Category attributes split them into Resources and Supply groups.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  internal sealed class ZXResourcesPack
  {
    
    // ****************************************************************************

    public static ZXResourcesPack Deserialize(string text)
    {
      // Parsing is handed to TextHelper.ParseProperties, with this type as the target.
      return TextHelper.ParseProperties<ZXResourcesPack>(text);
    }

    // ****************************************************************************

    #region GOLD

    private int _Gold = 0;

    /// <summary>
    /// Amounts are signed: a positive value adds and a negative one removes, and ApplyToLevel can
    /// also flip the sign of the five Resources amounts.
    /// </summary>
    [DisplayName( "Gold" )]
    [Category("Resources")]
    [Description("Select the amount to add or remove to the colony.")]
    public int Gold
    {
      get { return(_Gold); }
      set { _Gold = value; }
    }

    #endregion GOLD

    #region WOOD

    private int _Wood = 0;

    [DisplayName("Wood")]
    [Category("Resources")]
    [Description("Select the amount to add or remove to the colony.")]
    public int Wood
    {
      get { return (_Wood); }
      set { _Wood = value; }
    }

    #endregion WOOD

    #region STONE

    private int _Stone = 0;

    [DisplayName("Stone")]
    [Category("Resources")]
    [Description("Select the amount to add or remove to the colony.")]
    public int Stone
    {
      get { return (_Stone); }
      set { _Stone = value; }
    }

    #endregion STONE

    #region IRON

    private int _Iron = 0;

    [DisplayName("Iron")]
    [Category("Resources")]
    [Description("Select the amount to add or remove to the colony.")]
    public int Iron
    {
      get { return (_Iron); }
      set { _Iron = value; }
    }

    #endregion IRON

    #region OIL

    private int _Oil = 0;

    [DisplayName("Oil")]
    [Category("Resources")]
    [Description("Select the amount to add or remove to the colony.")]
    public int Oil
    {
      get { return (_Oil); }
      set { _Oil = value; }
    }

    #endregion OIL

    // /////////////////////////////////////////////////////////////////////////////

    #region FOOD

    private int _Food = 0;

    /// <summary>
    /// Supply amounts go to the level state's Command Center extras in ApplyToLevel, not to the
    /// colony resources, and the target flag there does not negate them.
    /// </summary>
    [DisplayName("Food")]
    [Category("Supply")]
    [Description("This supply resource will be added or removed to the Command Center.")]
    public int Food
    {
      get { return (_Food); }
      set { _Food = value; }
    }
    #endregion FOOD

    #region ENERGY

    private int _Energy = 0;

    [DisplayName("Energy")]
    [Category("Supply")]
    [Description("This supply resource will be added or removed to the Command Center.")]
    public int Energy
    {
      get { return (_Energy); }
      set { _Energy = value; }
    }
    #endregion ENERGY

    #region WORKERS

    private int _Workers = 0;

    [DisplayName("Workers")]
    [Category("Supply")]
    [Description("This supply resource will be added or removed to the Command Center.")]
    public int Workers
    {
      get { return (_Workers); }
      set { _Workers = value; }
    }
    #endregion WORKERS



    // ****************************************************************************

    #region ResourcesPack Methods Overrides

    [Browsable(false)]
    public bool IsEmpty
    {
      // True only when all eight amounts are zero; for example, Gold 0 with Food -2 is not empty.
      get { return (Gold == 0 && Wood == 0 && Stone == 0 && Iron == 0 && Oil == 0 &&
                    Food == 0 && Energy == 0 && Workers == 0 );
      }
    }


    public override string ToString()
    {
      // An empty pack returns the key name produced by nameof, not text passed through
      // GameMain.Localize.
      if (IsEmpty)
        return nameof(ZX.Languages.Generic.Content.Content__Empty);

      // Each non-zero amount appends a localized label, the localized colon, a space and the value
      // from ToStringSigned, and every part after Gold starts with a comma and a space.
      string str = String.Empty;

      if (Gold != 0)
        str += GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Gold)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Gold.ToStringSigned();

      if (Wood != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Wood)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Wood.ToStringSigned();

      if (Stone != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Stone)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Stone.ToStringSigned();

      if (Iron != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Iron)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Iron.ToStringSigned();

      if (Oil != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Oil)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Oil.ToStringSigned();



      // ***************************************************************************************

      if (Food != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Food)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Food.ToStringSigned();

      if (Energy != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Energy)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Energy.ToStringSigned();

      if (Workers != 0)
        str += ", " + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Workers)) + GameMain.Localize(nameof(ZX.Languages.Generic.Literals.Literals__Colon)) + " " + Workers.ToStringSigned();


      // Trimming commas and spaces from both ends removes the leading separator left when Gold is
      // zero: Gold 0 and Wood 5 build a string that begins with a comma and a space before the
      // Wood part, and the trim removes that pair.
      return (str.Trim(new char[] { ',', ' ' }));
    }

    #endregion ResourcesPack Methods Overrides

    // ****************************************************************************

    public void ApplyToLevel(bool target)
    {
      // Returns without changing anything when there is no current game state.
      if (ZXGameState.GetCurrent() == null)
        return;

      ZXLevelState gameState = ZXLevelState.GetCurrent();

      // True adds the five colony amounts to the current level, and false subtracts them by
      // negating each one before its Add call; Gold 10 with false calls AddGold(-10).
      if (target == true)
      {
        ZXLevelState.GetCurrent().AddGold(this.Gold);
        ZXLevelState.GetCurrent().AddWood(this.Wood);
        ZXLevelState.GetCurrent().AddStone(this.Stone);
        ZXLevelState.GetCurrent().AddIron(this.Iron);
        ZXLevelState.GetCurrent().AddOil(this.Oil);
      }
      else
      {
        ZXLevelState.GetCurrent().AddGold(-(this.Gold));
        ZXLevelState.GetCurrent().AddWood(-(this.Wood));
        ZXLevelState.GetCurrent().AddStone(-(this.Stone));
        ZXLevelState.GetCurrent().AddIron(-(this.Iron));
        ZXLevelState.GetCurrent().AddOil(-(this.Oil));
      }

      // /////////////////////////////////////////////////////////

      if (Energy != 0)
        gameState.CommandCenterExtraEnergy += Energy;

      // Like Energy above, Workers and Food are added to the Command Center extras whatever target
      // is, and zero amounts are skipped.
      if (Workers != 0)
        gameState.CommandCenterExtraWorkers += Workers;

      if ( Food != 0 )
        gameState.CommandCenterExtraFood += Food;

      // The null-conditional call skips the refresh when the level has no current Command Center,
      // and it runs only after every amount has been applied.
      ZXLevelState.GetCurrent().CurrentCommandCenter?.RefreshResources();
    }


    // =================================================================================

  }
}
