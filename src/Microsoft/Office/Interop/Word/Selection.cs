/*
 * The insertion point or highlighted text of a Word window, which code drives the way a user
 * would: moving it with the Move and Key methods, extending it, typing, pasting and inserting.
 * Each window has one selection and the user sees it change, so Range gives the same span to calls
 * that should leave the view alone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The selection (or insertion point) of the active window.
    /// </summary>
    [ComImport]
    [Guid("00020975-0000-0000-C000-000000000046")]
    public interface Selection
    {
        Range Range { get; }
        int Start { get; set; }
        int End { get; set; }
        string Text { get; set; }
        WdSelectionType Type { get; }
        Tables Tables { get; }
        Fields Fields { get; }
        Find Find { get; }
        Font Font { get; }
        Frames Frames { get; }
        Hyperlinks Hyperlinks { get; }
        InlineShapes InlineShapes { get; }
        OMaths OMaths { get; }
        PageSetup PageSetup { get; }
        ParagraphFormat ParagraphFormat { get; }
        Paragraphs Paragraphs { get; }
        /// <summary>
        /// As on Range, Information takes an argument and returns dynamic;
        /// wdFirstCharacterLineNumber, for example, gives the line number of the selection's first
        /// character.
        /// </summary>
        [SpecialName]
        dynamic get_Information(WdInformation Type);
        /// <summary>
        /// Direction is optional and defaults to the start. Pass wdCollapseEnd (0) to leave the
        /// insertion point after the selected text.
        /// </summary>
        void Collapse([Optional] ref object Direction);
        void Copy();
        void CopyAsPicture();
        void Paste();
        int Delete([Optional] ref object Unit, [Optional] ref object Count);
        /// <summary>
        /// EndKey and HomeKey jump to the end or start of a unit such as a line or the whole story.
        /// When Extend is set, the selection grows to that point instead of collapsing.
        /// </summary>
        int EndKey([Optional] ref object Unit, [Optional] ref object Extend);
        int HomeKey([Optional] ref object Unit, [Optional] ref object Extend);
        void Extend([Optional] ref object Character);
        /// <summary>
        /// For example, What wdGoToPage with Which wdGoToNext and Count 1 moves to the next page
        /// and returns the Range at the new position.
        /// </summary>
        Range GoTo([Optional] ref object What, [Optional] ref object Which, [Optional] ref object Count, [Optional] ref object Name);
        void InsertAfter(string Text);
        /// <summary>
        /// Label names the kind of caption, such as a WdCaptionLabelID value, and Position places
        /// it above or below the selection.
        /// </summary>
        void InsertCaption(ref object Label, [Optional] ref object Title, [Optional] ref object TitleAutoText, [Optional] ref object Position, [Optional] ref object ExcludeLabel);
        void InsertParagraph();
        void InsertRowsBelow([Optional] ref object NumRows);
        /// <summary>
        /// Each Move method returns how many units it actually moved, which is less than Count when
        /// it reaches the edge of the document first.
        /// </summary>
        int MoveDown([Optional] ref object Unit, [Optional] ref object Count, [Optional] ref object Extend);
        int MoveUp([Optional] ref object Unit, [Optional] ref object Count, [Optional] ref object Extend);
        int MoveLeft([Optional] ref object Unit, [Optional] ref object Count, [Optional] ref object Extend);
        int MoveRight([Optional] ref object Unit, [Optional] ref object Count, [Optional] ref object Extend);
        int MoveStart([Optional] ref object Unit, [Optional] ref object Count);
        int MoveEnd([Optional] ref object Unit, [Optional] ref object Count);
        void Select();
        /// <summary>
        /// TypeParagraph and TypeText replace any selected text while Word's option to replace the
        /// selection when typing is on.
        /// </summary>
        void TypeParagraph();
        void TypeText(string Text);
        void WholeStory();
        Application Application { get; }
        void SetRange(int Start, int End);
        Cells Cells { get; }
    }
}
