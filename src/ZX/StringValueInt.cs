/*
 * Pairs a text with an integer value in a small mutable struct.
 */
namespace ZX
{
    internal struct StringValueInt
    {
        #region Properties

        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private int number;
        public int Value
        {
            get { return number; }
            set { number = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Calling this() zero-fills the fields first, so the properties can be assigned inside the
        /// constructor.
        /// </summary>
        public StringValueInt(string text, int value) : this()
        {
            Text = text;
            Value = value;
        }

        #endregion
    }
}
