/*
 * The tab stops of paragraphs. Add places one at Position, measured in points, with optional
 * alignment and leader.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020955-0000-0000-C000-000000000046")]
    public interface TabStops : IEnumerable
    {
        TabStop Add(float Position, [Optional] ref object Alignment, [Optional] ref object Leader);
    }
}
