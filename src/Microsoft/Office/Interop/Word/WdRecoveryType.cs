namespace Microsoft.Office.Interop.Word
{
    public enum WdRecoveryType
    {
        wdPasteDefault = 0,
        wdFormatPlainText = 22,
        wdTableOverwriteCells = 23
    }
}
