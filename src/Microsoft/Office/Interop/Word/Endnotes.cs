/*
 * The endnotes of a document or range, fetched by position from 1 to Count.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020944-0000-0000-C000-000000000046")]
    public interface Endnotes : IEnumerable
    {
        int Count { get; }
        Endnote this[int Index] { get; }
    }
}
