using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdBorderType")]
    public enum WdBorderType
    {
        wdBorderTop = -1,
        wdBorderLeft = -2,
        wdBorderBottom = -3,
        wdBorderRight = -4,
        wdBorderHorizontal = -5,
        wdBorderVertical = -6
    }
}
