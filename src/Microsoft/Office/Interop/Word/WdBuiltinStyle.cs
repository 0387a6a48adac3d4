using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdBuiltinStyle")]
    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1,
        wdStyleHeading1 = -2,
        wdStyleHeading2 = -3,
        wdStyleHeading3 = -4,
        wdStyleHeading4 = -5,
        wdStyleHeading5 = -6,
        wdStyleHeading6 = -7,
        wdStyleHeading7 = -8,
        wdStyleHeading8 = -9,
        wdStyleHeading9 = -10
    }
}
