using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel's application class, created through COM by its CLSID.
    /// </summary>
    [ComImport]
    [Guid("00024500-0000-0000-C000-000000000046")]
    public class ApplicationClass
    {
    }
}
