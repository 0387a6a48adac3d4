/*
 * Kinds of field, such as page number, reference, sequence, file name and hyperlink.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdFieldType
    {
        wdFieldEmpty = -1,
        wdFieldRef = 3,
        wdFieldSequence = 12,
        wdFieldFileName = 29,
        wdFieldPage = 33,
        wdFieldHyperlink = 88
    }
}
