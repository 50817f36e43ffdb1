using System.ComponentModel;

namespace ZX.Editor
{
    /// <summary>
    /// Displays a window with a title and text . The player need to proceed with OK to continue.
    /// </summary>
    [DisplayName(" ▶ Display Window Message")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Displays a window with a title and text. The player must press the OK button to continue playing.")]
    internal sealed class ZXAction_ShowWindow : ZXAction
    {
        /// <summary>
        /// Start with a new ZX message.
        /// </summary>
        private ZXWindowMessage windowMessage = new ZXWindowMessage();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ZXAction_ShowWindow()
        {
        }

        /// <summary>
        /// Gets or sets a message to show to the user.
        /// </summary>
        [Category("Message")]
        [Description("Select the message to display to the user with a Window.")]
        public ZXWindowMessage WindowMessage
        {
            get { return this.windowMessage; }
            // Null is stored as given; nothing here restores a default message.
            set { this.windowMessage = value; }
        }

        /// <summary>
        /// Process the action by the display window dialog.
        /// </summary>
        protected override void ExecuteCore(System.Action onFinished)
        {
            // The continuation is handed to the window rather than invoked here, so the action
            // chain resumes only after the player presses OK.
            MessageBoxes.CreateMessageWindowWithOk(this.WindowMessage, onFinished);
        }

        /// <summary>
        /// Returns this instance as a string.
        /// </summary>
        public override string ToString()
        {
            // This calls ToString on the message, so a WindowMessage set to null makes this throw.
            return "Display Window Message: " + this.WindowMessage.ToString();
        }
    }
}
