namespace Microsoft.Office.Interop.Word
{
    public enum WdSpecialPane
    {
        wdPaneNone = 0,
        wdPanePrimaryHeader = 1,
        wdPanePrimaryFooter = 4,
        wdPaneComments = 15
    }
}
