/*
 * Highlight colours for Range.HighlightColorIndex. These are positions in Word's palette, not the
 * RGB numbers WdColor uses.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdColorIndex
    {
        wdAuto = 0,
        wdBlack = 1,
        wdBlue = 2,
        wdTurquoise = 3,
        wdBrightGreen = 4,
        wdPink = 5,
        wdRed = 6,
        wdYellow = 7,
        wdDarkBlue = 9,
        wdTeal = 10,
        wdGreen = 11,
        wdViolet = 12,
        wdDarkRed = 13,
        wdDarkYellow = 14,
        wdGray50 = 15,
        wdGray25 = 16
    }
}
