/*
 * Whether InsertCaption puts the caption above or below the item.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdCaptionPosition
    {
        wdCaptionPositionAbove = 0,
        wdCaptionPositionBelow = 1
    }
}
