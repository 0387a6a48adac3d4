using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdCaptionPosition")]
    public enum WdCaptionPosition
    {
        wdCaptionPositionAbove = 0,
        wdCaptionPositionBelow = 1
    }
}
