/*
 * Members of Excel's application object: its open workbooks and whether its window is shown.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    public interface _Application
    {
        Workbooks Workbooks { get; }
        /// <summary>
        /// Excel started through COM stays hidden until this is set to true.
        /// </summary>
        bool Visible { get; set; }
    }
}
