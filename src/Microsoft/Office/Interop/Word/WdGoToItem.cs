/*
 * The kind of item Selection.GoTo moves to; only pages has a name here.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToItem
    {
        wdGoToPage = 1
    }
}
