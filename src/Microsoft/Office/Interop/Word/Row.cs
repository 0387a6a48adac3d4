using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020950-0000-0000-C000-000000000046")]
    public interface Row
    {
        /// <summary>
        /// Replaces the user's selection with the whole row.
        /// </summary>
        void Select();
    }
}
