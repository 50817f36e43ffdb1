/*
 * Scripted action that shows an in-game notification with a chosen text colour and icon, then
 * finishes at once. The text is passed through ZXCompiler.EvaluateEmbeddedExpressions before
 * display, and nothing is shown when it is blank.
 */
using DXVision;
using System.ComponentModel;
using System.Drawing;

namespace ZX.Editor
{
    [DisplayName(" ▶ Display Notification"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Displays a game notification that it is shown on the top left part of the screen like the ones of the game: 'Tent completed.'.")]
    sealed class ZXAction_ShowNotification : ZXAction
    {
        /// <summary>
        /// These are editor-facing names that ExecuteCore maps to drawing colours and images, so
        /// Blue appears as Aqua and Green as YellowGreen.
        /// </summary>
        public enum TColor { White, Green, Orange, Gold, Red, Blue }
        public enum TIcon { Info, Warning, Reward, Swarm, Fire, GoalCompleted }
        
        string text;
        TColor color;
        TIcon icon;

        public ZXAction_ShowNotification() : base()
        {
        }

        #region  Properties

        [Category("Message")]
        [Description("Select the message to display in the notification")]
        public string Text { get => text; set => text = value; }

        [Category("Color")]
        [Description("Select the color of the message to display in the notification")]
        public TColor TextColor { get => color; set => color = value; }

        [Category("Color")]
        [Description("Select the icon of the message to display in the notification")]
        public TIcon Icon { get => icon; set => icon = value; }

        #endregion


        protected override void ExecuteCore(System.Action onFinished)
        {
            if (!string.IsNullOrWhiteSpace(this.Text))
            {
                // TColor.White keeps this starting value, since no branch handles it.
                Color color = Color.White;
                // The colour checks are separate ifs rather than else-ifs, but at most one can
                // match because TextColor holds a single value.
                if (TextColor == TColor.Blue)
                {
                    color = Color.Aqua;
                }
                if (TextColor == TColor.Red)
                {
                    color = Color.Red;
                }
                if (TextColor == TColor.Green)
                {
                    color = Color.YellowGreen;
                }
                if (TextColor == TColor.Orange)
                {
                    color = Color.Orange;
                }
                if (TextColor == TColor.Gold)
                {
                    color = Color.Gold;
                }

                // TIcon.Info and TIcon.Swarm match no branch below and keep this starting image.
                DXProjectImage icon = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage14();
                if (Icon == TIcon.Fire)
                {
                    icon = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage14();
                }
                if (Icon == TIcon.Warning)
                {
                    icon = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage21();
                }
                if (Icon == TIcon.Reward)
                {
                    icon = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage15();
                }
                if (Icon == TIcon.Fire)
                {
                    icon = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage10();
                }
                if (Icon == TIcon.GoalCompleted)
                {
                    icon = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage11();
                }

                // Embedded expressions are evaluated each time the action runs, so the shown text
                // can differ between runs. The stored Text itself stays unchanged.
                SelectionController.GetInstance().ShowNotification(ZXCompiler.EvaluateEmbeddedExpressions(this.Text), color, icon, null);
            }
            // Called whether or not a notification was shown.
            onFinished?.Invoke();

        }
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                return " Display Notification";
            }
            else
            {
                // The raw Text is used here, without evaluating embedded expressions.
                return " Display Notification: '" + this.Text + "'";
            }
        }
    }
}
