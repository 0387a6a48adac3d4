namespace Microsoft.Office.Interop.Word
{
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
