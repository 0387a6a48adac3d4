/*
 * A Word comment: who wrote it, their initials, when it was written, and the Range holding its
 * text.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020939-0000-0000-C000-000000000046")]
    public interface Comment
    {
        string Author { get; set; }
        string Initial { get; set; }
        /// <summary>
        /// Date can only be read, while Author and Initial can be rewritten.
        /// </summary>
        System.DateTime Date { get; }
        Range Range { get; }
    }
}
