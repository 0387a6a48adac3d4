using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    /// <summary>Batch rename, duplicate paragraphs, multi-item replace, comment names, delete pages.</summary>
    public class EditJobsTests
    {
        /// <summary>
        /// Lists every file under dir, subfolders included, as a path relative to dir and sorted.
        /// The +1 drops the separator after the folder, so the list compares directly with a fixed
        /// expected array.
        /// </summary>
        private static string[] Names(string dir)
        {
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length + 1)).OrderBy(n => n).ToArray();
        }

        /// <summary>Opens batch rename on the folder, applies a rule, checks the preview, presses OK.</summary>
        private static void Rename(StandInWord word, string dir, string rule, string newName, string oldChars, bool sub, string[] preview, string pattern = "*.txt,*.doc;", bool input = true)
        {
            Ui.Run(() => word.Click("btnBatchRename"), f =>
            {
                Ui.Find<CheckBox>(f, "chkSubPath").Checked = sub;
                Ui.Find<RadioButton>(f, "rdbSpecial").Checked = true;
                ComboBox special = Ui.Find<ComboBox>(f, "cbbSpecial");
                // The pattern string is added as a list entry and chosen by index 0 once the
                // folder has been set.
                special.Items.Add(pattern);
                // The browse button opens a folder picker, which the Ui.Folder(dir) handler passed
                // to Ui.Run answers; the chosen folder is then picked as the first path entry.
                Ui.Find<Button>(f, "btnPath").PerformClick();
                Ui.Find<ComboBox>(f, "cbbPath").SelectedIndex = 0;
                special.SelectedIndex = 0;
                Ui.Find<TextBox>(f, "tbNewName").Text = newName;
                Ui.Find<TextBox>(f, "tbOldChar").Text = oldChars;
                Ui.Find<RadioButton>(f, rule).Checked = true;
                // With input false the preview is whatever the list shows without pressing the
                // input button, which the fifth rename below relies on.
                if (input) Ui.Find<Button>(f, "btnInput").PerformClick();
                // Both the preview and the expected names are sorted, so only the set of names is
                // compared, not the list order.
                Assert.Equal(preview, Ui.Find<CheckedListBox>(f, "chkListBoxRes").Items.Cast<object>().Select(o => o.ToString()).OrderBy(n => n).ToArray());
                Ui.Find<Button>(f, "btnOK").PerformClick();
            }, Ui.Folder(dir));
        }

        [Fact]
        public void BatchRename_RenamesTheListedFilesByEachRule_AsThePreviewShows()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("x");
                string dir = Files.NewFolder();
                Directory.CreateDirectory(Path.Combine(dir, "sub"));
                foreach (string f in new[] { "a.txt", "b.doc", "c.png", ".hidden.txt", "sub/d.txt" }) File.WriteAllText(Path.Combine(dir, f), f);

                // Only a.txt and b.doc are renamed. c.png is not listed, sub is skipped while
                // subfolders are off, and .hidden.txt stays unrenamed through every step.
                Rename(word, dir, "rbtBeforeName", "new_", "", false, new[] { "new_a.txt", "new_b.doc" });
                Assert.Equal(new[] { ".hidden.txt", "c.png", "new_a.txt", "new_b.doc", "sub/d.txt" }, Names(dir));

                // With subfolders on, sub/d.txt joins the list and the suffix goes before the
                // extension, so new_a.txt becomes new_a_v2.txt.
                Rename(word, dir, "rbtAfterName", "_v2", "", true, new[] { "d_v2.txt", "new_a_v2.txt", "new_b_v2.doc" });
                Assert.Equal(new[] { ".hidden.txt", "c.png", "new_a_v2.txt", "new_b_v2.doc", "sub/d_v2.txt" }, Names(dir));

                // The text in tbOldChar ("new") is replaced by tbNewName ("old"), so new_a_v2.txt
                // becomes old_a_v2.txt.
                Rename(word, dir, "rbtReplaceLocal", "old", "new", false, new[] { "old_a_v2.txt", "old_b_v2.doc" });
                Assert.Equal(new[] { ".hidden.txt", "c.png", "old_a_v2.txt", "old_b_v2.doc", "sub/d_v2.txt" }, Names(dir));

                // Replacing the whole name gives both files the stem "doc"; the second gets "_1"
                // even though the extensions differ.
                Rename(word, dir, "rbtReplaceAll", "doc", "", false, new[] { "doc.txt", "doc_1.doc" });
                Assert.Equal(new[] { ".hidden.txt", "c.png", "doc.txt", "doc_1.doc", "sub/d_v2.txt" }, Names(dir));

                // The rule's own preview keeps the extension.
                Rename(word, dir, "rbtReplaceLocal", "0", "o", false, new[] { "d0c.txt", "d0c_1.doc" }, input: false);
                Assert.Equal(new[] { ".hidden.txt", "c.png", "d0c.txt", "d0c_1.doc", "sub/d_v2.txt" }, Names(dir));

                // A name without an extension.
                string plain = Files.NewFolder();
                File.WriteAllText(Path.Combine(plain, "notes"), "n");
                // The "*;" pattern lists the file that has no extension, and its whole name
                // "notes" becomes "r".
                Rename(word, plain, "rbtReplaceAll", "r", "", false, new[] { "r" }, "*;");
                Assert.Equal(new[] { "r" }, Names(plain));
            }
        }

        /// <summary>
        /// Builds a handler for the duplicate-paragraph dialog: the match-case box, one rule radio
        /// button, delete versus colour fill, and the two colour boxes.
        /// </summary>
        private static Action<Form> DupRule(string rule, bool delete, bool background, bool font, bool matchCase = false)
        {
            return Ui.Dialog(f =>
            {
                Ui.Find<CheckBox>(f, "chkCase").Checked = matchCase;
                Ui.Find<RadioButton>(f, rule).Checked = true;
                Ui.Find<RadioButton>(f, delete ? "rbtnDelPar" : "rbtnFillCol").Checked = true;
                Ui.Find<CheckBox>(f, "chkBkgCol").Checked = background;
                Ui.Find<CheckBox>(f, "chkFontCol").Checked = font;
            });
        }

        /// <summary>
        /// Appends an empty paragraph and puts a one-cell table holding "a" there. Every document
        /// therefore has a table cell whose text repeats a body paragraph.
        /// </summary>
        private static DocumentImpl DupDocument(StandInWord word, params string[] paragraphs)
        {
            DocumentImpl doc = word.NewDocument(paragraphs.Concat(new[] { "" }).ToArray());
            object missing = Type.Missing;
            Range end = doc.Paragraphs[doc.Paragraphs.Count].Range;
            doc.Tables.Add(end, 1, 1, ref missing, ref missing).Cell(1, 1).Range.Text = "a";
            return doc;
        }

        /// <summary>
        /// Returns the non-empty paragraph texts with their end marks trimmed; the table cell's "a"
        /// comes last.
        /// </summary>
        private static string[] Texts(DocumentImpl doc)
        {
            return doc.Paragraphs.Cast<Paragraph>().Select(p => p.Range.Text.TrimEnd('\r', '\a')).Where(t => t.Length > 0).ToArray();
        }

        [Fact]
        public void DupOrUniquePara_ColoursOrDeletesTheParagraphsEachRulePicks()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = DupDocument(word, "b", "a", "c", "a");
                Ui.Run(() => word.Click("btnDupOrUniquePara"), DupRule("rbtnAllDupPar", false, true, true));
                Paragraph[] p = doc.Paragraphs.Cast<Paragraph>().ToArray();
                // In b, a, c, a the two "a" paragraphs (indices 1 and 3) get the red background
                // and the yellow font.
                Assert.Equal(new[] { false, true, false, true }, p.Take(4).Select(x => x.Range.Font.Shading.BackgroundPatternColor == WdColor.wdColorRed).ToArray());
                Assert.Equal(new[] { false, true, false, true }, p.Take(4).Select(x => x.Range.Font.Color == WdColor.wdColorYellow).ToArray());
                // The table cell's "a" matches the body text but keeps automatic shading.
                Assert.Equal(WdColor.wdColorAutomatic, doc.Tables[1].Cell(1, 1).Range.Font.Shading.BackgroundPatternColor);

                doc = DupDocument(word, "b", "a", "c", "a");
                Ui.Run(() => word.Click("btnDupOrUniquePara"), DupRule("rbtnUnqPara", false, false, true));
                // The unique rule marks b and c instead, here with the font colour only.
                Assert.Equal(new[] { true, false, true, false }, doc.Paragraphs.Cast<Paragraph>().Take(4).Select(x => x.Range.Font.Color == WdColor.wdColorYellow).ToArray());

                doc = DupDocument(word, "a", "b", "A", "b", "a");
                Ui.Run(() => word.Click("btnDupOrUniquePara"), DupRule("rbtnAllDupPar", true, false, false));
                // With match-case off, every body paragraph (a, A and both b) is a duplicate and
                // is deleted; the one "a" left is the table cell.
                Assert.Equal(new[] { "a" }, Texts(doc));

                doc = DupDocument(word, "a", "b", "A", "c", "a");
                Ui.Run(() => word.Click("btnDupOrUniquePara"), DupRule("rbtnDupExpOne", true, false, false, true));
                // With match-case on, A is unique and stays. Of the two "a" paragraphs only the
                // first is deleted, and the final "a" is again the cell.
                Assert.Equal(new[] { "b", "A", "c", "a", "a" }, Texts(doc));

                doc = DupDocument(word, "a", "b", "a", "c");
                Ui.Run(() => word.Click("btnDupOrUniquePara"), DupRule("rbtnUniFirstPar", true, false, false));
                // b and c, which appear once, are deleted together with one of the two "a"
                // paragraphs. That leaves one body "a" and the cell's "a".
                Assert.Equal(new[] { "a", "a" }, Texts(doc));
            }
        }

        /// <summary>
        /// Fills the find and replace boxes; the items in each box are separated by semicolons and
        /// paired by position.
        /// </summary>
        private static Action<Form> Replace(string find, string with)
        {
            return Ui.Dialog(f =>
            {
                Ui.Find<RichTextBox>(f, "rtbOld").Text = find;
                Ui.Find<RichTextBox>(f, "rtbNew").Text = with;
            });
        }

        [Fact]
        public void MultiItemsSearch_ReplacesEveryOccurrenceOfEachItem()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("a b c", "c a");
                string prefilled = null;
                // The find box is read before it is overwritten, to check that it opens holding
                // the first paragraph's text.
                Ui.Run(() => word.Click("btnMultiItemsSearch"), f => { prefilled = Ui.Find<RichTextBox>(f, "rtbOld").Text; Replace("a;b;c", "1;2;3")(f); });
                Assert.Equal("a b c", prefilled.TrimEnd('\n', '\r'));
                // Each item is replaced in every paragraph: a→1, b→2 and c→3, in both "a b c" and
                // "c a".
                Assert.Equal("1 2 3\r3 1\r", doc.Content.Text);

            }
        }

        [Fact]
        public void MultiItemsSearch_RejectsUnequalCountsAndEmptyFields()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("a b");
                Form dialog = null;
                // Two find items against one replacement draw the first message. When the dialog
                // shows again, a replacement of only a space draws the second message, and the
                // last handler then closes the dialog.
                Ui.Run(() => word.Click("btnMultiItemsSearch"),
                    f => { dialog = f; Replace("a;b", "1")(f); },
                    m => { Ui.Answer(contains: "项目数不相等")(m); Ui.WhenShown(dialog, (() => { Ui.Find<RichTextBox>(dialog, "rtbNew").Text = " "; Ui.Find<Button>(dialog, "btnOK").PerformClick(); })); },
                    m => { Ui.Answer(contains: "不能为空")(m); Ui.Later(dialog.Close); });
                // Neither rejected attempt changes the text.
                Assert.Equal("a b\r", doc.Content.Text);
            }
        }

        [Fact]
        public void ChangeCommName_RenamesTheSelectedComments_OrAllOfThemWhenAsked()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("one two three");
                CommentImpl c1 = doc.AddComment(0, 3, "first", "A", "a");
                CommentImpl c2 = doc.AddComment(8, 13, "second", "B", "b");
                ((Document)doc).Range(0, 3).Select();
                Action<Form> names = Ui.Dialog(f => { Ui.Find<ComboBox>(f, "cbbUName").Text = "张三"; Ui.Find<ComboBox>(f, "cbbSName").Text = "ZS"; });
                Ui.Run(() => word.Click("btnChangeCommName"), names);
                Assert.Equal(new[] { "张三", "B" }, new[] { c1.Author, c2.Author });
                Assert.Equal("ZS", c1.Initial);

                ((Document)doc).Range(4, 7).Select();
                Ui.Run(() => word.Click("btnChangeCommName"), names, Ui.Answer(DialogResult.Yes, "所有批注"));
                Assert.Equal(new[] { "张三", "张三" }, new[] { c1.Author, c2.Author });
            }
        }

        /// <summary>
        /// Builds five one-page paragraphs. For P4 down to P1, the paragraph mark two characters
        /// after the label is deleted and a page break is put in its place, giving
        /// "P1\fP2\fP3\fP4\fP5\r".
        /// </summary>
        internal static DocumentImpl FivePages(StandInWord word)
        {
            DocumentImpl doc = word.NewDocument("P1", "P2", "P3", "P4", "P5");
            for (int i = 4; i >= 1; i--)
            {
                int at = doc.Content.Text.IndexOf("P" + i) + 2;
                doc.Main.Delete(at, at + 1);
                doc.InsertBreak(at, false);
            }
            return doc;
        }

        [Fact]
        public void DelSpecificPages_DeletesARangeOfPages_OrTheTickedPages()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = FivePages(word);
                Assert.Equal(5, doc.ActiveWindow.Panes[1].Pages.Count);
                Ui.Run(() => word.Click("btnDelSpecificPages"), f =>
                {
                    Ui.Find<RadioButton>(f, "rbtnRangePage").Checked = true;
                    Ui.Find<NumericUpDown>(f, "nUpDownMin").Value = 2;
                    Ui.Find<NumericUpDown>(f, "nUpDownMax").Value = 3;
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                    f.Close();
                });
                // Pages 2 and 3 are deleted together with the break that closed each of them.
                Assert.Equal("P1\fP4\fP5\r", doc.Content.Text);

                doc = FivePages(word);
                Ui.Run(() => word.Click("btnDelSpecificPages"), f =>
                {
                    Ui.Find<RadioButton>(f, "rbtnSpecificPages").Checked = true;
                    CheckedListBox pages = Ui.Find<CheckedListBox>(f, "cListBoxPages");
                    // Items 0 and 4 are pages 1 and 5. The break that ended page 4 stays, which is
                    // why the text ends in "\f\r".
                    pages.SetItemChecked(0, true);
                    pages.SetItemChecked(4, true);
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                    f.Close();
                });
                Assert.Equal("P2\fP3\fP4\f\r", doc.Content.Text);

                // More than a hundred pages: the last one can be chosen.
                doc = word.NewDocument(string.Join("\f", Enumerable.Range(1, 120).Select(i => "Q" + i)));
                Ui.Run(() => word.Click("btnDelSpecificPages"), f =>
                {
                    Ui.Find<RadioButton>(f, "rbtnRangePage").Checked = true;
                    // Only the minimum is set and the maximum is left as the dialog sets it. Pages
                    // 101 to 120 are deleted, leaving Q1 to Q100 and the break after Q100.
                    Ui.Find<NumericUpDown>(f, "nUpDownMin").Value = 101;
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                    f.Close();
                });
                Assert.Equal(string.Join("\f", Enumerable.Range(1, 100).Select(i => "Q" + i)) + "\f\r", doc.Content.Text);
            }
        }
    }
}
