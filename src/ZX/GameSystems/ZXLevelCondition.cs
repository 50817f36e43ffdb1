/*
 * Holds one level goal condition as editor-visible text: a description plus two code strings, one
 * for the condition and one for its progress. A blank description makes the condition show as an
 * empty string.
 */
namespace ZX.GameSystems
{
    using System.ComponentModel;

    /// <summary>
    /// Condition to meet for satisfy a goal.
    /// </summary>
    internal sealed class ZXLevelCondition
    {
        public ZXLevelCondition()
        {
        }



        #region properties



        /// <summary>
        /// Description of the requirement.
        /// </summary>
        [Category("Goal")]
        [DisplayName("Description")]
        [Description("Description of the condition.")]
        public string Description { get; set; }

        /// <summary>
        /// Stored only as text here; nothing in this class reads or runs it.
        /// </summary>
        [Category("Goal")]
        [DisplayName("(❔) Condition: ")]
        [Description("Condition ZXCode.")]
        public string Condition_ZXCode { get; set; }

        [DisplayName("(❔) Progress: ")]
        [Category("Goal")]
        [Description("It should return 0..100.")]
        public string ProgressPercentaje_ZXCode { get; set; }


        #endregion



        #region methods

        public bool HasNoDescription()
        {
            return string.IsNullOrWhiteSpace(Description);
        }



        #endregion



        #region overrides

        public override string ToString()
        {
            // Whitespace-only descriptions count as missing too.
            if (HasNoDescription())
                return string.Empty;
            // Description "Kill all" with condition "x" gives "Kill all=>x)"; a null condition is
            // concatenated as nothing, giving "Kill all=>)".
            return Description + "=>" + Condition_ZXCode + ")";
        }
        #endregion
    }
}
