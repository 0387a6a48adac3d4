using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The worksheet as the Worksheets collection hands it out.
    /// </summary>
    [ComImport]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet : _Worksheet
    {
    }
}
