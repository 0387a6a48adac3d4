/*
 * Stand-in for Microsoft Word (see Model.cs): the application, its documents (opened from and
 * saved to .docx through DocumentFormat.OpenXml, or .txt as text) and the Office objects Word
 * hands out (command bars, language settings, file dialogs, the COM add-in object).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    public class DocumentImpl : Document
    {
        public readonly ApplicationImpl App;
        public readonly Story Main;
        public readonly WindowImpl Window;
        internal readonly PageSetupImpl PageSetupValue = new PageSetupImpl();
        internal readonly Dictionary<string, Story> HeaderFooterStories = new Dictionary<string, Story>();
        internal readonly List<CommentImpl> Comments_ = new List<CommentImpl>();
        internal readonly List<string> StyleNames = new List<string> { "Normal", "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Heading 5", "Heading 6", "Heading 7", "Heading 8", "Heading 9", "Caption" };
        private readonly Dictionary<string, StyleImpl> m_Styles = new Dictionary<string, StyleImpl>();
        internal readonly List<Story> TextBoxes = new List<Story>();
        private string m_FullName;
        public bool Visible = true;
        public bool FormsDesign;

        public DocumentImpl(ApplicationImpl app, string name)
        {
            App = app;
            Main = new Story(this, StoryKind.Main);
            Window = new WindowImpl(this);
            m_FullName = name;
            Saved = true;
        }

        public Application Application { get { return App; } }
        public Window ActiveWindow { get { return Window; } }
        public string FullName { get { return m_FullName; } }
        public string Name { get { return System.IO.Path.GetFileName(m_FullName); } }
        public string Path { get { return System.IO.Path.GetDirectoryName(m_FullName) ?? ""; } }
        public bool Saved { get; set; }
        public bool ReadOnly { get; set; }
        public WdProtectionType ProtectionType { get; set; } = WdProtectionType.wdNoProtection;
        public bool TrackRevisions { get; set; }

        public Range Content { get { return new RangeImpl(Main, 0, Main.Length); } }
        public Range Range(ref object Start, ref object End)
        {
            int s = RangeImpl.IsMissing(Start) ? 0 : Convert.ToInt32(Start);
            int e = RangeImpl.IsMissing(End) ? Main.Length : Convert.ToInt32(End);
            return new RangeImpl(Main, s, e);
        }

        public Comments Comments { get { return new CommentsImpl(this, c => true); } }
        public Endnotes Endnotes { get { return new NotesImpl(this, true); } }
        public Footnotes Footnotes { get { return new NotesImpl(this, false); } }
        public Fields Fields { get { return new FieldsImpl(Main, 0, Main.Length); } }
        public Hyperlinks Hyperlinks { get { return new HyperlinksImpl(this); } }
        public InlineShapes InlineShapes { get { return new InlineShapesImpl((RangeImpl)Content); } }
        public OMaths OMaths { get { return new OMathsImpl(this, null); } }
        public PageSetup PageSetup { get { return PageSetupValue; } }
        public Paragraphs Paragraphs { get { return new ParagraphsImpl((RangeImpl)Content); } }
        public Sections Sections { get { return new SectionsImpl(this); } }
        public Styles Styles { get { return new StylesImpl(this); } }
        public Bookmarks Bookmarks { get { return new BookmarksImpl(this); } }
        public Tables Tables { get { return new TablesImpl(Main, 0, Main.Length); } }
        public Shapes Shapes { get { return new ShapesImpl(this); } }
        public ListParagraphs ListParagraphs { get { return new ListParagraphsImpl(); } }
        public void ToggleFormsDesign() { FormsDesign = !FormsDesign; }

        /// <summary>Adds a text box (a shape with a text frame) holding the text.</summary>
        public Story AddTextBox(string text)
        {
            Story box = new Story(this, StoryKind.TextFrame);
            box.Insert(0, RangeImpl.Normalize(text));
            TextBoxes.Add(box);
            return box;
        }

        internal IEnumerable<BookmarkImpl> BookmarkList { get { return Main.Anchors.OfType<BookmarkImpl>(); } }

        internal List<CommentImpl> CommentList()
        {
            return Comments_.Where(c => c.ScopeSpan.StoryRef.Anchors.Contains(c.ScopeSpan)).OrderBy(c => c.ScopeSpan.S).ToList();
        }

        internal StyleImpl StyleNamed(string name)
        {
            StyleImpl s;
            if (!m_Styles.TryGetValue(name, out s))
            {
                s = new StyleImpl { NameLocal = name };
                m_Styles[name] = s;
                if (!StyleNames.Contains(name)) StyleNames.Add(name);
            }
            return s;
        }

        // ------------------------------------------------------------ sections and stories

        internal int SectionCount()
        {
            lock (Main.Sync) return 1 + Enumerable.Range(0, Main.Length).Count(i => Main.Text[i] == '\f' && Main.Props[i].SectionBreak);
        }

        internal int SectionIndexAt(int p)
        {
            lock (Main.Sync)
            {
                int n = 0;
                for (int i = 0; i < Math.Min(p, Main.Length); i++)
                {
                    if (Main.Text[i] == '\f' && Main.Props[i].SectionBreak) n++;
                }
                return n;
            }
        }

        /// <summary>Start of section n (1-based).</summary>
        internal int SectionStart(int n)
        {
            lock (Main.Sync)
            {
                int k = 1;
                if (n <= 1) return 0;
                for (int i = 0; i < Main.Length; i++)
                {
                    if (Main.Text[i] == '\f' && Main.Props[i].SectionBreak && ++k == n) return i + 1;
                }
                return Main.Length;
            }
        }

        internal Story HeaderFooterStory(int section, bool header, WdHeaderFooterIndex index)
        {
            string key = (header ? "H" : "F") + section + ":" + (int)index;
            Story s;
            if (!HeaderFooterStories.TryGetValue(key, out s))
            {
                s = new Story(this, header ? StoryKind.Header : StoryKind.Footer);
                HeaderFooterStories[key] = s;
            }
            return s;
        }

        /// <summary>Where a story other than the main text stands in the main text.</summary>
        internal int AnchorInMain(Story story)
        {
            foreach (CommentImpl c in Comments_)
            {
                if (c.TextStory == story) return c.ScopeSpan.S;
            }
            lock (Main.Sync)
            {
                for (int i = 0; i < Main.Length; i++)
                {
                    if (Main.Props[i].Note != null && Main.Props[i].Note.TextStory == story) return i;
                }
            }
            return Window.SavedEnd;
        }

        // ------------------------------------------------------------ model helpers for the host and tests

        /// <summary>Adds a comment over [start, end) of the main text.</summary>
        public CommentImpl AddComment(int start, int end, string text, string author, string initial)
        {
            CommentImpl c = new CommentImpl { Author = author, Initial = initial, Date = DateTime.Now };
            c.TextStory = new Story(this, StoryKind.Comment);
            c.TextStory.Insert(0, text);
            c.ScopeSpan = new Span { S = start, E = end };
            Main.Anchor(c.ScopeSpan);
            Comments_.Add(c);
            return c;
        }

        public BookmarkImpl AddBookmark(string name, int start, int end)
        {
            BookmarkImpl b = new BookmarkImpl { Name = name, S = start, E = end };
            Main.Anchor(b);
            return b;
        }

        public OMathImpl AddEquation(int start, int end)
        {
            OMathImpl m = new OMathImpl { S = start, E = end };
            Main.Anchor(m);
            return m;
        }

        /// <summary>Adds a footnote or endnote reference at p of the main text with its text.</summary>
        public NoteImpl AddNote(int p, string text, bool endnote)
        {
            NoteImpl n = new NoteImpl { IsEndnote = endnote, TextStory = new Story(this, endnote ? StoryKind.Endnote : StoryKind.Footnote) };
            n.TextStory.Insert(0, text);
            lock (Main.Sync)
            {
                CharProps cp = Main.TemplateAt(p);
                cp.Note = n;
                Main.InsertProps(p, "\u0002", new List<CharProps> { cp });
            }
            return n;
        }

        /// <summary>Puts a page break (or a section break) at p of the main text.</summary>
        public void InsertBreak(int p, bool section)
        {
            lock (Main.Sync)
            {
                Main.Insert(p, "\f");
                Main.Props[p].SectionBreak = section;
                if (section) Main.Props[p].Para = Main.ParaAt(p + 1).Clone();
            }
        }

        public void SetStyle(int p, string style)
        {
            lock (Main.Sync)
            {
                StyleNamed(style);
                Main.ParaAt(p).Style = style;
            }
        }

        // ------------------------------------------------------------ files

        public void Activate()
        {
            App.ActiveDoc = this;
        }

        public void Save()
        {
            if (!System.IO.Path.IsPathRooted(m_FullName))
            {
                // A document without a rooted path throws here, unlike Word, which asks for a file
                // name through the Save As dialog.
                throw new COMException("文档从未保存过，请使用另存为。");
            }
            WriteTo(m_FullName, System.IO.Path.GetExtension(m_FullName).Equals(".txt", StringComparison.OrdinalIgnoreCase) ? WdSaveFormat.wdFormatText : WdSaveFormat.wdFormatXMLDocument);
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Only FileName and FileFormat are used. Passwords, encoding, line endings and the
            // other arguments are ignored, unlike Word, which applies them.
            string path = RangeImpl.IsMissing(FileName) ? m_FullName : System.IO.Path.GetFullPath((string)FileName);
            WdSaveFormat format = RangeImpl.IsMissing(FileFormat) ? WdSaveFormat.wdFormatDocumentDefault : (WdSaveFormat)Convert.ToInt32(FileFormat);
            WriteTo(path, format);
            m_FullName = path;
        }

        private void WriteTo(string path, WdSaveFormat format)
        {
            switch (format)
            {
                case WdSaveFormat.wdFormatText:
                    File.WriteAllText(path, PlainText(), System.Text.Encoding.UTF8);
                    break;
                // wdFormatDocument is written as .docx here, unlike Word, which writes the Word
                // 97-2003 binary format for it.
                case WdSaveFormat.wdFormatDocument:
                case WdSaveFormat.wdFormatXMLDocument:
                case WdSaveFormat.wdFormatDocumentDefault:
                    DocxIO.Save(this, path);
                    break;
                // Other formats, such as wdFormatPDF or wdFormatRTF, throw here, though Word saves
                // them.
                default:
                    throw new COMException("此格式不受支持：" + format);
            }
            Saved = true;
        }

        /// <summary>The main text as a .txt file holds it: paragraphs on lines, cells on lines.</summary>
        public string PlainText()
        {
            lock (Main.Sync)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < Main.Length; i++)
                {
                    char c = Main.Text[i];
                    if (c == '\r' || c == '\a') { if (!Main.Props[i].RowEnd) sb.Append("\r\n"); }
                    else if (c == '\f') sb.Append(Main.Props[i].SectionBreak ? "\f\r\n" : "\f");
                    else if (c == '\u0001' || c == '\u0002') continue;
                    else sb.Append(c);
                }
                return sb.ToString();
            }
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // Only true or -1 saves. A missing value or -2 closes without saving here, unlike
            // Word, which asks the user about unsaved changes.
            if (!RangeImpl.IsMissing(SaveChanges) && (SaveChanges is bool ? (bool)SaveChanges : Convert.ToInt32(SaveChanges) == -1))
            {
                Save();
            }
            App.DocumentList.Remove(this);
            if (App.ActiveDoc == this)
            {
                App.ActiveDoc = App.DocumentList.LastOrDefault(d => d.Visible);
            }
        }

        /// <summary>
        /// The printer is a device: each call appends one record to the print log (WORD_PRINT_LOG,
        /// else print.log in the working folder) with the document, range, pages, item and copies,
        /// then the text of each page printed (for the comments item, each comment).
        /// </summary>
        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
        {
            // Background, Append, OutputFileName, From, To, PageType, PrintToFile, Collate,
            // ManualDuplexPrint and the zoom arguments are ignored, unlike Word. In Word,
            // PrintToFile with OutputFileName writes a print file and PageType limits printing to
            // odd or even pages. Copies is only logged.
            WdPrintOutRange range = RangeImpl.IsMissing(Range) ? WdPrintOutRange.wdPrintAllDocument : (WdPrintOutRange)Convert.ToInt32(Range);
            WdPrintOutItem item = RangeImpl.IsMissing(Item) ? WdPrintOutItem.wdPrintDocumentContent : (WdPrintOutItem)Convert.ToInt32(Item);
            int copies = RangeImpl.IsMissing(Copies) ? 1 : Convert.ToInt32(Copies);
            string pages = RangeImpl.IsMissing(Pages) ? "" : Convert.ToString(Pages);
            int count = Model.PageCount(Main);
            List<int> list = new List<int>();
            switch (range)
            {
                case WdPrintOutRange.wdPrintCurrentPage:
                    list.Add(Window.Sel.R.StoryRef == Main ? Model.PageOf(Main, Window.Sel.R.S) : 1);
                    break;
                case WdPrintOutRange.wdPrintRangeOfPages:
                    foreach (string part in pages.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] ends = part.Split('-');
                        // Pages is read only as numbers and hyphen ranges. Section forms that Word
                        // accepts, such as p1s2, make int.Parse throw here.
                        for (int n = int.Parse(ends[0]); n <= int.Parse(ends[ends.Length - 1]); n++) list.Add(n);
                    }
                    break;
                // wdPrintFromTo and wdPrintSelection fall here and log every page, unlike Word,
                // which prints From to To or the selection.
                default:
                    for (int n = 1; n <= count; n++) list.Add(n);
                    break;
            }
            list.RemoveAll(n => n < 1 || n > count);

            System.Text.StringBuilder record = new System.Text.StringBuilder();
            record.AppendLine(string.Format("PrintOut document={0} range={1} pages={2} item={3} copies={4}", Name, range, string.Join(",", list), item, copies));
            if (item == WdPrintOutItem.wdPrintComments)
            {
                foreach (CommentImpl c in CommentList()) record.AppendLine("comment " + c.Author + ": " + c.Range.Text);
            }
            else if (item == WdPrintOutItem.wdPrintDocumentContent || item == WdPrintOutItem.wdPrintDocumentWithMarkup)
            {
                foreach (int n in list)
                {
                    int start = Model.PageStart(Main, n);
                    int end = n < count ? Model.PageStart(Main, n + 1) : Main.Length;
                    record.AppendLine("page " + n + ": " + Main.Content.Substring(start, end - start).TrimEnd('\f', '\r').Replace("\f", "").Replace('\r', ' '));
                }
            }
            File.AppendAllText(Environment.GetEnvironmentVariable("WORD_PRINT_LOG") ?? "print.log", record.ToString());
        }

        public override string ToString() { return Name; }
    }

    public class DocumentsImpl : Documents
    {
        private readonly ApplicationImpl m_App;
        public DocumentsImpl(ApplicationImpl app) { m_App = app; }

        public int Count { get { return m_App.DocumentList.Count; } }
        public IEnumerator GetEnumerator() { return m_App.DocumentList.ToList().GetEnumerator(); }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            DocumentImpl d = new DocumentImpl(m_App, "文档" + (++m_App.NewDocumentNumber));
            // Template, NewTemplate and DocumentType are ignored, unlike Word, which bases the new
            // document on the template.
            d.Visible = RangeImpl.IsMissing(Visible) || Convert.ToBoolean(Visible);
            m_App.DocumentList.Add(d);
            if (d.Visible) m_App.ActiveDoc = d;
            return d;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = System.IO.Path.GetFullPath((string)FileName);
            // An open document is returned as it is, since Revert, passwords, Format and Encoding
            // are ignored; in Word, Revert discards its unsaved changes.
            DocumentImpl d = m_App.DocumentList.FirstOrDefault(x => x.FullName == path);
            if (d == null)
            {
                if (!File.Exists(path)) throw new COMException("找不到文件：" + path);
                d = new DocumentImpl(m_App, path);
                if (System.IO.Path.GetExtension(path).Equals(".txt", StringComparison.OrdinalIgnoreCase))
                {
                    string text = File.ReadAllText(path).Replace("\r\n", "\r").Replace('\n', '\r');
                    if (!text.EndsWith("\r")) text += "\r";
                    d.Main.Delete(0, d.Main.Length);
                    d.Main.Insert(0, text, new CharProps());
                }
                else
                {
                    DocxIO.Load(d, path);
                }
                d.Saved = true;
                d.ReadOnly = !RangeImpl.IsMissing(ReadOnly) && Convert.ToBoolean(ReadOnly);
                d.Visible = RangeImpl.IsMissing(Visible) || Convert.ToBoolean(Visible);
                m_App.DocumentList.Add(d);
            }
            if (d.Visible) m_App.ActiveDoc = d;
            return d;
        }
    }

    public class ApplicationImpl : Microsoft.Office.Interop.Word.Application
    {
        public readonly object Sync = new object();
        public readonly List<DocumentImpl> DocumentList = new List<DocumentImpl>();
        internal readonly CaptionLabelsImpl CaptionLabelsImpl = new CaptionLabelsImpl();
        internal int NewDocumentNumber;
        private DocumentImpl m_Active;

        /// <summary>Raised after the active document changes, for the host window.</summary>
        public event EventHandler ActiveDocumentChanged;

        public DocumentImpl ActiveDoc
        {
            get { return m_Active; }
            set { m_Active = value; if (ActiveDocumentChanged != null) ActiveDocumentChanged(this, EventArgs.Empty); }
        }

        public Document ActiveDocument
        {
            get
            {
                if (m_Active == null) throw new COMException("由于没有打开的文档，所以该命令无效。");
                return m_Active;
            }
        }

        public Window ActiveWindow { get { return ((DocumentImpl)ActiveDocument).Window; } }
        public Microsoft.Office.Interop.Word.Application Application { get { return this; } }
        public CaptionLabels CaptionLabels { get { return CaptionLabelsImpl; } }
        public Microsoft.Office.Core.CommandBars CommandBars { get { return new CommandBarsImpl(this); } }
        public Documents Documents { get { return new DocumentsImpl(this); } }
        public Microsoft.Office.Core.LanguageSettings LanguageSettings { get { return new LanguageSettingsImpl(); } }
        public bool ScreenUpdating { get; set; } = true;
        public Selection Selection { get { return ((DocumentImpl)ActiveDocument).Window.Sel; } }
        public string UserName { get; set; } = Environment.UserName;
        public string UserInitials { get; set; } = Environment.UserName.Length > 0 ? Environment.UserName.Substring(0, 1).ToUpperInvariant() : "";
        /// <summary>
        /// Always reports 16.0, unlike Word, which reports its own version.
        /// </summary>
        public string Version { get { return "16.0"; } }
        /// <summary>
        /// Does nothing, unlike Word, which redraws the screen.
        /// </summary>
        public void ScreenRefresh() { }

        /// <summary>Closes every document as SaveChanges says (missing: without saving).</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (DocumentImpl d in DocumentList.ToList())
            {
                d.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            }
        }

        public Microsoft.Office.Core.FileDialog get_FileDialog(MsoFileDialogType FileDialogType)
        {
            return new FileDialogImpl(FileDialogType);
        }
    }

    // ---------------------------------------------------------------- Office objects

    public class CommandBarsImpl : Microsoft.Office.Core.CommandBars
    {
        private readonly ApplicationImpl m_App;
        public CommandBarsImpl(ApplicationImpl app) { m_App = app; }

        /// <summary>Commands are enabled while an editable document is open.</summary>
        public bool GetEnabledMso(string idMso)
        {
            // idMso is ignored, so every control gets the same answer, unlike Word, which reports
            // the named control.
            DocumentImpl d = m_App.ActiveDoc;
            return d != null && !d.ReadOnly && d.ProtectionType == WdProtectionType.wdNoProtection;
        }

        public CommandBar this[object Index] { get { return new CommandBarImpl(this); } }
    }

    /// <summary>A command bar: its controls are enabled as GetEnabledMso says.</summary>
    public class CommandBarImpl : CommandBar, CommandBarControl
    {
        private readonly CommandBarsImpl m_Bars;
        public CommandBarImpl(CommandBarsImpl bars) { m_Bars = bars; }
        /// <summary>
        /// Every argument is ignored and this bar is returned, so the stub never gives null as Word
        /// does when no control matches.
        /// </summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive) { return this; }
        /// <summary>
        /// The setter ignores the value, unlike Word, where it enables or disables the control.
        /// </summary>
        public bool Enabled { get { return m_Bars.GetEnabledMso(""); } set { } }
    }

    /// <summary>
    /// Id is ignored, so every language kind gives the same ID, unlike Office, which answers per
    /// kind.
    /// </summary>
    public class LanguageSettingsImpl : Microsoft.Office.Core.LanguageSettings
    {
        /// <summary>The stand-in's user interface is Simplified Chinese.</summary>
        public int get_LanguageID(MsoAppLanguageID Id) { return 2052; }
    }

    public class ComAddInImpl : COMAddIn
    {
        public string ProgId;
    }

    public class RibbonControlImpl : IRibbonControl
    {
        public string Id { get; set; }
    }

    public class RibbonUIImpl : IRibbonUI
    {
    }

    public class FileDialogSelectedItemsImpl : FileDialogSelectedItems
    {
        internal readonly List<string> Items = new List<string>();
        public string Item(int Index) { return Items[Index - 1]; }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>Office's file dialog: a small window asking for a path.</summary>
    public class FileDialogImpl : Microsoft.Office.Core.FileDialog
    {
        private readonly MsoFileDialogType m_Type;
        private readonly FileDialogSelectedItemsImpl m_Items = new FileDialogSelectedItemsImpl();
        public FileDialogImpl(MsoFileDialogType type) { m_Type = type; }

        public string InitialFileName { get; set; } = "";
        public FileDialogSelectedItems SelectedItems { get { return m_Items; } }
        public string Item { get { return m_Type == MsoFileDialogType.msoFileDialogFolderPicker ? "浏览" : "打开"; } }

        public int Show()
        {
            using (PathDialog dlg = new PathDialog(Item, InitialFileName))
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return 0;
                m_Items.Items.Clear();
                m_Items.Items.Add(dlg.PathText);
                return -1;
            }
        }
    }
}
