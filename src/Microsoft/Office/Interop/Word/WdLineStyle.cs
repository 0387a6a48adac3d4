namespace Microsoft.Office.Interop.Word
{
    public enum WdLineStyle
    {
        wdLineStyleNone = 0,
        wdLineStyleSingle = 1,
        wdLineStyleDot = 2,
        wdLineStyleDashSmallGap = 3,
        wdLineStyleDashLargeGap = 4,
        wdLineStyleDouble = 7
    }
}
