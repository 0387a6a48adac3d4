/*
 * Format choice used when closing, which keeps the document in its original file format.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdOriginalFormat
    {
        wdOriginalDocumentFormat = 1
    }
}
