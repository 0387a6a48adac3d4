using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("000209B1-0000-0000-C000-000000000046")]
    public interface Replacement
    {
        string Text { get; set; }
        void ClearFormatting();
        /// <summary>
        /// Font applies only when Find.Format is true; clear old replacement formatting first.
        /// </summary>
        Font Font { get; }
    }
}
