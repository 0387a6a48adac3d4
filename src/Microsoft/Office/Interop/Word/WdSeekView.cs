using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSeekView")]
    public enum WdSeekView
    {
        wdSeekMainDocument = 0,
        wdSeekPrimaryHeader = 1,
        wdSeekPrimaryFooter = 4,
        wdSeekCurrentPageHeader = 9,
        wdSeekCurrentPageFooter = 10
    }
}
