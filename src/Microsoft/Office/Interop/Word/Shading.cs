/*
 * Shading of text or a paragraph; BackgroundPatternColor takes a WdColor such as wdColorYellow.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002093A-0000-0000-C000-000000000046")]
    public interface Shading
    {
        WdColor BackgroundPatternColor { get; set; }
    }
}
