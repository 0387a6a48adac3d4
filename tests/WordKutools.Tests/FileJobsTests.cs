using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    /// <summary>Split document, batch convert, document groups.</summary>
    public class FileJobsTests
    {
        /// <summary>Five pages (page breaks in their own paragraphs), a section break after "three", two headings.</summary>
        private static DocumentImpl SplitSource(StandInWord word)
        {
            DocumentImpl doc = word.SavedDocument("source.docx", "H1a", "one", "\f", "two", "\f", "H1b", "three", "four", "\f", "five");
            // Five characters past the start of "three" is the paragraph mark that ends it.
            int at = doc.Content.Text.IndexOf("three") + 5;
            // Swapping that mark for a section break is why the expected text further down has
            // "three\ffour" with no "\r" between them.
            doc.Main.Delete(at, at + 1);
            doc.InsertBreak(at, true);
            doc.SetStyle(0, "Heading 1");
            doc.SetStyle(doc.Content.Text.IndexOf("H1b"), "Heading 1");
            // Saving matters because the split command refuses a document that is not saved, as
            // the second test checks.
            doc.Save();
            return doc;
        }

        /// <summary>
        /// Reads prefix1 to prefix{count} in numeric order, so the array lines up with the preview
        /// rows.
        /// </summary>
        private static string[] Pieces(StandInWord word, string dir, string prefix, int count)
        {
            return Enumerable.Range(1, count).Select(i => OpenText(word, Path.Combine(dir, prefix + i + ".docx"))).ToArray();
        }

        /// <summary>
        /// The mode is the split-type combo index. Pages is used only by mode 5 and multiple only
        /// by mode 4. The result holds the output folder at index 0 and then the previewed names.
        /// </summary>
        private static string[] Split(StandInWord word, int mode, string pages, int multiple, Action<Form> progress = null)
        {
            string dir = Files.NewFolder();
            string[] preview = null;
            Action<Form> options = f =>
            {
                Ui.Find<ComboBox>(f, "cbbSplitType").SelectedIndex = mode;
                Ui.Find<TextBox>(f, "tbSavePath").Text = dir;
                if (mode == 4) Ui.Find<NumericUpDown>(f, "upMultiple").Value = multiple;
                if (mode == 5) Ui.Find<TextBox>(f, "txtBoxPages").Text = pages;
                // The preview is read after every option is set, so it reflects the chosen mode.
                preview = Ui.Find<ListBox>(f, "listBoxShow").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Ui.Find<Button>(f, "btnOK").PerformClick();
            };
            // When a progress handler is given, it acts on the progress window that opens after
            // OK.
            Ui.Run(() => word.Click("btnSplitDocument"), progress == null ? new[] { options } : new[] { options, Ui.Progress(progress) });
            // Without a cancel, each previewed row must yield exactly one file. With a cancel,
            // fewer files can exist, so the count is not compared.
            if (progress == null) Assert.Equal(preview.Length, Directory.GetFiles(dir).Length);
            return new[] { dir }.Concat(preview).ToArray();
        }

        [Fact]
        public void SplitDocument_WritesEachPieceOfEachMode_AsPreviewed()
        {
            using (StandInWord word = new StandInWord())
            {
                SplitSource(word);
                // Mode 0 cuts before each Heading 1 paragraph, which gives two pieces.
                string[] r = Split(word, 0, null, 0);
                Assert.Equal(new[] { "Header_1", "Header_2" }, r.Skip(1));
                Assert.Equal(new[] { "H1a\rone\r\f\rtwo\r\f", "H1b\rthree\ffour\r\f\rfive" }, Pieces(word, r[0], "Header_", 2));

                r = Split(word, 1, null, 0);
                // Mode 1 cuts at the three page-break paragraphs, which gives four pieces. The
                // section break stays inside the third piece.
                Assert.Equal(new[] { "H1a\rone", "two", "H1b\rthree\ffour", "five" }, Pieces(word, r[0], "Pagebreak_", r.Length - 1));

                r = Split(word, 2, null, 0);
                // Mode 2 cuts only at the section break.
                Assert.Equal(new[] { "H1a\rone\r\f\rtwo\r\f\rH1b\rthree", "four\r\f\rfive" }, Pieces(word, r[0], "Section_", r.Length - 1));

                r = Split(word, 3, null, 0);
                // Mode 3 gives one file per page. The section break also starts a page, so "three"
                // and "four" land in separate pieces.
                Assert.Equal(new[] { "H1a\rone", "two", "H1b\rthree", "four", "five" }, Pieces(word, r[0], "Page_", r.Length - 1));

                r = Split(word, 4, null, 2);
                // Mode 4 with 2 pages per file gives 1-2, 3-4 and a short last chunk, 5-5.
                Assert.Equal(new[] { "Page_1-2", "Page_3-4", "Page_5-5" }, r.Skip(1));
                Assert.Equal(new[] { "H1a\rone\r\f\rtwo", "H1b\rthree\ffour", "five" }, r.Skip(1).Select(n => OpenText(word, Path.Combine(r[0], n + ".docx"))));

                r = Split(word, 5, "1,3-4", 0);
                Assert.Equal(new[] { "Page_1", "Page_3-4" }, r.Skip(1));
                Assert.Equal("H1a\rone", OpenText(word, Path.Combine(r[0], "Page_1.docx")));
                Assert.Equal("H1b\rthree\ffour", OpenText(word, Path.Combine(r[0], "Page_3-4.docx")));

                // A chunk or a range that reaches the last page holds it; an empty token makes no row.
                r = Split(word, 4, null, 5);
                Assert.Equal("H1a\rone\r\f\rtwo\r\f\rH1b\rthree\ffour\r\f\rfive", OpenText(word, Path.Combine(r[0], "Page_1-5.docx")));
                r = Split(word, 5, "1,,4-5", 0);
                Assert.Equal(new[] { "Page_1", "Page_4-5" }, r.Skip(1));
                Assert.Equal("four\r\f\rfive", OpenText(word, Path.Combine(r[0], "Page_4-5.docx")));

                // A pasted prefix names the rows listed after it; what no file name may hold becomes "_".
                string dir = Files.NewFolder();
                Ui.Run(() => word.Click("btnSplitDocument"), f =>
                {
                    Ui.Find<ComboBox>(f, "cbbSplitType").SelectedIndex = 4;
                    Ui.Find<TextBox>(f, "tbSavePath").Text = dir;
                    Ui.Find<TextBox>(f, "tbNewName").Text = "a/b";
                    Ui.Find<NumericUpDown>(f, "upMultiple").Value = 2;
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                });
                // Both the "/" in the prefix and the numbered suffixes appear in the names. They
                // are sorted because the folder listing order is not fixed.
                Assert.Equal(new[] { "a_b_1-2.docx", "a_b_3-4.docx", "a_b_5-5.docx" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        /// <summary>
        /// Opens the file through the Word documents collection, strips leading and trailing
        /// paragraph marks, and closes without saving so the file is left unchanged.
        /// </summary>
        private static string OpenText(StandInWord word, string path)
        {
            object name = path, missing = Type.Missing;
            Document d = word.App.Documents.Open(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            string text = d.Content.Text.Trim('\r');
            object no = false;
            d.Close(ref no, ref missing, ref missing);
            return text;
        }

        [Fact]
        public void SplitDocument_RefusesUnsavedDocumentsMissingFoldersAndBadPageLists_AndStopsOnCancel()
        {
            using (StandInWord word = new StandInWord())
            {
                // An open document that is marked unsaved should get only the refusal message and
                // no dialog.
                word.NewDocument("unsaved").Saved = false;
                Ui.Run(() => word.Click("btnSplitDocument"), Ui.Answer(contains: "请先保存"));
                SplitSource(word);
                Form dialog = null;
                // The refused folder leaves the dialog open, so the message handler closes the
                // captured dialog afterward.
                Ui.Run(() => word.Click("btnSplitDocument"),
                    f => { dialog = f; Ui.Find<TextBox>(f, "tbSavePath").Text = "/no/such/folder"; Ui.Find<Button>(f, "btnOK").PerformClick(); },
                    m => { Ui.Answer(contains: "文件夹不存在")(m); Ui.Later(dialog.Close); });
                Ui.Run(() => word.Click("btnSplitDocument"),
                    f =>
                    {
                        dialog = f;
                        Ui.Find<ComboBox>(f, "cbbSplitType").SelectedIndex = 5;
                        Ui.Find<TextBox>(f, "tbSavePath").Text = Path.GetTempPath();
                        // Two dashes in one range make the page list invalid.
                        Ui.Find<TextBox>(f, "txtBoxPages").Text = "1-2-3";
                        Ui.Find<Button>(f, "btnOK").PerformClick();
                    },
                    m => { Ui.Answer(contains: "页码无效")(m); Ui.Later(dialog.Close); });

                // Pressing cancel in the progress window stops the page split after at most two of
                // the five files.
                string[] r = Split(word, 3, null, 0, p => Ui.Find<Button>(p, "btnCancel").PerformClick());
                Assert.InRange(Directory.GetFiles(r[0]).Length, 1, 2);
            }
        }

        [Fact]
        public void BatchConvert_SavesEachDocumentOfTheFolderInTheChosenFormat()
        {
            using (StandInWord word = new StandInWord())
            {
                string source = Files.NewFolder();
                object missing = Type.Missing, no = false;
                foreach (string[] d in new[] { new[] { "a.docx", "alpha" }, new[] { "b.docx", "beta", "gamma" } })
                {
                    object name = Path.Combine(source, d[0]);
                    Document made = word.NewDocument(d.Skip(1).ToArray());
                    made.SaveAs(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                    made.Close(ref no, ref missing, ref missing);
                }
                // A file with a .docx name but no document inside should be counted as the one
                // failure.
                File.WriteAllText(Path.Combine(source, "broken.docx"), "not a document");
                // The user's document is the active one before conversion, and the last assert
                // checks that it still is afterward.
                DocumentImpl a = word.NewDocument("the document the user works on");
                string target = Files.NewFolder();

                // The local helper fills the source folder, target folder and format index before
                // the dialog is confirmed.
                Action<Form> convert(int format) => Ui.Dialog(f =>
                {
                    Ui.Find<TextBox>(f, "txtSource").Text = source;
                    Ui.Find<TextBox>(f, "txtTarget").Text = target;
                    Ui.Find<ComboBox>(f, "cbbFormat").SelectedIndex = format;
                });
                Ui.Run(() => word.Click("btnBatchConvert"), convert(1), Ui.Answer(contains: "成功 2 个，失败 1 个"));
                Assert.Contains("broken.docx", Ui.Messages.Last());
                // Format 1 writes plain text with each paragraph ending in CRLF.
                Assert.Equal("alpha\r\n", File.ReadAllText(Path.Combine(target, "a.txt")));
                Assert.Equal("beta\r\ngamma\r\n", File.ReadAllText(Path.Combine(target, "b.txt")));

                Ui.Run(() => word.Click("btnBatchConvert"), f =>
                {
                    // The dialog opens again with the previous target folder already filled in.
                    Assert.Equal(target, Ui.Find<TextBox>(f, "txtTarget").Text);
                    convert(0)(f);
                }, Ui.Answer(contains: "成功 2 个"));
                Assert.Equal("beta\rgamma", OpenText(word, Path.Combine(target, "b.docx")));
                Assert.Same(a, word.App.ActiveDocument);
            }
        }

        [Fact]
        public void AddDocToGroup_RecordsTheDocumentInANewOrAnExistingGroup()
        {
            using (StandInWord word = new StandInWord())
            {
                // The group file is deleted so that the first add has to create it.
                string xml = word.Connect.g_DocumentGroupFullPath;
                File.Delete(xml);
                DocumentImpl first = word.SavedDocument("first.docx", "1");
                // Typing a name that is not in the list creates a new group.
                Ui.Run(() => word.Click("btnAddDocToGroup"), Ui.Dialog(f => Ui.Find<ComboBox>(f, "cbbGroup").Text = "项目A"));
                DocumentImpl second = word.SavedDocument("second.docx", "2");
                Ui.Run(() => word.Click("btnAddDocToGroup"), Ui.Dialog(f =>
                {
                    ComboBox groups = Ui.Find<ComboBox>(f, "cbbGroup");
                    // The group made by the first add is now the only item in the list.
                    Assert.Equal(new object[] { "项目A" }, groups.Items.Cast<object>());
                    groups.SelectedIndex = 0;
                }));
                XmlDocument doc = new XmlDocument();
                doc.Load(xml);
                // Both paths are kept under the same group element, in the order they were added.
                Assert.Equal(new[] { first.FullName, second.FullName }, doc.SelectNodes("/DocGroups/Group[@name='项目A']/Document/@path").Cast<XmlNode>().Select(n => n.Value));

                word.NewDocument("unsaved");
                Ui.Run(() => word.Click("btnAddDocToGroup"), Ui.Answer(contains: "尚未保存"));
            }
        }
    }
}
