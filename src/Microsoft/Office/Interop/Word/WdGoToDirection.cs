namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToDirection
    {
        wdGoToFirst = 1,
        wdGoToLast = -1,
        wdGoToNext = 2,
        wdGoToPrevious = 3
    }
}
