/*
 * Office's command bars, indexed by name or position, and asked whether a built-in idMso command
 * is enabled.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport]
    [Guid("55F88893-7708-11D1-ACEB-006008961DA5")]
    public interface CommandBars
    {
        bool GetEnabledMso(string idMso);
        CommandBar this[object Index] { get; }
    }
}
