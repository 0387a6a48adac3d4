/*
 * A Word style, exposing its name in the user's language.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002092C-0000-0000-C000-000000000046")]
    public interface Style
    {
        string NameLocal { get; set; }
    }
}
