/*
 * Lists Word tab-stop alignments, with left, center and right numbered 0, 1 and 2.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdTabAlignment
    {
        wdAlignTabLeft = 0,
        wdAlignTabCenter = 1,
        wdAlignTabRight = 2
    }
}
