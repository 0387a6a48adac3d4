using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020959-0000-0000-C000-000000000046")]
    public interface Section
    {
        /// <summary>
        /// Both are indexed by WdHeaderFooterIndex; a section may link them to the previous
        /// section's.
        /// </summary>
        HeadersFooters Headers { get; }
        HeadersFooters Footers { get; }
        Range Range { get; }
    }
}
