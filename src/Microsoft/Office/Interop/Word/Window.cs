/*
 * COM interface for a Word window, exposing its active pane, panes, selection and view.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020962-0000-0000-C000-000000000046")]
    public interface Window
    {
        Pane ActivePane { get; }
        Panes Panes { get; }
        Selection Selection { get; }
        View View { get; }
    }
}
