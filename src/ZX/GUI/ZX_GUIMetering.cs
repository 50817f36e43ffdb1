/*
 * Gathers the shared GUI look of the game: colors, border shader effects, meter styles and mouse
 * cursors are held in static fields of ZXPalette. Init must run before any of these are read,
 * since the shader and style fields start out null and are filled only there. Init builds the
 * border shaders first because several meter styles take them as arguments. It then loads one
 * cursor per cursor type into the Cursors dictionary and makes the Normal one the game's default
 * scene cursor. ZXControlResoureBar then drives a resource widget, setting its fill, value text
 * and production text from plain numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DXVision;
using ZX.GUI;


namespace ZX.GUI
{
    /// <summary>
    /// Static store of shared GUI resources; the meter style and shader fields stay null until Init
    /// runs.
    /// </summary>
    static class ZXPalette
    {
        /// <summary>
        /// Each meter style is built in Init with values scaled by DXScene.Unit, so none of them
        /// can be used before Init.
        /// </summary>
        public static OMeter.Style MeterStyle_Life_Enemy = null;
        public static OMeter.Style MeterStyle_Life_Ally = null;
        public static OMeter.Style MeterStyle_Special = null;
        public static OMeter.Style MeterStyle_Building = null;
        public static OMeter.Style MeterStyle_Screen = null;
        public static OMeter.Style MeterStyle_GUI = null;
        public static OMeter.Style MeterStyle_Training = null;
        public static OMeter.Style MeterStyle_Disinfecting = null;
        public static OMeter.Style MeterStyle_ResourceGeneration = null;
        public static OMeter.Style MeterStyle_GUIResource = null;
        public static OMeter.Style MeterStyle_LoadScreen = null;

        //=============================================================

        public static Color ColorBorderGreen = Color.FromArgb(180, 210, 120);
        /// <summary>
        /// The control background colors differ only in alpha and base color: 64 is translucent,
        /// 240 and 255 are close to or fully opaque.
        /// </summary>
        public static Color ColorBackgroundControlTransparent = Color.FromArgb(64, Color.Black);
        public static Color ColorBackgroundControlOpaque = Color.FromArgb(240, Color.Black);
        public static Color ColorBackgroundControlSelected = Color.FromArgb(64, Color.GreenYellow);
        public static Color ColorBackgroundControlSelectedOpaque = Color.FromArgb(255, Color.GreenYellow);
        public static Color ColorBackgroundControlIlluminated = Color.FromArgb(128, Color.GreenYellow);

        /// <summary>
        /// These border effects are built in Init and are passed into the meter styles and the
        /// scrollbar styling.
        /// </summary>
        public static DXVision.DXShaderEffect_Border ShaderBorderBlackFine = null;
        public static DXVision.DXShaderEffect_Border ShaderBorderControlFine = null;
        public static DXVision.DXShaderEffect_Border ShaderBorderControl = null;

        /// <summary>
        /// Scales a pixel count by DXScene.Unit and a factor of 0.8, truncating toward zero with a
        /// floor of 1, so a border never disappears. With Unit 2, GetBorderWidth(2) gives (int)3.2
        /// = 3; with Unit 0.5, GetBorderWidth(1) gives (int)0.4 = 0, raised to 1.
        /// </summary>
        public static int GetBorderWidth(int nPixels)
        {
            return Math.Max(1, (int)(nPixels * DXVision.DXScene.Unit * 0.8f));
        }
        /// <summary>
        /// Recomputed on every read from the current DXScene.Unit, so it follows later changes to
        /// the scale.
        /// </summary>
        public static int DefaultMargin
        {
            get
            {
                return GetBorderWidth(2);
            }
        }
        /// <summary>
        /// Three units truncated to an int, at least 1; with Unit 1.5 this is (int)4.5 = 4.
        /// </summary>
        public static int DefaultWidthTile
        {
            get
            {
                return Math.Max(1, (int)(DXVision.DXScene.Unit * 3));
            }
        }
        public static void Init()
        {
            // The two fine frames use a fixed width of 1 and do not scale; ShaderBorderControl
            // scales its width through GetBorderWidth.
            ShaderBorderBlackFine = DXVision.DXShaderEffect_Border.NewFrame(Color.Black, 1);
            ShaderBorderControlFine = DXVision.DXShaderEffect_Border.NewFrame(ColorBorderGreen, 1);
            ShaderBorderControl = DXVision.DXShaderEffect_Border.NewFrame(ColorBorderGreen, GetBorderWidth(1));

            // At Unit 1 these are 8 and 5; the meter styles below take them as their first
            // argument.
            int nScaledSmall = (int)(DXVision.DXScene.Unit * 8);
            int nScaledBig = (int)(DXVision.DXScene.Unit * 5);

            // The ally style passes four colors where the enemy style passes three, so it goes
            // through a different OMeter.Style constructor.
            MeterStyle_Life_Enemy = new OMeter.Style(nScaledBig, GetBorderWidth(1), 0, Color.Black, Color.Red, Color.Red, ShaderBorderBlackFine);
            MeterStyle_Life_Ally = new OMeter.Style(nScaledBig, GetBorderWidth(1), 0, Color.Black, Color.Lime, Color.Green, Color.Orange, ShaderBorderBlackFine);
            MeterStyle_ResourceGeneration = new OMeter.Style(nScaledSmall, DefaultMargin, DefaultWidthTile, Color.Black, Color.Lime, Color.DarkGreen, null);
            MeterStyle_Building = new OMeter.Style(nScaledSmall, DefaultMargin, DefaultWidthTile, Color.Black, Color.Turquoise, Color.DarkBlue, null);
            MeterStyle_Training = new OMeter.Style(nScaledSmall, DefaultMargin, DefaultWidthTile, Color.Black, Color.Yellow, Color.DarkOrange, null);
            MeterStyle_Disinfecting = new OMeter.Style(nScaledSmall, DefaultMargin, DefaultWidthTile, Color.Black, Color.Violet, Color.Purple, null);
            MeterStyle_Special = new OMeter.Style(nScaledSmall, DefaultMargin, DefaultWidthTile, Color.Black, Color.Yellow, Color.DarkOrange, null);
            // The Screen style matches the Building-type styles except for a background at alpha
            // 64 instead of solid black.
            MeterStyle_Screen = new OMeter.Style(nScaledSmall, DefaultMargin, DefaultWidthTile, Color.FromArgb(64, Color.Black), Color.GreenYellow, Color.DarkGreen, null);
            MeterStyle_GUI = new OMeter.Style((int)(DXVision.DXScene.Unit * 12), GetBorderWidth(2), DefaultWidthTile, Color.FromArgb(64, Color.Black), Color.GreenYellow, Color.DarkGreen, ShaderBorderControl);
            MeterStyle_GUIResource = new OMeter.Style((int)(DXVision.DXScene.Unit * 13), GetBorderWidth(2), DefaultWidthTile, Color.FromArgb(64, Color.Black), Color.GreenYellow, Color.GreenYellow.SetBrightness(0.1f), ShaderBorderControl);
            MeterStyle_LoadScreen = new OMeter.Style((int)(DXVision.DXScene.Unit * 12), GetBorderWidth(3), DefaultWidthTile, Color.FromArgb(64, Color.Black), Color.GreenYellow.SetBrightness(0.7f), Color.GreenYellow.SetBrightness(0.3f), ShaderBorderControl);

            //--- Initialize all ZXGame Cursors

            Size szCursorSize = Size.Round(DXVision.DXExtensions_Size.Scale(new SizeF(DXVision.DXScene.ScreenVirtualUnit, DXVision.DXScene.ScreenVirtualUnit), 26));
            var oCursorHost = DXVision.DXPlatform.Current.GetCursorManager();

            string strCursorsPath = @"Cursors\";
            // Cursors larger than 32 on their GetMaxDimension are loaded from the .cur files as
            // they are; at or below that size each cursor is built from a PNG scaled to
            // szCursorSize. Cursors.Add throws on a key that is already there, so a second call to
            // Init fails here.
            if (szCursorSize.GetMaxDimension() > 32)
            {
                Cursors.Add(ZXTypeOfCursor.Normal, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorArrow.cur"));
                Cursors.Add(ZXTypeOfCursor.Target, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorTarget.cur"));                        
                Cursors.Add(ZXTypeOfCursor.Invalid, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorInvalid.cur"));
                Cursors.Add(ZXTypeOfCursor.Enter, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorEnter.cur"));
                Cursors.Add(ZXTypeOfCursor.Exit, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorExit.cur"));
                Cursors.Add(ZXTypeOfCursor.Pick, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorPick.cur"));
                Cursors.Add(ZXTypeOfCursor.Wait, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorWait.cur"));
                Cursors.Add(ZXTypeOfCursor.WriteText, oCursorHost.LoadNativeCursorFromFile(strCursorsPath + @"CursorWrite.cur"));
            }
            else
            {
                // The hotspot is given as a fraction of the cursor size and rounded: for a 26 by
                // 26 cursor the arrow's (0.05, -0.05) gives (1.3, -1.3), rounded to (1, -1), and
                // the centered (0.5, 0.5) gives (13, 13).
                Cursors.Add(ZXTypeOfCursor.Normal, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorArrowImage.png"), szCursorSize, Point.Round(new PointF(0.05f, -0.05f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                Cursors.Add(ZXTypeOfCursor.Target, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorTargetImage.png"), szCursorSize, Point.Round(new PointF(0.5f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                Cursors.Add(ZXTypeOfCursor.Invalid, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorInvalidImage.png"), szCursorSize, Point.Round(new PointF(0.5f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                // Enter and Exit put the hotspot at 0.2 and 0.8 of the width; at a width of 26
                // that is 5 and 21 after rounding.
                Cursors.Add(ZXTypeOfCursor.Enter, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorEnterImage.png"), szCursorSize, Point.Round(new PointF(0.2f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                Cursors.Add(ZXTypeOfCursor.Exit, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorExitImage.png"), szCursorSize, Point.Round(new PointF(0.8f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                Cursors.Add(ZXTypeOfCursor.Pick, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorPickImage.png"), szCursorSize, Point.Round(new PointF(0.5f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                Cursors.Add(ZXTypeOfCursor.Wait, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorWaitImage.png"), szCursorSize, Point.Round(new PointF(0.5f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
                Cursors.Add(ZXTypeOfCursor.WriteText, oCursorHost.CreateNativeCursorFromBitmap(DXVision.DXImageFile.GetBitmapFromFile(strCursorsPath + @"CursorWriteImage.png"), szCursorSize, Point.Round(new PointF(0.5f, 0.5f).Multiply(szCursorSize.Width, szCursorSize.Height))));
            }

            //---

            ZXGame.Current.DefaultSceneCursor = Cursors[ZXTypeOfCursor.Normal];
        }

        //=============================================================

        public static Dictionary<ZXTypeOfCursor, object> Cursors = new Dictionary<ZXTypeOfCursor, object>();

        /// <summary>
        /// Returns a new radar clip object on each call, at a 1.2 scale, tinted lime green. Its Z
        /// is set to int.MaxValue, so no other Z can be higher.
        /// </summary>
        public static DXVision.DXObject_ProjectClip CreateTravelTargetIndicator()
        {
            var oIndicator = Clips.Interface.Radar_Emerge2x.GetDXObject(new SizeF(1.2f, 1.2f), 0);
            oIndicator.PixelVisibilityMode = DXVision.DXObject.TPixelVisibilityMode.HighestOnly;
            oIndicator.Z = int.MaxValue;
            oIndicator.ColorHue = Color.LimeGreen;

            return oIndicator;
        }


        /// <summary>
        /// Relies on Init having set ShaderBorderControl; before Init runs, a null shader is
        /// assigned. The slider gets the fully opaque selected color, and the track behind it gets
        /// the same green at alpha 64.
        /// </summary>
        public static void SetScrollbarStyle(DXVision.GUI.DXVerticalScrollbar scrollbar)
        {
            scrollbar.OSlider.Image = DXVision.DXImage.FromColor(ColorBackgroundControlSelectedOpaque);
            scrollbar.OSlider.ShaderEffect = ShaderBorderControl;

            scrollbar.ShaderEffect = ShaderBorderControl;
            scrollbar.Image = DXVision.DXImage.FromColor(ColorBackgroundControlSelected);
        }
    }
}

//=============================================================

namespace ZX.GUI
{
    /// <summary>
    /// Fills a resource widget clip whose children are looked up by name.
    /// </summary>
    static class ZXControlResoureBar
    {
        public static void Update(DXVision.DXObject_ProjectClip oClip, int value, int maxValue, int production)
        {
            var oText = oClip["@Text"] as DXVision.DXTextObject;
            var oBar = oClip["@Bar"] as OMeter;
            var oProd = oClip["@Production"] as DXVision.DXTextObject;


            // The bar fill is value / maxValue kept between 0 and 1 by DXMath.Limit: 150 of 200
            // gives 0.75. The division is done in float, so maxValue 0 does not throw.
            oBar.FactorValue = DXVision.DXMath.Limit(0f, (float)value / (float)maxValue, 1f);
            oBar.Update();

            oText.Text = value.ToString();
            // A negative value only recolors the text. The bar's contrast, brightness and hue are
            // left as the last call set them.
            if (value < 0)
            {
                oText.ColorHue = Color.OrangeRed;
            }
            else if (value >= maxValue)
            {
                // At or above the maximum, the hue rotation is reset to 0.
                oText.ColorHue = Color.White;

                oBar.Contrast = 1;
                oBar.Brightness = 1;
                oBar.HueRotation = 0;
            }
            else
            {
                oText.ColorHue = Color.White;
                
                oBar.Contrast = 1;
                oBar.Brightness = 1;
                // Below the maximum, the hue rotation comes from DXHelper_Interpolator.Interpolate
                // between -60 and 0, with the fill factor as the position.
                oBar.HueRotation = ((float)DXVision.DXHelper_Interpolator.Interpolate(-60, 0, oBar.FactorValue));
            }

            // A negative production shows its own minus sign in OrangeRed, a positive one gets a
            // leading "+" in LightGreen, and zero clears the text.
            if (production < 0)
            {
                oProd.ColorHue = Color.OrangeRed;
                oProd.Text = production.ToString();
            }
            else
            {
                oProd.ColorHue = Color.LightGreen;
                if (production > 0)
                {
                    oProd.Text = "+" + production.ToString();
                }
                else
                {
                    oProd.Text = null;
                }
            }
        }
    }
}
