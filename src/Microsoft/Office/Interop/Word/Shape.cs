/*
 * A floating shape, giving access to the text inside its frame.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("000209A0-0000-0000-C000-000000000046")]
    public interface Shape
    {
        TextFrame TextFrame { get; }
    }
}
