/*
 * The range PrintOut covers: the whole document, the current page, or a given set of pages.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutRange
    {
        wdPrintAllDocument = 0,
        wdPrintCurrentPage = 2,
        wdPrintRangeOfPages = 4
    }
}
