/*
 * Maps Word underline styles to their integer codes. The codes have gaps, so casting an integer
 * such as 5 or 8 gives an unnamed value. Each heavy or long variant has its own separate code.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineSingle = 1,
        wdUnderlineWords = 2,
        wdUnderlineDouble = 3,
        wdUnderlineDotted = 4,
        wdUnderlineThick = 6,
        wdUnderlineDash = 7,
        wdUnderlineDotDash = 9,
        wdUnderlineDotDotDash = 10,
        wdUnderlineWavy = 11,
        wdUnderlineDottedHeavy = 20,
        wdUnderlineDashHeavy = 23,
        wdUnderlineDotDashHeavy = 25,
        wdUnderlineDotDotDashHeavy = 26,
        wdUnderlineWavyHeavy = 27,
        wdUnderlineDashLong = 39,
        wdUnderlineWavyDouble = 43,
        wdUnderlineDashLongHeavy = 55
    }
}
