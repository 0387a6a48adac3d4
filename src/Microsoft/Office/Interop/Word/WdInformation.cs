/*
 * Questions for get_Information, such as page numbers, line number, or whether the text is in a
 * table.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdInformation
    {
        wdActiveEndPageNumber = 3,
        wdNumberOfPagesInDocument = 4,
        wdFirstCharacterLineNumber = 10,
        wdWithInTable = 12
    }
}
