/*
 * An endnote, exposing the Range that holds its text.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020943-0000-0000-C000-000000000046")]
    public interface Endnote
    {
        Range Range { get; }
    }
}
