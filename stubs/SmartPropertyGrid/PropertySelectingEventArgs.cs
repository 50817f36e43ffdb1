// Stand-in for VisualHint.SmartPropertyGrid (PropertySelectingEventArgs): the row being selected.
using System;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertySelectingEventArgs : EventArgs
    {
        public PropertySelectingEventArgs(PropertyEnumerator propEnum)
        {
            PropertyEnum = propEnum;
        }

        public PropertyEnumerator PropertyEnum { get; }
    }
}
