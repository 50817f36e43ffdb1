// Stand-in for the DXVision engine: the mouse state (pointer position in the window, buttons, wheel).
using System.Drawing;

namespace DXVision
{
    public sealed class DXMouseState
    {
        public enum TButton { Left, Right, Middle, XButton1, XButton2 }

        public static DXMouseState Current => DXInputState.Current.Mouse;

        public PointF WindowPosition { get; internal set; }
        public PointF Position => WindowPosition;
        public bool LeftButtonPressed { get; internal set; }
        internal bool RightButtonPressed { get; set; }
        internal bool MiddleButtonPressed { get; set; }
        /// <summary>The wheel delta of the current frame (positive: away from the user).</summary>
        public int Wheel { get; internal set; }

        internal void Engine_SetButton(TButton button, bool pressed)
        {
            switch (button)
            {
                case TButton.Left: LeftButtonPressed = pressed; break;
                case TButton.Right: RightButtonPressed = pressed; break;
                case TButton.Middle: MiddleButtonPressed = pressed; break;
            }
        }
    }
}
