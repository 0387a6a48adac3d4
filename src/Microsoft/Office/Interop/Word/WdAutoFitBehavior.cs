/*
 * AutoFit choices for new tables: keep column widths fixed, or fit them to their contents.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior
    {
        wdAutoFitFixed = 0,
        wdAutoFitContent = 1
    }
}
