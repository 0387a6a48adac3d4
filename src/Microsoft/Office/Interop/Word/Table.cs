/*
 * A Word table with its rows, columns and Range. Cell(row, column) counts from 1, so Cell(1, 1) is
 * the top-left cell.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020951-0000-0000-C000-000000000046")]
    public interface Table
    {
        Rows Rows { get; }
        Columns Columns { get; }
        Range Range { get; }
        Cell Cell(int Row, int Column);
        void Select();
        void Delete();
        /// <summary>
        /// Style is read with get_Style and written with set_Style, which takes a ref object
        /// holding a style name or a Style.
        /// </summary>
        [SpecialName]
        object get_Style();
        [SpecialName]
        void set_Style(ref object prop);
    }
}
