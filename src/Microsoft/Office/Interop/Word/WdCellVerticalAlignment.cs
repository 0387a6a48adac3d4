namespace Microsoft.Office.Interop.Word
{
    public enum WdCellVerticalAlignment
    {
        wdCellAlignVerticalTop = 0,
        wdCellAlignVerticalCenter = 1,
        wdCellAlignVerticalBottom = 3
    }
}
