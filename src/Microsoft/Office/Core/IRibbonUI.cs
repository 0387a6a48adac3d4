using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The ribbon handed to the XML's onLoad callback; no member of it is called.
    /// </summary>
    [ComImport]
    [Guid("000C03A7-0000-0000-C000-000000000046")]
    public interface IRibbonUI
    {
    }
}
