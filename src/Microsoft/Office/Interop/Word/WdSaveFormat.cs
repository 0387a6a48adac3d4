/*
 * File formats for saving: binary document, plain text, XML document, or Word's default format.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatText = 2,
        wdFormatXMLDocument = 12,
        wdFormatDocumentDefault = 16
    }
}
