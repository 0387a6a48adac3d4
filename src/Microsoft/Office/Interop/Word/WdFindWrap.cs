/*
 * What Find does when it reaches the end of the range: stop, or wrap around to the start.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdFindWrap
    {
        wdFindStop = 0,
        wdFindContinue = 1
    }
}
