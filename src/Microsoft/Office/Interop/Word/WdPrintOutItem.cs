/*
 * What PrintOut prints. wdPrintComments and wdPrintMarkup are both 2, so ToString on 2 may return
 * either name.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutItem
    {
        wdPrintDocumentContent = 0,
        wdPrintProperties = 1,
        wdPrintComments = 2,
        wdPrintMarkup = 2,
        wdPrintStyles = 3,
        wdPrintAutoTextEntries = 4,
        wdPrintKeyAssignments = 5,
        wdPrintDocumentWithMarkup = 7
    }
}
