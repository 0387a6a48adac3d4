namespace Microsoft.Office.Interop.Word
{
    public enum WdSeekView
    {
        wdSeekMainDocument = 0,
        wdSeekPrimaryHeader = 1,
        wdSeekPrimaryFooter = 4,
        wdSeekCurrentPageHeader = 9,
        wdSeekCurrentPageFooter = 10
    }
}
