namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToItem
    {
        wdGoToBookmark = -1,
        wdGoToSection = 0,
        wdGoToPage = 1,
        wdGoToTable = 2,
        wdGoToLine = 3
    }
}
