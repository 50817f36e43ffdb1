// Stand-in for the DXVision engine: a one-line edit box. It takes the keyboard focus when clicked (or when shown),
// accepts typed characters allowed by its input type up to MaxLength, and Back deletes the last one.
using System;

namespace DXVision
{
    public class DXEditBoxObject : DXTextObject
    {
        public enum TypeOfInput { Text, AlphaNum, Alphanumeric, Letters, FileName }

        public TypeOfInput Input { get; set; }
        public int? MaxLength { get; set; }

        public DXEditBoxObject()
        {
            MouseClickInteractionEnabled = true;
        }

        /// <summary>Whether the input type accepts the character.</summary>
        internal bool Accepts(char c)
        {
            if (char.IsControl(c)) return false;
            switch (Input)
            {
                case TypeOfInput.AlphaNum:
                case TypeOfInput.Alphanumeric:
                    return char.IsLetterOrDigit(c) || c == ' ';
                case TypeOfInput.Letters:
                    return char.IsLetter(c) || c == ' ';
                case TypeOfInput.FileName:
                    return Array.IndexOf(System.IO.Path.GetInvalidFileNameChars(), c) < 0;
                default:
                    return true;
            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (Scene != null && Scene.FocusedObject == null) Scene.FocusedObject = this;
        }

        protected override bool OnMouseLeftDown()
        {
            base.OnMouseLeftDown();
            if (Scene != null) Scene.FocusedObject = this;
            return true;
        }

        protected override bool OnKeyPress(char c)
        {
            if (!Accepts(c)) return false;
            if (MaxLength.HasValue && Text.Length >= MaxLength.Value) return true;
            Text += c;
            return true;
        }

        private bool Focused => Scene != null && Scene.FocusedObject == this;

        /// <summary>Keys that type into the box (they reach no shortcut while it has the focus).</summary>
        private static bool IsTypingKey(DXKeys key)
        {
            return (key >= DXKeys.A && key <= DXKeys.Z) || (key >= DXKeys.D0 && key <= DXKeys.D9)
                || (key >= DXKeys.NumPad0 && key <= DXKeys.NumPad9) || key == DXKeys.Space || key == DXKeys.Back
                || key == DXKeys.Delete || key == DXKeys.Subtract || key == DXKeys.Add || key == DXKeys.OemMinus || key == DXKeys.Oemplus;
        }

        protected override bool OnKeyDown(DXKeys key)
        {
            if (!Focused) return base.OnKeyDown(key);
            if (key == DXKeys.Back)
            {
                if (Text.Length > 0) Text = Text.Substring(0, Text.Length - 1);
                return true;
            }
            return IsTypingKey(key);
        }

        protected override bool OnKeyUp(DXKeys key)
        {
            if (!Focused) return base.OnKeyUp(key);
            return IsTypingKey(key);
        }
    }
}
