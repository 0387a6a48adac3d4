/*
 * The hyperlinks of a range or document, which can be counted, fetched by a 1-based index, or
 * added.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002099C-0000-0000-C000-000000000046")]
    public interface Hyperlinks : IEnumerable
    {
        int Count { get; }
        Hyperlink this[object Index] { get; }
        /// <summary>
        /// Anchor is the Range or shape that becomes the link. Every other argument is optional;
        /// SubAddress points to a place inside a document, such as a bookmark.
        /// </summary>
        Hyperlink Add(object Anchor, [Optional] ref object Address, [Optional] ref object SubAddress, [Optional] ref object ScreenTip, [Optional] ref object TextToDisplay, [Optional] ref object Target);
    }
}
