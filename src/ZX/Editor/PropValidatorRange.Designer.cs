using VisualHint.SmartPropertyGrid;
using System;
using System.Drawing.Design;
using DXVision;
using System.ComponentModel;

namespace ZX.Editor
{
    sealed class PropValidatorRange : PropertyValidatorAttribute
    {

        public PropValidatorRange(int minimum, int maximum) : base(typeof(MyValidator), minimum, maximum)
        {
        } // PropValidatorRange

        private sealed class MyValidator : PropertyValidatorMinMax
        {

            public MyValidator(IComparable minimum, IComparable maximum) : base(minimum, maximum)
            {
            } // MyValidator

            #region Public methods override (PropertyValidatorMinMax)

            public override bool Check(PropertyEnumerator propertyEnum, object value, bool modify)
            {
                Type underlyingType = propertyEnum.Property.Value.UnderlyingType;
                if (underlyingType.IsGenericType && underlyingType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    if (value == null)
                    {
                        return true;
                    } // if
                    int intValue = (int) Convert.ChangeType(value, typeof(int));
                    return base.Check(propertyEnum, intValue, modify);
                } // if
                return base.Check(propertyEnum, value, modify);
            } // Check

            #endregion

        } // class MyValidator

    } // class PropValidatorRange

} // ZX.Editor
