/*
 * Character formatting for a range, a selection, or find-and-replace settings.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020952-0000-0000-C000-000000000046")]
    public interface Font
    {
        /// <summary>
        /// Bold, Italic, StrikeThrough and DoubleStrikeThrough are ints, not bools: Word reports -1
        /// when on, 0 when off, and wdUndefined (9999999) when the text is mixed.
        /// </summary>
        int Bold { get; set; }
        float Size { get; set; }
        WdColor Color { get; set; }
        Shading Shading { get; }
        string Name { get; set; }
        int Italic { get; set; }
        WdUnderline Underline { get; set; }
        WdColor UnderlineColor { get; set; }
        int StrikeThrough { get; set; }
        int DoubleStrikeThrough { get; set; }
    }
}
