/*
 * Picks what LanguageSettings.get_LanguageID reports; msoLanguageIDUI asks for the user-interface
 * language.
 */
namespace Microsoft.Office.Core
{
    public enum MsoAppLanguageID
    {
        msoLanguageIDUI = 2
    }
}
