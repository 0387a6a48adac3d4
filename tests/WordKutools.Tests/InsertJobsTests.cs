using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    /// <summary>Pictures into a table, file information in headers and footers, hyperlinks to the clipboard.</summary>
    public class InsertJobsTests
    {
        [Fact]
        public void PicInsertTable_PutsEachPictureAboveItsName_TwoPerRow()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("title", "");
                string dir = Files.NewFolder();
                Files.Picture(Path.Combine(dir, "a.png"), 40, 20);
                Files.Picture(Path.Combine(dir, "b.png"), 20, 20);
                Files.Picture(Path.Combine(dir, "c.png"), 10, 30);
                File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a picture");
                // Paragraph 2 is the empty one, so collapsing the selection puts the caret on a
                // blank line outside any table; the second run below shows that a caret inside a
                // table is refused.
                doc.Paragraphs[2].Range.Select();
                word.App.Selection.Collapse();

                // Handlers answer windows in order: the folder browser gets dir, then the InputBox
                // gets 2 as the column count.
                Ui.Run(() => word.Click("btnPicInsertTable"), Ui.Folder(dir), Ui.Input("2"));

                Table t = doc.Tables[1];
                // Three pictures in two columns make two picture rows, each followed by a row of
                // names, which gives 4 rows.
                Assert.Equal(4, t.Rows.Count);
                Assert.Equal(2, t.Columns.Count);
                // The names sit below their pictures in rows 2 and 4. End-of-cell marks are
                // trimmed and the names sorted, so only which names appear is checked, not their
                // order, and notes.txt must not be among them.
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, new[] { t.Cell(2, 1), t.Cell(2, 2), t.Cell(4, 1) }.Select(c => c.Range.Text.TrimEnd('\r', '\a')).OrderBy(n => n));
                // With an odd picture count, the last cell holds only its end-of-cell mark.
                Assert.Equal("\r\a", t.Cell(4, 2).Range.Text);
                Assert.Equal(3, doc.InlineShapes.Count);
                // 595.3 minus two 90s is 415.3, cast to 415, and integer division by 2 gives 207.
                // That is the width every picture is expected to take, compared to one decimal
                // place.
                float column = (int)(595.3f - 90 - 90) / 2;
                Assert.All(doc.InlineShapes.Cast<InlineShape>(), s => Assert.Equal(column, s.Width, 1));
                Assert.Equal(1, t.Cell(3, 1).Range.InlineShapes.Count);

                // A second run with the caret inside the table must end at a message, with no
                // folder prompt.
                doc.Tables[1].Cell(1, 1).Select();
                Ui.Run(() => word.Click("btnPicInsertTable"), Ui.Answer(contains: "光标置于表格外"));
            }
        }

        [Fact]
        public void PicInsertTable_WithoutPicturesOrColumns_SaysSoAndLeavesNoTable()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("only text");
                string dir = Files.NewFolder();
                File.WriteAllText(Path.Combine(dir, "notes.txt"), "text");
                // The folder holds only a text file, so after the folder and column answers the
                // job reports it and the document text stays as it was.
                Ui.Run(() => word.Click("btnPicInsertTable"), Ui.Folder(dir), Ui.Input("3"), Ui.Answer(contains: "没有图片"));
                Assert.Equal(0, doc.Tables.Count);
                Assert.Equal("only text\r", doc.Content.Text);

                // No columns: refused, and the screen updates again.
                Ui.Run(() => word.Click("btnPicInsertTable"), Ui.Folder(dir), Ui.Input("0"), Ui.Answer(contains: "请输入正确的数字"));
                Assert.True(word.App.ScreenUpdating);
                Assert.Equal(0, doc.Tables.Count);
            }
        }

        /// <summary>
        /// Builds a handler for the insert dialog: path picks full path over file name, header
        /// picks header over footer, and align is the combo index. Ui.Dialog then clicks btnOK.
        /// </summary>
        private static Action<Form> InsertInfo(bool path, bool header, int align)
        {
            return Ui.Dialog(f =>
            {
                Ui.Find<RadioButton>(f, path ? "rbFilePath" : "rbFileName").Checked = true;
                Ui.Find<RadioButton>(f, header ? "rbHeader" : "rbFooter").Checked = true;
                Ui.Find<ComboBox>(f, "cbbAlign").SelectedIndex = align;
            });
        }

        [Fact]
        public void InsertHeaderOrFoot_PutsAFileNameFieldInTheHeaderOrFooter()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.SavedDocument("report.docx", "body");
                // Two runs write to separate stories: the file name into the header with index 2,
                // then the full path into the footer with index 1. The asserts below show index 2
                // ending centered and index 1 right-aligned.
                Ui.Run(() => word.Click("btnInsertHeaderOrFoot"), InsertInfo(false, true, 2));
                Ui.Run(() => word.Click("btnInsertHeaderOrFoot"), InsertInfo(true, false, 1));

                Range header = doc.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                Range footer = doc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                Assert.Equal("report.docx\r", header.Text);
                Assert.Equal(doc.FullName + "\r", footer.Text);
                Assert.Equal(WdFieldType.wdFieldFileName, header.Fields.Cast<Field>().Single().Type);
                // The footer field carries the \p switch, which makes a file name field show the
                // full path.
                Assert.Contains("\\p", footer.Fields.Cast<Field>().Single().Code.Text);
                Assert.Equal(WdParagraphAlignment.wdAlignParagraphCenter, header.Paragraphs[1].Alignment);
                Assert.Equal(WdParagraphAlignment.wdAlignParagraphRight, footer.Paragraphs[1].Alignment);
                // The footer paragraphs also get a single bottom border.
                Assert.Equal(WdLineStyle.wdLineStyleSingle, footer.ParagraphFormat.Borders[WdBorderType.wdBorderBottom].LineStyle);
                Assert.Equal("body\r", doc.Content.Text);
                // Afterwards the selection must be back in the main story, not left in the header
                // or footer.
                Assert.Same(doc.Main, ((SelectionImpl)word.App.Selection).Story);
            }
        }

        [Fact]
        public void InsertHeaderOrFoot_FullPathOfANeverSavedDocument_AsksToSaveIt()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("body");
                Form dialog = null;
                Action<Form> fill = InsertInfo(true, true, 0);
                // The message box about saving is answered, then the dialog, still open after the
                // refusal, is closed later through the reference the first handler captured.
                Ui.Run(() => word.Click("btnInsertHeaderOrFoot"), f => { dialog = f; fill(f); }, m => { Ui.Answer(contains: "保存")(m); Ui.Later(dialog.Close); });
                // The header still holds only its paragraph mark.
                Assert.Equal("\r", doc.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text);
            }
        }

        private static string[] ClipboardLines()
        {
            // Splits on CRLF and drops empty entries, so a trailing line break adds no element.
            return Clipboard.GetText().Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void HyperlinkToCpb_CopiesTheLinksTextsOrAddresses_OnePerLine()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("see site, then page, and top.");
                object missing = System.Type.Missing;
                string[] texts = { "site", "page", "top" };
                // The three links cover address only, address with a subaddress, and an empty
                // address with only a subaddress.
                object[] addresses = { "http://a.example/", "http://b.example/p.htm", "" };
                object[] subs = { missing, "part", "_top" };
                for (int i = 0; i < 3; i++)
                {
                    int at = doc.Content.Text.IndexOf(texts[i]);
                    object address = addresses[i], sub = subs[i];
                    // Range(at, at + length) spans exactly the link text found in the content.
                    doc.Hyperlinks.Add(((Document)doc).Range(at, at + texts[i].Length), ref address, ref sub, ref missing, ref missing, ref missing);
                }
                string before = doc.Content.Text;

                Ui.Run(() => word.Click("btnHyperlinkToCpb"), Ui.Dialog(f => Ui.Find<RadioButton>(f, "rbHyplink").Checked = true));
                Assert.Equal(texts, ClipboardLines());

                Ui.Run(() => word.Click("btnHyperlinkToCpb"), Ui.Dialog(f => Ui.Find<RadioButton>(f, "rbHypAddress").Checked = true));
                // In address mode a subaddress follows a '#', and an empty address leaves only
                // '#_top'.
                Assert.Equal(new[] { "http://a.example/", "http://b.example/p.htm#part", "#_top" }, ClipboardLines());

                // Copying must not open another document, change the text or remove any link.
                Assert.Same(doc, word.App.ActiveDocument);
                Assert.Equal(1, word.App.Documents.Count);
                Assert.Equal(before, doc.Content.Text);
                Assert.Equal(3, doc.Hyperlinks.Count);
            }
        }

        [Fact]
        public void HyperlinkToCpb_WithoutLinks_SaysSo()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("plain");
                // Only a message box is expected; any other window would fail Ui.Run.
                Ui.Run(() => word.Click("btnHyperlinkToCpb"), Ui.Answer(contains: "没有超链接"));
            }
        }
    }
}
