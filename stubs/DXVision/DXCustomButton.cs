// Stand-in for the DXVision engine: a custom command button a level extension offers to the editor (text, icon,
// action run on the level).
using System;

namespace DXVision
{
    public class DXCustomButton
    {
        public string Text { get; }
        public DXImage Icon { get; }
        public Action<DXLevel> Action { get; }

        public DXCustomButton(string text, DXImage icon, Action<DXLevel> action)
        {
            Text = text;
            Icon = icon;
            Action = action;
        }

        /// <summary>Runs the button's action on a level.</summary>
        internal void Execute(DXLevel level)
        {
            Action?.Invoke(level);
        }
    }
}
