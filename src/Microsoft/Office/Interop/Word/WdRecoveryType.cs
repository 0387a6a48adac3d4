/*
 * Paste mode for PasteAndFormat; wdTableOverwriteCells pastes table cells over the existing cells.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdRecoveryType
    {
        wdTableOverwriteCells = 23
    }
}
