using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Factory of custom task panes that Office hands to ICustomTaskPaneConsumer; no member of it is called.
    /// </summary>
    [ComImport]
    [Guid("000C033D-0000-0000-C000-000000000046")]
    public interface ICTPFactory
    {
    }
}
