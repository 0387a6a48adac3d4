namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutPages
    {
        wdPrintAllPages = 0,
        wdPrintOddPagesOnly = 1,
        wdPrintEvenPagesOnly = 2
    }
}
