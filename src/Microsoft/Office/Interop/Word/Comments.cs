/*
 * Comments inside a Range. Fetch them with the indexer, whose valid positions run from 1 to Count.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020940-0000-0000-C000-000000000046")]
    public interface Comments : IEnumerable
    {
        int Count { get; }
        Comment this[int Index] { get; }
    }
}
