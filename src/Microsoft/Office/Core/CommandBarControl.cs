/*
 * One command bar control, exposing only whether it is enabled.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("000C0308-0000-0000-C000-000000000046")]
    public interface CommandBarControl
    {
        bool Enabled { get; set; }
    }
}
