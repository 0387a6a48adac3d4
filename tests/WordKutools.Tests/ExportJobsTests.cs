using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    public class ExportJobsTests
    {
        /// <summary>
        /// The text is "one two\rthree". Comments by Ann, Bob and Cy sit on "one" (0–3), "two"
        /// (4–7) and "three" (8–13).
        /// </summary>
        private static DocumentImpl ThreeComments(StandInWord word)
        {
            DocumentImpl doc = word.NewDocument("one two", "three");
            doc.AddComment(0, 3, "first note", "Ann", "A");
            doc.AddComment(4, 7, "second note", "Bob", "B");
            doc.AddComment(8, 13, "third note", "Cy", "C");
            return doc;
        }

        /// <summary>
        /// The scope index picks the range: in these tests 0 is the whole document, 1 the selection
        /// and 2 the current page. The radio button picks the output format, and btnCreate
        /// confirms.
        /// </summary>
        private static Action<Form> Export(int scope, string format)
        {
            return Ui.Dialog(f =>
            {
                Ui.Find<ComboBox>(f, "cbbType").SelectedIndex = scope;
                Ui.Find<RadioButton>(f, format).Checked = true;
            }, "btnCreate");
        }

        [Fact]
        public void OutputComment_ListsDateAuthorAndEachCommentInANewDocument()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = ThreeComments(word);
                Ui.Run(() => word.Click("btnOutputComment"), Export(0, "rbtnDoc"));

                // The export fills a second document. Waiting until the last note appears makes
                // sure the whole list is there before it is read.
                Ui.WaitFor(() => word.App.DocumentList.Count == 2 && word.App.DocumentList[1].Content.Text.Contains("third note"));
                DocumentImpl result = word.App.DocumentList.Last();
                Assert.NotSame(doc, result);
                string[] lines = result.Content.Text.Split('\r');
                // Header lines read "<date> <author>:". Only the part after the last space is
                // kept, so the lines alternate author and note.
                Assert.Equal(new[] { "Ann:", "first note", "Bob:", "second note", "Cy:", "third note" }, lines.Where(l => l != "").Select(l => l.Contains(" ") && l.EndsWith(":") ? l.Substring(l.LastIndexOf(' ') + 1) : l));
                // The text before the first author is the first comment's Date in its default
                // string form.
                Assert.Equal(doc.Comments[1].Date.ToString(), lines[0].Substring(0, lines[0].LastIndexOf(' ')));
                // Bold -1 is Word's true value, so the first header character is bold.
                Assert.Equal(-1, new RangeImpl(result.Main, 0, 1).Font.Bold);
            }
        }

        [Fact]
        public void OutputComment_SelectionToATextFile()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = ThreeComments(word);
                // Offsets 4 to 13 cover the second and third comments but not Ann's.
                new RangeImpl(doc.Main, 4, 13).Select();
                string txt = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Kutools for word", "导出批注", "导出批注.txt");
                // Deleting the file first makes the read below prove that this run wrote it.
                File.Delete(txt);
                // The file is written, then showing it through the shell fails on this platform (see README).
                Ui.Run(() => word.Click("btnOutputComment"), Export(1, "rbtnTxt"), Ui.Answer(DialogResult.OK, "Cannot find the specified file"));
                string text = File.ReadAllText(txt);
                // In the text file each author line ends with a newline, and the note follows
                // indented by two spaces.
                Assert.Contains("Bob:\n  second note", text);
                Assert.Contains("Cy:\n  third note", text);
                Assert.DoesNotContain("Ann", text);
            }
        }

        [Fact]
        public void OutputComment_CurrentPage_NoComments_AndExcel()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = ThreeComments(word);

                // A page break at offset 8 puts "three" and Cy's comment on page 2, and offset 10
                // lies inside that page.
                doc.InsertBreak(8, false);
                new RangeImpl(doc.Main, 10, 10).Select();
                Ui.Run(() => word.Click("btnOutputComment"), Export(2, "rbtnDoc"));
                Ui.WaitFor(() => word.App.DocumentList.Count == 2 && word.App.DocumentList[1].Content.Text.Contains("third note"));
                DocumentImpl page = word.App.DocumentList.Last();
                // In the Word output the author line and its note are separate paragraphs.
                Assert.Contains("Cy:\rthird note", page.Content.Text);
                Assert.DoesNotContain("Bob", page.Content.Text);

                // doc is not activated before this run, and the command answers with a message
                // instead of output. doc is activated only afterwards, for the Excel run.
                Ui.Run(() => word.Click("btnOutputComment"), Export(0, "rbtnDoc"), Ui.Answer(DialogResult.OK, "范围内没有批注"));

                doc.Activate();
                // Mono has no COM: Excel cannot be started here (see README).
                Ui.Run(() => word.Click("btnOutputComment"), Export(0, "rbtnExcel"), Ui.Answer(DialogResult.OK, "Unmanaged activation is not supported"));
            }
        }
    
        /// <summary>
        /// Fills the keyword, the link style by index and an optional address, then any extra
        /// controls, and presses btnOK. In these tests the indexes are 0 web address, 1 folder, 2
        /// file, 3 mail and 4 place in the document.
        /// </summary>
        private static Action<Form> Link(string keyword, int style, string address, Action<Form> more = null)
        {
            return Ui.Dialog(f =>
            {
                Ui.Find<TextBox>(f, "txtSearch").Text = keyword;
                Ui.Find<ComboBox>(f, "cbbStyle").SelectedIndex = style;
                if (address != null) Ui.Find<TextBox>(f, "txtboxWeb").Text = address;
                if (more != null) more(f);
            }, "btnOK");
        }

        private static Hyperlink[] Links(Range range)
        {
            return range.Hyperlinks.Cast<Hyperlink>().ToArray();
        }

        [Fact]
        public void LinkCreate_LinksEveryOccurrenceInTheBodyAndNotes_WithItsTip_AndNotTwice()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("key one key");
                doc.AddNote(7, "key note", false);
                doc.AddNote(8, "key end", true);
                // The footnote and endnote boxes add the notes' text to the search, and btnTip
                // opens the tip dialog that the tip handler below answers.
                Action<Form> dialog = Link("key", 0, "example.com", f =>
                {
                    Ui.Find<CheckBox>(f, "chkFootnote").Checked = true;
                    Ui.Find<CheckBox>(f, "chkEndnote").Checked = true;
                    Ui.Find<Button>(f, "btnTip").PerformClick();
                });
                Action<Form> tip = Ui.Dialog(t => Ui.Find<TextBox>(t, "txtTip").Text = "see it", "btnOK");
                // Two body matches plus one in each note give the four links that the first
                // message counts.
                Ui.Run(() => word.Click("btnLinkCreate"), dialog, tip, Ui.Answer(DialogResult.OK, "共创建了 4 个超链接"));
                // The second run replaces the links it finds instead of adding more.
                Ui.Run(() => word.Click("btnLinkCreate"), dialog, tip, Ui.Answer(DialogResult.OK, "个超链接"));

                Hyperlink[] body = Links(doc.Content);
                Assert.Equal(2, body.Length);
                Assert.All(body, h => Assert.Equal("http://example.com", h.Address));
                Assert.All(body, h => Assert.Equal("see it", ((HyperlinkImpl)h).ScreenTip));
                Assert.Single(Links(doc.Footnotes[1].Range));
                Assert.Single(Links(doc.Endnotes[1].Range));
            }
        }

        [Fact]
        public void LinkCreate_FolderFileMailAndPlaceStyles_AndTheirMessages()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("Title", "key");
                doc.SetStyle(0, "Heading 1");
                doc.AddBookmark("mark", 0, 5);
                string folder = Files.NewFolder();
                string file = Path.Combine(folder, "a.txt");
                File.WriteAllText(file, "a");
                // Both lookups require exactly one link on "key", so each later run must replace
                // the earlier link rather than add another.
                Func<string> address = () => Links(doc.Content).Single(h => h.Range.Text == "key").Address;
                Func<string> subAddress = () => Links(doc.Content).Single(h => h.Range.Text == "key").SubAddress;

                // A blank keyword draws a message, and the handler then closes the dialog itself.
                Ui.Run(() => word.Click("btnLinkCreate"), f => { Link(" ", 1, folder)(f); f.Close(); }, Ui.Answer(DialogResult.OK, "请填写"));
                // A folder path that does not exist is refused with a message, and no link is
                // made.
                Ui.Run(() => word.Click("btnLinkCreate"), Link("key", 1, folder + "-missing"), Ui.Answer(DialogResult.OK, "文件夹不存在"));
                Assert.Empty(Links(doc.Content));
                Ui.Run(() => word.Click("btnLinkCreate"), Link("key", 1, folder), Ui.Answer(DialogResult.OK, "共创建了 1 个"));
                Assert.Equal(folder, address());
                Ui.Run(() => word.Click("btnLinkCreate"), Link("key", 2, file), Ui.Answer(DialogResult.OK, "共创建了 1 个"));
                Assert.Equal(file, address());
                Ui.Run(() => word.Click("btnLinkCreate"), Link("key", 3, "a@b.c", f => Ui.Find<TextBox>(f, "txtboxSbj").Text = "hello"), Ui.Answer(DialogResult.OK, "共创建了 1 个"));
                // The mail style builds the address from the recipient and the subject box.
                Assert.Equal("mailto:a@b.c?subject=hello", address());

                Func<string, Action<Form>> place = path => Link("key", 4, null, f =>
                {
                    TreeView tree = Ui.Find<TreeView>(f, "treeViewData");
                    // Searches the children of each root, and their children, for the node whose
                    // full path ends with the given text.
                    TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().SelectMany(c => new[] { c }.Concat(c.Nodes.Cast<TreeNode>()))).First(n => n.FullPath.EndsWith(path));
                    tree.SelectedNode = node;
                });
                Ui.Run(() => word.Click("btnLinkCreate"), place("Title"), Ui.Answer(DialogResult.OK, "共创建了 1 个"));
                // A heading target is stored as a sub-address with an underscore before its text;
                // a bookmark target is stored by its name.
                Assert.Equal("_Title", subAddress());
                Ui.Run(() => word.Click("btnLinkCreate"), place("mark"), Ui.Answer(DialogResult.OK, "共创建了 1 个"));
                Assert.Equal("mark", subAddress());
                // A root of the tree is no place.
                Ui.Run(() => word.Click("btnLinkCreate"), Link("key", 4, null, f => { TreeView tree = Ui.Find<TreeView>(f, "treeViewData"); tree.SelectedNode = tree.Nodes[2]; }), Ui.Answer(DialogResult.OK, "请选择一个具体的标题"));
                // The refused run leaves the bookmark link in place.
                Assert.Equal("mark", subAddress());
            }
        }
    
        /// <summary>Two equations and two tables (after "x=1" and at the end).</summary>
        private static DocumentImpl TablesAndEquations(StandInWord word)
        {
            // The equations cover "x=1" (offsets 6–9) and "y=2". Each 1×2 table is added at the
            // start offset of "middle" and of "end", with "cell" in its first cell.
            DocumentImpl doc = word.NewDocument("intro", "x=1", "middle", "y=2", "end");
            doc.AddEquation(6, 9);
            int y = doc.Content.Text.IndexOf("y=2");
            doc.AddEquation(y, y + 3);
            object missing = Type.Missing;
            foreach (string before in new[] { "middle", "end" })
            {
                int at = doc.Content.Text.IndexOf(before);
                Table table = doc.Tables.Add(new RangeImpl(doc.Main, at, at), 1, 2, ref missing, ref missing);
                table.Cell(1, 1).Range.Text = "cell";
            }
            return doc;
        }

        /// <summary>
        /// Sets the chart box from chart, ticks the table and equation boxes, then presses OK and
        /// closes the dialog.
        /// </summary>
        private static void Caption(StandInWord word, bool chart = true)
        {
            Ui.Run(() => word.Click("btnBatchInserCapt"), f =>
            {
                Ui.Find<CheckBox>(f, "chkboxChart").Checked = chart;
                Ui.Find<CheckBox>(f, "chkboxTable").Checked = true;
                Ui.Find<CheckBox>(f, "chkboxFormula").Checked = true;
                Ui.Find<Button>(f, "btnOK").PerformClick();
                f.Close();
            });
        }

        private static string[] Paragraphs(DocumentImpl doc)
        {
            // Drops the tables' "cell" text and empty paragraphs, such as each table's empty
            // second cell, so only body text and captions remain.
            return doc.Paragraphs.Cast<Paragraph>().Select(p => p.Range.Text.TrimEnd('\r', '\a')).Where(t => t != "cell" && t != "").ToArray();
        }

        [Fact]
        public void BatchInsertCaption_NumbersTablesBelowAndEquationsOnTheirLine()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = TablesAndEquations(word);
                string picture = Path.Combine(Files.NewFolder(), "p.png");
                Files.Picture(picture, 30, 20);
                foreach (WdInlineShapeType type in new[] { WdInlineShapeType.wdInlineShapePicture, WdInlineShapeType.wdInlineShapeChart })
                {
                    // Both shapes go at offset 0 and have their type set afterwards, one picture
                    // and one chart.
                    object range = new RangeImpl(doc.Main, 0, 0), missing = Type.Missing;
                    ((InlineShapeImpl)doc.InlineShapes.AddPicture(picture, ref missing, ref missing, ref range)).Type = type;
                }
                Caption(word, false);

                Assert.Equal(new[] { "\u0001\u0001intro", WordKutools.Properties.Settings.Default.FigureCaptionPrefix + " 1", "x=1\t式（ 1 ）", "表 1", "middle", "y=2\t式（ 2 ）", "end", "表 2" }, Paragraphs(doc));
                // Field codes are compared by their first two words, in document order: one
                // figure, then an equation and a table, twice.
                Assert.Equal(new[] { "SEQ Figure", "SEQ Equation", "SEQ Table", "SEQ Equation", "SEQ Table" }, doc.Fields.Cast<Field>().Select(f => string.Join(" ", f.Code.Text.Split(' ').Where(w => w != "").Take(2))));
                // The equation line carries exactly one tab stop, and it is right-aligned.
                TabStopModel tab = doc.Main.ParaAt(doc.Content.Text.IndexOf("x=1")).Tabs.Single();
                Assert.Equal(WdTabAlignment.wdAlignTabRight, tab.Alignment);
            }
        }

        [Fact]
        public void BatchInsertCaption_EquationCaptionBelow_IsItsOwnCentredParagraph()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = TablesAndEquations(word);
                // The setting is shared, so finally restores it to 2, the value under which the
                // first caption test's equation captions stay on their line. A value of 1 moves
                // the caption to a separate paragraph.
                WordKutools.Properties.Settings.Default.EquationCaptionVertical = 1;
                try
                {
                    Caption(word);
                }
                finally
                {
                    WordKutools.Properties.Settings.Default.EquationCaptionVertical = 2;
                }

                Assert.Equal(new[] { "intro", "x=1", "式（ 1 ）", "表 1", "middle", "y=2", "式（ 2 ）", "end", "表 2" }, Paragraphs(doc));
                // That separate caption paragraph is centred.
                Assert.Equal(WdParagraphAlignment.wdAlignParagraphCenter, doc.Paragraphs.Cast<Paragraph>().First(p => p.Range.Text.StartsWith("式")).Alignment);
            }
        }
    
        [Fact]
        public void ExportPicture_ListsItemsByType_AndWritesIndexHtm()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("a", "b", "c", "d");
                string picture = Path.Combine(Files.NewFolder(), "p.png");
                Files.Picture(picture, 30, 20);
                WdInlineShapeType[] types = { WdInlineShapeType.wdInlineShapePicture, WdInlineShapeType.wdInlineShapeChart, WdInlineShapeType.wdInlineShapeSmartArt };
                // Shapes go at the start of "b", "c" and "d" as a picture, a chart and a SmartArt,
                // and a one-cell table is added at the end.
                for (int i = 0; i < types.Length; i++)
                {
                    int at = doc.Content.Text.IndexOf("bcd"[i]);
                    object range = new RangeImpl(doc.Main, at, at);
                    object missing = Type.Missing;
                    ((InlineShapeImpl)doc.InlineShapes.AddPicture(picture, ref missing, ref missing, ref range)).Type = types[i];
                }
                object end = new RangeImpl(doc.Main, doc.Main.Length - 1, doc.Main.Length - 1), m = Type.Missing;
                doc.Tables.Add((Range)end, 1, 1, ref m, ref m);
                string folder = Files.NewFolder();
                string[] listed = null;
                Ui.Run(() => word.Click("btnExportPicture"), f =>
                {
                    Ui.Find<ComboBox>(f, "cbbType").SelectedIndex = 0;
                    // cbbType 0 lists every group shown below; with chkHtml ticked the export also
                    // writes Index.htm.
                    Ui.Find<ComboBox>(f, "cbbExpType").SelectedIndex = 5;
                    Ui.Find<ComboBox>(f, "cbbPath").Text = folder;
                    Ui.Find<CheckBox>(f, "chkHtml").Checked = true;
                    // Each group node is read as "group:child,child" before the export runs.
                    listed = Ui.Find<TreeView>(f, "treeViewPic").Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text))).ToArray();
                    // The files are written, then handing the folder to the shell fails on this platform (see README).
                    Assert.Throws<ArgumentException>(() => Ui.Find<Button>(f, "btnExport").PerformClick());
                    f.Close();
                });

                // Items are numbered in document order across groups, and the SmartArt is listed
                // in the chart's group beside the chart.
                Assert.Equal(new[] { "图表:图表_2,图表_3", "图片:图片_1", "表格:表格_4" }, listed);
                // Mono's Clipboard.GetImage gives nothing back, so the pictures themselves cannot be
                // written here (see README); the index page is.
                Assert.Contains("<html>", File.ReadAllText(Path.Combine(folder, "Index.htm")));
            }
        }

        [Fact]
        public void ExportPicture_TakesTheShapeOfEachCheckedItem_PastOtherShapes()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("a", "b", "c", "d");
                string picture = Path.Combine(Files.NewFolder(), "p.png");
                Files.Picture(picture, 30, 20);
                foreach (char at in "bcd")
                {
                    object range = new RangeImpl(doc.Main, doc.Content.Text.IndexOf(at), doc.Content.Text.IndexOf(at)), missing = Type.Missing;
                    doc.InlineShapes.AddPicture(picture, ref missing, ref missing, ref range);
                }
                ((InlineShapeImpl)doc.InlineShapes[1]).Type = WdInlineShapeType.wdInlineShapeEmbeddedOLEObject;
                Func<int, int> shapeAt = n => doc.InlineShapes[n].Range.Start;
                int selected = -1;
                Ui.Run(() => word.Click("btnExportPicture"), f =>
                {
                    TreeView tree = Ui.Find<TreeView>(f, "treeViewPic");
                    Ui.Find<ComboBox>(f, "cbbType").SelectedIndex = 0;
                    Ui.Find<ComboBox>(f, "cbbPath").Text = Files.NewFolder();
                    // Selecting the first listed item selects shape 2 in the document, past the
                    // OLE object at shape 1.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    selected = word.App.Selection.Start;
                    // Unticked, then listed again by type: it shows as ticked and is exported.
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    // TreeView has no public way to raise a node double-click, so its protected
                    // handler is invoked by reflection. The event is a left-button, two-click
                    // event on the selected node.
                    typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0) });
                    // The tree is relisted with index 2 before the export, so the export sees the
                    // refreshed ticks.
                    Ui.Find<ComboBox>(f, "cbbType").SelectedIndex = 2;
                    Assert.Throws<ArgumentException>(() => Ui.Find<Button>(f, "btnExport").PerformClick());
                    f.Close();
                });
                Assert.Equal(shapeAt(2), selected);
                // The selection ends on shape 3, the last checked item's shape, which shows the
                // double-clicked item was still exported.
                Assert.Equal(shapeAt(3), word.App.Selection.Start);
            }
        }
    }
}
