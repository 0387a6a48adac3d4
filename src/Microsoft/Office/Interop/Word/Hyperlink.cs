/*
 * A hyperlink: its anchor Range, its target Address and SubAddress, and Delete, which removes the
 * link but keeps its text.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002099D-0000-0000-C000-000000000046")]
    public interface Hyperlink
    {
        Range Range { get; }
        string Address { get; set; }
        string SubAddress { get; set; }
        void Delete();
    }
}
