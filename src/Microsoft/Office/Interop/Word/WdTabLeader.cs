/*
 * Declares Word tab leader styles; only spaces, with value zero, is defined.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdTabLeader
    {
        wdTabLeaderSpaces = 0
    }
}
