/*
 * Lists the units Word moves or extends by: character, paragraph, line and story, with
 * non-consecutive codes.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdUnits
    {
        wdCharacter = 1,
        wdParagraph = 4,
        wdLine = 5,
        wdStory = 6
    }
}
