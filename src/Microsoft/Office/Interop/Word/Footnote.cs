/*
 * A footnote, exposing the Range that holds its text.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020941-0000-0000-C000-000000000046")]
    public interface Footnote
    {
        Range Range { get; }
    }
}
