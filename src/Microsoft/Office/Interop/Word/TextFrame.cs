/*
 * A shape's text frame, whose TextRange holds the text inside the shape.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("000209B2-0000-0000-C000-000000000046")]
    public interface TextFrame
    {
        Range TextRange { get; }
    }
}
