/*
 * Stand-in for Microsoft Word (see Model.cs): fields (the story holds each field's result; its
 * code is a small story of its own; Update works out FILENAME, SEQ, REF and PAGE), caption labels
 * with InsertCaption, and the clipboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Font = System.Drawing.Font;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    public class FieldsImpl : Fields
    {
        private readonly Story m_Story;
        private readonly int m_A, m_B;
        public FieldsImpl(Story story, int a, int b) { m_Story = story; m_A = a; m_B = b; }

        private List<FieldImpl> Items()
        {
            lock (m_Story.Sync)
            {
                return m_Story.Anchors.OfType<FieldImpl>().Where(f => f.S >= m_A && f.E <= m_B && (f.S < m_B || m_A == m_B)).OrderBy(f => f.S).ToList();
            }
        }

        public int Count { get { return Items().Count; } }
        public IEnumerator GetEnumerator() { return Items().GetEnumerator(); }

        /// <summary>
        /// PreserveFormatting is ignored here, whereas Word adds a \* MERGEFORMAT switch to the
        /// field code when it is true.
        /// </summary>
        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
        {
            RangeImpl r = (RangeImpl)Range;
            WdFieldType type = RangeImpl.IsMissing(Type) ? WdFieldType.wdFieldEmpty : (WdFieldType)Convert.ToInt32(Type);
            string text = RangeImpl.IsMissing(Text) ? "" : (string)Text;
            string code = type == WdFieldType.wdFieldEmpty ? text : FieldImpl.Keyword(type) + " " + text;
            return FieldImpl.Create(r.Story, r.S, r.E, " " + code.Trim() + " ");
        }
    }

    public class FieldImpl : Span, Field
    {
        internal Story CodeStory;

        internal static FieldImpl Create(Story story, int start, int end, string code, string result = null)
        {
            lock (story.Sync)
            {
                if (end > start) story.DeleteLikeWord(start, end);
                FieldImpl f = new FieldImpl();
                f.CodeStory = new Story(story.Doc, StoryKind.FieldCode, false);
                f.CodeStory.Insert(0, code, new CharProps());
                f.S = f.E = start;
                story.Anchor(f);
                if (result != null) story.ReplaceKeeping(f, result);
                else f.Update();
                return f;
            }
        }

        internal static string Keyword(WdFieldType type)
        {
            switch (type)
            {
                case WdFieldType.wdFieldFileName: return "FILENAME";
                case WdFieldType.wdFieldSequence: return "SEQ";
                case WdFieldType.wdFieldRef: return "REF";
                case WdFieldType.wdFieldPage: return "PAGE";
                case WdFieldType.wdFieldHyperlink: return "HYPERLINK";
            }
            return "";
        }

        public Range Code
        {
            get { return new RangeImpl(CodeStory, 0, CodeStory.Length); }
            set { ((RangeImpl)Code).SetText(value.Text); }
        }

        internal string[] Words { get { return CodeStory.Content.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); } }

        /// <summary>
        /// Only these five keywords are recognised, and any other code gives wdFieldEmpty, whereas
        /// Word reports the field's own type, such as wdFieldDate for a DATE field.
        /// </summary>
        public WdFieldType Type
        {
            get
            {
                string[] w = Words;
                switch (w.Length > 0 ? w[0].ToUpperInvariant() : "")
                {
                    case "FILENAME": return WdFieldType.wdFieldFileName;
                    case "SEQ": return WdFieldType.wdFieldSequence;
                    case "REF": return WdFieldType.wdFieldRef;
                    case "PAGE": return WdFieldType.wdFieldPage;
                    case "HYPERLINK": return WdFieldType.wdFieldHyperlink;
                }
                return WdFieldType.wdFieldEmpty;
            }
        }

        public string Result { get { return Model.Visible(StoryRef, S, E); } }

        /// <summary>
        /// Only FILENAME, SEQ, REF and PAGE results are worked out here, and any other field keeps
        /// its result unchanged, whereas Word recomputes every kind of field it updates.
        /// </summary>
        public bool Update()
        {
            Story story = StoryRef;
            DocumentImpl doc = story.Doc;
            lock (story.Sync)
            {
                string[] w = Words;
                string result = null;
                switch (Type)
                {
                    case WdFieldType.wdFieldFileName:
                        result = w.Any(x => x.Equals("\\p", StringComparison.OrdinalIgnoreCase)) ? doc.FullName : doc.Name;
                        break;
                    case WdFieldType.wdFieldSequence:
                        {
                            string id = w.Length > 1 ? w[1] : "";
                            int n = 0;
                            foreach (FieldImpl f in story.Anchors.OfType<FieldImpl>().Where(f => f.Type == WdFieldType.wdFieldSequence).OrderBy(f => f.S))
                            {
                                string[] fw = f.Words;
                                if (fw.Length < 2 || fw[1] != id) continue;
                                int reset = Array.FindIndex(fw, x => x.Equals("\\r", StringComparison.OrdinalIgnoreCase));
                                if (reset >= 0 && reset + 1 < fw.Length) n = int.Parse(fw[reset + 1]);
                                else if (!fw.Any(x => x.Equals("\\c", StringComparison.OrdinalIgnoreCase))) n++;
                                if (f == this) break;
                            }
                            result = w.Any(x => x.Equals("\\h", StringComparison.OrdinalIgnoreCase)) ? "" : n.ToString();
                            break;
                        }
                    case WdFieldType.wdFieldRef:
                        {
                            BookmarkImpl b = doc.BookmarkList.FirstOrDefault(x => w.Length > 1 && x.Name == w[1]);
                            // The error text is fixed here, whereas Word gives it in the language
                            // of its interface.
                            result = b == null ? "错误!未找到引用源。" : Model.Visible(b.StoryRef, b.S, b.E).TrimEnd('\r');
                            break;
                        }
                    case WdFieldType.wdFieldPage:
                        result = Model.PageOf(doc.Main, story == doc.Main ? S : 0).ToString();
                        break;
                }
                if (result != null && result != Result) story.ReplaceKeeping(this, result);
                return true;
            }
        }
    }

    // ---------------------------------------------------------------- captions

    public class CaptionLabelImpl : CaptionLabel
    {
        internal CaptionLabelsImpl Owner;
        public string Name { get; set; }
        public WdCaptionLabelID ID { get; set; }
        public WdCaptionNumberStyle NumberStyle { get; set; }
        public WdCaptionPosition Position { get; set; }
        public void Delete() { Owner.Labels.Remove(this); }
    }

    public class CaptionLabelsImpl : CaptionLabels
    {
        internal readonly List<CaptionLabelImpl> Labels = new List<CaptionLabelImpl>();

        public CaptionLabelsImpl()
        {
            Labels.Add(new CaptionLabelImpl { Owner = this, Name = "Figure", ID = WdCaptionLabelID.wdCaptionFigure, Position = WdCaptionPosition.wdCaptionPositionBelow });
            Labels.Add(new CaptionLabelImpl { Owner = this, Name = "Table", ID = WdCaptionLabelID.wdCaptionTable, Position = WdCaptionPosition.wdCaptionPositionAbove });
            Labels.Add(new CaptionLabelImpl { Owner = this, Name = "Equation", ID = WdCaptionLabelID.wdCaptionEquation, Position = WdCaptionPosition.wdCaptionPositionBelow });
        }

        public IEnumerator GetEnumerator() { return Labels.ToList().GetEnumerator(); }

        public CaptionLabel Add(string Name)
        {
            CaptionLabelImpl label = Labels.FirstOrDefault(l => l.Name == Name);
            if (label == null)
            {
                label = new CaptionLabelImpl { Owner = this, Name = Name, ID = 0, Position = WdCaptionPosition.wdCaptionPositionBelow };
                Labels.Add(label);
            }
            return label;
        }
    }

    internal static class Captions
    {
        /// <summary>
        /// Adds a caption paragraph (label, SEQ number, title) above or below the table, picture
        /// or paragraph of the selection, in the Caption style, or at the insertion point when
        /// nothing is selected, and leaves the selection at its end.
        /// </summary>
        public static void Insert(SelectionImpl sel, object label, object title, object position, object excludeLabel)
        {
            DocumentImpl doc = sel.Doc;
            Story s = sel.Story;
            CaptionLabelImpl l = label as CaptionLabelImpl ?? (CaptionLabelImpl)doc.App.CaptionLabelsImpl.Add((string)label);
            WdCaptionPosition pos = RangeImpl.IsMissing(position) ? l.Position : (WdCaptionPosition)Convert.ToInt32(position);
            bool exclude = !RangeImpl.IsMissing(excludeLabel) && Convert.ToBoolean(excludeLabel);
            string titleText = RangeImpl.IsMissing(title) ? "" : (string)title;
            lock (s.Sync)
            {
                int itemStart, itemEnd;
                List<TableModel> tables = Model.Tables(s, sel.R.S, sel.R.E);
                if (tables.Count > 0)
                {
                    Model.TableBounds(s, tables[0], out itemStart, out itemEnd);
                }
                else
                {
                    itemStart = Model.ParaStart(s, sel.R.S);
                    itemEnd = Model.ParaEnd(s, Math.Max(sel.R.S, sel.R.E - 1));
                }
                int at = pos == WdCaptionPosition.wdCaptionPositionAbove ? itemStart : itemEnd;
                string prefix = exclude ? "" : l.Name + " ";
                // At an insertion point with nothing selected, Word puts the caption right there.
                bool inline = tables.Count == 0 && sel.R.S == sel.R.E;
                if (inline)
                {
                    at = sel.R.S;
                }
                else
                {
                    s.Insert(at, "\r", new CharProps());
                    ParaFormat para = s.Props[at].Para;
                    para.Style = "Caption";
                    para.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    para.FirstLineIndent = 0;
                }
                s.Insert(at, prefix + titleText, new CharProps());
                FieldImpl f = FieldImpl.Create(s, at + prefix.Length, at + prefix.Length, " SEQ " + l.Name + " \\* ARABIC ");
                int end = f.E + titleText.Length;
                sel.SetRange(s, end, end);
            }
        }
    }

    // ---------------------------------------------------------------- clipboard

    /// <summary>
    /// The stand-in's own clipboard keeps copied text with its character formats; its plain text
    /// also goes to the system clipboard, and CopyAsPicture puts a drawing of the text there.
    /// </summary>
    public static class Clip
    {
        private static readonly List<CharProps> s_Props = new List<CharProps>();
        public static string Text { get; private set; } = "";

        /// <summary>
        /// Only plain text reaches the system clipboard here, with cell and row end marks dropped,
        /// whereas Word also puts formatted copies of the content there.
        /// </summary>
        public static void Copy(Story story, int a, int b)
        {
            StringBuilder sb = new StringBuilder();
            lock (story.Sync)
            {
                s_Props.Clear();
                for (int i = a; i < b && i < story.Length; i++)
                {
                    CharProps cp = story.Props[i];
                    if (cp.CellEnd || cp.RowEnd) continue;
                    sb.Append(story.Text[i]);
                    s_Props.Add(new CharProps { Font = cp.Font.Clone(), Para = cp.Para == null ? null : cp.Para.Clone(), Shape = cp.Shape });
                }
            }
            Text = sb.ToString();
            SetSystemText(Text);
        }

        public static void PasteInto(RangeImpl r)
        {
            Story s = r.Story;
            lock (s.Sync)
            {
                int start = r.S, end = r.E;
                if (end > start && (s.Props[end - 1].CellEnd || s.Props[end - 1].RowEnd)) end--;
                TableModel table = start < s.Length ? s.Props[start].Table : null;
                s.DeleteLikeWord(start, end);
                List<CharProps> props = s_Props.Select(p => new CharProps { Font = p.Font.Clone(), Para = p.Para == null ? null : p.Para.Clone(), Shape = p.Shape, Table = table }).ToList();
                s.InsertProps(start, Text, props);
                r.S = start;
                r.E = start + Text.Length;
            }
        }

        /// <summary>
        /// Draws the plain text as a bitmap in a 10-point sans-serif font, whereas Word puts a
        /// picture of the content, with its own formatting, on the clipboard.
        /// </summary>
        public static void CopyAsPicture(string text)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                Size size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe))
                {
                    size = Size.Ceiling(g.MeasureString(text.Length == 0 ? " " : text, font));
                }
                Bitmap bmp = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawString(text, font, Brushes.Black, 0, 0);
                }
                System.Windows.Forms.Clipboard.SetImage(bmp);
            }
        }

        private static void SetSystemText(string text)
        {
            string plain = text.Replace("\r", "\r\n");
            if (plain.Length == 0) System.Windows.Forms.Clipboard.Clear();
            else System.Windows.Forms.Clipboard.SetText(plain);
        }
    }
}
