/*
 * A single command bar, reached through the CommandBars indexer, with FindControl to look up one
 * of its controls. Every FindControl argument is optional, so a caller passes only the ones it
 * searches by.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("000C0304-0000-0000-C000-000000000046")]
    public interface CommandBar
    {
        CommandBarControl FindControl([Optional] object Type, [Optional] object Id, [Optional] object Tag, [Optional] object Visible, [Optional] object Recursive);
    }
}
