using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// LanguageID is an indexed property, so it is called in its get_LanguageID form.
    /// </summary>
    [ComImport]
    [Guid("000C0353-0000-0000-C000-000000000046")]
    public interface LanguageSettings
    {
        [SpecialName]
        int get_LanguageID(MsoAppLanguageID Id);
    }
}
