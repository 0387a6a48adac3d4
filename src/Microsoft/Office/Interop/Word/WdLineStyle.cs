/*
 * Border line styles: none removes the line, single draws one line.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdLineStyle
    {
        wdLineStyleNone = 0,
        wdLineStyleSingle = 1
    }
}
