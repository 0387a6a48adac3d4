/*
 * One table cell: its contents as a Range, a way to select it, and its vertical alignment.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002094E-0000-0000-C000-000000000046")]
    public interface Cell
    {
        Range Range { get; }
        void Select();
        WdCellVerticalAlignment VerticalAlignment { get; set; }
    }
}
