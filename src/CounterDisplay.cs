/*
 * Fills a counter widget inside a project clip from three integers. It finds an amount text, a
 * meter and a change label by looked-up names. It sets the meter fill to the clamped ratio of
 * actual to maximum and tints the meter and text by where the actual value falls. The estimated
 * change is shown red when negative, green with a prefix when positive, and blank at zero.
 */
using DXVision;
using System.Drawing;
using ZX.GUI;

internal static class CounterDisplay
{
    public static void UpdateCounter(DXObject_ProjectClip oProject, int iActual, int iMax, int iEstimated)
    {
        DXTextObject amountText = oProject[StringTable.Lookup(-474373475)] as DXTextObject;
        OMeter oMeter = oProject[StringTable.Lookup(-474367262)] as OMeter;
        // The ratio is clamped to 0..1, so 30 of 120 gives 0.25, while 150 of 120 stays 1 and -5
        // stays 0.
        oMeter.FactorValue = DXMath.Limit(0f, (float)iActual / (float)iMax, 1f);
        oMeter.ApplyStyle();
        DXTextObject changeText = oProject[StringTable.Lookup(-474367480)] as DXTextObject;
        amountText.Text = iActual.ToString();
        if (iActual < 0)
        {
            amountText.ColorHue = Color.OrangeRed;
        }
        else if (iActual >= iMax)
        {
            amountText.ColorHue = Color.White;
            oMeter.Contrast = 1f;
            oMeter.Brightness = 1f;
            oMeter.HueRotation = 0f;
        }
        else
        {
            amountText.ColorHue = Color.White;
            oMeter.Contrast = 1f;
            oMeter.Brightness = 1f;
            // The fill factor picks a hue rotation between -60 and 0, so a fuller meter is rotated
            // less.
            oMeter.HueRotation = (float)DXHelper_Interpolator.Interpolate(-60, 0, oMeter.FactorValue);
        }

        if (iEstimated < 0)
        {
            changeText.ColorHue = Color.OrangeRed;
            changeText.Text = iEstimated.ToString();
        }
        else
        {
            changeText.ColorHue = Color.LightGreen;
            if (iEstimated > 0)
            {
                changeText.Text = StringTable.Lookup(-474389705) + iEstimated.ToString();
            }
            else
            {
                // A zero estimate clears the label instead of printing 0.
                changeText.Text = null;
            }
        }
    }
}
