/*
 * Which pages of the print range PrintOut includes; only all pages has a name here.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutPages
    {
        wdPrintAllPages = 0
    }
}
