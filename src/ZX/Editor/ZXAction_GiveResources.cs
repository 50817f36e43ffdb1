/*
 * Scripted action that adds resources to the colony or takes them away using its resources pack,
 * with or without a notification window, and then reports completion through the callback given to
 * ExecuteCore. The four properties are what the editor's property grid shows and edits. On the
 * window path, the pack, message, callback and overflow flag all go to
 * MessageBoxes.CreateResourcesWindow. On the silent path, the action applies the pack itself and
 * calls the callback at once.
 */
using DXVision;
using System.ComponentModel;

namespace ZX.Editor
{
    [DisplayName(" ▶ Give / Remove Resources to Colony"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Gives or removes resources from the Colony.")]
    sealed class ZXAction_GiveResources : ZXAction
    {
        bool showWindow = true;
        ZXWindowMessage windowMessage = new ZXWindowMessage();
        ZXResourcesPack resourcesPack = new ZXResourcesPack();
        bool addExcedingAsPickableResouces = true;

        public ZXAction_GiveResources() : base()
        {
        }

        #region  Properties

        [Category("Message"), DisplayName("Show Window?")]
        [Description("Select if a window is displayed to notify the player or not."), TypeConverter(typeof(DXConverter_Bool))]
        public bool ShowWindow { get => showWindow; set => showWindow = value; }

        [Category("Message")]
        [Description("Select the message to display to the user with a Window. If empty it will be shown with the standar texts.")]
        public ZXWindowMessage WindowMessage { get => windowMessage; set => windowMessage = value; }

        [DisplayName("Resources Pack"), Category("Resources")]
        [Description("Select the resources to give/remove to the colony.")]
        public ZXResourcesPack ResourcesPack { get => resourcesPack; set => resourcesPack = value; }

        [DisplayName("Add exceding resources as bonus?"), Category("Resources")]
        [Description("If checked any resources granted that excess the storage capacity of the colony will be given as bonus items next to the Command Center.")]
        [TypeConverter(typeof(DXConverter_Bool))]
        public bool AddExcedingAsPickableResources { get => addExcedingAsPickableResouces; set => addExcedingAsPickableResouces = value; }

        #endregion


        protected override void ExecuteCore(System.Action onFinished)
        {
            if (ShowWindow)
            {
                // On this path onFinished is handed to the window call rather than invoked here,
                // so the action only completes if that call invokes it.
                MessageBoxes.CreateResourcesWindow(this.ResourcesPack, WindowMessage, onFinished, this.AddExcedingAsPickableResources);
            }
            else
            {
                // Without a window the pack is applied here directly.
                // AddExcedingAsPickableResources is passed on both paths.
                ResourcesPack.ApplyToLevel(this.AddExcedingAsPickableResources);
                // Runs only after ApplyToLevel has returned, so whatever follows this action
                // starts after the pack has been applied.
                onFinished?.Invoke();
            }
        }
        public override string ToString()
        {
            return " Resources: " + ResourcesPack.ToString();
        }
        /// <summary>
        /// Unlike ToString, this returns the pack text without the " Resources: " prefix.
        /// </summary>
        public override string GetDisplayText()
        {
            return ResourcesPack.ToString();
        }
    }
}
