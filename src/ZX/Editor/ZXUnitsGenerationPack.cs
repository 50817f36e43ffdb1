/*
 * Describes up to sixteen unit groups, each slot a ZXEntityGroupDescriptor that the property grid
 * expands for editing. Only groups 1 to 10 take part in behavior: AllGroupDescriptors yields them
 * in slot order, and IsEmpty, ToString and the derived TotalInfected all read through it.
 * TotalInfected passes each group's GetAverageCount to SumFast and is excluded from serialization,
 * so it is computed again on each read. Clone makes a new pack whose first ten groups are cloned
 * descriptors. Groups 11 to 16 are stored like the others but hidden from the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZX.GameSystems;
using DXVision;
using DXVision.Serialization;

namespace ZX.Editor
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [DisplayName("Unit Generation")]
  [Description("Select the units that will be generated.")]
  internal sealed class ZXUnitsGenerationPack : ICloneable
  {
    /// <summary>
    /// Each slot starts with its own new descriptor, so a fresh pack has sixteen distinct, non-null
    /// groups and reports IsEmpty only if a new descriptor does.
    /// </summary>
    private ZXEntityGroupDescriptor _EntityGroupDescriptor1 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor2 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor3 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor4 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor5 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor6 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor7 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor8 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor9 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor10 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor11 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor12 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor13 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor14 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor15 = new ZXEntityGroupDescriptor();
    private ZXEntityGroupDescriptor _EntityGroupDescriptor16 = new ZXEntityGroupDescriptor();
    

    public ZXUnitsGenerationPack()
    {
    }

    // ****************************************************************

    #region Clonable Impl
    public object Clone()
    {
      // MemberwiseClone copies all sixteen references. Slots 1 to 10 are then replaced by clones,
      // while slots 11 to 16 stay the same objects as in the source pack, so edits to them show in
      // both packs.
      ZXUnitsGenerationPack clone = (ZXUnitsGenerationPack)this.MemberwiseClone();

      // ///////////////////////////////

      clone.EntityDescriptor1 = (ZXEntityGroupDescriptor)this.EntityDescriptor1.Clone();
      clone.EntityDescriptor2 = (ZXEntityGroupDescriptor)this.EntityDescriptor2.Clone();
      clone.EntityDescriptor3 = (ZXEntityGroupDescriptor)this.EntityDescriptor3.Clone();
      clone.EntityDescriptor4 = (ZXEntityGroupDescriptor)this.EntityDescriptor4.Clone();
      clone.EntityDescriptor5 = (ZXEntityGroupDescriptor)this.EntityDescriptor5.Clone();
      clone.EntityDescriptor6 = (ZXEntityGroupDescriptor)this.EntityDescriptor6.Clone();
      clone.EntityDescriptor7 = (ZXEntityGroupDescriptor)this.EntityDescriptor7.Clone();
      clone.EntityDescriptor8 = (ZXEntityGroupDescriptor)this.EntityDescriptor8.Clone();
      clone.EntityDescriptor9 = (ZXEntityGroupDescriptor)this.EntityDescriptor9.Clone();
      clone.EntityDescriptor10 = (ZXEntityGroupDescriptor)this.EntityDescriptor10.Clone();

      // //////////////////////////////

      return (clone);
    }

    #endregion Clonable Impl

    // ****************************************************************

    [DisplayName("Unit Group 1")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor1
    {
      // The setters accept any value, but Clone, IsEmpty, TotalInfected and ToString call members
      // on groups 1 to 10, so those slots must stay non-null.
      get => _EntityGroupDescriptor1;
      set => _EntityGroupDescriptor1 = value;
    }

    [DisplayName("Unit Group 2")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor2
    {
      get => _EntityGroupDescriptor2;
      set => _EntityGroupDescriptor2 = value;
    }

    [DisplayName("Unit Group 3")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor3
    {
      get => _EntityGroupDescriptor3;
      set => _EntityGroupDescriptor3 = value;
    }

    [DisplayName("Unit Group 4")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor4
    {
      get => _EntityGroupDescriptor4;
      set => _EntityGroupDescriptor4 = value;
    }

    [DisplayName("Unit Group 5")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor5
    {
      get => _EntityGroupDescriptor5;
      set => _EntityGroupDescriptor5 = value;
    }

    [DisplayName("Unit Group 6")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor6
    {
      get => _EntityGroupDescriptor6;
      set => _EntityGroupDescriptor6 = value;
    }

    [DisplayName("Unit Group 7")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor7
    {
      get => _EntityGroupDescriptor7;
      set => _EntityGroupDescriptor7 = value;
    }

    [DisplayName("Unit Group 8")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor8
    {
      get => _EntityGroupDescriptor8;
      set => _EntityGroupDescriptor8 = value;
    }

    [DisplayName("Unit Group 9")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor9
    {
      get => _EntityGroupDescriptor9;
      set => _EntityGroupDescriptor9 = value;
    }

    [DisplayName("Unit Group 10")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    public ZXEntityGroupDescriptor EntityDescriptor10
    {
      get => _EntityGroupDescriptor10;
      set => _EntityGroupDescriptor10 = value;
    }

    /// <summary>
    /// Groups 11 to 16 are hidden from the property grid and left out of AllGroupDescriptors and
    /// Clone, so IsEmpty, TotalInfected and ToString ignore whatever they hold.
    /// </summary>
    [DisplayName("Unit Group 11")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    [Browsable(false)]
    public ZXEntityGroupDescriptor EntityDescriptor11
    {
      get => _EntityGroupDescriptor11;
      set => _EntityGroupDescriptor11 = value;
    }

    [DisplayName("Unit Group 12")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    [Browsable(false)]
    public ZXEntityGroupDescriptor EntityDescriptor12
    {
      get => _EntityGroupDescriptor12;
      set => _EntityGroupDescriptor12 = value;
    }

    [DisplayName("Unit Group 13")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    [Browsable(false)]
    public ZXEntityGroupDescriptor EntityDescriptor13
    {
      get => _EntityGroupDescriptor13;
      set => _EntityGroupDescriptor13 = value;
    }

    [DisplayName("Unit Group 14")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    [Browsable(false)]
    public ZXEntityGroupDescriptor EntityDescriptor14
    {
      get => _EntityGroupDescriptor14;
      set => _EntityGroupDescriptor14 = value;
    }

    [DisplayName("Unit Group 15")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    [Browsable(false)]
    public ZXEntityGroupDescriptor EntityDescriptor15
    {
      get => _EntityGroupDescriptor15;
      set => _EntityGroupDescriptor15 = value;
    }

    [DisplayName("Unit Group 16")]
    [Description("Select here the type of unit and the amount of them for this group.")]
    [Browsable(false)]
    public ZXEntityGroupDescriptor EntityDescriptor16
    {
      get => _EntityGroupDescriptor16;
      set => _EntityGroupDescriptor16 = value;
    }
    // ****************************************************************

    [Browsable(false)]
    public IEnumerable<ZXEntityGroupDescriptor> AllGroupDescriptors
    {
      get
      {
        // The iterator reads each property only when enumeration reaches it, so a slot replaced in
        // the middle of a walk yields its new descriptor.
        yield return EntityDescriptor1;
        yield return EntityDescriptor2;
        yield return EntityDescriptor3;
        yield return EntityDescriptor4;
        yield return EntityDescriptor5;
        yield return EntityDescriptor6;
        yield return EntityDescriptor7;
        yield return EntityDescriptor8;
        yield return EntityDescriptor9;
        yield return EntityDescriptor10;
      }
    }

    [Browsable(false)]
    public bool IsEmpty
    {
      // Exactly ten groups are always yielded, so the pack is empty only when each of groups 1 to
      // 10 reports IsEmpty; units in group 7 alone make it non-empty.
      get => (this.AllGroupDescriptors.All(a => a.IsEmpty));
    }

    // ****************************************************************

    [Browsable(false)]
    [ExcludeFromSerialization]
    public int TotalInfected { get { return AllGroupDescriptors.SumFast(a => a.GetAverageCount()); } }

    // ****************************************************************

    public override string ToString()
    {
      // An empty pack returns the key name produced by nameof, not localized text.
      if (this.IsEmpty)
        return (nameof(ZX.Languages.Generic.Content.Content__Empty));

      // Only the non-empty groups among 1 to 10 are passed on, in slot order; with groups 2 and 5
      // filled, those two are listed with the colored soldier icon and two empty strings.
      var unitsGroups = AllGroupDescriptors.Where(a => !a.IsEmpty);
      return (unitsGroups.ToFullString(ZX.Languages.Generic.Textures.Icon_Soldier_Colored_32, string.Empty, string.Empty ));
    }

    // ****************************************************************
  }
}
