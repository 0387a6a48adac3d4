/*
 * How a pane shows the document. Setting SeekView moves editing into a header or footer, and
 * wdSeekMainDocument moves it back to the body.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("00020965-0000-0000-C000-000000000046")]
    public interface View
    {
        WdViewType Type { get; set; }
        WdSeekView SeekView { get; set; }
        WdSpecialPane SplitSpecial { get; set; }
        int ShowXMLMarkup { get; set; }
    }
}
