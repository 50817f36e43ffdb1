namespace ZX.Editor
{
   #region ================== Namespace return.File "TheyAreBillions\Editor\Windows\ZXEntityBonusPack.cs"

 using System;

 using System.ComponentModel;

 using System.Collections.Generic;

 using System.Linq;

 using DXVision;

 using DXVision.Serialization;

 using ZX.Entities;


    #endregion ==
  
  #region File [TheyAreBillions\Editor\Windows\ZXEntityBonusPack.cs]

  [TypeConverter(typeof(ExpandableObjectConverter))]
  sealed class ZXEntityBonusPack
  {
    /// <summary>
    /// Every slot starts as a non-null empty bonus, so the grid can expand each one and AllBonus
    /// never yields null.
    /// </summary>
    private EntityBonus      bonus1 = new EntityBonus(),
                             bonus2 = new EntityBonus(),
                             bonus3 = new EntityBonus(),
                             bonus4 = new EntityBonus(),
                             bonus5 = new EntityBonus(),
                             bonus6 = new EntityBonus();
    [Description("Select the entity bonus and quantity.")]
    [DisplayName("Bonus 1")]
    public EntityBonus Bonus1  { get => bonus1; set => bonus1 = value; }
    [Description("Select the entity bonus and quantity.")]
    [DisplayName("Bonus 2")]
    public EntityBonus Bonus2  { get => bonus2; set => bonus2 = value; }
    [Description("Select the entity bonus and quantity.")]
    [DisplayName("Bonus 3")]
    public EntityBonus Bonus3  { get => bonus3; set => bonus3 = value; }
    [Description("Select the entity bonus and quantity.")]
    [DisplayName("Bonus 4")]
    public EntityBonus Bonus4  { get => bonus4; set => bonus4 = value; }
    [Description("Select the entity bonus and quantity.")]
    [DisplayName("Bonus 5")]
    public EntityBonus Bonus5  { get => bonus5; set => bonus5 = value; }
    [Description("Select the entity bonus and quantity.")]
    [DisplayName("Bonus 6")]
    public EntityBonus Bonus6  { get => bonus6; set => bonus6 = value; }
    /// <summary>
    /// Always yields exactly six items in slot order, including empty slots; callers filter with
    /// IsEmpty.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<EntityBonus> AllBonus  {  get  {  yield return Bonus1;  yield return Bonus2;  yield return Bonus3; yield return Bonus4; yield return Bonus5; yield return Bonus6;  }  }
    [Browsable(false)]
    public bool IsEmpty  
    {  
      get  
      {
        // It is empty if all of the bonuses are empty.
        return    AllBonus.All(a => a.IsEmpty);
          
      }  
    }//****

    public override string ToString()
    {
      if (IsEmpty)
      {
        return "No bonus";
      }
      // Empty slots are skipped so the summary has no blank entries between the separators.
      return AllBonus.Where(a => !a.IsEmpty).ToFullString(", ", string.Empty, string.Empty);
    }//****

    /// <summary>
    /// Gives every filled bonus to the player of the current level.
    /// </summary>
    public void ApplyBonuses()
    {

      // Each filled slot becomes one CreatePlayer call with its own template and quantity. When no
      // level is current the null-conditional makes the loop do nothing.
      foreach (EntityBonus entityBonus in AllBonus.Where(a => !a.IsEmpty))
      {
        ZXLevelState.GetCurrent()?.AddAvailableEntity(entityBonus.Template, entityBonus.Quantity);
      }
     
     
    }//****

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class EntityBonus
    {
      [Browsable(false)]
      public ulong? IDTemplate  {  get  { return Template?.ID; } set { if (value == null) { Template = null; return; } Template = DXProject.Current.EntityTemplateFromID(value.Value); }  }
      [Browsable(false)]
      public ushort Quantity  {  get;  set;  }
      [ExcludeFromSerialization]
      [DisplayName("Entity")]
      [Description("Select the entity will be given to the colony as bonus.")]
      [TypeConverter(typeof(ZXConverter_EntityBonusTemplate))]
      public DXEntityTemplate Template  {  get;   set;  }
      [ExcludeFromSerialization]
      [DisplayName("Quantity")]
      [Description("Select how many entities of the seleccted type will be given as bonus.")]
      public ushort? ValQuantity  {  get  {  return Quantity == 0 ? (ushort?)null : Quantity;  }  set  {  Quantity = value == null ? (ushort)0 : value.Value;  }  }
      [Browsable(false)]
      public bool IsEmpty  {  get {  return Template == null  ||   Quantity == 0; }  }

      public override string ToString()
      {
        if (Template == null  ||   Quantity == 0)
        {
          return string.Empty;
        }
        // A ZXEntity's default parameter name takes precedence. Otherwise the public name is used,
        // and the plain template name is the fallback when the first choice is null.
        string strName = (Template.Entity is ZXEntity ? (Template.Entity as ZXEntity).GetDefaultParams().Name : Template?.PublicName)   ??   Template?.Name;
        // A single unit shows only the name, without the " x 1" suffix.
        if (Quantity == 1)
        {
          return strName;
        }
        return strName + " x " + Quantity.ToString() + StringTable.Lookup(-474403729);
      }//----

    }//***

    /// <summary>
    /// Converts between entity templates and their public names.
    /// </summary>
    public sealed class ZXConverter_EntityBonusTemplate  :  ReferenceConverter
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ZXConverter_EntityBonusTemplate() : base(typeof(DXEntityTemplate)) { }
      /// <summary>
      /// Returns whether this object supports a standard set of values that can be picked from a list.
      /// </summary>
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }//****
      /// <summary>
      /// Returns whether the collection of standard values returned from System.ComponentModel.TypeConverter.G____etStandardValues() is an exclusive list of possible
      /// values, using the specified context.
      /// <br>true if the System.ComponentModel.TypeConverter.G____etStandardValues() should be exclusive of any other values; otherwise false. The default
      /// implementation returns false.</br>
      /// </summary>
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        return true;
      }//****
      /// <summary>
      /// Returns a collection of standard values for the data type this validator
      /// is designed for when provided with the specified context.
      /// </summary>
      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        // Only public templates qualify, and only player-team structures or human army units. The
        // list is sorted by public name, and the grid allows picking only from it because the
        // values are exclusive.
        return new StandardValuesCollection( DXProject.Current.EntityTemplates.Values.Where(a => a.PublicUse && (a.Entity is Structure  ||  a.Entity is HumanArmyUnit) && (a.Entity as ZXEntity).Team == ZXTeamType.Player).OrderBy(a => a.PublicName).ToList() );
      }//****
      /// <summary>
      /// Determines if this converter can convert an object in the given source type
      /// to the native type of the converter.
      /// </summary>
      public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
      {
        return true;
      }
      /// <summary>
      /// Converts the given object to another type. The most common types to convert
      /// are to and from a string object. The default implementation will make a
      /// call to O__bject.T__oString() on the returned object.
      /// </summary>
      public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
      {
        if (value != null)
        {
          if (((DXEntityTemplate)value) == null)
          {
            return string.Empty;
          }
          try
          {
            return (value as DXEntityTemplate).PublicName;
          }
          catch
          {
            return "None";
          }
        }
        return string.Empty;
      }
      /// <summary>
      /// Determines if this converter can convert an object to the given destination
      /// type using the context.
      /// </summary>
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
        return true;
      }
      /// <summary>
      /// Converts the given object to the converter's native type.
      /// </summary>
      /// <param name="context">A formatter context. This object can be queried to determine the container of this converter.</param>
      /// <param name="culture">The cultural information to respect during conversion.</param>
      /// <param name="value">The object to convert.</param>
      public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
      {
        if (value == null)
        {
          return null;
        }
        if (value.GetType() == typeof(string))
        {
          // Looks up the template by its public name.
          return DXProject.Current.EntityTemplates.Values.FirstOrDefault(a => a.PublicName == value.ToString());
        }
        // Non-string input goes to the ReferenceConverter base.
        return base.ConvertFrom(context, culture, value);
      }//****Converter from
    }//*** NSD
  }//** NSD
  #endregion ==





}//*** NSP-NSE
