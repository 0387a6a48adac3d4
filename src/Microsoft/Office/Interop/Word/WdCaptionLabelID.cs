/*
 * The kind of caption passed as InsertCaption's Label: figure, table or equation.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdCaptionLabelID
    {
        wdCaptionFigure = -1,
        wdCaptionTable = -2,
        wdCaptionEquation = -3
    }
}
