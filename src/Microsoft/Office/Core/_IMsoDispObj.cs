using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Base of the Office dispatch objects; no member of it is called.
    /// </summary>
    [ComImport]
    [Guid("000C0300-0000-0000-C000-000000000046")]
    public interface _IMsoDispObj
    {
    }
}
