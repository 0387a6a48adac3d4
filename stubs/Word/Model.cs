/*
 * Stand-in for Microsoft Word, a host program these machines lack. Word.exe loads the add-ins of
 * WordKutools.dll and hands them this object model, which does the work for real over an
 * in-memory document: each story (main text, headers, footers, notes, comments) is a string in
 * Word's conventions (paragraph mark \r, page and section break \f, table cell and row end \a,
 * inline shape \u0001, note reference \u0002) with one CharProps per character. Ranges, fields,
 * hyperlinks, comments, bookmarks and equations are spans that shift with every edit. There is no
 * layout engine: a page ends at a page or section break, and a paragraph is one line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    /// <summary>Character formatting of one character.</summary>
    public class CharFormat
    {
        public int Bold;
        public int Italic;
        public float Size = 10.5f;
        public string Name = "宋体";
        public WdColor Color = WdColor.wdColorAutomatic;
        public WdColor Shading = WdColor.wdColorAutomatic;
        public WdUnderline Underline;
        public WdColor UnderlineColor = WdColor.wdColorAutomatic;
        public int StrikeThrough;
        public int DoubleStrikeThrough;
        public WdColorIndex Highlight;

        public CharFormat Clone() { return (CharFormat)MemberwiseClone(); }
    }

    /// <summary>Paragraph formatting, held by the character that ends the paragraph.</summary>
    public class ParaFormat
    {
        public string Style = "Normal";
        public WdParagraphAlignment Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
        public float FirstLineIndent;
        public Dictionary<WdBorderType, WdLineStyle> Borders = new Dictionary<WdBorderType, WdLineStyle>();
        public List<TabStopModel> Tabs = new List<TabStopModel>();

        public ParaFormat Clone()
        {
            ParaFormat p = (ParaFormat)MemberwiseClone();
            p.Tabs = new List<TabStopModel>(Tabs);
            p.Borders = new Dictionary<WdBorderType, WdLineStyle>(Borders);
            return p;
        }
    }

    public class TabStopModel
    {
        public float Position;
        public WdTabAlignment Alignment;
        public WdTabLeader Leader;
    }

    /// <summary>What one character of a story carries besides its code.</summary>
    public class CharProps
    {
        public CharFormat Font = new CharFormat();
        public ParaFormat Para;
        public TableModel Table;
        public bool CellEnd;
        public bool RowEnd;
        public bool SectionBreak;
        public WdCellVerticalAlignment VerticalAlignment;
        public InlineShapeImpl Shape;
        public NoteImpl Note;

        /// <summary>Props for a character inserted next to this one: same font and table.</summary>
        public CharProps Derive()
        {
            return new CharProps { Font = Font.Clone(), Table = Table };
        }
    }

    /// <summary>Identity of a table; its cells are the characters that point to it.</summary>
    public class TableModel
    {
        public object Style;
    }

    /// <summary>A stretch [S, E) of a story that follows edits.</summary>
    public class Span
    {
        internal Story StoryRef;
        internal int S;
        internal int E;
    }

    public enum StoryKind { Main, Header, Footer, Footnote, Endnote, Comment, FieldCode, TextFrame }

    /// <summary>
    /// One story's text and properties, and the spans anchored in it. Every change goes through
    /// Replace, under the document's lock, so that each span shifts as Word's do.
    /// </summary>
    public class Story
    {
        public readonly DocumentImpl Doc;
        public readonly StoryKind Kind;
        internal readonly StringBuilder Text = new StringBuilder();
        internal readonly List<CharProps> Props = new List<CharProps>();
        private readonly List<WeakReference> m_Live = new List<WeakReference>();
        internal readonly List<Span> Anchors = new List<Span>();

        public Story(DocumentImpl doc, StoryKind kind, bool withFinalMark = true)
        {
            Doc = doc;
            Kind = kind;
            if (withFinalMark)
            {
                Text.Append('\r');
                Props.Add(new CharProps { Para = new ParaFormat() });
            }
        }

        public object Sync { get { return Doc == null ? (object)this : Doc.App.Sync; } }
        public int Length { get { lock (Sync) return Text.Length; } }
        public string Content { get { lock (Sync) return Text.ToString(); } }
        public char this[int i] { get { lock (Sync) return Text[i]; } }

        internal void Track(Span s)
        {
            lock (Sync)
            {
                s.StoryRef = this;
                if (m_Live.Count > 256)
                {
                    m_Live.RemoveAll(w => !w.IsAlive);
                }
                m_Live.Add(new WeakReference(s));
            }
        }

        internal void Anchor(Span s)
        {
            lock (Sync)
            {
                s.StoryRef = this;
                Anchors.Add(s);
            }
        }

        private IEnumerable<Span> AllSpans()
        {
            foreach (WeakReference w in m_Live.ToArray())
            {
                Span s = w.Target as Span;
                if (s != null) yield return s;
            }
            foreach (Span s in Anchors.ToArray()) yield return s;
        }

        /// <summary>The ParaFormat of the paragraph holding position p.</summary>
        internal ParaFormat ParaAt(int p)
        {
            for (int i = Math.Max(0, p); i < Text.Length; i++)
            {
                if (Props[i].Para != null) return Props[i].Para;
            }
            return Props.Count > 0 && Props[Props.Count - 1].Para != null ? Props[Props.Count - 1].Para : new ParaFormat();
        }

        internal CharProps TemplateAt(int p)
        {
            if (p > 0 && p - 1 < Text.Length && !Model.EndsParagraph(this, p - 1) && Text[p - 1] != '\u0001')
            {
                return Props[p - 1].Derive();
            }
            if (p < Text.Length)
            {
                return Props[p].Derive();
            }
            return p > 0 ? Props[p - 1].Derive() : new CharProps();
        }

        /// <summary>Inserts text at p; paragraph marks in it copy the format of the paragraph at p.</summary>
        public void Insert(int p, string s, CharProps template = null)
        {
            if (string.IsNullOrEmpty(s)) return;
            lock (Sync)
            {
                CharProps t = template ?? TemplateAt(p);
                ParaFormat para = ParaAt(p);
                List<CharProps> props = new List<CharProps>(s.Length);
                foreach (char c in s)
                {
                    CharProps cp = new CharProps { Font = t.Font.Clone(), Table = t.Table, Shape = null };
                    if (Model.IsTerminator(c))
                    {
                        cp.Para = para.Clone();
                    }
                    props.Add(cp);
                }
                InsertProps(p, s, props);
            }
        }

        internal void InsertProps(int p, string s, List<CharProps> props)
        {
            lock (Sync)
            {
                Text.Insert(p, s);
                Props.InsertRange(p, props);
                int n = s.Length;
                foreach (Span sp in AllSpans())
                {
                    bool collapsed = sp.S == sp.E;
                    if (sp.S > p || (sp.S == p && !collapsed)) sp.S += n;
                    if (sp.E > p) sp.E += n;
                }
                Changed();
            }
        }

        /// <summary>Deletes [a, b); anchored spans left empty are dropped, bookmarks excepted.</summary>
        public void Delete(int a, int b)
        {
            lock (Sync)
            {
                a = Math.Max(0, a);
                b = Math.Min(Text.Length, b);
                if (b <= a) return;
                Text.Remove(a, b - a);
                Props.RemoveRange(a, b - a);
                int n = b - a;
                foreach (Span sp in AllSpans())
                {
                    bool wasEmpty = sp.S == sp.E;
                    sp.S = sp.S >= b ? sp.S - n : (sp.S > a ? a : sp.S);
                    sp.E = sp.E >= b ? sp.E - n : (sp.E > a ? a : sp.E);
                    if (!wasEmpty && sp.S == sp.E && Anchors.Contains(sp) && !(sp is BookmarkImpl))
                    {
                        Anchors.Remove(sp);
                    }
                }
                Changed();
            }
        }

        /// <summary>Replaces the text of an anchored span, which keeps covering the new text.</summary>
        internal void ReplaceKeeping(Span sp, string text)
        {
            lock (Sync)
            {
                bool anchored = Anchors.Remove(sp);
                int start = sp.S;
                CharProps template = TemplateAt(start);
                Delete(start, sp.E);
                Insert(start, text, template);
                sp.S = start;
                sp.E = start + text.Length;
                if (anchored) Anchors.Add(sp);
            }
        }

        private void Changed()
        {
            if (Doc != null) Doc.Saved = false;
        }

        /// <summary>
        /// Deletes [a, b) as Word's Range.Delete does: table marks stay unless the whole table is
        /// in the range, and a story's final paragraph mark stays.
        /// </summary>
        public int DeleteLikeWord(int a, int b)
        {
            lock (Sync)
            {
                if (b > Text.Length - 1 && Text.Length > 0 && Text[Text.Length - 1] == '\r' && Kind != StoryKind.FieldCode)
                {
                    b = Text.Length - 1;
                }
                if (b <= a) return 0;
                int removed = 0;
                HashSet<TableModel> whole = new HashSet<TableModel>();
                for (int i = a; i < b; i++)
                {
                    TableModel t = Props[i].Table;
                    if (t != null && !whole.Contains(t))
                    {
                        int ts, te;
                        Model.TableBounds(this, t, out ts, out te);
                        if (ts >= a && te <= b) whole.Add(t);
                    }
                }
                for (int i = b - 1; i >= a; i--)
                {
                    CharProps cp = Props[i];
                    if ((cp.CellEnd || cp.RowEnd) && !whole.Contains(cp.Table)) continue;
                    int j = i;
                    while (j - 1 >= a && !((Props[j - 1].CellEnd || Props[j - 1].RowEnd) && !whole.Contains(Props[j - 1].Table)))
                    {
                        j--;
                    }
                    Delete(j, i + 1);
                    removed += i + 1 - j;
                    i = j;
                }
                return removed;
            }
        }
    }

    /// <summary>Helpers over the story text.</summary>
    public static class Model
    {
        /// <summary>A paragraph ends at a paragraph mark, a cell or row mark, or a section break.</summary>
        public static bool IsTerminator(char c)
        {
            return c == '\r' || c == '\a';
        }

        public static bool EndsParagraph(Story s, int i)
        {
            char c = s.Text[i];
            return IsTerminator(c) || (c == '\f' && s.Props[i].SectionBreak);
        }

        /// <summary>Start of the paragraph holding p.</summary>
        public static int ParaStart(Story s, int p)
        {
            int i = Math.Min(p, s.Length) - 1;
            while (i >= 0 && !EndsParagraph(s, i)) i--;
            return i + 1;
        }

        /// <summary>End of the paragraph holding p, after its terminator.</summary>
        public static int ParaEnd(Story s, int p)
        {
            int n = s.Length;
            int i = Math.Max(0, p);
            while (i < n && !EndsParagraph(s, i)) i++;
            return Math.Min(n, i + 1);
        }

        /// <summary>The paragraphs [start, end) overlapping [a, b), or holding a when it is empty.</summary>
        public static List<int[]> Paragraphs(Story s, int a, int b)
        {
            List<int[]> r = new List<int[]>();
            lock (s.Sync)
            {
                int p = ParaStart(s, a);
                int n = s.Length;
                while (p < n)
                {
                    int e = ParaEnd(s, p);
                    r.Add(new[] { p, e });
                    if (e >= b || e >= n) break;
                    p = e;
                }
            }
            return r;
        }

        public static void TableBounds(Story s, TableModel t, out int start, out int end)
        {
            start = -1;
            end = -1;
            for (int i = 0; i < s.Props.Count; i++)
            {
                if (s.Props[i].Table == t)
                {
                    if (start < 0) start = i;
                    end = i + 1;
                }
            }
        }

        /// <summary>Rows of a table; each row is its cells as [start, end) with the cell mark, then the row mark.</summary>
        public static List<List<int[]>> TableRows(Story s, TableModel t, out List<int> rowEnds)
        {
            List<List<int[]>> rows = new List<List<int[]>>();
            rowEnds = new List<int>();
            lock (s.Sync)
            {
                int start, end;
                TableBounds(s, t, out start, out end);
                List<int[]> row = new List<int[]>();
                int cellStart = start;
                for (int i = Math.Max(0, start); i < end; i++)
                {
                    CharProps cp = s.Props[i];
                    if (cp.Table != t) continue;
                    if (cp.CellEnd)
                    {
                        row.Add(new[] { cellStart, i + 1 });
                        cellStart = i + 1;
                    }
                    else if (cp.RowEnd)
                    {
                        rows.Add(row);
                        rowEnds.Add(i);
                        row = new List<int[]>();
                        cellStart = i + 1;
                    }
                }
            }
            return rows;
        }

        /// <summary>The tables of a story in order, each once.</summary>
        public static List<TableModel> Tables(Story s, int a, int b)
        {
            List<TableModel> r = new List<TableModel>();
            lock (s.Sync)
            {
                for (int i = 0; i < s.Props.Count; i++)
                {
                    TableModel t = s.Props[i].Table;
                    if (t == null || r.Contains(t)) continue;
                    int ts, te;
                    TableBounds(s, t, out ts, out te);
                    bool overlaps = a == b ? (a >= ts && a < te) : (ts < b && te > a);
                    if (overlaps) r.Add(t);
                    i = te - 1;
                }
            }
            return r;
        }

        /// <summary>Text for the table markup: cell and row marks read "\r\a" as in Word.</summary>
        public static string Visible(Story s, int a, int b)
        {
            StringBuilder sb = new StringBuilder();
            lock (s.Sync)
            {
                for (int i = Math.Max(0, a); i < Math.Min(b, s.Length); i++)
                {
                    char c = s.Text[i];
                    if (c == '\a') sb.Append('\r');
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>Page number (1-based) of position p of the main story.</summary>
        public static int PageOf(Story main, int p)
        {
            int page = 1;
            lock (main.Sync)
            {
                for (int i = 0; i < Math.Min(p, main.Length); i++)
                {
                    if (main.Text[i] == '\f') page++;
                }
            }
            return page;
        }

        public static int PageCount(Story main)
        {
            lock (main.Sync)
            {
                int n = 1;
                for (int i = 0; i < main.Length - 1; i++)
                {
                    if (main.Text[i] == '\f') n++;
                }
                return n;
            }
        }

        /// <summary>Start of page n (clamped to the last page).</summary>
        public static int PageStart(Story main, int n)
        {
            lock (main.Sync)
            {
                int page = 1;
                if (n <= 1) return 0;
                for (int i = 0; i < main.Length - 1; i++)
                {
                    if (main.Text[i] == '\f')
                    {
                        page++;
                        if (page == n) return i + 1;
                    }
                }
                return PageStart(main, page);
            }
        }
    }
}
