/*
 * A span of Word text that code can read, edit, format, search, copy and paste. Each child
 * collection, such as Tables or Hyperlinks, covers only this span, and moving the range never
 * moves the user's selection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A contiguous span of a story, from Start to End.
    /// </summary>
    [ComImport]
    [Guid("0002095E-0000-0000-C000-000000000046")]
    public interface Range
    {
        string Text { get; set; }
        /// <summary>
        /// Start and End are character positions in the story, and setting one moves only that
        /// edge. For example, Start 10 and End 15 covers five characters.
        /// </summary>
        int Start { get; set; }
        int End { get; set; }
        Comments Comments { get; }
        Fields Fields { get; }
        Find Find { get; }
        Font Font { get; }
        Hyperlinks Hyperlinks { get; }
        InlineShapes InlineShapes { get; }
        ParagraphFormat ParagraphFormat { get; }
        Paragraphs Paragraphs { get; }
        Tables Tables { get; }
        /// <summary>
        /// Information takes an argument, so it is called as get_Information. Its result is dynamic
        /// because its type depends on the question: an int for wdActiveEndPageNumber, a bool for
        /// wdWithInTable.
        /// </summary>
        [SpecialName]
        dynamic get_Information(WdInformation Type);
        void Copy();
        void CopyAsPicture();
        void PasteAndFormat(WdRecoveryType Type);
        int Delete([Optional] ref object Unit, [Optional] ref object Count);
        void Select();
        Application Application { get; }
        void SetRange(int Start, int End);
        WdColorIndex HighlightColorIndex { get; set; }
        void InsertAfter(string Text);
        void Paste();
    }
}
