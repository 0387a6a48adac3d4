/*
 * What a Selection reports it holds: an insertion point, a span of text, or an inline shape.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdSelectionType
    {
        wdSelectionIP = 1,
        wdSelectionNormal = 2,
        wdSelectionInlineShape = 7
    }
}
