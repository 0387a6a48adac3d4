/*
 * A picture, chart or other object that sits in the line of text, with its size, its type and the
 * Range it occupies.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("000209A8-0000-0000-C000-000000000046")]
    public interface InlineShape
    {
        /// <summary>
        /// Height and Width are in points. While LockAspectRatio is msoTrue, setting one of them
        /// also scales the other.
        /// </summary>
        float Height { get; set; }
        float Width { get; set; }
        WdInlineShapeType Type { get; }
        Range Range { get; }
        Microsoft.Office.Core.MsoTriState LockAspectRatio { get; set; }
        void Select();
    }
}
