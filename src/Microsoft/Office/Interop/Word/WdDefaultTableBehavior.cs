namespace Microsoft.Office.Interop.Word
{
    public enum WdDefaultTableBehavior
    {
        wdWord8TableBehavior = 0,
        wdWord9TableBehavior = 1
    }
}
