/*
 * The tables of a range or document, fetched by position from 1 to Count.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002094D-0000-0000-C000-000000000046")]
    public interface Tables : IEnumerable
    {
        int Count { get; }
        Table this[int Index] { get; }
        /// <summary>
        /// Adds a table of NumRows by NumColumns at Range. wdWord9TableBehavior gives it borders,
        /// and wdAutoFitContent fits each column's width to its contents.
        /// </summary>
        Table Add(Range Range, int NumRows, int NumColumns, [Optional] ref object DefaultTableBehavior, [Optional] ref object AutoFitBehavior);
    }
}
