using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020952-0000-0000-C000-000000000046")]
    public interface Font
    {
        int Bold { get; set; }
        float Size { get; set; }
        WdColor Color { get; set; }
        Shading Shading { get; }
    }
}
