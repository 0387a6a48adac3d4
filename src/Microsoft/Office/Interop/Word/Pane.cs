/*
 * One pane of a window, giving its view, the pages it lays out, and a way to close it.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020960-0000-0000-C000-000000000046")]
    public interface Pane
    {
        View View { get; }
        Pages Pages { get; }
        void Close();
    }
}
