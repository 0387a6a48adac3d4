/*
 * The inline shapes of a range or document: count them, fetch them by a 1-based index, or add one
 * from a picture file.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("000209A9-0000-0000-C000-000000000046")]
    public interface InlineShapes : IEnumerable
    {
        int Count { get; }
        InlineShape this[int Index] { get; }
        /// <summary>
        /// FileName is the only required argument. LinkToFile and SaveWithDocument choose between
        /// linking and embedding the picture, and Range chooses where it goes.
        /// </summary>
        InlineShape AddPicture(string FileName, [Optional] ref object LinkToFile, [Optional] ref object SaveWithDocument, [Optional] ref object Range);
    }
}
