/*
 * Which item Selection.GoTo picks: the first one, or the next one after the selection.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToDirection
    {
        wdGoToFirst = 1,
        wdGoToNext = 2
    }
}
