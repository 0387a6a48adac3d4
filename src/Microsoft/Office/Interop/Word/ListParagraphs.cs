/*
 * The paragraphs of a document or range that belong to lists, usable with Count or foreach.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020991-0000-0000-C000-000000000046")]
    public interface ListParagraphs : IEnumerable
    {
        int Count { get; }
    }
}
