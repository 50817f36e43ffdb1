/*
 * Builds the game's modal message-box windows: timed progress, info, two-button prompts, text
 * input, key capture, list selection, and message windows that can carry an image, a resource
 * grid, a bonus grid or a command grid. Each builder creates a MessageBox-type ZXWindow and stacks
 * content objects in its content area. It adds buttons bound to Return and/or Escape whose
 * activation calls window.Close with the caller's callback, and shows the window.
 * CreateMessageWindow is the shared base for the selection, OK, resources, bonus and commands
 * windows; it does not show the window, so those callers add their buttons and call Show
 * themselves. The two progress methods share the static ProgressMeter and ActiveWindow fields and
 * a wait cursor, so ShowTimedProgressWindow must be followed by CloseProgressWindow.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ZX;
using ZX.Commands;
using ZX.Editor;
using ZX.Entities;
using ZX.GUI;
static class MessageBoxes
{
    /// <summary>
    /// Set by ShowTimedProgressWindow and cleared by CloseProgressWindow. While it is non-null,
    /// closing goes through the meter's animation instead of finishing at once.
    /// </summary>
    public static ZX.GUI.OFakeMeter ProgressMeter;

    /// <summary>
    /// Holds the most recent progress window. It is overwritten by each new one and set back to
    /// null when the close sequence finishes.
    /// </summary>
    public static ZX.GUI.ZXWindow ActiveWindow;

    /// <summary>
    /// Button labels from StringTable go through this lookup. Message text in CreateMessageWindow
    /// is passed through ZXCompiler.EvaluateEmbeddedExpressions instead.
    /// </summary>
    public static string Translate(string text) => GameMain.Localize(text);

    /// <summary>
    /// Body-text renderer for most windows here; the edit box, list rows and icon captions use
    /// other renderers.
    /// </summary>
    public static DXVision.DXTextRenderer GetTextRenderer() => GameProjects.TextRenderers.GetTextRenderer24();

    /// <summary>
    /// Shows the text and a meter restarted with `seconds` as its duration, then pushes a wait
    /// cursor that only CloseProgressWindow pops. The window gets no buttons, so the user cannot
    /// dismiss it; code must close it.
    /// </summary>
    public static ZX.GUI.ZXWindow ShowTimedProgressWindow(int seconds, string title, string text, Action onShown) {
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(title, ZX.GUI.ZXWindow.TWindowType.MessageBox);
        window.OContent.AddObject(GetTextRenderer().CreateObject(text, new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopCenter), new float?(window.OContent.Width)));
        // The meter is 80% of the content width, truncated to int; for example, a 500-unit content
        // area gives a 400-unit meter.
        ProgressMeter = new ZX.GUI.OFakeMeter(seconds, (int)(0.8f * window.OContent.Width), UiResources.FramedGradientMeterStyle);
        ProgressMeter.CenterX = window.OContent.InnerCenter.X;
        ProgressMeter.Height = UiResources.FramedGradientMeterStyle.Height;
        ProgressMeter.ID = StringTable.Lookup(-474368681);
        // Last() here is still the text object added above, because the meter is only added on the
        // next step; this puts the meter 10 units below the text.
        ProgressMeter.Y = window.OContent.Children.Last<DXVision.DXObject>().Bottom + DXScene.Unit * 10f;
        window.OContent.AddObject(ProgressMeter);
        // Duration is set again, then the style is applied and the meter restarted, all after the
        // meter is in the window.
        ProgressMeter.DurationSeconds = seconds;
        ProgressMeter.ApplyStyle();
        ProgressMeter.Restart();
        // Every push here is matched by one PopWaitCursor in CloseProgressWindow, on either of its
        // branches.
        GameMain.GetInstance().PushWaitCursor();
        window.Show(onShown, ZX.ZXWindowAnimationType.Blend);
        // A second progress window replaces this reference and also replaces ProgressMeter, while
        // its wait cursor is pushed on top of the first.
        ActiveWindow = window;
        return window;
    }

    /// <summary>
    /// When ProgressMeter is null, it pops the cursor and runs onClosed synchronously. Otherwise it
    /// starts the meter's animation, and the pop, the callback and the clearing of ActiveWindow
    /// happen in that animation's completion callback.
    /// </summary>
    public static void CloseProgressWindow(ZX.GUI.ZXWindow window, Action onClosed) {
        if (ProgressMeter == null) {
            GameMain.GetInstance().PopWaitCursor();
            onClosed?.Invoke();
            ProgressMeter = null;
            ActiveWindow = null;
        } else {
            ProgressMeter.StartAnimation(() => {
                GameMain.GetInstance().PopWaitCursor();
                onClosed?.Invoke();
                ActiveWindow = null;
            });
            // The field is cleared at once, before the animation callback runs, while ActiveWindow
            // stays set until that callback finishes.
            ProgressMeter = null;
        }
    }

    /// <summary>
    /// One centered button answers both Return and Escape; activating it closes the window and
    /// passes onClosed to Close. The window is shown immediately with Blend animation.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateInfoWindow(string title, string text, Action onClosed) {
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(title, ZX.GUI.ZXWindow.TWindowType.MessageBox);
        window.OContent.AddObject(GetTextRenderer().CreateObject(text, new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopCenter), new float?(window.OContent.Width)));
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30);
        // Escape is added on top of the Return key given to AddButton, so either key activates the
        // only button.
        okButton.Keys.Add(DXVision.DXKeys.Escape);
        okButton.Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onClosed));
        window.Show((Action)null, ZX.ZXWindowAnimationType.Blend);
        return window;
    }

    /// <summary>
    /// The right button, bound to Return, closes with onConfirm. The left button, bound to Escape,
    /// closes with onCancel.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateConfirmWindow(string title, string text, Action onConfirm, Action onCancel) {
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(title, ZX.GUI.ZXWindow.TWindowType.MessageBox);
        window.OContent.AddObject(GetTextRenderer().CreateObject(text, new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopCenter), new float?(window.OContent.Width)));
        window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Right, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30)
          .Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onConfirm));
        window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Left, Translate(StringTable.Lookup(-474392578)), null, DXVision.DXKeys.Escape, -120)
          .Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onCancel));
        window.Show((Action)null, ZX.ZXWindowAnimationType.Blend);
        return window;
    }

    /// <summary>
    /// Same layout and key bindings as CreateConfirmWindow, but with other label lookups: Return on
    /// the right goes to onAccept, Escape on the left goes to onDecline.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateChoiceWindow(string title, string text, Action onAccept, Action onDecline) {
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(title, ZX.GUI.ZXWindow.TWindowType.MessageBox);
        window.OContent.AddObject(GetTextRenderer().CreateObject(text, new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopCenter), new float?(window.OContent.Width)));
        window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Right, Translate(StringTable.Lookup(-474371525)), null, DXVision.DXKeys.Return, -30)
          .Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onAccept));
        window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Left, Translate(StringTable.Lookup(-474371551)), null, DXVision.DXKeys.Escape, -120)
          .Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onDecline));
        window.Show((Action)null, ZX.ZXWindowAnimationType.Blend);
        return window;
    }

    /// <summary>
    /// Puts an edit box under the info text. `max` becomes its MaxLength and `input` its input
    /// type. When validate is non-null and returns false, the right button does nothing and the
    /// window stays open; a null validate accepts any text. The left button bound to Escape closes
    /// with onCancel.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateTextInputWindow(string title, string info, string initial, DXEditBoxObject.TypeOfInput input,
        int max, Action<string> onAction, Action onCancel, Func<string, bool> validate) {
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(title, ZX.GUI.ZXWindow.TWindowType.MessageBox);
        window.OContent.AddObject(GetTextRenderer().CreateObject(info, new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopCenter), new float?(window.OContent.Width)));
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Right, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30);
        DXEditBoxObject editBox = new DXEditBoxObject();
        editBox.TextRenderer = GameProjects.TextRenderers.GetTextRenderer07();
        // The edit box is 60% of the content width and centered on the content's inner center.
        editBox.Width = window.OContent.Width * 0.6f;
        editBox.Input = input;
        editBox.MaxLength = new int?(max);
        editBox.CenterX = window.OContent.InnerCenter.X;
        editBox.MouseClickInteractionEnabled = true;
        editBox.Text = initial;
        // Create runs after the input type, max length and initial text are assigned, using the
        // width set above.
        editBox.Create(editBox.Width);
        editBox.Border = DXShaderEffect_Border.NewFrame(UiResources.BaseTintColor, 1);
        // Placed 10 units below the content area's current last child.
        editBox.Y = window.OContent.Children.Last<DXVision.DXObject>().Bottom + DXScene.Unit * 10f;
        window.OContent.AddObject(editBox);
        okButton.Activated += (Action<DXVision.GUI.DXButton>)(button => {
            // The check reads the live edit-box text at activation time, so each press validates
            // again.
            if (validate != null && !validate(editBox.Text))
                return;
            // The text is read inside the close callback, so onAction gets whatever the box holds
            // when that callback runs.
            window.Close(() => onAction?.Invoke(editBox.Text));
        });
        window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Left, Translate(StringTable.Lookup(-474392578)), null, DXVision.DXKeys.Escape, -120)
          .Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onCancel));
        window.Show((Action)null, ZX.ZXWindowAnimationType.Blend);
        return window;
    }

    /// <summary>
    /// Title and prompt come from fixed lookups. Every KeyUp is marked handled by returning true. A
    /// key whose ToString contains either of two looked-up strings is ignored and leaves the window
    /// open; any other released key closes the window and is passed to onAction. A centered button
    /// bound to Escape closes with onCancel.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateKeyCaptureWindow(Action<DXVision.DXKeys> onAction, Action onCancel) {
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(Translate(StringTable.Lookup(-474368694)), ZX.GUI.ZXWindow.TWindowType.MessageBox);
        window.OContent.AddObject(GetTextRenderer().CreateObject(Translate(StringTable.Lookup(-474368670)), new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopCenter), new float?(window.OContent.Width)));
        // Keyboard interaction is turned on so that the KeyUp handler below receives keys.
        window.KeyboardInteractionEnabled = true;
        window.PixelVisibilityMode = DXVision.DXObject.TPixelVisibilityMode.None;
        window.KeyUp += (Func<DXVision.DXObject, DXVision.DXKeys, bool>)((sender, key) => {
            if (key.ToString().ContainsAny(new string[] { StringTable.Lookup(-474368583), StringTable.Lookup(-474368597) }))
                return true;
            window.Close(() => onAction?.Invoke(key));
            return true;
        });
        window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474392578)), null, DXVision.DXKeys.Escape, -120)
          .Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onCancel));
        window.Show((Action)null, ZX.ZXWindowAnimationType.Blend);
        return window;
    }

    /// <summary>
    /// Shorthand for CreateSelectionWindowWithOptions with the cancel button shown.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateSelectionWindow(ZX.Editor.ZXWindowMessage message, Action<int> onAction, Action onCancel, string[] menu) => CreateSelectionWindowWithOptions(true, message, onAction, onCancel, menu);

    /// <summary>
    /// Shows a message window with a one-column list, one row per menu entry, with the first row
    /// preselected. Activating a row and pressing the Return button both close the window and pass
    /// listView.SelectedIndex to onAction. With showCancel false there is no cancel path: Escape is
    /// added to the single centered button and also reports the selected index.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateSelectionWindowWithOptions(bool showCancel, ZX.Editor.ZXWindowMessage message, Action<int> onAction, Action onCancel, string[] menu) {
        // A blank or whitespace title, and likewise blank text, is replaced by a looked-up default
        // before the base window is built.
        if (string.IsNullOrWhiteSpace(message.Title))
            message.Title = Translate(StringTable.Lookup(-474368740));
        if (string.IsNullOrWhiteSpace(message.Text))
            message.Text = Translate(StringTable.Lookup(-474368716));
        ZX.GUI.ZXWindow window = CreateMessageWindow(message);
        DXListView listView = new DXListView();
        // The list's Y is measured from ContentY, not from the message text placed by
        // CreateMessageWindow.
        listView.Y = window.ContentY + DXScene.Unit * 20f;
        listView.ColumnsRowVisible = false;
        listView.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(StringTable.Lookup(-474384275)), new float?());
        listView.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 2f;
        listView.GridRows.DefaultCellSpacing = new System.Drawing.SizeF(DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f);
        listView.GridCols.DefaultCellSpacing = new System.Drawing.SizeF(DXScene.ScreenVirtualUnit * 2f, DXScene.ScreenVirtualUnit * 3f);
        listView.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 0.0f, DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 10f);
        listView.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f);
        // The list starts at full content size; its height is recomputed once the rows are added.
        listView.Size = window.OContent.Size;
        listView.Cursor = UiResources.CursorMap[ZX.ZXTypeOfCursor.Normal];
        listView.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 28f;
        listView.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
        listView.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
        UiResources.ApplyScrollbarStyle(listView.VerticalScrollbar);
        listView.Border = null;
        window.OContent.AddObject(listView);
        listView.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        listView.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        listView.OIluminator.BlendMode = DXVision.DXObject.TBlendMode.NormalColorAdd;
        listView.OSelector.BlendMode = DXVision.DXObject.TBlendMode.NormalColorAdd;
        DXShaderEffect_Border.NewFrame(UiResources.BaseTintColor, UiResources.ScaleUnit(1));
        // Row styling (scale, padding, background, border, left-middle alignment) is applied to
        // this clone, not to the renderer GetTextRenderer26 returns.
        DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer26().Clone();
        renderer.Scale(1f);
        renderer.Padding = new RectangleF(20f, 0.0f, 20f, 0.0f).Scale(DXScene.Unit);
        renderer.ColorBackground = new System.Drawing.Color?(UiResources.ShadowColor);
        renderer.AreaBorderWidth = UiResources.ScaleUnit(1);
        renderer.ColorAreaBorder = new System.Drawing.Color?(Color.FromArgb(128, UiResources.BaseTintColor));
        renderer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        foreach (string item in menu) {
            // Each entry is passed through EvaluateEmbeddedExpressions and gets a white hue. An
            // empty menu adds no rows but still sets SelectedIndex to 0 below.
            DXTextObject textObject = renderer.CreateObject(ZXCompiler.EvaluateEmbeddedExpressions(item), new System.Drawing.ContentAlignment?(), new float?());
            textObject.ColorHue = Color.White;
            listView.AddRow(textObject);
        }
        // Height is min(500, 20 + 34 × entries) units. For example, 5 entries give 190; 14 give
        // 496; 15 would be 530 and are capped at 500; an empty menu gives 20.
        listView.Height = Math.Min(DXScene.Unit * 500f, DXScene.Unit * 20f + (float)menu.Length * DXScene.Unit * 34f);
        // Preselecting row 0 means pressing Return without touching the list reports index 0.
        listView.SelectedIndex = 0;
        // Row activation closes the window the same way the Return button does, reading
        // SelectedIndex when the close callback runs.
        listView.RowActivated += (Action<DXVision.GUI.DXListView>)(view => window.Close(() => onAction?.Invoke(listView.SelectedIndex)));
        if (showCancel) {
            // Cancel takes Escape, OK below takes Return.
            ZX.GUI.ZXButtonSteam cancelButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Left, Translate(StringTable.Lookup(-474392578)), null, DXVision.DXKeys.Escape, -120);
            cancelButton.Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(onCancel));
        }
        // The button moves to the right when a cancel button sits on the left, and to the center
        // when it is alone.
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(showCancel ? ZX.GUI.ZXWindow.TButtonPosition.Right : ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30);
        if (!showCancel)
            okButton.Keys.Add(DXVision.DXKeys.Escape);
        okButton.Activated += (Action<DXVision.GUI.DXButton>)(button => window.Close(() => onAction?.Invoke(listView.SelectedIndex)));
        // Animation comes from the message, unlike the fixed Blend of the simpler builders.
        window.Show((Action)null, message.AnimationType);
        return window;
    }

    /// <summary>
    /// Builds, but does not show, a window for a ZXWindowMessage. It adds an optional image, the
    /// body text and optional sounds. For SpecialMapSign, the title moves from the window header
    /// into a large centered body line, and the text is wrapped in two looked-up strings and tinted
    /// YellowGreen. Other types show top-left body text, which is wrapped in a scroll panel when
    /// tall.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateMessageWindow(ZX.Editor.ZXWindowMessage windowMessage) {
        string title = windowMessage.Title;
        // A SpecialMapSign window gets a null header title because its title is drawn in the body
        // instead.
        if (windowMessage.WindowType == ZX.Editor.ZXWindowMessage.TypeOfWindow.SpecialMapSign)
            title = (string)null;
        ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(ZXCompiler.EvaluateEmbeddedExpressions(title), ZX.GUI.ZXWindow.TWindowType.MessageBox);
        // Stays 0 without an image; set to 20 units once an image is placed, which pushes the
        // non-sign body text down.
        float contentOffset = 0.0f;
        if (windowMessage.WindowType == ZX.Editor.ZXWindowMessage.TypeOfWindow.SpecialMapSign) {
            DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer45().Clone(1.1f);
            renderer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            window.AddText(renderer, ZXCompiler.EvaluateEmbeddedExpressions(windowMessage.Title), 0.0f);
        }
        if (windowMessage.ImageFile != null) {
            try {
                DXImage image = (DXImage)null;
                DXObject imageObject = new DXObject(StringTable.Lookup(-474369322));

                ulong galleryId = 0L;
                // A purely numeric ImageFile is treated as a gallery ID. For example, "12345" is
                // looked up in the gallery, while "portrait.png" fails to parse and goes on to the
                // file and name lookups.
                if (ulong.TryParse(windowMessage.ImageFile, out galleryId)) {
                    DXProjectImage projectImage = DXProject.Current.ImageGalleryFromID(galleryId);
                    projectImage.SetImageFor(imageObject);
                    image = projectImage.Image;
                    imageObject.Size = projectImage.Size;
                    // When the project image defines an ImageArea, the object takes that
                    // sub-rectangle's size instead of the full size.
                    if (projectImage.ImageArea.HasValue)
                        imageObject.Size = projectImage.ImageArea.Value.Size;
                }

                // Reached when the parse failed or the gallery lookup produced no image.
                if (image == null) {
                    string imagePath = (string)null;
                    // If a custom level is loaded, ImageFile is combined with that level's
                    // ContentPath; otherwise it is used as given.
                    if (ZXLevelState.GetCurrent()?.CustomLevelFileInfo != null)
                        imagePath = Path.Combine(ZXLevelState.GetCurrent().CustomLevelFileInfo.ContentPath, windowMessage.ImageFile);
                    else
                        imagePath = windowMessage.ImageFile;
                    if (File.Exists(imagePath)) {
                        image = DXImage.FromFile(imagePath);
                        imageObject.Size = image.Size;
                    } else {
                        // If no file exists at the path, ImageFile is looked up by name among the
                        // project images.
                        DXProjectImage projectImage = DXProject.Current.ProjectImageFromName(windowMessage.ImageFile);
                        projectImage.SetImageFor(imageObject);
                        image = projectImage.Image;
                        imageObject.Size = projectImage.Size;
                        if (projectImage.ImageArea.HasValue)
                            imageObject.Size = projectImage.ImageArea.Value.Size;
                    }
                }
                if (image != null) {
                    imageObject.Image = image;
                    // Both the bitmap and GPU copies are set to TemporalUnload.
                    imageObject.Image.BitmapLife = DXImage.TBitmapLife.TemporalUnload;
                    imageObject.Image.GPULife = DXImage.TGPULife.TemporalUnload;
                    // MaxDimension keeps the image within the content width minus 40 units.
                    imageObject.MaxDimension = window.OContent.Width - DXScene.Unit * 40f;
                    imageObject.Y = window.ContentY + DXScene.Unit * 3f;
                    contentOffset = DXScene.Unit * 20f;
                    imageObject.Border = UiResources.TintFrameBorder;
                    imageObject.CenterX = window.OContent.InnerCenter.X;
                    window.OContent.AddObject(imageObject);
                    // The transition runs from the image rectangle scaled by 0.8 to the full
                    // rectangle, using ImageArea when set. Blur goes from 0.01 × height ÷ width
                    // down to 0: a 400×200 image starts at 0.005, a square one at 0.01.
                    RectangleF rect = new RectangleF(0.0f, 0.0f, (float)imageObject.Image.Width, (float)imageObject.Image.Height);
                    if (imageObject.ImageArea.HasValue)
                        rect = imageObject.ImageArea.Value;
                    DXTransition transition = imageObject.Animation.NewClip(StringTable.Lookup(-474369342), false).NewTransition(2000);
                    transition.RangeImageArea = new DXRange<RectangleF?>(rect.Scale(0.8f, true), rect);
                    transition.RangeBlur = new DXRange<float?>(new float?(0.01f * rect.Height / rect.Width), new float?(0.0f));
                } else
                    DXLog.Write(StringTable.Lookup(-474369335) + windowMessage.ImageFile);
            } catch {
            }
        }
        if (windowMessage.WindowType == ZX.Editor.ZXWindowMessage.TypeOfWindow.SpecialMapSign) {
            // Non-empty sign text gets a 10-unit spacer and is then added through AddText with a
            // looked-up prefix and suffix.
            if (!string.IsNullOrEmpty(windowMessage.Text)) {
                window.AddSpace(DXScene.Unit * 10f);
                string text = windowMessage.Text;
                DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer46().Clone(1f);
                renderer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                DXTextObject textObject = window.AddText(renderer, StringTable.Lookup(-474369392) + ZXCompiler.EvaluateEmbeddedExpressions(text) + StringTable.Lookup(-474369383), DXScene.Unit * 10f);
                textObject.ColorHue = Color.YellowGreen;
            }
        } else if (!string.IsNullOrEmpty(windowMessage.Text)) {
            // Regular body text is top-left aligned, 30 units narrower than the content area, and
            // starts at ContentY plus the image offset.
            DXTextObject textObject = GetTextRenderer().CreateObject(ZXCompiler.EvaluateEmbeddedExpressions(windowMessage.Text), new System.Drawing.ContentAlignment?(System.Drawing.ContentAlignment.TopLeft), new float?(window.OContent.Width - DXScene.Unit * 30f));
            textObject.Y = window.ContentY + contentOffset;
            window.OContent.AddObject(textObject);
            // Text taller than 250 units goes into a 200-unit-high scroll panel. For example,
            // 300-unit text scrolls inside 200 units, while 240-unit text is shown in full.
            if (textObject.Height > DXScene.Unit * 250f)
                ScrollPanelHelper.WrapInScrollPanel(textObject, window.OContent.Width, DXScene.Unit * 200f);
        }
        // Called for every message, whatever CustomEventSound holds.
        SoundManager.Instance.PlayCustomEventSound(windowMessage.CustomEventSound);
        try {
            // The raw sound path is resolved through the current level's CustomLevelFileInfo. If
            // GetCurrent() returns null, the resulting NullReferenceException is caught below and
            // the window is still returned.
            if (!string.IsNullOrWhiteSpace(windowMessage.CustomSoundFile))
                SoundManager.Instance.PlayRawSound(ZX.ZXSoundCategory.Effects, ZXLevelState.GetCurrent().CustomLevelFileInfo.ResolveContentPath(windowMessage.CustomSoundFile), false);
        } catch {
        }
        return window;
    }

    /// <summary>
    /// Adds one centered button, with its own label lookup, to the base message window; Return and
    /// Escape both activate it and close with onAction. Shown with the message's animation.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateMessageWindowWithOk(ZX.Editor.ZXWindowMessage windowMessage, Action onAction) {
        ZX.GUI.ZXWindow window = CreateMessageWindow(windowMessage);
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474392297)), null, DXVision.DXKeys.Return, -30);
        okButton.Keys.Add(DXVision.DXKeys.Escape);
        okButton.Activated += ((Action<DXVision.GUI.DXButton>)(button => window.Close(onAction)));
        window.Show((Action)null, windowMessage.AnimationType);
        return window;
    }

    /// <summary>
    /// A null title or text is defaulted; whitespace values are kept, unlike the selection window.
    /// It lays out one grid cell per nonzero resource, in the fixed order tested below. Each cell
    /// holds an icon, its signed amount and a tooltip. The pack is applied to the level, with the
    /// reward flag, only when the single button is activated. That button is the only dismissal
    /// path, since Escape is bound to it too.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateResourcesWindow(ZX.Editor.ZXResourcesPack resources, ZX.Editor.ZXWindowMessage windowMessage, Action onClosed, bool reward) {
        if (windowMessage.Title == null)
            windowMessage.Title = Translate(StringTable.Lookup(-474369402));
        if (windowMessage.Text == null)
            windowMessage.Text = Translate(StringTable.Lookup(-474369346));
        ZX.GUI.ZXWindow window = CreateMessageWindow(windowMessage);
        // Each cell is 50×70 units; the grid uses the cell height as its row height.
        System.Drawing.SizeF size = new System.Drawing.SizeF(50f, 70f).Scale(DXScene.Unit);
        DXGridLayout grid = DXGridLayout.NewHorizontalFlowLayout(size.Height, 0);
        grid.WidthAutoSize = DXGridLayout.TSize.Fixed;
        grid.HeightAutoSize = DXGridLayout.TSize.Fixed;
        grid.DefaultColFitToContent = false;
        grid.DefaultColWidth = size.Width;
        grid.DefaultRowFitToContent = false;
        grid.DefaultRowHeight = size.Height;
        grid.DefaultAlign = DXGridLayout.TAlignment.Center;
        grid.FirstRow.Align = DXGridLayout.TAlignment.Center;
        grid.DefaultCellSpacing = new System.Drawing.SizeF(0.0f, 5f).Scale(DXScene.Unit);
        grid.GridMargin = new RectangleF(0.0f, 10f, 0.0f, 85f).Scale(DXScene.Unit);
        List<(DXProjectImage, string, string)> items = new List<(DXProjectImage, string, string)>();
        // Zero amounts are skipped, so an all-zero pack yields an empty grid with only the text
        // and button.
        if (resources.Gold != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177(), resources.Gold.ToStringSigned(), Translate(StringTable.Lookup(-474387315))));
        if (resources.Wood != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997(), resources.Wood.ToStringSigned(), Translate(StringTable.Lookup(-474387207))));
        if (resources.Stone != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage4910522190905486829(), resources.Stone.ToStringSigned(), Translate(StringTable.Lookup(-474387220))));
        if (resources.Iron != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage5971517487790781807(), resources.Iron.ToStringSigned(), Translate(StringTable.Lookup(-474387304))));
        if (resources.Oil != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877(), resources.Oil.ToStringSigned(), Translate(StringTable.Lookup(-474387321))));
        if (resources.Food != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814(), resources.Food.ToStringSigned(), Translate(StringTable.Lookup(-474389846))));
        if (resources.Workers != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage5911213547410296761(), resources.Workers.ToStringSigned(), Translate(StringTable.Lookup(-474371749))));
        if (resources.Energy != 0)
            items.Add((ImageCatalog.ImageCatalogPartA.GetGalleryImage464484029086208897(), resources.Energy.ToStringSigned(), Translate(StringTable.Lookup(-474389935))));
        DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer26().Clone();
        renderer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        foreach ((DXProjectImage projectImage, string amount, string resourceName) in items) {
            DXObject iconObject = new DXObject(projectImage);
            iconObject.MaxDimension = size.Width;
            DXTextObject textObject = new DXTextObject();
            textObject.Size = size;
            textObject.TextRenderer = renderer;
            textObject.Text = amount;
            textObject.Create(size.Width);
            iconObject.AddObject(textObject);
            // The tooltip is a looked-up prefix, the resource name, a looked-up separator and the
            // signed amount.
            iconObject.Tag = (object)new ZX.ZXHelp(ZX.ZXAlignment.MiddleLeft, (string)null, StringTable.Lookup(-474369443) + resourceName + StringTable.Lookup(-474414566) + amount, (string)null, (string)null, (string)null);
            // The amount text sits 5 units above the cell's bottom edge.
            textObject.Y = size.Height - textObject.Height - DXScene.Unit * 5f;
            textObject.CenterX = size.Width / 2f;
            // When the signed amount contains a looked-up string, the amount text is tinted
            // YellowGreen; otherwise the whole icon is tinted Orange.
            if (textObject.Text.Contains(StringTable.Lookup(-474389705)))
                textObject.ColorHue = Color.YellowGreen;
            else
                iconObject.ColorHue = Color.Orange;
            grid.AddCol(iconObject);
        }
        // Layout is computed before the grid is placed 10 units below ContentY and centered once
        // it is in the content area.
        grid.Update();
        grid.Y = window.ContentY + DXScene.Unit * 10f;
        window.OContent.AddObject(grid);
        grid.CenterX = window.OContent.InnerCenter.X;
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30);
        okButton.Keys.Add(DXVision.DXKeys.Escape);
        okButton.Activated += (Action<DXVision.GUI.DXButton>)(button => {
            // The resources are applied before Close, so they are in effect by the time onClosed
            // is passed on.
            resources.ApplyToLevel(reward);
            window.Close(onClosed);
        });
        window.Show((Action)null, windowMessage.AnimationType);
        return window;
    }

    /// <summary>
    /// Lists non-empty bonus entries whose Template.Entity is a ZXEntity; other entries are
    /// silently skipped. Each cell shows the entity icon, its quantity and a tooltip with the
    /// entity's default-params name and description. ApplyBonuses runs only when the single
    /// Return/Escape button is activated.
    /// </summary>
    public static ZX.GUI.ZXWindow CreateBonusWindow(ZX.Editor.ZXWindowMessage windowMessage, ZX.Editor.ZXEntityBonusPack bonus, Action onClosed)
    {
        if (windowMessage.Title == null)
            windowMessage.Title = Translate(StringTable.Lookup(-474369464));
        if (windowMessage.Text == null)
            windowMessage.Text = Translate(StringTable.Lookup(-474369439));
        ZX.GUI.ZXWindow window = CreateMessageWindow(windowMessage);
        System.Drawing.SizeF size = new System.Drawing.SizeF(70f, 90f).Scale(DXScene.Unit);
        // Row height is the 90-unit cell height plus 20 units. The first row's height is then
        // reset to the default row height below.
        DXGridLayout grid = DXGridLayout.NewHorizontalFlowLayout(size.Height + 20f * DXScene.Unit);
        grid.WidthAutoSize = DXGridLayout.TSize.Fixed;
        grid.HeightAutoSize = DXGridLayout.TSize.WidthFromRows;
        grid.DefaultColFitToContent = false;
        grid.DefaultColWidth = size.Width;
        grid.DefaultRowFitToContent = false;
        grid.DefaultRowHeight = size.Height;
        grid.DefaultAlign = DXGridLayout.TAlignment.CenterMiddle;
        grid.FirstRow.Align = DXGridLayout.TAlignment.CenterMiddle;
        grid.DefaultCellSpacing = new System.Drawing.SizeF(0.0f, 5f).Scale(DXScene.Unit);
        grid.GridMargin = new RectangleF(0.0f, 10f, 0.0f, 20f).Scale(DXScene.Unit);
        grid.FirstRow.Height = grid.DefaultRowHeight;
        List<(DXProjectImage, string, ZX.ZXHelp)> items = new List<(DXProjectImage, string, ZX.ZXHelp)>();
        foreach (ZX.Editor.ZXEntityBonusPack.EntityBonus entityBonus in bonus.AllBonus.Where<ZXEntityBonusPack.EntityBonus>(item => !item.IsEmpty))
        {
            if (entityBonus.Template.Entity is ZXEntity entity)
                items.Add((entity.GetIconImage(), entityBonus.Quantity.ToString(), new ZX.ZXHelp(ZX.ZXAlignment.MiddleLeft, entity.GetDefaultParams().Name, entity.Description, (string)null, (string)null, (string)null)));
        }
        DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer26().Clone();
        renderer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        foreach ((DXProjectImage projectImage, string quantity, ZX.ZXHelp tag) in items)
        {
            DXObject iconObject = new DXObject(projectImage);
            iconObject.MaxDimension = size.Width;
            DXTextObject textObject = new DXTextObject();
            textObject.Size = size;
            textObject.TextRenderer = renderer;
            textObject.Text = quantity;
            textObject.Create(size.Width);
            iconObject.AddObject(textObject);
            iconObject.Tag = (object)tag;
            // Every icon gets the same green tint, doubled contrast and 0.6 saturation, so all
            // cells share one style.
            iconObject.ColorHue = Color.FromArgb(64, (int)byte.MaxValue, 0);
            iconObject.Contrast = 2f;
            iconObject.Saturation = 0.6f;
            // The quantity sits 17 units above the cell bottom and is centered on the icon's
            // actual width, not on the cell width.
            textObject.Y = size.Height - DXScene.Unit * 17f;
            textObject.CenterX = iconObject.Width / 2f;
            textObject.ColorHue = Color.YellowGreen;
            grid.AddCol(iconObject);
        }
        grid.Update();
        grid.Y = window.ContentY + DXScene.Unit * 10f;
        window.OContent.AddObject(grid);
        grid.CenterX = window.OContent.InnerCenter.X;
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30);
        okButton.Keys.Add(DXVision.DXKeys.Escape);
        // Bonuses are applied first, then the window closes with onClosed.
        okButton.Activated += (Action<DXVision.GUI.DXButton>)(button => {
            bonus.ApplyBonuses();
            window.Close(onClosed);
        });
        window.Show((Action)null, windowMessage.AnimationType);
        return window;
    }

    /// <summary>
    /// Shows one cell per command in list order, with no filtering. Each cell has the command's
    /// minimap image, a badge in the top-right corner, the command title as a caption, and a
    /// tooltip of title plus EntitiesProvidedDescription. The button only closes the window;
    /// nothing is applied here.
    /// </summary>
    internal static ZX.GUI.ZXWindow CreateCommandsWindow(
        ZX.Editor.ZXWindowMessage windowMessage,
        List<ZXCommand> commandList,
        Action onClosed)
    {
        if (windowMessage.Title == null)
            windowMessage.Title = Translate(StringTable.Lookup(-474369536));
        if (windowMessage.Text == null)
            windowMessage.Text = Translate(StringTable.Lookup(-474369475));
        ZX.GUI.ZXWindow window = CreateMessageWindow(windowMessage);
        System.Drawing.SizeF size = new System.Drawing.SizeF(70f, 90f).Scale(DXScene.Unit);
        DXGridLayout grid = DXGridLayout.NewHorizontalFlowLayout(size.Height);
        grid.WidthAutoSize = DXGridLayout.TSize.Fixed;
        grid.HeightAutoSize = DXGridLayout.TSize.Fixed;
        grid.DefaultColFitToContent = false;
        grid.DefaultColWidth = size.Width;
        grid.DefaultRowFitToContent = false;
        grid.DefaultRowHeight = size.Height;
        grid.DefaultAlign = DXGridLayout.TAlignment.Center;
        grid.FirstRow.Align = DXGridLayout.TAlignment.Center;
        grid.DefaultCellSpacing = new System.Drawing.SizeF(0.0f, 5f).Scale(DXScene.Unit);
        grid.GridMargin = new RectangleF(0.0f, 10f, 0.0f, 120f).Scale(DXScene.Unit);
        List<(DXProjectImage, string, ZX.ZXHelp)> items = new List<(DXProjectImage, string, ZX.ZXHelp)>();
        // Every command query passes a null entity, so the images and titles are the
        // entity-independent versions.
        foreach (ZXCommand command in commandList)
            items.Add((command.GetMinimapImage((ZXEntity)null),
                command.GetTitle((ZXEntity)null),
                new ZX.ZXHelp(ZX.ZXAlignment.MiddleLeft, command.GetTitle((ZXEntity)null), command.EntitiesProvidedDescription, (string)null, (string)null, (string)null)));
        DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer26().Clone();
        renderer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        foreach ((DXProjectImage projectImage, string title, ZX.ZXHelp tag) in items)
        {
            DXObject iconObject = new DXObject(projectImage);
            iconObject.MaxDimension = size.Width;
            DXObject badgeObject = new DXObject(StringTable.Lookup(-474369088), ImageCatalog.ImageCatalogPartA.GetGalleryImage6096801790250671043());
            // The badge is capped at half the icon's MaxDimension, 35 units for 70-unit cells.
            badgeObject.MaxDimension = iconObject.MaxDimension / 2f;
            badgeObject.BlendMode = DXVision.DXObject.TBlendMode.NormalColorAdd;
            iconObject.AddObject(badgeObject);
            // TopRight is set after the badge is attached, aligning it with the icon's inner
            // top-right.
            badgeObject.TopRight = iconObject.InnerTopRight;
            DXTextObject textObject = new DXTextObject();
            textObject.Size = size;
            textObject.TextRenderer = renderer;
            textObject.Text = title;
            textObject.Create(size.Width);
            iconObject.AddObject(textObject);
            iconObject.Tag = (object)tag;
            iconObject.ColorHue = Color.FromArgb(64, (int)byte.MaxValue, 0);
            iconObject.Contrast = 2f;
            iconObject.Saturation = 0.6f;
            textObject.Y = size.Height - DXScene.Unit * 20f;
            textObject.CenterX = size.Width / 2f;
            textObject.ColorHue = Color.YellowGreen;
            grid.AddCol(iconObject);
        }
        grid.Update();
        // Placed 15 units below ContentY, 5 more than the resource and bonus grids; the grid also
        // has a 120-unit bottom margin.
        grid.Y = window.ContentY + DXScene.Unit * 15f;
        window.OContent.AddObject(grid);
        grid.CenterX = window.OContent.InnerCenter.X;
        ZX.GUI.ZXButtonSteam okButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Center, Translate(StringTable.Lookup(-474382386)), null, DXVision.DXKeys.Return, -30);
        okButton.Keys.Add(DXVision.DXKeys.Escape);
        okButton.Activated += ((Action<DXVision.GUI.DXButton>)(button => window.Close(onClosed)));
        window.Show((Action)null, windowMessage.AnimationType);
        return window;
    }
}
