using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002094C-0000-0000-C000-000000000046")]
    public interface Rows : IEnumerable
    {
        int Count { get; }
        Row Last { get; }
        /// <summary>
        /// Indexes start at 1; access throws when the table has vertically merged cells.
        /// </summary>
        Row this[int Index] { get; }
    }
}
