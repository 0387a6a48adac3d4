using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The ribbon control a callback is called for.
    /// </summary>
    [ComImport]
    [Guid("000C0395-0000-0000-C000-000000000046")]
    public interface IRibbonControl
    {
        string Id { get; }
    }
}
