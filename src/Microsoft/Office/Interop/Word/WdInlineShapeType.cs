namespace Microsoft.Office.Interop.Word
{
    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1,
        wdInlineShapeLinkedOLEObject = 2,
        wdInlineShapePicture = 3,
        wdInlineShapeLinkedPicture = 4,
        wdInlineShapeChart = 12,
        wdInlineShapeSmartArt = 15
    }
}
