/*
 * The pages a pane lays out; Count gives how many there are.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("91807402-6C6F-47CD-B8FA-C42FEE8EE7AE")]
    public interface Pages : IEnumerable
    {
        int Count { get; }
    }
}
