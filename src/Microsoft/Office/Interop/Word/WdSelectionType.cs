namespace Microsoft.Office.Interop.Word
{
    public enum WdSelectionType
    {
        wdNoSelection = 0,
        wdSelectionIP = 1,
        wdSelectionNormal = 2,
        wdSelectionRow = 5,
        wdSelectionInlineShape = 7
    }
}
