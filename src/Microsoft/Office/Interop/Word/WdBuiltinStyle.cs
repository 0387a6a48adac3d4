/*
 * Built-in style identifiers for indexing Styles, so a lookup works whatever the user-interface
 * language is.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1,
        wdStyleHeading1 = -2,
        wdStyleHeading9 = -10
    }
}
