/*
 * Describes one user-defined variable edited through a property grid, holding a name, a type
 * (number or boolean), an initial value kept as text, and free comments. InitialValue parses that
 * text according to Type and falls back to 0 or false when parsing fails. Setting Type runs the
 * text back through InitialValue, so the stored text always fits the new type.
 */
using System;
using System.ComponentModel;

namespace ZX.Editor
{
    sealed class ZXUserVariable
    {
        public enum TypeOfUserVariable
        {
            Number,
            Boolean
        }

        private TypeOfUserVariable _type;
        private string comments = null;
        private string initialValueString = "0";
        private string name = "MyVariable";

        public ZXUserVariable()
        {            
        }

        [Description("Name of the variable. Only alphanumeric chracters are allowed. The name cannot start by a number.")]
        [DisplayName("Name")]                
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [DisplayName("Type")]
        [Description("Type of the variable.")]                
        public TypeOfUserVariable Type
        {
            get { return this._type; }
            set
            {
                this._type = value;
                // Sets the type first, then rewrites the text using the new type's parse; for
                // example "5" switched to Boolean fails bool.TryParse and becomes "False", and
                // switching back to Number turns "False" into "0".
                this.InitialValueString = this.InitialValue.ToString();
            }
        }

        
        [DisplayName("InitialValue")]
        [Description("Initial value when the game starts. If the type is Boolean, the use: 'true' or 'false'.")]                
        public string InitialValueString
        {
            get { return this.initialValueString; }
            set { this.initialValueString = value; }
        }


        [Browsable(false)]
        public object InitialValue
        {
            get
            {                
                // Surrounding spaces and case are removed before parsing, so " TRUE " reads as
                // true.
                string strLower = this.InitialValueString.Trim().ToLower();

                switch (this.Type)
                {
                    case TypeOfUserVariable.Number:
                        int intValue;
                        // Text that is not a whole number in int range, such as "1.5" or "abc",
                        // yields 0 instead of failing.
                        if (!int.TryParse(strLower, out intValue))
                        {                            
                            return 0;
                        }
                        return intValue;
                    case TypeOfUserVariable.Boolean:
                        bool boolValue;
                        // Anything other than true or false yields false.
                        if (!bool.TryParse(strLower, out boolValue))
                        {                            
                            return false;
                        }
                        return boolValue;
                }

                // Reached only when Type holds a value outside the two enum members.
                return 0;
            }
        }

        [DisplayName("Comments")]
        [Description("You can write here some description for your variable.")]                
        public string CommentsText
        {
            get { return this.comments; }
            set { this.comments = value; }
        }


        public override string ToString()
        {
            // The four fields are joined with ", ", and a null CommentsText appears as an empty
            // last part.
            return this.Name + ", " + this.Type.ToString() + ", " + this.InitialValueString + ", " + this.CommentsText;
        }

    }


}
