/*
 * A group of table cells, such as a selection's, whose vertical alignment is set all at once.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002094A-0000-0000-C000-000000000046")]
    public interface Cells
    {
        WdCellVerticalAlignment VerticalAlignment { get; set; }
    }
}
