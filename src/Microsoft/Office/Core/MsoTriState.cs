/*
 * Office's tri-state flag. True is -1 rather than 1, so compare against the named members.
 */
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}
