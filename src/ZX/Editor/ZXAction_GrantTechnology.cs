/*
 * Scripted action that marks up to five chosen technologies as researched for the colony,
 * optionally showing a window that lists them. Each slot holds only a nullable command id. The
 * Technologies sequence turns the ids that are set into commands on demand, and ExecuteCore,
 * ToString and GetDisplayText all read through it. When at least one command resolves, a single
 * closure does the granting and then calls onFinished. That closure is either run directly or
 * handed to the commands window.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZX.Commands;

namespace ZX.Editor
{
    [DisplayName(" ▶ Grant Technologies"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Grant the selected technologies to the colony.")]
    sealed class ZXAction_GrantTechnology : ZXAction
    {
        bool showWindow = true;
        ZXWindowMessage windowMessage = new ZXWindowMessage();

        /// <summary>
        /// Null means the slot is empty. Slots are independent, so setting only Technology3 still
        /// grants that one technology.
        /// </summary>
        int? tech1 = null;
        int? tech2 = null;
        int? tech3 = null;
        int? tech4 = null;
        int? tech5 = null;

        public ZXAction_GrantTechnology() : base()
        {
        }


        #region  Properties

        [Category("Message"), DisplayName("Show Window?")]
        [Description("Select if a window is displayed to notify the player or not."), TypeConverter(typeof(DXConverter_Bool))]
        public bool ShowWindow { get => showWindow; set => showWindow = value; }

        [Category("Message")]
        [Description("Select the message to display to the user with a Window. If empty it will be shown with the standar texts.")]
        public ZXWindowMessage WindowMessage { get => windowMessage; set => windowMessage = value; }

        [Category("Technologies"), DisplayName("Technology 1"), TypeConverter(typeof(ZXConverter_Technology)), Description("Select the techonology you wish to grant to the colony.")]
        public int? Technology1 { get => tech1; set => tech1 = value; }

        [Category("Technologies"), DisplayName("Technology 2"), TypeConverter(typeof(ZXConverter_Technology)), Description("Select the techonology you wish to grant to the colony.")]
        public int? Technology2 { get => tech2; set => tech2 = value; }

        [Category("Technologies"), DisplayName("Technology 3"), TypeConverter(typeof(ZXConverter_Technology)), Description("Select the techonology you wish to grant to the colony.")]
        public int? Technology3 { get => tech3; set => tech3 = value; }

        [Category("Technologies"), DisplayName("Technology 4"), TypeConverter(typeof(ZXConverter_Technology)), Description("Select the techonology you wish to grant to the colony.")]
        public int? Technology4 { get => tech4; set => tech4 = value; }

        [Category("Technologies"), DisplayName("Technology 5"), TypeConverter(typeof(ZXConverter_Technology)), Description("Select the techonology you wish to grant to the colony.")]
        public int? Technology5 { get => tech5; set => tech5 = value; }


        /// <summary>
        /// This is a lazy sequence rebuilt on every enumeration, so each pass looks the commands up
        /// again by id; an id whose command no longer exists is skipped. Only the ids are serialized.
        /// </summary>
        [Browsable(false), ExcludeFromSerialization]
        public IEnumerable<ZXCommand> Technologies
        {
            get
            {
                // The pattern match drops both a null lookup result and any object that is not a
                // ZXCommand. Yielded order follows slots 1 to 5, whatever order they were filled
                // in.
                if (Technology1.HasValue && GameMain.GetInstance().FindCommandById(Technology1.Value) is ZXCommand xTech1)
                {
                    yield return xTech1;
                }
                if (Technology2.HasValue && GameMain.GetInstance().FindCommandById(Technology2.Value) is ZXCommand xTech2)
                {
                    yield return xTech2;
                }
                if (Technology3.HasValue && GameMain.GetInstance().FindCommandById(Technology3.Value) is ZXCommand xTech3)
                {
                    yield return xTech3;
                }
                if (Technology4.HasValue && GameMain.GetInstance().FindCommandById(Technology4.Value) is ZXCommand xTech4)
                {
                    yield return xTech4;
                }
                if (Technology5.HasValue && GameMain.GetInstance().FindCommandById(Technology5.Value) is ZXCommand xTech5)
                {
                    yield return xTech5;
                }
            }
        }


        #endregion


        protected override void ExecuteCore(System.Action onFinished)
        {
            // Count() enumerates the sequence once, so an action whose ids all fail to resolve
            // finishes here without showing a window.
            if (Technologies.Count() == 0)
            {
                onFinished?.Invoke();
            }
            else
            {
                // Technologies is enumerated again inside the closure, so the commands granted are
                // the ones that resolve when the closure runs. On the window path that can be
                // later than this check.
                System.Action function = () =>
                    {
                        foreach (var tec in Technologies)
                        {
                            // Commands flagged OnlyOneExecution are also marked as used in the
                            // current level state before the research-completed notification for
                            // them is sent.
                            if (tec.GetDefaultParams().OnlyOneExecution)
                            {
                                ZXLevelState.GetCurrent().SetCommandUsed(tec, true);
                            }
                            MapAlertService.GetInstance().NotifyResearchCompleted(null, tec);
                        }
                        // Invoked once, after every resolved command has been processed.
                        onFinished?.Invoke();
                    };
                if (ShowWindow)
                {
                    // The list is built here for the window, and the closure is passed without
                    // being run. onFinished is therefore reached only if the window call runs the
                    // closure.
                    MessageBoxes.CreateCommandsWindow(WindowMessage, Technologies.ToList(), function);
                }
                else
                {
                    function?.Invoke();
                }
            }
        }

        public override string ToString()
        {
            // Titles come from GetTitle(null) and are joined with ", ". Ids that do not resolve
            // are simply absent from the text.
            return string.Concat(" Technologies: " + Technologies.Select(a => a.GetTitle(null)).ToFullString(", ", string.Empty, string.Empty));
        }
        public override string GetDisplayText()
        {
            // The heading goes through GameMain.Localize and is followed by two "<br/>" breaks
            // before the comma-joined titles.
            return GameMain.Localize("<u><b>Techonologies:</b></u>") + "<br/>".Repeat(2) + Technologies.Select(a => a.GetTitle(null)).ToFullString(", ", string.Empty, string.Empty);
        }
    }
}
