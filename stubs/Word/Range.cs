/*
 * Stand-in for Microsoft Word (see Model.cs): Range, a live stretch of one story.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    /// <summary>
    /// Imitates Word's Range as a clamped start and end over one story of the model, with its text,
    /// formatting collections and clipboard calls routed through that story.
    /// </summary>
    public class RangeImpl : Span, Range
    {
        private FindImpl m_Find;

        public RangeImpl(Story story, int start, int end)
        {
            story.Track(this);
            lock (story.Sync)
            {
                S = Math.Max(0, Math.Min(start, story.Length));
                E = Math.Max(S, Math.Min(end, story.Length));
            }
        }

        internal Story Story { get { return StoryRef; } }
        internal DocumentImpl Doc { get { return StoryRef.Doc; } }

        public string Text
        {
            get { return Model.Visible(Story, S, E); }
            set { SetText(value); }
        }

        internal void SetText(string value)
        {
            lock (Story.Sync)
            {
                int start = S, end = E;
                if (end > start && (Story.Props[end - 1].CellEnd || Story.Props[end - 1].RowEnd)) end--;
                CharProps template = Story.TemplateAt(start);
                Story.DeleteLikeWord(start, end);
                string text = Normalize(value);
                Story.Insert(start, text, template);
                S = start;
                E = start + text.Length;
            }
        }

        internal static string Normalize(string value)
        {
            return (value ?? "").Replace("\r\n", "\r").Replace('\n', '\r');
        }

        public int Start
        {
            get { return S; }
            set
            {
                lock (Story.Sync)
                {
                    S = Math.Max(0, Math.Min(value, Story.Length));
                    if (E < S) E = S;
                }
            }
        }

        public int End
        {
            get { return E; }
            set
            {
                lock (Story.Sync)
                {
                    E = Math.Max(0, Math.Min(value, Story.Length));
                    if (S > E) S = E;
                }
            }
        }

        public Comments Comments { get { return new CommentsImpl(Doc, c => Overlaps(c.ScopeSpan)); } }
        public Fields Fields { get { return new FieldsImpl(Story, S, E); } }
        public Find Find { get { return m_Find ?? (m_Find = new FindImpl(this, null)); } }
        public Font Font { get { return new FontImpl(this); } }
        public Hyperlinks Hyperlinks { get { return new HyperlinksImpl(this); } }
        public InlineShapes InlineShapes { get { return new InlineShapesImpl(this); } }
        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormatImpl(this); } }
        public Paragraphs Paragraphs { get { return new ParagraphsImpl(this); } }
        public Tables Tables { get { return new TablesImpl(Story, S, E); } }
        public Application Application { get { return Doc.App; } }

        public WdColorIndex HighlightColorIndex
        {
            get { lock (Story.Sync) return Story.Props[Math.Min(S, Story.Length - 1)].Font.Highlight; }
            set { lock (Story.Sync) for (int i = S; i < E; i++) Story.Props[i].Font.Highlight = value; }
        }

        /// <summary>Word's SetRange: an end before the start collapses the range at the start.</summary>
        public void SetRange(int Start, int End)
        {
            lock (Story.Sync)
            {
                S = Math.Max(0, Math.Min(Start, Story.Length));
                E = Math.Max(S, Math.Min(End, Story.Length));
            }
        }

        public void InsertAfter(string Text)
        {
            lock (Story.Sync)
            {
                string t = Normalize(Text);
                int p = E;
                Story.Insert(p, t);
                E = p + t.Length;
            }
        }

        internal bool Overlaps(Span other)
        {
            if (other.StoryRef != Story) return false;
            if (S == E) return other.S <= S && S < Math.Max(other.E, other.S + 1);
            return other.S < E && Math.Max(other.E, other.S + 1) > S;
        }

        internal bool Contains(Span other)
        {
            return other.StoryRef == Story && other.S >= S && other.E <= E;
        }

        public object get_Information(WdInformation Type)
        {
            lock (Story.Sync)
            {
                Story main = Doc.Main;
                int mainEnd = Story == main ? E : Doc.AnchorInMain(Story);
                int mainStart = Story == main ? S : mainEnd;
                switch (Type)
                {
                    case WdInformation.wdWithInTable:
                        return S < Story.Length && Story.Props[S].Table != null
                            || (E > S && Story.Props[E - 1].Table != null);
                    case WdInformation.wdActiveEndPageNumber:
                        return Model.PageOf(main, mainEnd);
                    case WdInformation.wdNumberOfPagesInDocument:
                        return Model.PageCount(main);
                    case WdInformation.wdFirstCharacterLineNumber:
                        {
                            int pageStart = Model.PageStart(main, Model.PageOf(main, mainStart));
                            int line = 1;
                            for (int i = pageStart; i < mainStart && i < main.Length; i++)
                            {
                                // Each paragraph end counts as one line, so lines that wrap inside
                                // a paragraph are not counted, unlike Word's line number.
                                if (Model.EndsParagraph(main, i)) line++;
                            }
                            return line;
                        }
                }
                // Any other kind of information gives 0 here, unlike Word, which gives a real
                // value for each kind it defines.
                return 0;
            }
        }

        public void Copy()
        {
            Clip.Copy(Story, S, E);
        }

        public void CopyAsPicture()
        {
            // A picture alone is copied as itself; anything else as a drawing of its text.
            InlineShapeImpl shape = E - S == 1 ? Story.Props[S].Shape : null;
            if (shape != null && shape.Picture != null)
            {
                using (System.IO.MemoryStream data = new System.IO.MemoryStream(shape.Picture))
                using (System.Drawing.Image picture = System.Drawing.Image.FromStream(data))
                {
                    System.Windows.Forms.Clipboard.SetImage(new System.Drawing.Bitmap(picture));
                }
                return;
            }
            Clip.CopyAsPicture(Text);
        }

        public void PasteAndFormat(WdRecoveryType Type)
        {
            // The recovery type is ignored and the clipboard goes in as Clip pastes it, while Word
            // applies the asked formatting recovery.
            Clip.PasteInto(this);
        }

        public void Paste()
        {
            Clip.PasteInto(this);
        }

        public int Delete(ref object Unit, ref object Count)
        {
            lock (Story.Sync)
            {
                if (S != E)
                {
                    return Story.DeleteLikeWord(S, E) > 0 ? 1 : 0;
                }
                // Unit is ignored, so Count is always taken as characters, while Word deletes by
                // the given unit, such as words.
                int count = Count == null || Count == System.Type.Missing ? 1 : Convert.ToInt32(Count);
                if (count > 0) return Story.DeleteLikeWord(S, Math.Min(Story.Length, S + count));
                return Story.DeleteLikeWord(Math.Max(0, S + count), S);
            }
        }

        public void Select()
        {
            Doc.Window.Sel.SetRange(Story, S, E);
        }

        internal static bool IsMissing(object o)
        {
            return o == null || o == System.Type.Missing || o is Missing;
        }

        public override string ToString()
        {
            return string.Format("[{0},{1}) {2}", S, E, Text);
        }
    }
}
