/*
 * Declares a Word special-pane enumeration whose single member, wdPaneNone, is zero.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdSpecialPane
    {
        wdPaneNone = 0
    }
}
