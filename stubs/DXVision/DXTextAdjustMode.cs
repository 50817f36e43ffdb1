// Stand-in for the DXVision engine: how a text object fits its text into its area.
namespace DXVision
{
    public enum DXTextAdjustMode
    {
        Default,
        AsNeeded,
        Fit,
        Hyphen,
        Smaller,
        TextFitsInArea,
        SizeAndOffsetToTakeFormattedText,
    }
}
