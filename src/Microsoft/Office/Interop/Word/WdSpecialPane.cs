using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSpecialPane")]
    public enum WdSpecialPane
    {
        wdPaneNone = 0,
        wdPanePrimaryHeader = 1,
        wdPanePrimaryFooter = 4,
        wdPaneComments = 15
    }
}
