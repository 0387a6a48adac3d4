/*
 * Lists Word document view types (normal, outline and print), numbered from one.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdViewType
    {
        wdNormalView = 1,
        wdOutlineView = 2,
        wdPrintView = 3
    }
}
