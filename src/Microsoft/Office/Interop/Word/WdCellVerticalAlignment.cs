/*
 * Vertical alignment for table cells; only centring has a name here.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdCellVerticalAlignment
    {
        wdCellAlignVerticalCenter = 1
    }
}
