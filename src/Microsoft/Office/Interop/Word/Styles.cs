using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The document's styles, by name or by WdBuiltinStyle.
    /// </summary>
    [ComImport]
    [Guid("0002092D-0000-0000-C000-000000000046")]
    public interface Styles : IEnumerable
    {
        Style this[object Index] { get; }
    }
}
