/*
 * Page width and side margins, all in points. The text width is PageWidth minus both margins, for
 * example 612 - 72 - 72 = 468.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020971-0000-0000-C000-000000000046")]
    public interface PageSetup
    {
        float PageWidth { get; set; }
        float LeftMargin { get; set; }
        float RightMargin { get; set; }
    }
}
