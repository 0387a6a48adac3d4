namespace Microsoft.Office.Interop.Word
{
    public enum WdOriginalFormat
    {
        wdWordDocument = 0,
        wdOriginalDocumentFormat = 1,
        wdPromptUser = 2
    }
}
