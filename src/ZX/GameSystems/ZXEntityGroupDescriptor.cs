/*
 * Describes one group of entities as a stored entity template ID plus optional minimum and maximum
 * counts. The template object, and from it the unit type, are looked up again through
 * DXProject.Current on each access, so nothing but the ID and the two counts is held. The text
 * constructor, the Unit setter and the Template setter all end by writing IDTemplate. IsEmpty
 * gates GetAverageCount and ToString, and ToString writes the same name(min-max) shape the text
 * constructor splits apart.
 */
namespace ZX.GameSystems
{
    using DXVision;
    using Editor;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Descriptor for group of entities.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DisplayName("Group")]
    public sealed class ZXEntityGroupDescriptor : ICloneable
    {
        /// <summary>
        /// Zero means no template: the Template getter returns null for it and the Template setter
        /// writes it for null.
        /// </summary>
        ulong fIDTemplate;
        ushort? fMin;
        ushort? fMax;

        /// <summary>
        /// Create a empty unit descriptor.
        /// </summary>
        public ZXEntityGroupDescriptor()
        {
        }

        /// <summary>
        /// Create a unit descriptor from a definition.
        /// </summary>
        public ZXEntityGroupDescriptor(string pDefinition)
        {
            if (pDefinition == null)
                return;
            // Spaces are removed first; index 0 is then the name, index 1 the minimum and index 2
            // the maximum, and any later parts are ignored.
            string[] lParts = pDefinition.Replace(" ", string.Empty).Split(true, '(', ')', ',', ' ', '-');
            if (lParts.Length < 2)
                return;
            TypeOfUnit lType;
            // A name that is not a TypeOfUnit member is looked up directly as a template name, so
            // groups are not limited to the enum.
            if (!Enum<TypeOfUnit>.TryParse(lParts[0], out lType))
            {
                Template = DXProject.Current.EntityTemplateFromName(lParts[0]);
                if (Template == null)
                    return;
            }
            else
            {
                Unit = lType;
                // The Unit setter finds the template by the enum member's name; if no template has
                // that name, the group stays without a template and the counts are left unset.
                if (Template == null)
                    return;
            }
            // With one number the range collapses, so parts "ZombieGiant" and "4" give Min = Max =
            // 4; ushort.Parse throws on non-numeric text or values above 65535.
            if (lParts.Length == 2)
            {
                Min = ushort.Parse(lParts[1]);
                Max = Min;
            }
            else
            {
                Min = ushort.Parse(lParts[1]);
                Max = ushort.Parse(lParts[2]);
            }
        }

        /// <summary>
        /// Uses "|" between the counts, unlike ToString's "-". A null count prints as nothing, so
        /// Min null and Max 6 give "ZombieGiant(|6)". Min == 0 is false for a null Min, so only two
        /// explicit zeros give the empty result.
        /// </summary>
        internal string FormatUnitRange()
        {
            if (Unit == null || (Min == 0 && Max == 0))
                return string.Empty;
            return string.Format("{0}({1}|{2})", Unit.Value.ToString(), Min, Max);
        }

        #region type of unit



        /// <summary>
        /// Member names are matched exactly, case included, against entity template names by the
        /// Unit getter and setter, so renaming a member breaks that link.
        /// </summary>
        public enum TypeOfUnit
        {
            ZombieWeakA,
            ZombieWeakB,
            ZombieWeakC,
            ZombieWorkerA,
            ZombieWorkerB,
            ZombieMediumA,
            ZombieMediumB,
            ZombieDressedA,
            ZombieStrongA,
            ZombieGiant,
            ZombieHarpy,
            ZombieVenom,
        }
        #endregion



        #region properties


        /// <summary>
        /// ID of template.
        /// </summary>
        [Browsable(false)]
        public ulong IDTemplate
        {
            get { return fIDTemplate; }
            set { fIDTemplate = value; }
        }

        [Browsable(false)]
        public DXEntityTemplate Template
        {
            get
            {
                // Each access after this check resolves the ID through the current project, so the
                // result depends on DXProject.Current at the time of the call.
                if (IDTemplate == 0)
                    return null;
                return DXProject.Current.EntityTemplateFromID(IDTemplate);
            }
            set
            {
                if (value == null)
                {
                    IDTemplate = 0;
                    return;
                }
                IDTemplate = value.ID;
            }
        }


        /// <summary>
        /// Type of unit.
        /// </summary>
        [DisplayName("Type")]
        [Description("Select the type of unit for this group.")]
        public TypeOfUnit? Unit
        {
            get
            {
                if (Template == null)
                    return null;
                TypeOfUnit lTypeOfUnit;
                // A template whose name is not an enum member still exists, but its Unit reads as
                // null.
                if (!Enum.TryParse<TypeOfUnit>(Template.Name, out lTypeOfUnit))
                    return null;
                return lTypeOfUnit;
            }
            set
            {
                if (value == null)
                {
                    Template = null;
                    IDTemplate = 0;
                    return;
                }
                // Looks the template up by exactly the enum's name; no match clears the template.
                Template = DXProject.Current.EntityTemplateFromName(value.ToString());
            }
        }

        /// <summary>
        /// Min. amount of units.
        /// </summary>
        [PropValidatorRange(0, 5000)]
        [Description("Minimum amount of units.")]
        [DisplayName("Min. Units")]
        public ushort? Min
        {
            get { return fMin; }
            set { fMin = value; }
        }

        /// <summary>
        /// Max. amount of units.
        /// </summary>
        [PropValidatorRange(0, 5000)]
        [Description("Maximum amount of units.")]
        [DisplayName("Max. Units")]
        public ushort? Max
        {
            get { return fMax; }
            set { fMax = value; }
        }



        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                if (Template == null)
                    return true;
                // Comparisons on a null count are false, so Min 0 with Max null counts as empty.
                if ((Template != null && Min > 0) || Max > 0)
                    return false;
                return true;
            }
        }

        public int GetAverageCount()
        {
            if (IsEmpty)
                return 0;
            // A non-empty group has Min or Max above zero, so when Min is null, Max holds a value
            // and .Value cannot throw here.
            if (Min == null)
                return Max.Value;
            if (Max == null)
                return Min.Value;
            // Integer division truncates, so Min 3 and Max 6 give 4.
            return (Max.Value + Min.Value) / 2;
        }


        #endregion



        #region overrides

        public override string ToString()
        {
            if (IsEmpty)
                return string.Empty;
            // Falls back to the raw template name when the name is not a TypeOfUnit member.
            var lName = Template.Name;
            if (Unit != null)
                lName = Unit.Value.ToString();
            if (Min != null && Max != null)
                return string.Format("{0}({1}-{2})", lName, Min, Max);
            if (Min != null)
                return string.Format("{0}({1})", lName, Min);
            if (Max != null)
                return string.Format("{0}({1})", lName, Max);
            return string.Format("{0}()", lName);
        }



        #endregion


        public object Clone()
        {
            // The copy holds only the ID and two nullable counts, all value types, so changing the
            // copy leaves the original unchanged.
            return MemberwiseClone();
        }
    }
}
