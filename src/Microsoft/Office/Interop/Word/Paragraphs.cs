/*
 * The paragraphs of a range or document, fetched by position from 1 to Count. Setting Alignment or
 * adding to TabStops here applies to every paragraph in the collection.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020958-0000-0000-C000-000000000046")]
    public interface Paragraphs : IEnumerable
    {
        int Count { get; }
        Paragraph this[int Index] { get; }
        WdParagraphAlignment Alignment { get; set; }
        TabStops TabStops { get; }
    }
}
