/*
 * Numbering format for captions; only Arabic numerals (1, 2, 3) has a name here.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdCaptionNumberStyle
    {
        wdCaptionNumberStyleArabic = 0
    }
}
