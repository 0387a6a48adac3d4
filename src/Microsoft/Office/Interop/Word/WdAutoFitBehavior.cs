using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdAutoFitBehavior")]
    public enum WdAutoFitBehavior
    {
        wdAutoFitFixed = 0,
        wdAutoFitContent = 1,
        wdAutoFitWindow = 2
    }
}
