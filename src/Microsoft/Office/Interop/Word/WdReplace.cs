namespace Microsoft.Office.Interop.Word
{
    public enum WdReplace
    {
        wdReplaceNone = 0,
        wdReplaceOne = 1,
        wdReplaceAll = 2
    }
}
