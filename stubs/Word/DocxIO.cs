/*
 * Stand-in for Microsoft Word (see Model.cs): reading and writing .docx through the served
 * DocumentFormat.OpenXml: paragraphs with their style and alignment, runs (bold, size, colour,
 * shading), page and section breaks, tables, fields, hyperlinks, bookmarks, comments, inline
 * pictures, equations (their text), the headers and footers of each section, and (read only) the
 * document's enforced protection and revision tracking.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using M = DocumentFormat.OpenXml.Math;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    public static class DocxIO
    {
        // ------------------------------------------------------------------ save

        public static void Save(DocumentImpl doc, string path)
        {
            lock (doc.App.Sync)
            {
                using (WordprocessingDocument pkg = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
                {
                    MainDocumentPart main = pkg.AddMainDocumentPart();
                    WriteStyles(main, doc);
                    Writer w = new Writer(doc, main, main);
                    W.Body body = new W.Body();
                    foreach (OpenXmlElement e in w.Blocks(doc.Main)) body.Append(e);
                    // Each text box goes into the last paragraph, as a VML text box anchored there.
                    W.Paragraph last = body.Elements<W.Paragraph>().LastOrDefault();
                    foreach (Story box in doc.TextBoxes)
                    {
                        if (last == null) body.Append(last = new W.Paragraph());
                        // Word keeps each text box anchored at its own place in the text, but this
                        // stub moves all of them into the document's last paragraph, so their
                        // positions are not kept across a save.
                        last.Append(new W.Run(new W.Picture(new DocumentFormat.OpenXml.Vml.Shape(new DocumentFormat.OpenXml.Vml.TextBox(new W.TextBoxContent(new Writer(doc, main, main).Blocks(box)))))));
                    }
                    body.Append(w.SectionProperties(doc.SectionCount() - 1));
                    // No settings part is written here, so the document protection and revision
                    // tracking that Load reads are not saved, whereas Word stores both in the
                    // document settings.
                    main.Document = new W.Document(body);
                    List<CommentImpl> comments = doc.CommentList();
                    if (comments.Count > 0)
                    {
                        WordprocessingCommentsPart part = main.AddNewPart<WordprocessingCommentsPart>();
                        W.Comments xc = new W.Comments();
                        foreach (CommentImpl c in comments)
                        {
                            W.Comment e = new W.Comment { Id = w.CommentId(c).ToString(), Author = c.Author, Initials = c.Initial, Date = c.Date };
                            foreach (OpenXmlElement b in new Writer(doc, main, part).Blocks(c.TextStory)) e.Append(b);
                            xc.Append(e);
                        }
                        part.Comments = xc;
                    }
                    List<NoteImpl> notes = w.Notes;
                    if (notes.Any(n => !n.IsEndnote))
                    {
                        FootnotesPart part = main.AddNewPart<FootnotesPart>();
                        part.Footnotes = new W.Footnotes(notes.Where(n => !n.IsEndnote).Select(n => new W.Footnote(new Writer(doc, main, part).Blocks(n.TextStory)) { Id = notes.IndexOf(n) + 1 }));
                    }
                    if (notes.Any(n => n.IsEndnote))
                    {
                        EndnotesPart part = main.AddNewPart<EndnotesPart>();
                        part.Endnotes = new W.Endnotes(notes.Where(n => n.IsEndnote).Select(n => new W.Endnote(new Writer(doc, main, part).Blocks(n.TextStory)) { Id = notes.IndexOf(n) + 1 }));
                    }
                    main.Document.Save();
                }
            }
        }

        private static void WriteStyles(MainDocumentPart main, DocumentImpl doc)
        {
            StyleDefinitionsPart part = main.AddNewPart<StyleDefinitionsPart>();
            W.Styles styles = new W.Styles();
            foreach (string name in doc.StyleNames)
            {
                // Every style is written as a paragraph style with no formatting of its own, based
                // on Normal. Word saves each style's type and full definition, so any style
                // formatting is lost here.
                W.Style s = new W.Style { Type = W.StyleValues.Paragraph, StyleId = StyleId(name) };
                s.Append(new W.StyleName { Val = name.StartsWith("Heading ") || name == "Caption" ? name.ToLowerInvariant() : name });
                if (name == "Normal") s.Default = true;
                else s.Append(new W.BasedOn { Val = "Normal" });
                styles.Append(s);
            }
            part.Styles = styles;
        }

        private static string StyleId(string name) { return name.Replace(" ", ""); }

        private class Writer
        {
            private readonly DocumentImpl m_Doc;
            private readonly MainDocumentPart m_Main;
            private readonly OpenXmlPart m_Part;
            private readonly Dictionary<object, int> m_Ids = new Dictionary<object, int>();

            public Writer(DocumentImpl doc, MainDocumentPart main, OpenXmlPart part) { m_Doc = doc; m_Main = main; m_Part = part; }

            public int CommentId(CommentImpl c) { return m_Doc.CommentList().IndexOf(c); }

            /// <summary>The footnotes and endnotes referenced so far, in order: a note's id is its place + 1.</summary>
            public readonly List<NoteImpl> Notes = new List<NoteImpl>();

            public List<OpenXmlElement> Blocks(Story s)
            {
                List<OpenXmlElement> r = new List<OpenXmlElement>();
                int i = 0, section = 0;
                while (i < s.Length)
                {
                    TableModel t = s.Props[i].Table;
                    if (t != null)
                    {
                        List<int> ends;
                        List<List<int[]>> rows = Model.TableRows(s, t, out ends);
                        // The table always gets single borders of the same size on every edge,
                        // whatever borders the table had. Word saves each table's own borders and
                        // cell formatting.
                        W.Table table = new W.Table(new W.TableProperties(new W.TableBorders(
                            new W.TopBorder { Val = W.BorderValues.Single, Size = 4 }, new W.LeftBorder { Val = W.BorderValues.Single, Size = 4 },
                            new W.BottomBorder { Val = W.BorderValues.Single, Size = 4 }, new W.RightBorder { Val = W.BorderValues.Single, Size = 4 },
                            new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4 }, new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4 })));
                        foreach (List<int[]> row in rows)
                        {
                            W.TableRow tr = new W.TableRow();
                            foreach (int[] cell in row)
                            {
                                W.TableCell tc = new W.TableCell();
                                int p = cell[0];
                                while (p < cell[1])
                                {
                                    int e = Model.ParaEnd(s, p);
                                    tc.Append(Paragraph(s, p, e, ref section));
                                    p = e;
                                }
                                tr.Append(tc);
                            }
                            table.Append(tr);
                        }
                        r.Add(table);
                        int ts, te;
                        Model.TableBounds(s, t, out ts, out te);
                        i = te;
                        continue;
                    }
                    int end = Model.ParaEnd(s, i);
                    r.Add(Paragraph(s, i, end, ref section));
                    i = end;
                }
                return r;
            }

            public W.SectionProperties SectionProperties(int section)
            {
                W.SectionProperties sp = new W.SectionProperties();
                foreach (bool header in new[] { true, false })
                {
                    // Only the primary header and footer of each section are written. Word also
                    // saves first-page and even-page headers and footers.
                    string key = (header ? "H" : "F") + section + ":" + (int)WdHeaderFooterIndex.wdHeaderFooterPrimary;
                    Story story;
                    if (!m_Doc.HeaderFooterStories.TryGetValue(key, out story) || story.Length <= 1) continue;
                    if (header)
                    {
                        HeaderPart part = m_Main.AddNewPart<HeaderPart>();
                        W.Header h = new W.Header();
                        foreach (OpenXmlElement e in new Writer(m_Doc, m_Main, part).Blocks(story)) h.Append(e);
                        part.Header = h;
                        sp.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = m_Main.GetIdOfPart(part) });
                    }
                    else
                    {
                        FooterPart part = m_Main.AddNewPart<FooterPart>();
                        W.Footer f = new W.Footer();
                        foreach (OpenXmlElement e in new Writer(m_Doc, m_Main, part).Blocks(story)) f.Append(e);
                        part.Footer = f;
                        sp.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = m_Main.GetIdOfPart(part) });
                    }
                }
                return sp;
            }

            private W.Paragraph Paragraph(Story s, int a, int b, ref int section)
            {
                W.Paragraph p = new W.Paragraph();
                char term = b > a ? s.Text[b - 1] : '\r';
                bool terminated = b > a && Model.EndsParagraph(s, b - 1);
                ParaFormat pf = terminated && s.Props[b - 1].Para != null ? s.Props[b - 1].Para : new ParaFormat();
                W.ParagraphProperties pp = new W.ParagraphProperties();
                // Of the paragraph formatting, only the style, a bottom border, tab stops, the
                // first-line indent, alignment and a section break are written. Word also saves
                // spacing, left and right indents, the other borders and more.
                if (pf.Style != "Normal") pp.Append(new W.ParagraphStyleId { Val = StyleId(pf.Style) });
                WdLineStyle bottom;
                if (pf.Borders.TryGetValue(WdBorderType.wdBorderBottom, out bottom) && bottom != WdLineStyle.wdLineStyleNone)
                {
                    pp.Append(new W.ParagraphBorders(new W.BottomBorder { Val = W.BorderValues.Single, Size = 4 }));
                }
                if (pf.Tabs.Count > 0)
                {
                    W.Tabs tabs = new W.Tabs();
                    foreach (TabStopModel t in pf.Tabs)
                    {
                        tabs.Append(new W.TabStop { Position = (int)(t.Position * 20), Val = t.Alignment == WdTabAlignment.wdAlignTabRight ? W.TabStopValues.Right : t.Alignment == WdTabAlignment.wdAlignTabCenter ? W.TabStopValues.Center : W.TabStopValues.Left });
                    }
                    pp.Append(tabs);
                }
                if (pf.FirstLineIndent != 0) pp.Append(new W.Indentation { FirstLine = ((int)(pf.FirstLineIndent * 20)).ToString() });
                if (pf.Alignment != WdParagraphAlignment.wdAlignParagraphLeft)
                {
                    W.JustificationValues jc = pf.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? W.JustificationValues.Center
                        : pf.Alignment == WdParagraphAlignment.wdAlignParagraphRight ? W.JustificationValues.Right : W.JustificationValues.Both;
                    pp.Append(new W.Justification { Val = jc });
                }
                bool sectionBreak = term == '\f' && s.Props[b - 1].SectionBreak;
                if (sectionBreak) pp.Append(SectionProperties(section++));
                if (pp.HasChildren) p.Append(pp);

                int contentEnd = terminated ? b - 1 : b;
                List<BookmarkImpl> marks = s.Anchors.OfType<BookmarkImpl>().ToList();
                List<CommentImpl> comments = s.Kind == StoryKind.Main ? m_Doc.CommentList() : new List<CommentImpl>();
                int i = a;
                while (i <= contentEnd)
                {
                    foreach (BookmarkImpl bm in marks.Where(x => x.S == i && (x.S < contentEnd || x.S == a)))
                    {
                        p.Append(new W.BookmarkStart { Id = Id(bm).ToString(), Name = bm.Name });
                    }
                    foreach (CommentImpl c in comments.Where(x => x.ScopeSpan.S == i && i < contentEnd)) p.Append(new W.CommentRangeStart { Id = CommentId(c).ToString() });
                    foreach (BookmarkImpl bm in marks.Where(x => x.E == i && x.S < x.E && x.S >= a)) p.Append(new W.BookmarkEnd { Id = Id(bm).ToString() });
                    foreach (BookmarkImpl bm in marks.Where(x => x.E == i && x.S == x.E && i == a)) p.Append(new W.BookmarkEnd { Id = Id(bm).ToString() });
                    foreach (CommentImpl c in comments.Where(x => x.ScopeSpan.E == i && x.ScopeSpan.S < i))
                    {
                        p.Append(new W.CommentRangeEnd { Id = CommentId(c).ToString() });
                        p.Append(new W.Run(new W.CommentReference { Id = CommentId(c).ToString() }));
                    }
                    if (i == contentEnd) break;
                    HyperlinkImpl h = s.Anchors.OfType<HyperlinkImpl>().FirstOrDefault(x => x.S <= i && i < x.E);
                    FieldImpl f = s.Anchors.OfType<FieldImpl>().FirstOrDefault(x => x.S <= i && i < x.E);
                    OMathImpl math = s.Anchors.OfType<OMathImpl>().FirstOrDefault(x => x.S <= i && i < x.E);
                    int stop = contentEnd;
                    foreach (Span sp in s.Anchors.Where(x => x is HyperlinkImpl || x is FieldImpl || x is BookmarkImpl || x is OMathImpl))
                    {
                        if (sp.S > i && sp.S < stop) stop = sp.S;
                        if (sp.E > i && sp.E < stop) stop = sp.E;
                    }
                    foreach (CommentImpl c in comments)
                    {
                        if (c.ScopeSpan.S > i && c.ScopeSpan.S < stop) stop = c.ScopeSpan.S;
                        if (c.ScopeSpan.E > i && c.ScopeSpan.E < stop) stop = c.ScopeSpan.E;
                    }
                    // An equation is saved as one math run holding its plain text, so any
                    // structure such as fractions or scripts is flattened. Word saves the
                    // equation's full structure.
                    List<OpenXmlElement> runs = math != null ? new List<OpenXmlElement> { new M.OfficeMath(new M.Run(new M.Text(s.Text.ToString(i, stop - i)))) } : Runs(s, i, stop);
                    OpenXmlElement container = null;
                    if (f != null)
                    {
                        W.SimpleField sf = new W.SimpleField { Instruction = f.CodeStory.Content };
                        foreach (OpenXmlElement r in runs) sf.Append(r);
                        container = sf;
                    }
                    if (h != null)
                    {
                        W.Hyperlink hl = new W.Hyperlink();
                        if (!string.IsNullOrEmpty(h.Address))
                        {
                            HyperlinkRelationship rel = m_Part.AddHyperlinkRelationship(new Uri(h.Address, UriKind.RelativeOrAbsolute), true);
                            hl.Id = rel.Id;
                        }
                        if (!string.IsNullOrEmpty(h.SubAddress)) hl.Anchor = h.SubAddress;
                        if (!string.IsNullOrEmpty(h.ScreenTip)) hl.Tooltip = h.ScreenTip;
                        if (container != null) hl.Append(container); else foreach (OpenXmlElement r in runs) hl.Append(r);
                        container = hl;
                    }
                    if (container != null) p.Append(container);
                    else foreach (OpenXmlElement r in runs) p.Append(r);
                    i = stop;
                }
                return p;
            }

            private int Id(object o)
            {
                int id;
                if (!m_Ids.TryGetValue(o, out id)) { id = m_Ids.Count + 1; m_Ids[o] = id; }
                return id;
            }

            private List<OpenXmlElement> Runs(Story s, int a, int b)
            {
                List<OpenXmlElement> r = new List<OpenXmlElement>();
                int i = a;
                while (i < b)
                {
                    CharFormat f = s.Props[i].Font;
                    int j = i;
                    StringBuilder text = new StringBuilder();
                    W.Run run = new W.Run(RunProperties(f));
                    while (j < b && Same(s.Props[j].Font, f))
                    {
                        char c = s.Text[j];
                        if (c == '\t' || c == '\v' || c == '\f' || c == '\u0001' || c == '\u0002')
                        {
                            if (text.Length > 0) { run.Append(new W.Text(text.ToString()) { Space = SpaceProcessingModeValues.Preserve }); text.Clear(); }
                            if (c == '\u0002' && s.Props[j].Note != null)
                            {
                                NoteImpl note = s.Props[j].Note;
                                Notes.Add(note);
                                if (note.IsEndnote) run.Append(new W.EndnoteReference { Id = Notes.Count });
                                else run.Append(new W.FootnoteReference { Id = Notes.Count });
                            }
                            if (c == '\u0001' && s.Props[j].Shape != null && s.Props[j].Shape.Picture != null) run.Append(Drawing(s.Props[j].Shape));
                            if (c == '\t') run.Append(new W.TabChar());
                            else if (c == '\v') run.Append(new W.Break());
                            else if (c == '\f') run.Append(new W.Break { Type = W.BreakValues.Page });
                        }
                        else text.Append(c);
                        j++;
                    }
                    if (text.Length > 0) run.Append(new W.Text(text.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                    r.Add(run);
                    i = j;
                }
                return r;
            }

            /// <summary>An inline picture in its plainest form: its size and the image part it shows.</summary>
            private W.Drawing Drawing(InlineShapeImpl shape)
            {
                string type = shape.Picture[0] == 0xFF ? "image/jpeg" : shape.Picture[0] == 'G' ? "image/gif" : shape.Picture[0] == 'B' ? "image/bmp" : "image/png";
                ImagePart part = m_Part.AddNewPart<ImagePart>(type, null);
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(shape.Picture)) part.FeedData(ms);
                long cx = (long)(shape.Width * 12700), cy = (long)(shape.Height * 12700);
                uint id = (uint)Id(shape);
                return new W.Drawing(new DW.Inline(
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.DocProperties { Id = id, Name = shape.FileName ?? "" },
                    new A.Graphic(new A.GraphicData(new Pic.Picture(
                        new Pic.NonVisualPictureProperties(new Pic.NonVisualDrawingProperties { Id = id, Name = shape.FileName ?? "" }, new Pic.NonVisualPictureDrawingProperties()),
                        new Pic.BlipFill(new A.Blip { Embed = m_Part.GetIdOfPart(part) }, new A.Stretch(new A.FillRectangle())),
                        new Pic.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle })))
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })));
            }

            private static bool Same(CharFormat x, CharFormat y)
            {
                return x.Bold == y.Bold && x.Italic == y.Italic && x.Size == y.Size && x.Color == y.Color && x.Shading == y.Shading
                    && x.Name == y.Name && x.Underline == y.Underline && x.UnderlineColor == y.UnderlineColor && x.StrikeThrough == y.StrikeThrough
                    && x.DoubleStrikeThrough == y.DoubleStrikeThrough && x.Highlight == y.Highlight;
            }

            private static W.RunProperties RunProperties(CharFormat f)
            {
                W.RunProperties rp = new W.RunProperties();
                // Run formatting is limited to the properties compared in Same. Word also saves
                // properties such as superscript, small caps and character spacing, which this
                // stub cannot write.
                if (f.Name != new CharFormat().Name) rp.Append(new W.RunFonts { Ascii = f.Name, HighAnsi = f.Name, EastAsia = f.Name });
                if (f.Bold != 0) rp.Append(new W.Bold());
                if (f.Italic != 0) rp.Append(new W.Italic());
                if (f.StrikeThrough != 0) rp.Append(new W.Strike());
                if (f.DoubleStrikeThrough != 0) rp.Append(new W.DoubleStrike());
                if (f.Color != WdColor.wdColorAutomatic) rp.Append(new W.Color { Val = Hex(f.Color) });
                if (Math.Abs(f.Size - 10.5f) > 0.01) rp.Append(new W.FontSize { Val = ((int)Math.Round(f.Size * 2)).ToString() });
                if (f.Highlight != WdColorIndex.wdAuto) rp.Append(new W.Highlight { Val = new W.HighlightColorValues(HighlightNames[(int)f.Highlight]) });
                if (f.Underline != WdUnderline.wdUnderlineNone)
                {
                    rp.Append(new W.Underline { Val = new W.UnderlineValues(UnderlineNames[f.Underline]), Color = f.UnderlineColor == WdColor.wdColorAutomatic ? null : Hex(f.UnderlineColor) });
                }
                if (f.Shading != WdColor.wdColorAutomatic) rp.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(f.Shading) });
                return rp;
            }

            /// <summary>w:highlight values by WdColorIndex.</summary>
            internal static readonly string[] HighlightNames = { "none", "black", "blue", "cyan", "green", "magenta", "red", "yellow", "white", "darkBlue", "darkCyan", "darkGreen", "darkMagenta", "darkRed", "darkYellow", "darkGray", "lightGray" };

            internal static readonly Dictionary<WdUnderline, string> UnderlineNames = new Dictionary<WdUnderline, string>
            {
                { WdUnderline.wdUnderlineSingle, "single" }, { WdUnderline.wdUnderlineWords, "words" }, { WdUnderline.wdUnderlineDouble, "double" },
                { WdUnderline.wdUnderlineDotted, "dotted" }, { WdUnderline.wdUnderlineThick, "thick" }, { WdUnderline.wdUnderlineDash, "dash" },
                { WdUnderline.wdUnderlineDotDash, "dotDash" }, { WdUnderline.wdUnderlineDotDotDash, "dotDotDash" }, { WdUnderline.wdUnderlineWavy, "wave" },
                { WdUnderline.wdUnderlineDottedHeavy, "dottedHeavy" }, { WdUnderline.wdUnderlineDashHeavy, "dashedHeavy" }, { WdUnderline.wdUnderlineDotDashHeavy, "dashDotHeavy" },
                { WdUnderline.wdUnderlineDotDotDashHeavy, "dashDotDotHeavy" }, { WdUnderline.wdUnderlineWavyHeavy, "wavyHeavy" }, { WdUnderline.wdUnderlineDashLong, "dashLong" },
                { WdUnderline.wdUnderlineWavyDouble, "wavyDouble" }, { WdUnderline.wdUnderlineDashLongHeavy, "dashLongHeavy" }
            };

            private static string Hex(WdColor c)
            {
                int v = (int)c;
                return string.Format("{0:X2}{1:X2}{2:X2}", v & 0xFF, (v >> 8) & 0xFF, (v >> 16) & 0xFF);
            }
        }

        // ------------------------------------------------------------------ load

        public static void Load(DocumentImpl doc, string path)
        {
            using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, false))
            {
                MainDocumentPart main = pkg.MainDocumentPart;
                Dictionary<string, string> styleNames = new Dictionary<string, string>();
                if (main.StyleDefinitionsPart != null && main.StyleDefinitionsPart.Styles != null)
                {
                    foreach (W.Style st in main.StyleDefinitionsPart.Styles.Elements<W.Style>())
                    {
                        if (st.StyleId != null && st.StyleName != null) styleNames[st.StyleId.Value] = NormalName(st.StyleName.Val.Value);
                    }
                }
                lock (doc.App.Sync)
                {
                    doc.Main.Delete(0, doc.Main.Length);
                    W.Settings settings = main.DocumentSettingsPart == null ? null : main.DocumentSettingsPart.Settings;
                    W.DocumentProtection protection = settings == null ? null : settings.GetFirstChild<W.DocumentProtection>();
                    if (protection != null && protection.Enforcement != null && protection.Enforcement.Value && protection.Edit != null)
                    {
                        W.DocumentProtectionValues edit = protection.Edit.Value;
                        doc.ProtectionType = edit == W.DocumentProtectionValues.ReadOnly ? WdProtectionType.wdAllowOnlyReading : edit == W.DocumentProtectionValues.Comments ? WdProtectionType.wdAllowOnlyComments
                            : edit == W.DocumentProtectionValues.TrackedChanges ? WdProtectionType.wdAllowOnlyRevisions : edit == W.DocumentProtectionValues.Forms ? WdProtectionType.wdAllowOnlyFormFields : WdProtectionType.wdNoProtection;
                    }
                    W.TrackRevisions track = settings == null ? null : settings.GetFirstChild<W.TrackRevisions>();
                    doc.TrackRevisions = track != null && (track.Val == null || track.Val.Value);
                    Reader r = new Reader(doc, main, main, styleNames);
                    W.Body body = main.Document.Body;
                    r.Blocks(doc.Main, body.Elements());
                    if (doc.Main.Length == 0 || doc.Main.Text[doc.Main.Length - 1] != '\r')
                    {
                        doc.Main.Insert(doc.Main.Length, "\r", new CharProps { Para = new ParaFormat() });
                        doc.Main.Props[doc.Main.Length - 1].Para = new ParaFormat();
                    }
                    int section = 0;
                    foreach (W.SectionProperties sp in body.Descendants<W.SectionProperties>())
                    {
                        r.HeadersFooters(sp, section++);
                    }
                    if (main.WordprocessingCommentsPart != null && main.WordprocessingCommentsPart.Comments != null)
                    {
                        foreach (W.Comment c in main.WordprocessingCommentsPart.Comments.Elements<W.Comment>())
                        {
                            int[] scope;
                            // A comment whose range was not read from the body is skipped here and
                            // never added. Word keeps every comment in the file, including a
                            // comment that has only a reference mark.
                            if (!r.CommentScopes.TryGetValue(c.Id.Value, out scope)) continue;
                            CommentImpl ci = doc.AddComment(scope[0], scope[1], "", c.Author == null ? "" : c.Author.Value, c.Initials == null ? "" : c.Initials.Value);
                            if (c.Date != null) ci.Date = c.Date.Value;
                            ci.TextStory.Delete(0, ci.TextStory.Length);
                            new Reader(doc, main, main.WordprocessingCommentsPart, styleNames).Blocks(ci.TextStory, c.Elements());
                            if (ci.TextStory.Length == 0) ci.TextStory.Insert(0, "\r", new CharProps());
                        }
                    }
                }
            }
        }

        private static string NormalName(string name)
        {
            if (name.StartsWith("heading ", StringComparison.OrdinalIgnoreCase)) return "Heading " + name.Substring(8);
            if (name.Equals("caption", StringComparison.OrdinalIgnoreCase)) return "Caption";
            return name;
        }

        private class Reader
        {
            private readonly DocumentImpl m_Doc;
            private readonly MainDocumentPart m_Main;
            private readonly OpenXmlPart m_Part;
            private readonly Dictionary<string, string> m_Styles;
            private readonly Dictionary<string, int> m_BookmarkStarts = new Dictionary<string, int>();
            private readonly Dictionary<string, string> m_BookmarkNames = new Dictionary<string, string>();
            private readonly Dictionary<string, int> m_CommentStarts = new Dictionary<string, int>();
            public readonly Dictionary<string, int[]> CommentScopes = new Dictionary<string, int[]>();
            private Story m_Story;
            private TableModel m_Table;
            private string m_FieldCode;
            private int m_FieldStart = -1;
            private bool m_InFieldCode;

            public Reader(DocumentImpl doc, MainDocumentPart main, OpenXmlPart part, Dictionary<string, string> styles)
            {
                m_Doc = doc; m_Main = main; m_Part = part; m_Styles = styles;
            }

            private int Pos { get { return m_Story.Length; } }

            private void Append(string text, CharFormat font)
            {
                if (text.Length == 0) return;
                List<CharProps> props = text.Select(c => new CharProps { Font = font.Clone(), Table = m_Table }).ToList();
                m_Story.InsertProps(Pos, text, props);
            }

            private void Terminate(char c, ParaFormat para, bool cellEnd = false, bool rowEnd = false, bool section = false)
            {
                m_Story.InsertProps(Pos, c.ToString(), new List<CharProps> { new CharProps { Para = para.Clone(), Table = m_Table, CellEnd = cellEnd, RowEnd = rowEnd, SectionBreak = section } });
            }

            public void Blocks(Story story, IEnumerable<OpenXmlElement> elements)
            {
                m_Story = story;
                foreach (OpenXmlElement e in elements)
                {
                    if (e is W.Paragraph) Paragraph((W.Paragraph)e, false);
                    else if (e is W.Table) Table((W.Table)e);
                    else if (e is W.SdtBlock) Blocks(story, e.Descendants<W.SdtContentBlock>().SelectMany(x => x.Elements()));
                }
            }

            private void Table(W.Table t)
            {
                TableModel saved = m_Table;
                m_Table = new TableModel();
                foreach (W.TableRow tr in t.Elements<W.TableRow>())
                {
                    foreach (W.TableCell tc in tr.Elements<W.TableCell>())
                    {
                        List<W.Paragraph> paras = tc.Elements<W.Paragraph>().ToList();
                        if (paras.Count == 0) Terminate('\a', new ParaFormat(), true);
                        for (int i = 0; i < paras.Count; i++) Paragraph(paras[i], i == paras.Count - 1);
                    }
                    Terminate('\a', new ParaFormat(), false, true);
                }
                m_Table = saved;
            }

            private void Paragraph(W.Paragraph p, bool lastInCell)
            {
                // Load reads only the paragraph style, alignment, a bottom border, the first-line
                // indent, tab stops and whether a section ends here. Word also reads spacing,
                // hanging and side indents, the other borders and more.
                ParaFormat pf = new ParaFormat();
                W.ParagraphProperties pp = p.ParagraphProperties;
                bool section = false;
                if (pp != null)
                {
                    if (pp.ParagraphStyleId != null)
                    {
                        string id = pp.ParagraphStyleId.Val.Value, name;
                        if (!m_Styles.TryGetValue(id, out name)) name = id.StartsWith("Heading") && id.Length > 7 ? "Heading " + id.Substring(7) : id;
                        pf.Style = name;
                        m_Doc.StyleNamed(name);
                    }
                    if (pp.Justification != null)
                    {
                        W.JustificationValues jc = pp.Justification.Val.Value;
                        pf.Alignment = jc == W.JustificationValues.Center ? WdParagraphAlignment.wdAlignParagraphCenter
                            : jc == W.JustificationValues.Right || jc == W.JustificationValues.End ? WdParagraphAlignment.wdAlignParagraphRight
                            : jc == W.JustificationValues.Both ? WdParagraphAlignment.wdAlignParagraphJustify : WdParagraphAlignment.wdAlignParagraphLeft;
                    }
                    if (pp.ParagraphBorders != null && pp.ParagraphBorders.BottomBorder != null) pf.Borders[WdBorderType.wdBorderBottom] = WdLineStyle.wdLineStyleSingle;
                    if (pp.Indentation != null && pp.Indentation.FirstLine != null) pf.FirstLineIndent = float.Parse(pp.Indentation.FirstLine.Value, CultureInfo.InvariantCulture) / 20f;
                    if (pp.Tabs != null)
                    {
                        foreach (W.TabStop t in pp.Tabs.Elements<W.TabStop>())
                        {
                            WdTabAlignment al = t.Val.Value == W.TabStopValues.Right ? WdTabAlignment.wdAlignTabRight : t.Val.Value == W.TabStopValues.Center ? WdTabAlignment.wdAlignTabCenter : WdTabAlignment.wdAlignTabLeft;
                            pf.Tabs.Add(new TabStopModel { Position = t.Position.Value / 20f, Alignment = al });
                        }
                    }
                    section = pp.SectionProperties != null;
                }
                Inline(p.Elements(), pf);
                if (lastInCell) Terminate('\a', pf, true);
                else if (section) Terminate('\f', pf, false, false, true);
                else Terminate('\r', pf);
            }

            private void Inline(IEnumerable<OpenXmlElement> elements, ParaFormat pf)
            {
                // Inserted tracked text is read as ordinary text, and deleted tracked text is not
                // read at all, so tracked changes are lost on load. Word keeps them as revisions.
                foreach (OpenXmlElement e in elements)
                {
                    if (e is W.Run) Run((W.Run)e, pf);
                    else if (e is W.Hyperlink)
                    {
                        W.Hyperlink h = (W.Hyperlink)e;
                        int start = Pos;
                        Inline(h.Elements(), pf);
                        HyperlinkImpl hl = new HyperlinkImpl { Address = "", SubAddress = h.Anchor == null ? "" : h.Anchor.Value, ScreenTip = h.Tooltip == null ? "" : h.Tooltip.Value, S = start, E = Pos };
                        if (h.Id != null)
                        {
                            HyperlinkRelationship rel = m_Part.HyperlinkRelationships.FirstOrDefault(x => x.Id == h.Id.Value);
                            if (rel != null) hl.Address = rel.Uri.OriginalString;
                        }
                        m_Story.Anchor(hl);
                    }
                    else if (e is W.SimpleField)
                    {
                        W.SimpleField f = (W.SimpleField)e;
                        int start = Pos;
                        Inline(f.Elements(), pf);
                        AnchorField(f.Instruction.Value, start);
                    }
                    else if (e is W.BookmarkStart)
                    {
                        W.BookmarkStart b = (W.BookmarkStart)e;
                        m_BookmarkStarts[b.Id.Value] = Pos;
                        m_BookmarkNames[b.Id.Value] = b.Name.Value;
                    }
                    else if (e is W.BookmarkEnd)
                    {
                        W.BookmarkEnd b = (W.BookmarkEnd)e;
                        int start;
                        if (m_BookmarkStarts.TryGetValue(b.Id.Value, out start) && m_BookmarkNames[b.Id.Value] != "_GoBack")
                        {
                            BookmarkImpl bm = new BookmarkImpl { Name = m_BookmarkNames[b.Id.Value], S = start, E = Pos };
                            m_Story.Anchor(bm);
                        }
                    }
                    else if (e is W.CommentRangeStart) m_CommentStarts[((W.CommentRangeStart)e).Id.Value] = Pos;
                    else if (e is W.CommentRangeEnd)
                    {
                        string id = ((W.CommentRangeEnd)e).Id.Value;
                        int start;
                        if (m_CommentStarts.TryGetValue(id, out start)) CommentScopes[id] = new[] { start, Pos };
                    }
                    else if (e is W.SdtRun) Inline(e.Descendants<W.SdtContentRun>().SelectMany(x => x.Elements()), pf);
                    else if (e is M.Paragraph) Inline(e.Elements(), pf);
                    else if (e is M.OfficeMath)
                    {
                        int start = Pos;
                        Append(string.Concat(e.Descendants<M.Text>().Select(t => t.Text)), new CharFormat());
                        m_Story.Anchor(new OMathImpl { S = start, E = Pos });
                    }
                    else if (e is W.InsertedRun) Inline(e.Elements(), pf);
                }
            }

            private void AnchorField(string code, int start)
            {
                FieldImpl f = new FieldImpl();
                f.CodeStory = new Story(m_Doc, StoryKind.FieldCode, false);
                f.CodeStory.Insert(0, code, new CharProps());
                f.S = start;
                f.E = Pos;
                m_Story.Anchor(f);
            }

            private void Run(W.Run run, ParaFormat pf)
            {
                // Only bold, italic, colour, size, shading, the ASCII font name, strike-throughs,
                // highlight and underline are read from a run. Word reads the other font
                // properties as well.
                CharFormat font = new CharFormat();
                W.RunProperties rp = run.RunProperties;
                if (rp != null)
                {
                    if (rp.Bold != null && (rp.Bold.Val == null || rp.Bold.Val.Value)) font.Bold = -1;
                    if (rp.Italic != null && (rp.Italic.Val == null || rp.Italic.Val.Value)) font.Italic = -1;
                    if (rp.Color != null && rp.Color.Val != null && rp.Color.Val.Value != "auto") font.Color = Color(rp.Color.Val.Value);
                    if (rp.FontSize != null) font.Size = int.Parse(rp.FontSize.Val.Value) / 2f;
                    if (rp.Shading != null && rp.Shading.Fill != null && rp.Shading.Fill.Value != "auto") font.Shading = Color(rp.Shading.Fill.Value);
                    if (rp.RunFonts != null && rp.RunFonts.Ascii != null) font.Name = rp.RunFonts.Ascii.Value;
                    if (rp.Strike != null && (rp.Strike.Val == null || rp.Strike.Val.Value)) font.StrikeThrough = -1;
                    if (rp.DoubleStrike != null && (rp.DoubleStrike.Val == null || rp.DoubleStrike.Val.Value)) font.DoubleStrikeThrough = -1;
                    if (rp.Highlight != null) font.Highlight = (WdColorIndex)Math.Max(0, Array.IndexOf(Writer.HighlightNames, rp.Highlight.Val.InnerText));
                    if (rp.Underline != null && rp.Underline.Val != null)
                    {
                        font.Underline = Writer.UnderlineNames.FirstOrDefault(u => u.Value == rp.Underline.Val.InnerText).Key;
                        if (rp.Underline.Color != null) font.UnderlineColor = Color(rp.Underline.Color.Value);
                    }
                }
                foreach (OpenXmlElement e in run.Elements())
                {
                    if (e is W.FieldChar)
                    {
                        W.FieldCharValues t = ((W.FieldChar)e).FieldCharType.Value;
                        if (t == W.FieldCharValues.Begin) { m_FieldCode = ""; m_InFieldCode = true; m_FieldStart = Pos; }
                        else if (t == W.FieldCharValues.Separate) { m_InFieldCode = false; m_FieldStart = Pos; }
                        else if (t == W.FieldCharValues.End && m_FieldCode != null)
                        {
                            AnchorField(m_FieldCode, m_FieldStart);
                            m_FieldCode = null;
                            m_InFieldCode = false;
                        }
                    }
                    else if (e is W.FieldCode) m_FieldCode += ((W.FieldCode)e).Text;
                    else if (m_InFieldCode) continue;
                    else if (e is W.Text) Append(((W.Text)e).Text, font);
                    else if (e is W.TabChar) Append("\t", font);
                    else if (e is W.FootnoteReference || e is W.EndnoteReference)
                    {
                        bool endnote = e is W.EndnoteReference;
                        long id = endnote ? ((W.EndnoteReference)e).Id.Value : ((W.FootnoteReference)e).Id.Value;
                        OpenXmlElement source = endnote
                            ? (OpenXmlElement)m_Main.EndnotesPart.Endnotes.Elements<W.Endnote>().First(n => n.Id.Value == id)
                            : m_Main.FootnotesPart.Footnotes.Elements<W.Footnote>().First(n => n.Id.Value == id);
                        NoteImpl note = m_Doc.AddNote(Pos, "", endnote);
                        note.TextStory.Delete(0, note.TextStory.Length);
                        new Reader(m_Doc, m_Main, endnote ? (OpenXmlPart)m_Main.EndnotesPart : m_Main.FootnotesPart, m_Styles).Blocks(note.TextStory, source.Elements());
                    }
                    else if (e is W.Picture && e.Descendants<W.TextBoxContent>().Any())
                    {
                        Story box = m_Doc.AddTextBox("");
                        box.Delete(0, box.Length);
                        new Reader(m_Doc, m_Main, m_Part, m_Styles).Blocks(box, e.Descendants<W.TextBoxContent>().First().Elements());
                    }
                    else if (e is W.Drawing && e.GetFirstChild<DW.Inline>() != null)
                    {
                        DW.Extent size = e.GetFirstChild<DW.Inline>().Extent;
                        A.Blip blip = e.Descendants<A.Blip>().FirstOrDefault();
                        // Word also loads image types other than those listed below, such as
                        // metafiles and linked images. This stub skips them.
                        ImagePart part = blip == null || blip.Embed == null ? null : m_Part.GetPartById(blip.Embed.Value) as ImagePart;
                        // Embedded bitmaps only (those the stand-in measures); others are left out.
                        if (part == null || !new[] { "image/png", "image/jpeg", "image/gif", "image/bmp" }.Contains(part.ContentType)) continue;
                        using (System.IO.Stream data = part.GetStream())
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            data.CopyTo(ms);
                            InlineShapeImpl shape = InlineShapeImpl.FromPicture(ms.ToArray(), System.IO.Path.GetFileName(part.Uri.OriginalString));
                            shape.LockAspectRatio = MsoTriState.msoFalse;
                            shape.Width = size.Cx.Value / 12700f;
                            shape.Height = size.Cy.Value / 12700f;
                            shape.LockAspectRatio = MsoTriState.msoTrue;
                            shape.StoryRef = m_Story;
                            m_Story.InsertProps(Pos, "\u0001", new List<CharProps> { new CharProps { Font = font.Clone(), Table = m_Table, Shape = shape } });
                        }
                    }
                    else if (e is W.Break)
                    {
                        W.Break br = (W.Break)e;
                        Append(br.Type != null && br.Type.Value == W.BreakValues.Page ? "\f" : "\v", font);
                    }
                }
            }

            private static WdColor Color(string hex)
            {
                int rgb = int.Parse(hex, NumberStyles.HexNumber);
                return (WdColor)(((rgb & 0xFF) << 16) | (rgb & 0xFF00) | ((rgb >> 16) & 0xFF));
            }

            public void HeadersFooters(W.SectionProperties sp, int section)
            {
                foreach (W.HeaderReference hr in sp.Elements<W.HeaderReference>())
                {
                    // Only default headers and footers are read. Word also loads first-page and
                    // even-page headers and footers.
                    if (hr.Type != null && hr.Type.Value != W.HeaderFooterValues.Default) continue;
                    HeaderPart part = (HeaderPart)m_Main.GetPartById(hr.Id.Value);
                    Story s = m_Doc.HeaderFooterStory(section, true, WdHeaderFooterIndex.wdHeaderFooterPrimary);
                    s.Delete(0, s.Length);
                    new Reader(m_Doc, m_Main, part, m_Styles).Blocks(s, part.Header.Elements());
                }
                foreach (W.FooterReference fr in sp.Elements<W.FooterReference>())
                {
                    if (fr.Type != null && fr.Type.Value != W.HeaderFooterValues.Default) continue;
                    FooterPart part = (FooterPart)m_Main.GetPartById(fr.Id.Value);
                    Story s = m_Doc.HeaderFooterStory(section, false, WdHeaderFooterIndex.wdHeaderFooterPrimary);
                    s.Delete(0, s.Length);
                    new Reader(m_Doc, m_Main, part, m_Styles).Blocks(s, part.Footer.Elements());
                }
            }
        }
    }
}
