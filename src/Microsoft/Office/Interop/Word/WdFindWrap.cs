using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdFindWrap")]
    public enum WdFindWrap
    {
        wdFindStop = 0,
        wdFindContinue = 1,
        wdFindAsk = 2
    }
}
