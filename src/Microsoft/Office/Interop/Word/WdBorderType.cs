/*
 * The sides of a border, used as indices into a Borders collection.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdBorderType
    {
        wdBorderTop = -1,
        wdBorderLeft = -2,
        wdBorderBottom = -3,
        wdBorderRight = -4
    }
}
