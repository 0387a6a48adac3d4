/*
 * Which header or footer HeadersFooters returns: primary, first page or even pages.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1,
        wdHeaderFooterFirstPage = 2,
        wdHeaderFooterEvenPages = 3
    }
}
