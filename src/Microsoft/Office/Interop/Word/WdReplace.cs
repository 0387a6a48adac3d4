/*
 * Replace choice for Find.Execute; wdReplaceOne replaces only the first match found.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdReplace
    {
        wdReplaceOne = 1
    }
}
