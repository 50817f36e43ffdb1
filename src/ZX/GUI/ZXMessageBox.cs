/*
 * Builds modal message-box windows on top of ZXWindow. Each Show or Ask method creates a
 * MessageBox-type window, puts the description text at the top of the content area and stacks any
 * extra control below the last child. It then wires buttons whose Activated handlers hide the
 * window and pass the user's callback to Hide, and shows the window with a blend animation. The
 * window is returned right after Show, so answers reach the caller only through the callbacks.
 * ShowTask and FinishTask are a pair that share the static fake meter: ShowTask creates and starts
 * it and shows the wait cursor, and FinishTask completes it, hides the cursor and runs the finish
 * action.
 */
using DXVision;
using DXVision.Collections.Grid;
using DXVision.GUI;
using DXVision.Serialization;
using System;
using System.Drawing;
using System.Linq;
using ZX.Data;

namespace ZX.GUI
{
    internal static class ZXMessageBox
    {
        /// <summary>
        /// Holds the meter created by the most recent ShowTask, and FinishTask reads and then
        /// clears it. A second ShowTask before FinishTask replaces the reference, so the earlier
        /// meter is no longer finished through this class.
        /// </summary>
        public static OFakeMeter _CurrentLoadScreenMeter = null;

        /// <summary>
        /// Shared text renderer used for every description label in these dialogs.
        /// </summary>
        public static DXTextRenderer Template { get { return TextTemplates.Interface.NormalBig; } }

        /// <summary>
        /// Shows a progress window whose meter fills over the estimated seconds rather than from
        /// measured progress, and onInit is handed to Show. The caller is expected to call
        /// FinishTask once the work is done, which finishes this meter and hides the wait cursor.
        /// </summary>
        public static ZXWindow ShowTask(int estimatedTimeInSeconds, string title, string description = null, Action onInit = null)
        {
            ZXWindow w = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);

            var Description = Template.CreateObject(description, ContentAlignment.TopCenter, w.OContent.Width);
            w.OContent.AddObject(Description);

            // The meter spans 80% of the content width, so content 400 units wide gives a 320-unit
            // meter, centred on the content's inner centre by the next line.
            _CurrentLoadScreenMeter = new OFakeMeter(estimatedTimeInSeconds, (int)(w.OContent.Width * 0.8f), ZXPalette.MeterStyle_LoadScreen);
            _CurrentLoadScreenMeter.CenterX = w.OContent.InnerCenter.X;
            _CurrentLoadScreenMeter.Height = ZXPalette.MeterStyle_LoadScreen.Height;
            _CurrentLoadScreenMeter.ID = "@ProgressBar";
            // Placed 10 units below the last child added so far, which is the description label,
            // so the label has to be added first.
            _CurrentLoadScreenMeter.Y = w.OContent.Children.Last().Bottom + DXScene.Unit * 10;
            w.OContent.AddObject(_CurrentLoadScreenMeter);
            _CurrentLoadScreenMeter.DurationSeconds = estimatedTimeInSeconds;
            _CurrentLoadScreenMeter.Update();
            _CurrentLoadScreenMeter.Start();

            // The wait cursor shown here is hidden only in FinishTask.
            ZXGame.Current.ShowWaitCursor();
            w.Show(onInit, ZXWindowAnimationType.Blend);

            return w;
        }

        /// <summary>
        /// Does not use mb. If a meter is pending, Finish receives a callback that hides the wait
        /// cursor and runs onFinish, so both wait for the meter to complete. Otherwise both happen
        /// at once. In either branch the shared reference is cleared at once, so a repeated call
        /// takes the immediate branch.
        /// </summary>
        public static void FinishTask(ZXWindow mb, Action onFinish)
        {
            if (_CurrentLoadScreenMeter == null)
            {
                ZXGame.Current.HideWaitCursor();
                onFinish?.Invoke();
                _CurrentLoadScreenMeter = null;
            }
            else
            {
                _CurrentLoadScreenMeter.Finish(() =>
                {
                    ZXGame.Current.HideWaitCursor();
                    onFinish?.Invoke();
                });

                _CurrentLoadScreenMeter = null;
            }
        }

        /// <summary>
        /// One centred OK button answers both Enter and Escape, and onOK is passed to Hide rather
        /// than called directly.
        /// </summary>
        public static ZXWindow ShowOK(string title, string description = null, Action onOK = null)
        {
            ZXWindow w = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);

            var Description = Template.CreateObject(description, ContentAlignment.TopCenter, w.OContent.Width);
            w.OContent.AddObject(Description);

            var Button_OK = w.AddButton(ZXWindow.TButtonPosition.Center, "OK", null, DXKeys.Enter, -30);
            Button_OK.Keys.Add(DXKeys.Escape);

            Button_OK.Activated += (DXButton s) =>
            {
                w.Hide(onOK);
            };

            w.Show(null, ZXWindowAnimationType.Blend);

            return w;
        }

        /// <summary>
        /// Confirmation dialog with OK on the right bound to Enter and cancel on the left bound to
        /// Escape. Each button passes its own callback to Hide.
        /// </summary>
        public static ZXWindow AskOKCancel(string title, string description = null, Action onOK = null, Action onCancel = null)
        {
            ZXWindow w = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);

            var Description = Template.CreateObject(description, ContentAlignment.TopCenter, w.OContent.Width);
            w.OContent.AddObject(Description);

            var Button_OK = w.AddButton(ZXWindow.TButtonPosition.Right, "OK", null, DXKeys.Enter, -30);

            Button_OK.Activated += (DXButton s) =>
            {
                w.Hide(onOK);
            };

            var Button_Cancel = w.AddButton(ZXWindow.TButtonPosition.Left, "取消", null, DXKeys.Escape, -120);

            Button_Cancel.Activated += (DXButton s) =>
            {
                w.Hide(onCancel);
            };

            w.Show(null, ZXWindowAnimationType.Blend);

            return w;
        }

        /// <summary>
        /// Same layout as AskOKCancel with yes and no labels, where onYes goes with Enter and onNo
        /// with Escape.
        /// </summary>
        public static ZXWindow AskYesNo(string title, string description = null, Action onYes = null, Action onNo = null)
        {
            ZXWindow w = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);

            var Description = Template.CreateObject(description, ContentAlignment.TopCenter, w.OContent.Width);
            w.OContent.AddObject(Description);

            var Button_Yes = w.AddButton(ZXWindow.TButtonPosition.Right, "是", null, DXKeys.Enter, -30);

            Button_Yes.Activated += (DXButton s) =>
            {
                w.Hide(onYes);
            };

            var Button_No = w.AddButton(ZXWindow.TButtonPosition.Left, "No", null, DXKeys.Escape, -120);

            Button_No.Activated += (DXButton s) =>
            {
                w.Hide(onNo);
            };

            w.Show(null, ZXWindowAnimationType.Blend);

            return w;
        }

        /// <summary>
        /// Prompts for a line of text in an edit box below the description, with defaulText filling
        /// the box first and inputType and maxChars limiting what can be typed. When onValidate is
        /// given it runs first on OK, and a false result leaves the window open so the text can be
        /// corrected.
        /// </summary>
        public static ZXWindow AskForText(string title, string description, string defaulText = "", DXEditBoxObject.TypeOfInput inputType = DXEditBoxObject.TypeOfInput.Alphanumeric, int maxChars = 100, Action<string> onOK = null, Action onCancel = null, Func<string, bool> onValidate = null)
        {
            ZXWindow w = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);

            var Title = Template.CreateObject(description, ContentAlignment.TopCenter, w.OContent.Width);
            w.OContent.AddObject(Title);

            var Button_OK = w.AddButton(ZXWindow.TButtonPosition.Right, "OK", null, DXKeys.Enter, -30);

            DXEditBoxObject editBox = new DXEditBoxObject();
            editBox.TextRenderer = TextTemplates.Interface.EditBox;
            // The box is 60% of the content width, and that width is set before Create, which is
            // passed the same width.
            editBox.Width = w.OContent.Width * 0.6f;
            editBox.Input = inputType;
            editBox.MaxLength = maxChars;
            editBox.CenterX = w.OContent.InnerCenter.X;
            editBox.MouseClickInteractionEnabled = true;
            editBox.Text = defaulText;
            editBox.Create(editBox.Width);

            editBox.Border = DXShaderEffect_Border.NewFrame(ZXPalette.ColorBorderGreen, 1);
            // Stacked 10 units below the last content child, the description label.
            editBox.Y = w.OContent.Children.Last().Bottom + DXScene.Unit * 10;
            w.OContent.AddObject(editBox);

            Button_OK.Activated += (DXButton s) =>
            {
                if (onValidate != null)
                    if (!onValidate(editBox.Text))
                        return;

                // The lambda reads editBox.Text when Hide invokes it, not when OK is pressed.
                w.Hide(() => { onOK?.Invoke(editBox.Text); });
            };

            var Button_Cancel = w.AddButton(ZXWindow.TButtonPosition.Left, "取消", null, DXKeys.Escape, -120);

            Button_Cancel.Activated += (DXButton s) =>
            {
                w.Hide(onCancel);
            };

            w.Show(null, ZXWindowAnimationType.Blend);

            return w;
        }

        /// <summary>
        /// Lets the user pick one of the options strings from a list view. Activating a row or
        /// pressing OK passes the selected zero-based index to onOptionSelected, and cancel or
        /// Escape calls onCancel. The first option is preselected, so pressing Enter at once
        /// reports index 0.
        /// </summary>
        public static ZXWindow AskForOptionAndCancel(string title, string description, Action<int> onOptionSelected, Action onCancel, params string[] options)
        {
            ZXWindow oWindow = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);

            var Description = Template.CreateObject(description, ContentAlignment.TopCenter, oWindow.OContent.Width);
            oWindow.OContent.AddObject(Description);

            var lv = new DXListView();
            lv.Y = oWindow.ContentY + DXScene.Unit * 20;
            // The column header row is hidden, so the single column only defines the layout.
            lv.ColumnsRowVisible = false;
            lv.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("名称"));
            lv.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 2;
            lv.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
            lv.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 3);
            lv.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
            lv.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
            lv.Size = oWindow.OContent.Size;
            lv.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 28;
            lv.OSelector.Image = DXImage.FromColor(ZXPalette.ColorBackgroundControlSelected);
            lv.OIluminator.Image = DXImage.FromColor(ZXPalette.ColorBackgroundControlIlluminated);
            ZXPalette.SetScrollbarStyle(lv.VerticalScrollbar);
            lv.Border = null;
            oWindow.OContent.AddObject(lv);
            lv.OIluminator.MaskImage = Images.Masks.MaskCylinderVertical_Soft;
            lv.OSelector.MaskImage = Images.Masks.MaskCylinderVertical_Soft;
            lv.OIluminator.BlendMode = DXObject.TBlendMode.Light;
            lv.OSelector.BlendMode = DXObject.TBlendMode.Light;

            var border = DXShaderEffect_Border.NewFrame(ZXPalette.ColorBorderGreen, ZXPalette.GetBorderWidth(1));

            // Row padding, colours, border and alignment are set on a Clone of the small-title
            // renderer, not on TextTemplates.Interface.TitleSmall itself.
            var tsSmall = ((DXTextRenderer)TextTemplates.Interface.TitleSmall.Clone());
            // Twelve units of padding on every side, scaled by DXScene.Unit.
            tsSmall.Padding = new RectangleF(12, 12, 12, 12).Scale(DXScene.Unit, false);
            tsSmall.ColorBackground = ZXPalette.ColorBackgroundControlTransparent;
            tsSmall.AreaBorderWidth = ZXPalette.GetBorderWidth(1);
            tsSmall.ColorAreaBorder = ZXPalette.ColorBorderGreen;
            tsSmall.TextAlign = ContentAlignment.MiddleLeft;

            foreach (var item in options)
            {
                var t = tsSmall.CreateObject(item);
                lv.AddRow(t);
            }

            // Height grows by 40 units per option plus 10, capped at the content height. For
            // example, 3 options give 10 + 120 = 130 units, while 20 options give 810, which is
            // cut to the content height.
            lv.Height = Math.Min(oWindow.OContent.Height, DXScene.Unit * 10 + options.Length * DXScene.Unit * 40);
            lv.SelectedIndex = 0;

            // Row activation and the OK button take the same path, and both read SelectedIndex
            // when Hide runs the callback.
            lv.RowActivated += (DXListView sender) =>
            {
                oWindow.Hide(() => { onOptionSelected?.Invoke(lv.SelectedIndex); });
            };

            // Escape is bound to Cancel and Enter to OK.
            var Button_Cancel = oWindow.AddButton(ZXWindow.TButtonPosition.Left, "取消", null, DXKeys.Escape, -120);
            Button_Cancel.Activated += (DXButton s) =>
            {
                oWindow.Hide(onCancel);
            };

            var Button_OK = oWindow.AddButton(ZXWindow.TButtonPosition.Right, "OK", null, DXKeys.Enter, -30);
            Button_OK.Activated += (DXButton s) =>
            {
                oWindow.Hide(() => { onOptionSelected?.Invoke(lv.SelectedIndex); });
            };

            oWindow.Show(null, ZXWindowAnimationType.Blend);

            return oWindow;
        }
    }
}
