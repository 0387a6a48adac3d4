using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdCaptionLabelID")]
    public enum WdCaptionLabelID
    {
        wdCaptionFigure = -1,
        wdCaptionTable = -2,
        wdCaptionEquation = -3
    }
}
