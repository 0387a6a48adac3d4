/*
 * Where Collapse leaves the insertion point. End is 0, so default(WdCollapseDirection) means the
 * end.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdCollapseDirection
    {
        wdCollapseStart = 1,
        wdCollapseEnd = 0
    }
}
