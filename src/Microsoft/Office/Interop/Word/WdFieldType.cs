using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdFieldType")]
    public enum WdFieldType
    {
        wdFieldEmpty = -1,
        wdFieldRef = 3,
        wdFieldSequence = 12,
        wdFieldFileName = 29,
        wdFieldPage = 33,
        wdFieldHyperlink = 88
    }
}
