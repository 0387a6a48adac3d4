/*
 * Stand-in for Microsoft Word (see Model.cs): formatting, paragraphs, tables, inline shapes,
 * hyperlinks, comments, notes, bookmarks, equations, styles and sections, as views over a story.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Image = System.Drawing.Image;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    /// <summary>Base of the collections: a list taken when the collection is read.</summary>
    public abstract class ListBase<T> : IEnumerable
    {
        protected abstract List<T> Items();
        public int Count { get { return Items().Count; } }
        public IEnumerator GetEnumerator() { return Items().GetEnumerator(); }
        protected T At(int index)
        {
            List<T> items = Items();
            if (index < 1 || index > items.Count) throw new System.Runtime.InteropServices.COMException("集合所要求的成员不存在。");
            return items[index - 1];
        }
    }

    // ---------------------------------------------------------------- formatting

    public class FontImpl : Font
    {
        private readonly RangeImpl m_Range;
        public FontImpl(RangeImpl range) { m_Range = range; }

        internal IEnumerable<CharFormat> Formats()
        {
            Story s = m_Range.Story;
            lock (s.Sync)
            {
                List<CharFormat> r = new List<CharFormat>();
                for (int i = m_Range.S; i < m_Range.E; i++) r.Add(s.Props[i].Font);
                return r;
            }
        }

        internal CharFormat First
        {
            get
            {
                Story s = m_Range.Story;
                lock (s.Sync) return s.Props[Math.Min(m_Range.S, s.Length - 1)].Font;
            }
        }

        /// <summary>
        /// The getter reports only the first character of the range, whereas Word gives wdUndefined
        /// when the range mixes values. The setter turns every non-zero value into -1, so wdToggle
        /// switches bold on here, unlike Word, which toggles it. Italic and the strikethrough
        /// setters below behave the same way.
        /// </summary>
        public int Bold { get { return First.Bold; } set { foreach (CharFormat f in Formats()) f.Bold = value == 0 ? 0 : -1; } }
        public float Size { get { return First.Size; } set { foreach (CharFormat f in Formats()) f.Size = value; } }
        public WdColor Color { get { return First.Color; } set { foreach (CharFormat f in Formats()) f.Color = value; } }
        public Shading Shading { get { return new ShadingImpl(this); } }
        public string Name { get { return First.Name; } set { foreach (CharFormat f in Formats()) f.Name = value; } }
        public int Italic { get { return First.Italic; } set { foreach (CharFormat f in Formats()) f.Italic = value == 0 ? 0 : -1; } }
        public WdUnderline Underline { get { return First.Underline; } set { foreach (CharFormat f in Formats()) f.Underline = value; } }
        public WdColor UnderlineColor { get { return First.UnderlineColor; } set { foreach (CharFormat f in Formats()) f.UnderlineColor = value; } }
        public int StrikeThrough { get { return First.StrikeThrough; } set { foreach (CharFormat f in Formats()) f.StrikeThrough = value == 0 ? 0 : -1; } }
        public int DoubleStrikeThrough { get { return First.DoubleStrikeThrough; } set { foreach (CharFormat f in Formats()) f.DoubleStrikeThrough = value == 0 ? 0 : -1; } }
    }

    /// <summary>
    /// The font of a Find or Replacement: the attributes set since ClearFormatting (Set holds their
    /// names); Find matches, and Replacement applies, only those.
    /// </summary>
    public class FormatFontImpl : Font
    {
        internal readonly CharFormat Format = new CharFormat();
        internal readonly HashSet<string> Set = new HashSet<string>();

        internal void Clear() { Set.Clear(); }

        private static object Value(CharFormat f, string name) { return typeof(CharFormat).GetField(name).GetValue(f); }

        /// <summary>Whether every character of [a, b) has each attribute that was set.</summary>
        internal bool Matches(Story s, int a, int b)
        {
            for (int i = a; i < b; i++)
            {
                foreach (string name in Set)
                {
                    if (!Equals(Value(s.Props[i].Font, name), Value(Format, name))) return false;
                }
            }
            return true;
        }

        /// <summary>Gives the characters of [a, b) each attribute that was set.</summary>
        internal void ApplyTo(Story s, int a, int b)
        {
            for (int i = a; i < b; i++)
            {
                foreach (string name in Set) typeof(CharFormat).GetField(name).SetValue(s.Props[i].Font, Value(Format, name));
            }
        }

        public int Bold { get { return Format.Bold; } set { Format.Bold = value == 0 ? 0 : -1; Set.Add("Bold"); } }
        public float Size { get { return Format.Size; } set { Format.Size = value; Set.Add("Size"); } }
        public WdColor Color { get { return Format.Color; } set { Format.Color = value; Set.Add("Color"); } }
        /// <summary>
        /// This stub gives null for the shading of a Find or Replacement font, unlike Word, which
        /// returns a Shading object.
        /// </summary>
        public Shading Shading { get { return null; } }
        public string Name { get { return Format.Name; } set { Format.Name = value; Set.Add("Name"); } }
        public int Italic { get { return Format.Italic; } set { Format.Italic = value == 0 ? 0 : -1; Set.Add("Italic"); } }
        public WdUnderline Underline { get { return Format.Underline; } set { Format.Underline = value; Set.Add("Underline"); } }
        public WdColor UnderlineColor { get { return Format.UnderlineColor; } set { Format.UnderlineColor = value; Set.Add("UnderlineColor"); } }
        public int StrikeThrough { get { return Format.StrikeThrough; } set { Format.StrikeThrough = value == 0 ? 0 : -1; Set.Add("StrikeThrough"); } }
        public int DoubleStrikeThrough { get { return Format.DoubleStrikeThrough; } set { Format.DoubleStrikeThrough = value == 0 ? 0 : -1; Set.Add("DoubleStrikeThrough"); } }
    }

    public class ShadingImpl : Shading
    {
        private readonly FontImpl m_Font;
        public ShadingImpl(FontImpl font) { m_Font = font; }
        public WdColor BackgroundPatternColor
        {
            get { return m_Font.First.Shading; }
            set { foreach (CharFormat f in m_Font.Formats()) f.Shading = value; }
        }
    }

    public class ParagraphFormatImpl : ParagraphFormat
    {
        private readonly RangeImpl m_Range;
        public ParagraphFormatImpl(RangeImpl range) { m_Range = range; }

        internal List<ParaFormat> Formats()
        {
            Story s = m_Range.Story;
            lock (s.Sync)
            {
                return Model.Paragraphs(s, m_Range.S, m_Range.E).Select(p => s.Props[p[1] - 1].Para ?? (s.Props[p[1] - 1].Para = new ParaFormat())).ToList();
            }
        }

        public WdParagraphAlignment Alignment
        {
            // The getter reads only the first paragraph, whereas Word gives wdUndefined when the
            // paragraphs in the range differ in alignment.
            get { return Formats()[0].Alignment; }
            set { foreach (ParaFormat f in Formats()) f.Alignment = value; }
        }

        public float FirstLineIndent
        {
            get { return Formats()[0].FirstLineIndent; }
            set { foreach (ParaFormat f in Formats()) f.FirstLineIndent = value; }
        }

        public Borders Borders { get { return new BordersImpl(this); } }
    }

    public class BordersImpl : Borders
    {
        private readonly ParagraphFormatImpl m_Format;
        public BordersImpl(ParagraphFormatImpl format) { m_Format = format; }
        public Border this[WdBorderType Index] { get { return new BorderImpl(m_Format, Index); } }
        public IEnumerator GetEnumerator() { return new[] { WdBorderType.wdBorderTop, WdBorderType.wdBorderLeft, WdBorderType.wdBorderBottom, WdBorderType.wdBorderRight }.Select(t => this[t]).GetEnumerator(); }
    }

    public class BorderImpl : Border
    {
        private readonly ParagraphFormatImpl m_Format;
        private readonly WdBorderType m_Type;
        public BorderImpl(ParagraphFormatImpl format, WdBorderType type) { m_Format = format; m_Type = type; }

        public WdLineStyle LineStyle
        {
            get
            {
                WdLineStyle v;
                return m_Format.Formats()[0].Borders.TryGetValue(m_Type, out v) ? v : WdLineStyle.wdLineStyleNone;
            }
            set { foreach (ParaFormat f in m_Format.Formats()) f.Borders[m_Type] = value; }
        }

        public bool Visible
        {
            get { return LineStyle != WdLineStyle.wdLineStyleNone; }
            set { LineStyle = value ? WdLineStyle.wdLineStyleSingle : WdLineStyle.wdLineStyleNone; }
        }
    }

    // ---------------------------------------------------------------- paragraphs

    public class ParagraphsImpl : ListBase<Paragraph>, Paragraphs
    {
        private readonly RangeImpl m_Range;
        public ParagraphsImpl(RangeImpl range) { m_Range = range; }
        protected override List<Paragraph> Items()
        {
            Story s = m_Range.Story;
            return Model.Paragraphs(s, m_Range.S, m_Range.E).Select(p => (Paragraph)new ParagraphImpl(new RangeImpl(s, p[0], p[1]))).ToList();
        }
        public Paragraph this[int Index] { get { return At(Index); } }
        public WdParagraphAlignment Alignment
        {
            get { return m_Range.ParagraphFormat.Alignment; }
            set { m_Range.ParagraphFormat.Alignment = value; }
        }
        public TabStops TabStops { get { return new TabStopsImpl(new ParagraphFormatImpl(m_Range)); } }
    }

    public class ParagraphImpl : Paragraph
    {
        private readonly RangeImpl m_Range;
        public ParagraphImpl(RangeImpl range) { m_Range = range; }
        public Range Range { get { return new RangeImpl(m_Range.Story, m_Range.S, m_Range.E); } }
        public ParagraphFormat Format { get { return new ParagraphFormatImpl(m_Range); } }
        public WdParagraphAlignment Alignment
        {
            get { return Format.Alignment; }
            set { Format.Alignment = value; }
        }
        public object get_Style()
        {
            return m_Range.Doc.StyleNamed(new ParagraphFormatImpl(m_Range).Formats()[0].Style);
        }
    }

    public class TabStopsImpl : TabStops
    {
        private readonly ParagraphFormatImpl m_Format;
        public TabStopsImpl(ParagraphFormatImpl format) { m_Format = format; }
        public TabStop Add(float Position, ref object Alignment, ref object Leader)
        {
            TabStopModel t = new TabStopModel
            {
                Position = Position,
                Alignment = RangeImpl.IsMissing(Alignment) ? WdTabAlignment.wdAlignTabLeft : (WdTabAlignment)Convert.ToInt32(Alignment),
                Leader = RangeImpl.IsMissing(Leader) ? WdTabLeader.wdTabLeaderSpaces : (WdTabLeader)Convert.ToInt32(Leader)
            };
            foreach (ParaFormat f in m_Format.Formats())
            {
                f.Tabs.RemoveAll(x => Math.Abs(x.Position - Position) < 0.01);
                f.Tabs.Add(t);
            }
            return new TabStopImpl(t);
        }
        public IEnumerator GetEnumerator() { return m_Format.Formats()[0].Tabs.Select(t => new TabStopImpl(t)).GetEnumerator(); }
    }

    public class TabStopImpl : TabStop
    {
        public readonly TabStopModel Model;
        public TabStopImpl(TabStopModel model) { Model = model; }
    }

    // ---------------------------------------------------------------- tables

    public class TablesImpl : ListBase<Table>, Tables
    {
        private readonly Story m_Story;
        private readonly int m_A, m_B;
        public TablesImpl(Story story, int a, int b) { m_Story = story; m_A = a; m_B = b; }
        protected override List<Table> Items()
        {
            return Model.Tables(m_Story, m_A, m_B).Select(t => (Table)new TableImpl(m_Story, t)).ToList();
        }
        public Table this[int Index] { get { return At(Index); } }

        /// <summary>
        /// DefaultTableBehavior and AutoFitBehavior are ignored in this stub, unlike Word, where
        /// they decide the new table's borders and autofit.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            RangeImpl r = (RangeImpl)Range;
            Story s = r.Story;
            lock (s.Sync)
            {
                int p = r.S;
                if (r.E > r.S) s.DeleteLikeWord(r.S, r.E);
                if (Model.ParaStart(s, p) != p)
                {
                    s.Insert(p, "\r");
                    p++;
                }
                TableModel t = new TableModel();
                CharProps template = s.TemplateAt(p);
                ParaFormat para = s.ParaAt(p).Clone();
                para.Style = "Normal";
                string text = "";
                List<CharProps> props = new List<CharProps>();
                for (int i = 0; i < NumRows; i++)
                {
                    for (int j = 0; j <= NumColumns; j++)
                    {
                        text += '\a';
                        props.Add(new CharProps { Font = template.Font.Clone(), Para = para.Clone(), Table = t, CellEnd = j < NumColumns, RowEnd = j == NumColumns });
                    }
                }
                s.InsertProps(p, text, props);
                return new TableImpl(s, t);
            }
        }
    }

    public class TableImpl : Table
    {
        private readonly Story m_Story;
        internal readonly TableModel Model_;

        public TableImpl(Story story, TableModel model) { m_Story = story; Model_ = model; }

        internal List<List<int[]>> RowList()
        {
            List<int> ends;
            return Model.TableRows(m_Story, Model_, out ends);
        }

        internal List<int> RowEnds()
        {
            List<int> ends;
            Model.TableRows(m_Story, Model_, out ends);
            return ends;
        }

        public Rows Rows { get { return new RowsImpl(this); } }
        public Columns Columns { get { return new ColumnsImpl(this); } }

        public Range Range
        {
            get
            {
                int ts, te;
                Model.TableBounds(m_Story, Model_, out ts, out te);
                return new RangeImpl(m_Story, ts, te);
            }
        }

        internal RangeImpl RowRange(int row)
        {
            List<int> ends;
            List<List<int[]>> rows = Model.TableRows(m_Story, Model_, out ends);
            return new RangeImpl(m_Story, rows[row - 1].Count > 0 ? rows[row - 1][0][0] : ends[row - 1], ends[row - 1] + 1);
        }

        public Cell Cell(int Row, int Column)
        {
            List<List<int[]>> rows = RowList();
            if (Row < 1 || Row > rows.Count || Column < 1 || Column > rows[Row - 1].Count)
            {
                throw new System.Runtime.InteropServices.COMException("集合所要求的成员不存在。");
            }
            int[] c = rows[Row - 1][Column - 1];
            return new CellImpl(new RangeImpl(m_Story, c[0], c[1]));
        }

        public void Select() { ((RangeImpl)Range).Select(); }

        public void Delete()
        {
            lock (m_Story.Sync)
            {
                int ts, te;
                Model.TableBounds(m_Story, Model_, out ts, out te);
                if (ts >= 0) m_Story.Delete(ts, te);
            }
        }

        public object get_Style() { return Model_.Style; }
        public void set_Style(ref object prop) { Model_.Style = prop; }

        /// <summary>Row and column (1-based) of the cell holding position p.</summary>
        internal static bool CellAt(Story s, int p, out int row, out int col)
        {
            row = col = -1;
            if (p < 0 || p >= s.Length || s.Props[p].Table == null) return false;
            List<int> ends;
            List<List<int[]>> rows = Model.TableRows(s, s.Props[p].Table, out ends);
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Count; c++)
                {
                    if (p >= rows[r][c][0] && p < rows[r][c][1]) { row = r + 1; col = c + 1; return true; }
                }
                if (p == ends[r]) { row = r + 1; col = rows[r].Count + 1; return true; }
            }
            return false;
        }

        internal static void InsertRowsBelow(SelectionImpl sel, int count)
        {
            Story s = sel.Story;
            lock (s.Sync)
            {
                int p = Math.Max(sel.R.S, sel.R.E - 1);
                int row, col;
                if (!CellAt(s, p, out row, out col)) throw new System.Runtime.InteropServices.COMException("此命令无效。");
                List<int> ends;
                int cols = Model.TableRows(s, s.Props[p].Table, out ends)[row - 1].Count;
                int at = ends[row - 1] + 1;
                CharProps template = s.Props[at - 1];
                string text = "";
                List<CharProps> props = new List<CharProps>();
                for (int i = 0; i < count; i++)
                {
                    for (int j = 0; j <= cols; j++)
                    {
                        text += '\a';
                        props.Add(new CharProps { Font = template.Font.Clone(), Para = (template.Para ?? new ParaFormat()).Clone(), Table = template.Table, CellEnd = j < cols, RowEnd = j == cols });
                    }
                }
                s.InsertProps(at, text, props);
                sel.SetRange(s, at, at + text.Length);
            }
        }
    }

    public class RowsImpl : ListBase<Row>, Rows
    {
        private readonly TableImpl m_Table;
        public RowsImpl(TableImpl table) { m_Table = table; }
        protected override List<Row> Items()
        {
            return Enumerable.Range(1, m_Table.RowEnds().Count).Select(i => (Row)new RowImpl(m_Table, i)).ToList();
        }
        public Row Last { get { return At(Count); } }
        public Row this[int Index] { get { return At(Index); } }
    }

    public class RowImpl : Row
    {
        private readonly TableImpl m_Table;
        private readonly int m_Index;
        public RowImpl(TableImpl table, int index) { m_Table = table; m_Index = index; }
        public void Select() { m_Table.RowRange(m_Index).Select(); }
    }

    public class ColumnsImpl : Columns
    {
        private readonly TableImpl m_Table;
        public ColumnsImpl(TableImpl table) { m_Table = table; }
        public int Count { get { return m_Table.RowList().Select(r => r.Count).DefaultIfEmpty(0).Max(); } }
        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).GetEnumerator(); }
        public Column this[int Index] { get { return new ColumnImpl(m_Table, Index); } }
    }

    /// <summary>
    /// The stand-in's selection is one stretch of text, so a selected column runs from its first
    /// cell to its last.
    /// </summary>
    public class ColumnImpl : Column
    {
        private readonly TableImpl m_Table;
        private readonly int m_Index;
        public ColumnImpl(TableImpl table, int index) { m_Table = table; m_Index = index; }
        public void Select()
        {
            int rows = m_Table.RowList().Count;
            RangeImpl first = (RangeImpl)m_Table.Cell(1, m_Index).Range;
            RangeImpl last = (RangeImpl)m_Table.Cell(rows, m_Index).Range;
            new RangeImpl(first.Story, first.S, last.E).Select();
        }
    }

    public class CellImpl : Cell
    {
        private readonly RangeImpl m_Range;
        public CellImpl(RangeImpl range) { m_Range = range; }
        public Range Range { get { return new RangeImpl(m_Range.Story, m_Range.S, m_Range.E); } }
        public void Select() { m_Range.Select(); }
        public WdCellVerticalAlignment VerticalAlignment
        {
            get { return new CellsImpl(m_Range).VerticalAlignment; }
            set { new CellsImpl(m_Range).VerticalAlignment = value; }
        }
    }

    /// <summary>The cells a range touches; the alignment is kept on each cell's end mark.</summary>
    public class CellsImpl : Cells
    {
        private readonly RangeImpl m_Range;
        public CellsImpl(RangeImpl range) { m_Range = range; }

        private IEnumerable<CharProps> Marks()
        {
            Story s = m_Range.Story;
            for (int i = m_Range.S; i < s.Length && (i < m_Range.E || i == m_Range.S); i++)
            {
                if (s.Props[i].CellEnd) yield return s.Props[i];
            }
        }

        public WdCellVerticalAlignment VerticalAlignment
        {
            get { lock (m_Range.Story.Sync) return Marks().Select(p => p.VerticalAlignment).FirstOrDefault(); }
            set { lock (m_Range.Story.Sync) foreach (CharProps p in Marks()) p.VerticalAlignment = value; }
        }
    }

    /// <summary>The stand-in has no list formatting, so no paragraph is a list paragraph.</summary>
    public class ListParagraphsImpl : ListBase<Paragraph>, ListParagraphs
    {
        protected override List<Paragraph> Items() { return new List<Paragraph>(); }
    }

    // ---------------------------------------------------------------- shapes

    public class ShapesImpl : ListBase<Shape>, Shapes
    {
        private readonly DocumentImpl m_Doc;
        public ShapesImpl(DocumentImpl doc) { m_Doc = doc; }
        /// <summary>
        /// Only the document's text boxes are listed here, whereas Word's Shapes collection holds
        /// every floating shape in the story.
        /// </summary>
        protected override List<Shape> Items() { return m_Doc.TextBoxes.Select(s => (Shape)new ShapeImpl(s)).ToList(); }
    }

    /// <summary>A text box: the shape, its text frame and the frame's text are one story.</summary>
    public class ShapeImpl : Shape, TextFrame
    {
        private readonly Story m_Story;
        public ShapeImpl(Story story) { m_Story = story; }
        public TextFrame TextFrame { get { return this; } }
        public Range TextRange { get { return new RangeImpl(m_Story, 0, Math.Max(0, m_Story.Length - 1)); } }
    }

    // ---------------------------------------------------------------- inline shapes

    public class InlineShapesImpl : ListBase<InlineShape>, InlineShapes
    {
        private readonly RangeImpl m_Range;
        public InlineShapesImpl(RangeImpl range) { m_Range = range; }
        protected override List<InlineShape> Items()
        {
            Story s = m_Range.Story;
            lock (s.Sync)
            {
                List<InlineShape> r = new List<InlineShape>();
                for (int i = m_Range.S; i < m_Range.E; i++)
                {
                    if (s.Props[i].Shape != null) r.Add(s.Props[i].Shape);
                }
                return r;
            }
        }
        public InlineShape this[int Index] { get { return At(Index); } }

        /// <summary>
        /// LinkToFile and SaveWithDocument are ignored in this stub: the file's bytes are always
        /// read and kept in the shape, unlike Word, which can link the picture to the file instead.
        /// </summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            RangeImpl r = RangeImpl.IsMissing(Range) ? m_Range : (RangeImpl)Range;
            byte[] data = System.IO.File.ReadAllBytes(FileName);
            InlineShapeImpl shape = InlineShapeImpl.FromPicture(data, System.IO.Path.GetFileName(FileName));
            shape.Insert(r);
            return shape;
        }
    }

    public class InlineShapeImpl : InlineShape
    {
        internal Story StoryRef;
        public byte[] Picture;
        public string FileName;
        private float m_Width, m_Height;

        public WdInlineShapeType Type { get; set; }
        public MsoTriState LockAspectRatio { get; set; } = MsoTriState.msoTrue;

        public static InlineShapeImpl FromPicture(byte[] data, string name)
        {
            InlineShapeImpl shape = new InlineShapeImpl { Picture = data, FileName = name, Type = WdInlineShapeType.wdInlineShapePicture };
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
            using (Image img = Image.FromStream(ms))
            {
                float dpiX = img.HorizontalResolution > 1 ? img.HorizontalResolution : 96;
                float dpiY = img.VerticalResolution > 1 ? img.VerticalResolution : 96;
                shape.m_Width = img.Width * 72f / dpiX;
                shape.m_Height = img.Height * 72f / dpiY;
            }
            return shape;
        }

        /// <summary>Puts the shape's character in place of the range's text.</summary>
        internal void Insert(RangeImpl r)
        {
            Story s = r.Story;
            lock (s.Sync)
            {
                int p = r.S;
                if (r.E > r.S) s.DeleteLikeWord(r.S, r.E);
                CharProps cp = s.TemplateAt(p);
                cp.Shape = this;
                StoryRef = s;
                s.InsertProps(p, "\u0001", new List<CharProps> { cp });
            }
        }

        public float Width
        {
            get { return m_Width; }
            set
            {
                CheckSize(value);
                if (LockAspectRatio == MsoTriState.msoTrue && m_Width > 0) m_Height = m_Height * value / m_Width;
                m_Width = value;
            }
        }

        public float Height
        {
            get { return m_Height; }
            set
            {
                CheckSize(value);
                if (LockAspectRatio == MsoTriState.msoTrue && m_Height > 0) m_Width = m_Width * value / m_Height;
                m_Height = value;
            }
        }

        /// <summary>Word takes a picture side from 0 to 1584 points (22 inches) and refuses any other.</summary>
        private static void CheckSize(float value)
        {
            if (value < 0 || value > 1584) throw new System.Runtime.InteropServices.COMException("度量值必须介于 0 磅和 1584 磅之间。");
        }

        internal int Position
        {
            get
            {
                lock (StoryRef.Sync)
                {
                    for (int i = 0; i < StoryRef.Length; i++)
                    {
                        if (StoryRef.Props[i].Shape == this) return i;
                    }
                    return -1;
                }
            }
        }

        public Range Range { get { int p = Position; return new RangeImpl(StoryRef, p, p + 1); } }
        public void Select() { ((RangeImpl)Range).Select(); }
    }

    // ---------------------------------------------------------------- hyperlinks, comments, notes, bookmarks, equations

    public class HyperlinksImpl : ListBase<Hyperlink>, Hyperlinks
    {
        private readonly RangeImpl m_Range;
        private readonly DocumentImpl m_Doc;
        public HyperlinksImpl(RangeImpl range) { m_Range = range; m_Doc = range.Doc; }
        public HyperlinksImpl(DocumentImpl doc) { m_Doc = doc; }
        protected override List<Hyperlink> Items()
        {
            if (m_Range == null) return m_Doc.Main.Anchors.OfType<HyperlinkImpl>().OrderBy(h => h.S).Cast<Hyperlink>().ToList();
            return m_Range.Story.Anchors.OfType<HyperlinkImpl>().Where(h => m_Range.Overlaps(h)).OrderBy(h => h.S).Cast<Hyperlink>().ToList();
        }
        public Hyperlink this[object Index] { get { return At(Convert.ToInt32(Index)); } }

        /// <summary>
        /// Target is ignored in this stub, unlike Word, which stores it as the frame the link opens
        /// in.
        /// </summary>
        public Hyperlink Add(object Anchor, ref object Address, ref object SubAddress, ref object ScreenTip, ref object TextToDisplay, ref object Target)
        {
            RangeImpl r = (RangeImpl)Anchor;
            HyperlinkImpl h = new HyperlinkImpl
            {
                Address = RangeImpl.IsMissing(Address) ? "" : (string)Address,
                SubAddress = RangeImpl.IsMissing(SubAddress) ? "" : (string)SubAddress,
                ScreenTip = RangeImpl.IsMissing(ScreenTip) ? "" : (string)ScreenTip
            };
            lock (r.Story.Sync)
            {
                string display = RangeImpl.IsMissing(TextToDisplay) ? null : (string)TextToDisplay;
                if (display == null && r.S == r.E) display = h.Address + (h.SubAddress.Length > 0 ? "#" + h.SubAddress : "");
                int s = r.S, e = r.E;
                if (display != null)
                {
                    r.SetText(display);
                    s = r.S;
                    e = r.E;
                }
                h.S = s;
                h.E = e;
                r.Story.Anchor(h);
            }
            return h;
        }
    }

    public class HyperlinkImpl : Span, Hyperlink
    {
        public string Address { get; set; }
        public string SubAddress { get; set; }
        public string ScreenTip { get; set; }
        public Range Range { get { return new RangeImpl(StoryRef, S, E); } }
        public void Delete() { lock (StoryRef.Sync) StoryRef.Anchors.Remove(this); }
    }

    public class CommentsImpl : ListBase<Comment>, Comments
    {
        private readonly DocumentImpl m_Doc;
        private readonly Func<CommentImpl, bool> m_Filter;
        public CommentsImpl(DocumentImpl doc, Func<CommentImpl, bool> filter) { m_Doc = doc; m_Filter = filter; }
        protected override List<Comment> Items()
        {
            return m_Doc.CommentList().Where(m_Filter).Cast<Comment>().ToList();
        }
        public Comment this[int Index] { get { return At(Index); } }
    }

    public class CommentImpl : Comment
    {
        public Span ScopeSpan;
        public Story TextStory;
        public string Author { get; set; }
        public string Initial { get; set; }
        public DateTime Date { get; set; }
        public Range Range { get { return new RangeImpl(TextStory, 0, Math.Max(0, TextStory.Length - 1)); } }
    }

    public class NoteImpl : Footnote, Endnote
    {
        public bool IsEndnote;
        public Story TextStory;
        public Range Range { get { return new RangeImpl(TextStory, 0, Math.Max(0, TextStory.Length - 1)); } }
    }

    public class NotesImpl : ListBase<NoteImpl>, Footnotes, Endnotes
    {
        private readonly DocumentImpl m_Doc;
        private readonly bool m_Endnotes;
        public NotesImpl(DocumentImpl doc, bool endnotes) { m_Doc = doc; m_Endnotes = endnotes; }
        protected override List<NoteImpl> Items()
        {
            Story s = m_Doc.Main;
            lock (s.Sync)
            {
                return s.Props.Where(p => p.Note != null && p.Note.IsEndnote == m_Endnotes).Select(p => p.Note).ToList();
            }
        }
        Footnote Footnotes.this[int Index] { get { return At(Index); } }
        Endnote Endnotes.this[int Index] { get { return At(Index); } }
    }

    public class BookmarkImpl : Span, Bookmark
    {
        public string Name { get; set; }
        public Range Range { get { return new RangeImpl(StoryRef, S, E); } }
    }

    public class BookmarksImpl : ListBase<Bookmark>, Bookmarks
    {
        private readonly DocumentImpl m_Doc;
        public BookmarksImpl(DocumentImpl doc) { m_Doc = doc; }
        protected override List<Bookmark> Items()
        {
            return m_Doc.BookmarkList.OrderBy(b => b.S).Cast<Bookmark>().ToList();
        }
    }

    public class OMathImpl : Span, OMath
    {
        public Range Range { get { return new RangeImpl(StoryRef, S, E); } }
    }

    public class OMathsImpl : ListBase<OMath>, OMaths
    {
        private readonly DocumentImpl m_Doc;
        private readonly RangeImpl m_Range;
        public OMathsImpl(DocumentImpl doc, RangeImpl range) { m_Doc = doc; m_Range = range; }
        protected override List<OMath> Items()
        {
            Story s = m_Range == null ? m_Doc.Main : m_Range.Story;
            return s.Anchors.OfType<OMathImpl>().Where(m => m_Range == null || m_Range.Overlaps(m)).OrderBy(m => m.S).Cast<OMath>().ToList();
        }
        public OMath this[int Index] { get { return At(Index); } }
    }

    public class FramesImpl : Frames
    {
        /// <summary>The model has no frames.</summary>
        public int Count { get { return 0; } }
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
    }

    // ---------------------------------------------------------------- styles, sections, page setup

    public class StyleImpl : Style
    {
        public string NameLocal { get; set; }
    }

    public class StylesImpl : Styles
    {
        private readonly DocumentImpl m_Doc;
        public StylesImpl(DocumentImpl doc) { m_Doc = doc; }

        public Style this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name == null)
                {
                    int id = Convert.ToInt32(Index);
                    // Only Normal, Heading 1 to Heading 9 and Caption are mapped from built-in
                    // ids, so this stub throws for other WdBuiltinStyle values, which Word
                    // accepts.
                    if (id == (int)WdBuiltinStyle.wdStyleNormal) name = "Normal";
                    else if (id <= (int)WdBuiltinStyle.wdStyleHeading1 && id >= (int)WdBuiltinStyle.wdStyleHeading9) name = "Heading " + (-id - 1);
                    else if (id == -35) name = "Caption";
                    else throw new System.Runtime.InteropServices.COMException("集合所要求的成员不存在。");
                }
                if (!m_Doc.StyleNames.Contains(name)) throw new System.Runtime.InteropServices.COMException("集合所要求的成员不存在。");
                return m_Doc.StyleNamed(name);
            }
        }

        public IEnumerator GetEnumerator() { return m_Doc.StyleNames.Select(n => m_Doc.StyleNamed(n)).GetEnumerator(); }
    }

    public class SectionsImpl : ListBase<Section>, Sections
    {
        private readonly DocumentImpl m_Doc;
        public SectionsImpl(DocumentImpl doc) { m_Doc = doc; }
        protected override List<Section> Items()
        {
            return Enumerable.Range(0, m_Doc.SectionCount()).Select(i => (Section)new SectionImpl(m_Doc, i)).ToList();
        }
        public Section this[int Index] { get { return At(Index); } }
    }

    public class SectionImpl : Section
    {
        private readonly DocumentImpl m_Doc;
        private readonly int m_Index;
        public SectionImpl(DocumentImpl doc, int index) { m_Doc = doc; m_Index = index; }
        public HeadersFooters Headers { get { return new HeadersFootersImpl(m_Doc, m_Index, true); } }
        public HeadersFooters Footers { get { return new HeadersFootersImpl(m_Doc, m_Index, false); } }
        public Range Range
        {
            get
            {
                int start = m_Doc.SectionStart(m_Index + 1);
                int end = m_Index + 1 < m_Doc.SectionCount() ? m_Doc.SectionStart(m_Index + 2) : m_Doc.Main.Length;
                return new RangeImpl(m_Doc.Main, start, end);
            }
        }
    }

    public class HeadersFootersImpl : HeadersFooters
    {
        private readonly DocumentImpl m_Doc;
        private readonly int m_Section;
        private readonly bool m_Header;
        public HeadersFootersImpl(DocumentImpl doc, int section, bool header) { m_Doc = doc; m_Section = section; m_Header = header; }
        public HeaderFooter this[WdHeaderFooterIndex Index] { get { return new HeaderFooterImpl(m_Doc.HeaderFooterStory(m_Section, m_Header, Index)); } }
        public IEnumerator GetEnumerator()
        {
            return new[] { WdHeaderFooterIndex.wdHeaderFooterPrimary, WdHeaderFooterIndex.wdHeaderFooterFirstPage, WdHeaderFooterIndex.wdHeaderFooterEvenPages }.Select(i => this[i]).GetEnumerator();
        }
    }

    public class HeaderFooterImpl : HeaderFooter
    {
        private readonly Story m_Story;
        public HeaderFooterImpl(Story story) { m_Story = story; }
        public Range Range { get { return new RangeImpl(m_Story, 0, m_Story.Length); } }
    }

    public class PageSetupImpl : PageSetup
    {
        public float PageWidth { get; set; } = 595.3f;
        public float LeftMargin { get; set; } = 90f;
        public float RightMargin { get; set; } = 90f;
    }

    // ---------------------------------------------------------------- windows

    public class WindowImpl : Window
    {
        internal readonly DocumentImpl Doc;
        internal readonly SelectionImpl Sel;
        private readonly List<PaneImpl> m_Panes = new List<PaneImpl>();
        internal int SavedStart, SavedEnd;

        public WindowImpl(DocumentImpl doc)
        {
            Doc = doc;
            Sel = new SelectionImpl(this, doc.Main);
            m_Panes.Add(new PaneImpl(this));
        }

        public Pane ActivePane { get { return m_Panes[0]; } }
        public Panes Panes { get { return new PanesImpl(m_Panes); } }
        public Selection Selection { get { return Sel; } }
        public View View { get { return m_Panes[0].ViewImpl; } }

        internal void Split(bool on)
        {
            if (on && m_Panes.Count == 1) m_Panes.Add(new PaneImpl(this));
            if (!on && m_Panes.Count > 1) m_Panes.RemoveRange(1, m_Panes.Count - 1);
        }

        internal void ClosePane(PaneImpl pane)
        {
            if (m_Panes.Count > 1) m_Panes.Remove(pane);
            if (m_Panes.Count == 1) m_Panes[0].ViewImpl.Split = WdSpecialPane.wdPaneNone;
        }

        /// <summary>Moves the selection into a header or footer, or back to the main text.</summary>
        internal void Seek(WdSeekView view)
        {
            if (view == WdSeekView.wdSeekMainDocument)
            {
                if (Sel.Story != Doc.Main)
                {
                    Sel.SetRange(Doc.Main, SavedStart, SavedEnd);
                }
                return;
            }
            if (Sel.Story == Doc.Main)
            {
                SavedStart = Sel.R.S;
                SavedEnd = Sel.R.E;
            }
            bool header = view == WdSeekView.wdSeekCurrentPageHeader || view == WdSeekView.wdSeekPrimaryHeader;
            // Each seek goes to the section's primary header or footer, unlike Word, which opens
            // the first-page or even-page header or footer when one of those is asked for.
            Story story = Doc.HeaderFooterStory(Doc.SectionIndexAt(SavedEnd), header, WdHeaderFooterIndex.wdHeaderFooterPrimary);
            Sel.SetRange(story, 0, 0);
        }
    }

    public class PanesImpl : ListBase<Pane>, Panes
    {
        private readonly List<PaneImpl> m_Panes;
        public PanesImpl(List<PaneImpl> panes) { m_Panes = panes; }
        protected override List<Pane> Items() { return m_Panes.Cast<Pane>().ToList(); }
        public Pane this[int Index] { get { return At(Index); } }
    }

    public class PaneImpl : Pane
    {
        private readonly WindowImpl m_Window;
        internal readonly ViewImpl ViewImpl;
        public PaneImpl(WindowImpl window) { m_Window = window; ViewImpl = new ViewImpl(window); }
        public View View { get { return ViewImpl; } }
        public Pages Pages { get { return new PagesImpl(m_Window.Doc); } }
        public void Close() { m_Window.ClosePane(this); }
    }

    public class PagesImpl : Pages
    {
        private readonly DocumentImpl m_Doc;
        public PagesImpl(DocumentImpl doc) { m_Doc = doc; }
        public int Count { get { return Model.PageCount(m_Doc.Main); } }
        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).GetEnumerator(); }
    }

    public class ViewImpl : View
    {
        public int ShowXMLMarkup { get; set; }
        private readonly WindowImpl m_Window;
        private WdSeekView m_Seek = WdSeekView.wdSeekMainDocument;
        internal WdSpecialPane Split = WdSpecialPane.wdPaneNone;
        public ViewImpl(WindowImpl window) { m_Window = window; }

        public WdViewType Type { get; set; } = WdViewType.wdPrintView;

        public WdSeekView SeekView
        {
            get { return m_Seek; }
            set
            {
                if (Type != WdViewType.wdPrintView && value != WdSeekView.wdSeekMainDocument)
                {
                    throw new System.Runtime.InteropServices.COMException("此命令无效。");
                }
                m_Window.Seek(value);
                m_Seek = value;
            }
        }

        public WdSpecialPane SplitSpecial
        {
            get { return Split; }
            set
            {
                Split = value;
                m_Window.Split(value != WdSpecialPane.wdPaneNone);
            }
        }
    }
}
