// Stand-in for the DXVision engine: the current keyboard and mouse state. The platform window updates it through
// the Engine_Set* members; the scene reads it.
using System.Collections.Generic;
using System.Drawing;

namespace DXVision
{
    public sealed class DXInputState
    {
        public static DXInputState Current { get; } = new DXInputState();

        private readonly HashSet<DXKeys> _Pressed = new HashSet<DXKeys>();
        private readonly object _Lock = new object();

        public DXMouseState Mouse { get; } = new DXMouseState();

        /// <summary>True when the key is down. Shift and Control also match their modifier flags; with
        /// exclusive, no other key may be down.</summary>
        public bool IsKeyPressed(DXKeys key, bool exclusive = false)
        {
            lock (_Lock)
            {
                bool down = _Pressed.Contains(key)
                    || (key == DXKeys.Shift && _Pressed.Contains(DXKeys.ShiftKey))
                    || (key == DXKeys.ShiftKey && _Pressed.Contains(DXKeys.Shift));
                if (!down || !exclusive) return down;
                foreach (var k in _Pressed)
                {
                    if (k != key && !(key == DXKeys.Shift && k == DXKeys.ShiftKey)) return false;
                }
                return true;
            }
        }

        /// <summary>True when every given key is down.</summary>
        public bool AreKeysPressed(params DXKeys[] keys)
        {
            foreach (var k in keys)
            {
                if (!IsKeyPressed(k)) return false;
            }
            return keys.Length > 0;
        }

        public void Engine_SetKey(DXKeys key, bool pressed)
        {
            lock (_Lock)
            {
                if (pressed) _Pressed.Add(key); else _Pressed.Remove(key);
            }
        }

        /// <summary>Sets the modifier flags (Shift, Control, Alt=Menu) from the window's modifier state.</summary>
        public void Engine_SetModifiers(bool shift, bool control, bool alt)
        {
            Engine_SetKey(DXKeys.Shift, shift);
            Engine_SetKey(DXKeys.Control, control);
            Engine_SetKey(DXKeys.Menu, alt);
        }

        public void Engine_SetMousePosition(PointF windowPosition)
        {
            Mouse.WindowPosition = windowPosition;
        }

        public void Engine_SetMouseButton(DXMouseState.TButton button, bool pressed)
        {
            Mouse.Engine_SetButton(button, pressed);
        }

        private int _WheelFrame;

        /// <summary>The wheel delta; it lasts until the scene frame after it.</summary>
        public void Engine_SetMouseWheel(int delta)
        {
            Mouse.Wheel = delta;
            _WheelFrame = DXScene.Current.Render_Iteration;
        }

        /// <summary>Called at the start of each scene frame: clears a wheel delta set before this frame.</summary>
        internal void Engine_StartFrame(int frame)
        {
            if (Mouse.Wheel != 0 && frame > _WheelFrame) Mouse.Wheel = 0;
        }

        /// <summary>Releases every key and button (focus lost).</summary>
        public void Engine_Reset()
        {
            lock (_Lock) _Pressed.Clear();
            Mouse.LeftButtonPressed = Mouse.RightButtonPressed = Mouse.MiddleButtonPressed = false;
            Mouse.Wheel = 0;
        }
    }
}
