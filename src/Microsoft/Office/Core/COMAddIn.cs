using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The COM add-in object Office passes to OnConnection; no member of it is called.
    /// </summary>
    [ComImport]
    [Guid("000C033A-0000-0000-C000-000000000046")]
    public interface COMAddIn
    {
    }
}
