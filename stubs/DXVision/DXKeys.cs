// Stand-in for the DXVision engine: keyboard keys (values are the Windows virtual-key codes, as System.Windows.Forms.Keys).
namespace DXVision
{
    /// <summary>
    /// Only some virtual-key codes have names here; System.Windows.Forms.Keys also names others,
    /// such as Home (36), End (35) and Alt (262144).
    /// </summary>
    public enum DXKeys
    {
        None = 0, NONE = 0,
        Back = 8, Tab = 9, Return = 13, Enter = 13, ENTER = 13,
        ShiftKey = 16, Menu = 18, MENU = 18, Escape = 27, ESCAPE = 27, Space = 32,
        Left = 37, LEFT = 37, Up = 38, UP = 38, Right = 39, RIGHT = 39, Down = 40, DOWN = 40,
        Delete = 46,
        D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KEY_A = 65, KEY_D = 68, KEY_E = 69, KEY_S = 83, KEY_W = 87,
        NumPad0 = 96, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9,
        Add = 107, Subtract = 109,
        F1 = 112, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Oemplus = 187, OemMinus = 189,
        Shift = 65536, Control = 131072
    }
}
