using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Office asks the add-in for its ribbon XML through GetCustomUI.
    /// </summary>
    [ComImport]
    [Guid("000C0396-0000-0000-C000-000000000046")]
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }
}
