using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The Word application (its members are _Application's).
    /// </summary>
    [ComImport]
    [Guid("000209FF-0000-0000-C000-000000000046")]
    public interface Application : _Application
    {
    }
}
