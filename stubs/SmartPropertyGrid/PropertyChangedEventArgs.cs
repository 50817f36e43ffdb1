// Stand-in for VisualHint.SmartPropertyGrid (PropertyChangedEventArgs): the row whose value was changed.
using System;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropertyEnumerator propEnum)
        {
            PropertyEnum = propEnum;
        }

        public PropertyEnumerator PropertyEnum { get; }
    }
}
