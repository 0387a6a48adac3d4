/*
 * Kinds of object an InlineShape reports through Type: embedded object, picture, chart or
 * SmartArt.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1,
        wdInlineShapePicture = 3,
        wdInlineShapeChart = 12,
        wdInlineShapeSmartArt = 15
    }
}
