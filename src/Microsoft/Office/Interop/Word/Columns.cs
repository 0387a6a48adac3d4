/*
 * A table's columns. Count gives how many, and the indexer starts at 1, as in every Word
 * collection.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002094B-0000-0000-C000-000000000046")]
    public interface Columns : IEnumerable
    {
        int Count { get; }
        Column this[int Index] { get; }
    }
}
