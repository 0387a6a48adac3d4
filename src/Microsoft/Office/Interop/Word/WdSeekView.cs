/*
 * The part of the document that View.SeekView moves editing into: the body, the primary header, or
 * the current page's header or footer.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdSeekView
    {
        wdSeekMainDocument = 0,
        wdSeekPrimaryHeader = 1,
        wdSeekCurrentPageHeader = 9,
        wdSeekCurrentPageFooter = 10
    }
}
