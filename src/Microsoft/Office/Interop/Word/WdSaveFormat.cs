using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdSaveFormat")]
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatText = 2,
        wdFormatRTF = 6,
        wdFormatHTML = 8,
        wdFormatXMLDocument = 12,
        wdFormatDocumentDefault = 16,
        wdFormatPDF = 17
    }
}
