/*
 * Declares the COM-imported Word document interface with the members the add-ins call. These cover
 * the document's content collections (paragraphs, tables, fields, bookmarks, shapes, notes), its
 * file identity and saving, printing, and protection and revision state. Optional parameters are
 * declared as objects passed by reference, which matches COM optional variant arguments; callers
 * name only the arguments they need.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// An open Word document: the members the add-ins call.
    /// </summary>
    [ComImport]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    public interface _Document
    {
        void Activate();
        Window ActiveWindow { get; }
        Application Application { get; }
        /// <summary>
        /// FrmBatchConvert passes only SaveChanges, set to a boxed false, so each converted
        /// document closes without writing changes back to its source file.
        /// </summary>
        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
        Comments Comments { get; }
        Range Content { get; }
        Endnotes Endnotes { get; }
        Fields Fields { get; }
        Footnotes Footnotes { get; }
        /// <summary>
        /// FrmAddDocToGroup stores this value as a group entry's path and compares it ignoring case
        /// when checking for duplicates.
        /// </summary>
        string FullName { get; }
        string Name { get; }
        string Path { get; }
        Hyperlinks Hyperlinks { get; }
        InlineShapes InlineShapes { get; }
        OMaths OMaths { get; }
        PageSetup PageSetup { get; }
        Paragraphs Paragraphs { get; }
        WdProtectionType ProtectionType { get; }
        Range Range([Optional] ref object Start, [Optional] ref object End);
        bool ReadOnly { get; }
        void Save();
        /// <summary>
        /// The batch converter passes only FileName and FileFormat; it leaves out every later
        /// argument.
        /// </summary>
        void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments, [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword, [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat, [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding, [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding, [Optional] ref object AddBiDiMarks);
        bool Saved { get; set; }
        Sections Sections { get; }
        Styles Styles { get; }
        Bookmarks Bookmarks { get; }
        Tables Tables { get; }
        void PrintOut([Optional] ref object Background, [Optional] ref object Append, [Optional] ref object Range, [Optional] ref object OutputFileName, [Optional] ref object From, [Optional] ref object To, [Optional] ref object Item, [Optional] ref object Copies, [Optional] ref object Pages, [Optional] ref object PageType, [Optional] ref object PrintToFile, [Optional] ref object Collate, [Optional] ref object ActivePrinterMacGX, [Optional] ref object ManualDuplexPrint, [Optional] ref object PrintZoomColumn, [Optional] ref object PrintZoomRow, [Optional] ref object PrintZoomPaperWidth, [Optional] ref object PrintZoomPaperHeight);
        bool TrackRevisions { get; set; }
        Shapes Shapes { get; }
        void ToggleFormsDesign();
        ListParagraphs ListParagraphs { get; }
    }
}
