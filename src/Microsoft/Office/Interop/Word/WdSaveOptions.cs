/*
 * Whether closing saves changes: saving is -1 and discarding is 0.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0,
        wdSaveChanges = -1
    }
}
