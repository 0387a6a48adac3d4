/*
 * Paragraph formatting: alignment, borders, and first-line indent in points, where a negative
 * indent gives a hanging indent.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020953-0000-0000-C000-000000000046")]
    public interface ParagraphFormat
    {
        WdParagraphAlignment Alignment { get; set; }
        float FirstLineIndent { get; set; }
        Borders Borders { get; }
    }
}
