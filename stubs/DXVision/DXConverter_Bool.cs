// Stand-in for the DXVision engine: shows booleans in property grids as the words YES and NO (settable).
using System;
using System.ComponentModel;
using System.Globalization;

namespace DXVision
{
    public class DXConverter_Bool : BooleanConverter
    {
        public static string YES = "Yes";
        public static string NO = "No";

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
                return (bool)value ? YES : NO;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text != null)
            {
                if (string.Equals(text.Trim(), YES, StringComparison.OrdinalIgnoreCase))
                    return true;
                if (string.Equals(text.Trim(), NO, StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
