// Stand-in for the DXVision engine: a button showing a text (its OText child, kept over the whole button).
using System.Drawing;
using DXVision.GUI;

namespace DXVision
{
    public class DXTextButton : DXButton
    {
        public static DXTextRenderer DefaultTextRenderer { get; set; }

        private DXTextObject _OText;

        public DXTextObject OText => _OText;

        public DXTextButton(string text)
        {
            _OText = new DXTextObject(text, DefaultTextRenderer);
            OText.MouseClickInteractionEnabled = false;
            OText.Create(OText.ComputeWidth());
            Size = new SizeF(OText.Width + 10 * DXScene.ScreenVirtualUnit, OText.Height + 4 * DXScene.ScreenVirtualUnit);
            AddObject(OText);
            Engine_SizeChanged();
        }

        public string Text
        {
            get => OText.Text;
            set => OText.Text = value;
        }

        public DXTextRenderer TextRenderer
        {
            get => OText.TextRenderer;
            set => OText.TextRenderer = value;
        }

        public override DXObject Clone()
        {
            var b = (DXTextButton)base.Clone();
            int i = Children.IndexOf(_OText);
            if (i >= 0) b._OText = (DXTextObject)b.Children[i];
            return b;
        }

        /// <summary>Lays the text out over the button again.</summary>
        public void Update()
        {
            Engine_SizeChanged();
        }

        internal override void Engine_SizeChanged()
        {
            if (OText != null) OText.Area = InnerArea;
        }
    }
}
