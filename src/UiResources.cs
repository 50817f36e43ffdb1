/*
 * Holds the shared styling and cursors for the interface. The borders, meter styles and cursor
 * table start null or empty until InitializeStyles builds them from DXScene.Unit. It creates the
 * borders first, then the meter styles that use them, then the cursors, and finally sets the
 * scene's default cursor. ScaleUnit, BorderWidth and MarginSize turn unit counts into pixel sizes
 * of at least 1. CreateHighlightObject and ApplyScrollbarStyle read the values set here, so they
 * depend on InitializeStyles having run.
 */
using DXVision;
using DXVision.GUI;
using System.Collections.Generic;
using System.Drawing;
using ZX;
using ZX.GUI;

internal static class UiResources
{
    /// <summary>
    /// Every style and border field stays null until InitializeStyles assigns it.
    /// </summary>
    public static OMeter.Style RedMeterStyle = null;
    public static OMeter.Style BorderedLimeMeterStyle = null;
    public static OMeter.Style GoldMeterStyle = null;
    public static OMeter.Style OrangeMeterStyle = null;
    public static OMeter.Style FramedYellowMeterStyle = null;
    public static OMeter.Style TurquoiseMeterStyle = null;
    public static OMeter.Style GreenYellowMeterStyle = null;
    public static OMeter.Style FramedGreenYellowMeterStyle = null;
    public static OMeter.Style YellowMeterStyle = null;
    public static OMeter.Style VioletMeterStyle = null;
    public static OMeter.Style LimeMeterStyle = null;
    public static OMeter.Style FramedDimGreenMeterStyle = null;
    public static OMeter.Style FramedGradientMeterStyle = null;
    /// <summary>
    /// The base tint is used by TintFrameBorder and ThickFrameBorder, and at alpha 128 by
    /// SoftFrameBorder.
    /// </summary>
    public static Color BaseTintColor = Color.FromArgb(180, 210, 120);
    /// <summary>
    /// Alpha 64 of 255 gives a light shadow; DeepShadowColor's 240 is close to opaque.
    /// </summary>
    public static Color ShadowColor = Color.FromArgb(64, Color.Black);
    public static Color DeepShadowColor = Color.FromArgb(240, Color.Black);
    /// <summary>
    /// GlowColor, HighlightColor and DimGlowColor share one hue at alpha 128, 255 and 64.
    /// </summary>
    public static Color GlowColor = Color.FromArgb(128, Color.GreenYellow);
    public static Color HighlightColor = Color.FromArgb(255, Color.GreenYellow);
    public static Color DimGlowColor = Color.FromArgb(64, Color.GreenYellow);
    public static DXShaderEffect_Border BlackFrameBorder = null;
    public static DXShaderEffect_Border TintFrameBorder = null;
    public static DXShaderEffect_Border SoftFrameBorder = null;
    public static DXShaderEffect_Border ThickFrameBorder = null;
    /// <summary>
    /// This table is filled with Add inside InitializeStyles; a second run would throw
    /// ArgumentException on the first duplicate key, so that method must run only once.
    /// </summary>
    public static Dictionary<ZXTypeOfCursor, object> CursorMap = new Dictionary<ZXTypeOfCursor, object>();

    /// <summary>
    /// This returns 80% of the value in scene units, truncated, with a minimum of 1: with Unit 10,
    /// ScaleUnit(2) gives 2*10*0.8=16; with Unit 0.5 it gives 0.8, truncated to 0 and raised to 1.
    /// </summary>
    public static int ScaleUnit(int iValue)
    {
        return System.Math.Max(1, (int)((float)iValue * DXScene.Unit * 0.8f));
    }

    /// <summary>
    /// The float overload accepts fractions: with Unit 10, ScaleUnit(1.5f) gives 12.
    /// </summary>
    public static int ScaleUnit(float fValue)
    {
        return System.Math.Max(1, (int)(fValue * DXScene.Unit * 0.8f));
    }

    /// <summary>
    /// The border is two scaled units, for example 16 pixels at Unit 10.
    /// </summary>
    public static int BorderWidth()
    {
        return ScaleUnit(2);
    }

    /// <summary>
    /// The margin skips the 0.8 factor: Unit 10 gives 30, and Unit 0.2 gives 0.6, truncated to 0
    /// and raised to 1.
    /// </summary>
    public static int MarginSize()
    {
        return System.Math.Max(1, (int)(DXScene.Unit * 3f));
    }

    public static void InitializeStyles()
    {
        // Borders are built first because the meter styles below take them as arguments; the
        // framed styles read ThickFrameBorder and would get null if it came later.
        BlackFrameBorder = DXShaderEffect_Border.NewFrame(Color.Black, 1);
        TintFrameBorder = DXShaderEffect_Border.NewFrame(BaseTintColor, 1);
        // Only ThickFrameBorder scales with the unit (8 pixels at Unit 10); the other three frames
        // are fixed at width 1.
        ThickFrameBorder = DXShaderEffect_Border.NewFrame(BaseTintColor, ScaleUnit(1));
        SoftFrameBorder = DXShaderEffect_Border.NewFrame(Color.FromArgb(128, BaseTintColor), 1);
        // At Unit 10 the diameter is 80 and the size is 50; the first three styles use the size
        // and the next six use the diameter.
        int iMeterDiameter = (int)(DXScene.Unit * 8f);
        int iMeterSize = (int)(DXScene.Unit * 5f);
        // RedMeterStyle passes two colors after black, while BorderedLime and Gold pass three, so
        // they call differently shaped Style constructors.
        RedMeterStyle = new OMeter.Style(iMeterSize, ScaleUnit(1), 0, Color.Black, Color.Red, Color.Red, BlackFrameBorder);
        BorderedLimeMeterStyle = new OMeter.Style(iMeterSize, ScaleUnit(1), 0, Color.Black, Color.Lime, Color.Green, Color.Orange, BlackFrameBorder);
        GoldMeterStyle = new OMeter.Style(iMeterSize, ScaleUnit(1), 0, Color.Black, Color.Gold, Color.Gold, Color.Gold, BlackFrameBorder);
        // These six styles pass null for the border, so they draw no frame.
        LimeMeterStyle = new OMeter.Style(iMeterDiameter, BorderWidth(), MarginSize(), Color.Black, Color.Lime, Color.DarkGreen, null);
        TurquoiseMeterStyle = new OMeter.Style(iMeterDiameter, BorderWidth(), MarginSize(), Color.Black, Color.Turquoise, Color.DarkBlue, null);
        YellowMeterStyle = new OMeter.Style(iMeterDiameter, BorderWidth(), MarginSize(), Color.Black, Color.Yellow, Color.DarkOrange, null);
        VioletMeterStyle = new OMeter.Style(iMeterDiameter, BorderWidth(), MarginSize(), Color.Black, Color.Violet, Color.Purple, null);
        OrangeMeterStyle = new OMeter.Style(iMeterDiameter, BorderWidth(), MarginSize(), Color.Black, Color.Yellow, Color.DarkOrange, null);
        GreenYellowMeterStyle = new OMeter.Style(iMeterDiameter, BorderWidth(), MarginSize(), Color.FromArgb(64, Color.Black), Color.GreenYellow, Color.DarkGreen, null);
        // The framed styles are 12 or 13 units wide, with a ScaleUnit(2) or ScaleUnit(3) border
        // width, and all use ThickFrameBorder.
        FramedGreenYellowMeterStyle = new OMeter.Style((int)(DXScene.Unit * 12f), ScaleUnit(2), MarginSize(), Color.FromArgb(64, Color.Black), Color.GreenYellow, Color.DarkGreen, ThickFrameBorder);
        FramedDimGreenMeterStyle = new OMeter.Style((int)(DXScene.Unit * 13f), ScaleUnit(2), MarginSize(), Color.FromArgb(64, Color.Black), Color.GreenYellow, Color.GreenYellow.SetBrightness(0.1f), ThickFrameBorder);
        FramedGradientMeterStyle = new OMeter.Style((int)(DXScene.Unit * 12f), ScaleUnit(3), MarginSize(), Color.FromArgb(64, Color.Black), Color.GreenYellow.SetBrightness(0.7f), Color.GreenYellow.SetBrightness(0.3f), ThickFrameBorder);
        FramedYellowMeterStyle = new OMeter.Style((int)(DXScene.Unit * 12f), ScaleUnit(3), MarginSize(), Color.FromArgb(64, Color.Black), Color.Yellow, Color.DarkOrange, ThickFrameBorder);
        // The cursor size is derived from ScreenVirtualUnit with a factor of 26, rounded to whole
        // pixels, and used for both branches.
        Size szCursor = Size.Round(new SizeF(DXScene.ScreenVirtualUnit, DXScene.ScreenVirtualUnit).Scale(26f));
        IDXNativeCursorManager cursorManager = DXVision.DXPlatform.Current.GetCursorManager();
        string text = StringTable.Lookup(-474369073);
        // When the larger side exceeds 32, prebuilt native cursor files are loaded; otherwise
        // cursors are built from bitmaps at szCursor.
        if (szCursor.GetMaxDimension() > 32)
        {
            // In this branch the hotspot is passed as a fraction of the cursor size, such as 0.5
            // by 0.5 for the center.
            CursorMap.Add(ZXTypeOfCursor.Normal, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369026), new SizeF(0.05f, 0f)));
            CursorMap.Add(ZXTypeOfCursor.Target, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369136), new SizeF(0.5f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Invalid, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369141), new SizeF(0.5f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Enter, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369117), new SizeF(0.2f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Exit, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369195), new SizeF(0.8f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Pick, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369202), new SizeF(0.5f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Wait, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369181), new SizeF(0.5f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.WriteText, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369260), new SizeF(0.5f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Gear, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369266), new SizeF(0.5f, 0.5f)));
            CursorMap.Add(ZXTypeOfCursor.Examine, cursorManager.LoadNativeCursorFromFile(text + StringTable.Lookup(-474369245), new SizeF(0.5f, 0.5f)));
        }
        else
        {
            // Here the hotspot is converted to pixels: for a 26 by 26 cursor, (0.05, -0.05)
            // becomes (1.3, -1.3), rounded to (1, -1), and Target's (0.5, 0.5) becomes (13, 13).
            CursorMap.Add(ZXTypeOfCursor.Normal, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369829)), szCursor, Point.Round(new PointF(0.05f, -0.05f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Target, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369802)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Invalid, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369902)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Enter, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369905)), szCursor, Point.Round(new PointF(0.2f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Exit, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369878)), szCursor, Point.Round(new PointF(0.8f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Pick, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369984)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Wait, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369922)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.WriteText, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474370028)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Gear, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474369997)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
            CursorMap.Add(ZXTypeOfCursor.Examine, cursorManager.CreateNativeCursorFromBitmap(DXImageFile.GetBitmapFromFile(text + StringTable.Lookup(-474370007)), szCursor, Point.Round(new PointF(0.5f, 0.5f).Multiply((float)szCursor.Width, (float)szCursor.Height))));
        }
        // Both branches add a Normal entry, so this lookup finds a key whichever path ran.
        GameMain.GetInstance().DefaultSceneCursor = CursorMap[ZXTypeOfCursor.Normal];
    }

    /// <summary>
    /// Creates a new highlight marker on each call, 1.2 by 1.2 in size.
    /// </summary>
    public static DXObject_ProjectClip CreateHighlightObject()
    {
        DXObject_ProjectClip dXObject_ProjectClip = ClipCatalog.ClipGroup10.GetClip44().GetDXObject(new SizeF(1.2f, 1.2f), 0);
        dXObject_ProjectClip.PixelVisibilityMode = DXObject.TPixelVisibilityMode.VisibleIfLessThanPixelLimit;
        // This Z is 100 below int.MaxValue (2147483647).
        dXObject_ProjectClip.Z = 2147483547;
        dXObject_ProjectClip.ColorHue = Color.LimeGreen;
        return dXObject_ProjectClip;
    }

    public static void ApplyScrollbarStyle(DXVerticalScrollbar scrollbar)
    {
        // This reads HighlightColor and ThickFrameBorder, so InitializeStyles must run first or
        // the slider's border is set to null.
        scrollbar.OSlider.Image = DXImage.FromColor(UiResources.HighlightColor.SetBrightness(0.2f));
        scrollbar.OSlider.ShaderEffect = UiResources.ThickFrameBorder;
        scrollbar.ShaderEffect = null;
        scrollbar.Image = Color.FromArgb(26, UiResources.HighlightColor);
    }
}
