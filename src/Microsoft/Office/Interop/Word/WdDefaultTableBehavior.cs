/*
 * Default behaviour for Tables.Add; the Word 9 behaviour creates tables with borders.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdDefaultTableBehavior
    {
        wdWord9TableBehavior = 1
    }
}
