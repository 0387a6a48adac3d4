using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// An open Word document (its members are _Document's).
    /// </summary>
    [ComImport]
    [Guid("00020906-0000-0000-C000-000000000046")]
    public interface Document : _Document
    {
    }
}
