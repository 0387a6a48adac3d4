namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutRange
    {
        wdPrintAllDocument = 0,
        wdPrintSelection = 1,
        wdPrintCurrentPage = 2,
        wdPrintFromTo = 3,
        wdPrintRangeOfPages = 4
    }
}
