using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdViewType")]
    public enum WdViewType
    {
        wdNormalView = 1,
        wdOutlineView = 2,
        wdPrintView = 3,
        wdWebView = 6,
        wdReadingView = 7
    }
}
