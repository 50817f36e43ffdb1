// Stand-in for VisualHint.SmartPropertyGrid (SelectedObjectChangedEventArgs): the grid was given another object to edit.
using System;

namespace VisualHint.SmartPropertyGrid
{
    public class SelectedObjectChangedEventArgs : EventArgs
    {
    }
}
