/*
 * Word's find-and-replace state for a range or a selection. Set the properties to describe the
 * search, then call Execute to run it.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("000209B0-0000-0000-C000-000000000046")]
    public interface Find
    {
        string Text { get; set; }
        /// <summary>
        /// Holds the text and formatting that Execute writes over a match when a replace is asked
        /// for.
        /// </summary>
        Replacement Replacement { get; }
        bool Forward { get; set; }
        /// <summary>
        /// wdFindStop ends the search at the end of the range; wdFindContinue goes back to the
        /// start and keeps searching.
        /// </summary>
        WdFindWrap Wrap { get; set; }
        /// <summary>
        /// When Format is true, the font settings on Find and on Replacement are part of the search
        /// and the replace.
        /// </summary>
        bool Format { get; set; }
        /// <summary>
        /// Find keeps its formatting settings from one search to the next, so clear them before a
        /// search that should match text only.
        /// </summary>
        void ClearFormatting();
        /// <summary>
        /// Arguments passed here override the matching properties for this call only. Execute
        /// returns true when it finds a match, and a Range searched this way is moved onto the
        /// match.
        /// </summary>
        bool Execute([Optional] ref object FindText, [Optional] ref object MatchCase, [Optional] ref object MatchWholeWord, [Optional] ref object MatchWildcards, [Optional] ref object MatchSoundsLike, [Optional] ref object MatchAllWordForms, [Optional] ref object Forward, [Optional] ref object Wrap, [Optional] ref object Format, [Optional] ref object ReplaceWith, [Optional] ref object Replace, [Optional] ref object MatchKashida, [Optional] ref object MatchDiacritics, [Optional] ref object MatchAlefHamza, [Optional] ref object MatchControl);
        Font Font { get; }
    }
}
