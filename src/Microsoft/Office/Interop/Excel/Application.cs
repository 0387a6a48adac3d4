using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel's application object; CoClass lets the code write new Application(), which asks COM
    /// for Excel.
    /// </summary>
    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }
}
