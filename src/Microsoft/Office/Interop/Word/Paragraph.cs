/*
 * One paragraph: its Range, its formatting and alignment, and its style.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020957-0000-0000-C000-000000000046")]
    public interface Paragraph
    {
        Range Range { get; }
        ParagraphFormat Format { get; }
        WdParagraphAlignment Alignment { get; set; }
        /// <summary>
        /// The style is read through this accessor method. It returns an object that holds a Style,
        /// so cast it before reading a member such as NameLocal.
        /// </summary>
        [SpecialName]
        object get_Style();
    }
}
