/*
 * Tests the batch find-and-replace dialog by reaching its private controls through reflection and
 * driving them as a user would. Folder writes a set of saved .docx files. AddRule, ClickCell and
 * Run fill the rule grid and press its buttons. Results reduces the result tree to sorted strings
 * of the form "file=total:count per rule". The tests cover hits in each Word story, search types
 * and formats, plain-text and HTML files, the file tree, the rule grid, and saved schemes with
 * their management dialog.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordKutools2;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    public class FindReplaceTests
    {
        /// <summary>
        /// Reads a private instance field of the form by its exact name. A name that does not exist
        /// makes GetField return null, so the call throws.
        /// </summary>
        private static T Field<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>A folder of .docx files, each made by the action on a new document, saved and closed.</summary>
        private static string Folder(StandInWord word, params Action<DocumentImpl>[] makers)
        {
            string dir = Files.NewFolder();
            // Files are named file1.docx, file2.docx and so on, in the order the makers are
            // passed, which the expected results rely on.
            for (int i = 0; i < makers.Length; i++)
            {
                DocumentImpl doc = word.NewDocument("");
                makers[i](doc);
                object path = Path.Combine(dir, "file" + (i + 1) + ".docx"), missing = Type.Missing, no = false;
                doc.SaveAs(ref path, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                doc.Close(ref no, ref missing, ref missing);
            }
            return dir;
        }

        private static DocumentImpl Open(StandInWord word, string path)
        {
            object name = path, missing = Type.Missing;
            return (DocumentImpl)word.App.Documents.Open(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
        }

        private static DataGridView Grid(Form f) { return Field<DataGridView>(f, "dataGridViewFindAndReplace"); }

        /// <summary>
        /// Column 0 holds the row number, column 1 the find text and column 2 the replacement. The
        /// new row is always the last one.
        /// </summary>
        private static void AddRule(Form f, string find, string replace)
        {
            Field<ToolStrip>(f, "toolStrip1").Items["tsbAddRow"].PerformClick();
            DataGridViewRow row = Grid(f).Rows[Grid(f).Rows.Count - 1];
            row.Cells[1].Value = find;
            row.Cells[2].Value = replace;
        }

        /// <summary>Clicks a cell of the rule grid as the mouse does, then the named items of the menu it opens.</summary>
        private static void ClickCell(Form f, int row, int column, params string[] items)
        {
            MethodInfo click = typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            click.Invoke(Grid(f), new object[] { new DataGridViewCellMouseEventArgs(column, row, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            foreach (string item in items) Field<ToolStripMenuItem>(f, item).PerformClick();
        }

        private static void Run(Form f, string button)
        {
            // The first tab is selected before every find or replace press.
            Field<TabControl>(f, "tabControlFindAndReplace").SelectedIndex = 0;
            Field<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Each file row becomes "name=total:per-rule counts". For example, "a.txt=2:1,1" means two
        /// hits, one for each of two rules. Backslashes become "/" so GetFileName finds the name on
        /// either separator. The rows are sorted so their order does not depend on the tree.
        /// </summary>
        private static string[] Results(Form f)
        {
            return Field<TreeListView>(f, "treeListView1").Items.Cast<TreeListViewItem>()
                .Select(i => Path.GetFileName(i.Text.Replace('\\', '/')) + "=" + i.SubItems[1].Text + ":" + string.Join(",", i.Items.Cast<TreeListViewItem>().Select(c => c.SubItems[1].Text)))
                .OrderBy(x => x).ToArray();
        }

        private static string Text(Story s) { return s.Content.TrimEnd('\r', ' '); }

        [Fact]
        public void FindCountsAndHighlights_ReplaceRewritesEveryPartAndSaves_WithAReport()
        {
            using (StandInWord word = new StandInWord())
            {
                string dir = Folder(word,
                    d =>
                    {
                        d.Content.Text = "apple pie and Apple tree";
                        d.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text = "apple header";
                        d.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text = "apple footer";
                        d.AddNote(5, "apple note", false);
                        d.AddNote(10, "apple end", true);
                        d.AddComment(6, 9, "apple comment", "A", "a");
                    },
                    d => d.Content.Text = "no fruit",
                    d => { d.Content.Text = "box"; d.AddTextBox("apple box"); });
                DocumentImpl unsaved = word.NewDocument("apple");
                string[] found = null, replaced = null;
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        Field<ToolStripMenuItem>(f, "tsmiAddFolders").PerformClick();
                        AddRule(f, "apple", "pear");
                        // These menu items add the header, footer, footnotes, endnotes, comments
                        // and text boxes to the search. In file1, the two main-text hits plus one
                        // in each of those parts make 7.
                        ClickCell(f, 0, 4, "tsmiHeader", "tsmiFooter", "tsmiFootnotes", "tsmiEndnotes", "tsmiComments", "tsmiTextBoxesInMainDocument");
                        ClickCell(f, 0, 5, "tsmiYellow");
                        Run(f, "btnFind");
                        found = Results(f);
                        Field<CheckBox>(f, "chkExportReport").Checked = true;
                        Run(f, "btnReplace");
                        replaced = Results(f);
                        f.Close();
                    },
                    Ui.Folder(dir),
                    Ui.Answer(DialogResult.No, "报告"));

                // Matching is case-insensitive by default, so "Apple" counts. File3 is found only
                // through its text box. The open unsaved document is listed by its Name.
                Assert.Equal(new[] { "file1.docx=7:7", "file2.docx=0:0", "file3.docx=1:1", unsaved.Name + "=1:1" }, found);
                Assert.Equal(found, replaced);
                DocumentImpl file1 = Open(word, Path.Combine(dir, "file1.docx"));
                Assert.Equal("pear pie and pear tree", file1.Content.Text.Replace("\u0002", "").TrimEnd('\r'));
                Assert.Equal(WdColorIndex.wdYellow, new RangeImpl(file1.Main, 0, 1).HighlightColorIndex);
                Assert.StartsWith("pear header", file1.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text);
                Assert.StartsWith("pear footer", file1.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text);
                Assert.StartsWith("pear note", file1.Footnotes[1].Range.Text);
                Assert.StartsWith("pear end", file1.Endnotes[1].Range.Text);
                Assert.StartsWith("pear comment", file1.Comments[1].Range.Text);
                Assert.StartsWith("pear box", Open(word, Path.Combine(dir, "file3.docx")).Shapes.Cast<Shape>().First().TextFrame.TextRange.Text);
                Assert.StartsWith("pear", unsaved.Content.Text);
                // The unsaved document is changed in memory, but no file is written for it.
                Assert.False(File.Exists(unsaved.FullName));

                // The newest report in the find-and-replace folder belongs to this run.
                string report = Directory.GetFiles(WYGlobal.g_KutoolsWordFindAndReplacePath, "Report *.docx").OrderBy(File.GetLastWriteTime).Last();
                DocumentImpl reportDoc = Open(word, report);
                Assert.Equal(1, reportDoc.Tables.Count);
                Assert.Contains(reportDoc.Hyperlinks.Cast<Hyperlink>(), h => h.Address.EndsWith("file1.docx"));
            }
        }
    
        [Fact]
        public void AReportThatCannotBeSaved_ClosesOnlyTheReport()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl open = word.NewDocument("apple");
                string folder = WYGlobal.g_KutoolsWordFindAndReplacePath;
                // The report folder is pointed at a path that does not exist, so saving the report
                // fails.
                WYGlobal.g_KutoolsWordFindAndReplacePath = Path.Combine(Files.NewFolder(), "missing");
                try
                {
                    Ui.Run(() => word.Click("btnBatchDocFindAndReplace"), f =>
                    {
                        AddRule(f, "apple", "pear");
                        Field<CheckBox>(f, "chkExportReport").Checked = true;
                        Run(f, "btnFind");
                        // A find with report export checked leaves no extra document open.
                        Assert.Equal(new[] { open }, word.App.DocumentList);
                        Run(f, "btnReplace");
                        f.Close();
                    });
                }
                finally
                {
                    // The global path is restored in finally so that later tests see the usual
                    // folder.
                    WYGlobal.g_KutoolsWordFindAndReplacePath = folder;
                }
                // Only the report is closed after the failure. The user's document stays open and
                // is still replaced.
                Assert.Equal(new[] { open }, word.App.DocumentList);
                Assert.StartsWith("pear", open.Content.Text);
            }
        }

        [Fact]
        public void SearchTypes_MatchCaseWholeWordAndWildcards_EachRowCountsItsHits()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("Apple apple pineapple apples");
                string[] found = null;
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        string[][] rules = { new[] { "apple", "tsmiMatchCase" }, new[] { "apple", "tsmiFindWholeWordsOnly" }, new[] { "a?ple", "tsmiUseWildcrds" } };
                        for (int i = 0; i < rules.Length; i++)
                        {
                            AddRule(f, rules[i][0], null);
                            ClickCell(f, i, 3, rules[i][1]);
                        }
                        Run(f, "btnFind");
                        found = Results(f);
                        f.Close();
                    });

                // Match case "apple" hits apple, pineapple and apples (3). Whole word "apple" hits
                // Apple and apple (2). The wildcard "a?ple" hits the same three case-sensitive
                // places (3). That gives 8 in total.
                Assert.Equal(new[] { doc.Name + "=8:3,2,3" }, found);
            }
        }

        [Fact]
        public void FindAndReplacementFormats_OnlyTheBoldHitIsReplaced_InItalic()
        {
            using (StandInWord word = new StandInWord())
            {
                // Mono's font dialog gives a font the machine has.
                string name = System.Drawing.FontFamily.GenericSansSerif.Name;
                DocumentImpl doc = word.NewDocument("apple apple");
                doc.Content.Font.Name = name;
                doc.Content.Font.Size = 12;
                new RangeImpl(doc.Main, 6, 11).Font.Bold = 1;
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        AddRule(f, "apple", "pear");
                        // The first font dialog sets bold as the find format, and the second sets
                        // italic as the replacement format.
                        ClickCell(f, 0, 6, "tsmFont");
                        ClickCell(f, 0, 7, "tsmFont");
                        Run(f, "btnReplace");
                        f.Close();
                    },
                    Ui.Font(new System.Drawing.Font(name, 12, System.Drawing.FontStyle.Bold)),
                    Ui.Font(new System.Drawing.Font(name, 12, System.Drawing.FontStyle.Italic)));

                Assert.StartsWith("apple pear", doc.Content.Text);
                // Word reports true as -1, so only "pear" at offsets 6 to 10 became italic.
                Assert.Equal(-1, new RangeImpl(doc.Main, 6, 10).Font.Italic);
                // The first "apple" is not bold, so it was neither matched nor changed.
                Assert.Equal(0, new RangeImpl(doc.Main, 0, 5).Font.Italic);

                // A find format alone still limits the hits, here in a text box.
                Story box = doc.AddTextBox("apple apple");
                new RangeImpl(box, 0, 11).Font.Name = name;
                new RangeImpl(box, 0, 11).Font.Size = 12;
                new RangeImpl(box, 6, 11).Font.Bold = 1;
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        AddRule(f, "apple", "pear");
                        ClickCell(f, 0, 4, "tsmiTextBoxesInMainDocument");
                        ClickCell(f, 0, 6, "tsmFont");
                        Run(f, "btnReplace");
                        f.Close();
                    },
                    Ui.Font(new System.Drawing.Font(name, 12, System.Drawing.FontStyle.Bold)));
                // Only the bold second word in the box is replaced.
                Assert.Equal("apple pear", box.Content.TrimEnd('\r'));
            }
        }
    
        [Fact]
        public void TextAndHtmlFiles_FindCountsAndReplaceRewrites_AFileInUseIsReported()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("");
                string dir = Files.NewFolder();
                File.WriteAllText(Path.Combine(dir, "a.txt"), "apple and Apple (X");
                File.WriteAllText(Path.Combine(dir, "b.html"), "<b>apple</b>");
                File.WriteAllText(Path.Combine(dir, "c.docx"), "not read");
                string[] found = null, replaced = null;
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        // File type index 1 searches text files, so c.docx is not read even though
                        // it sits in the folder.
                        Field<ComboBox>(f, "cbbFileType").SelectedIndex = 1;
                        Field<ToolStripMenuItem>(f, "tsmiAddFolders").PerformClick();
                        AddRule(f, "apple", "pear");
                        ClickCell(f, 0, 3, "tsmiMatchCase");
                        // The a.txt counts show "(x" matching "(X" without regard to case. The
                        // file text shows "$0y" written as it stands, so neither the pattern nor
                        // the replacement acts as a regular expression.
                        AddRule(f, "(x", "$0y");
                        Run(f, "btnFind");
                        found = Results(f);
                        Run(f, "btnReplace");
                        replaced = Results(f);
                        // Keeping a.txt open through this stream makes the next find report the
                        // file as in use.
                        using (new FileStream(Path.Combine(dir, "a.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            Run(f, "btnFind");
                        }
                        // The file type is set back to 0 because the dialog remembers it between
                        // runs, as the last test shows.
                        Field<ComboBox>(f, "cbbFileType").SelectedIndex = 0;
                        f.Close();
                    },
                    Ui.Folder(dir),
                    Ui.Answer(DialogResult.OK, "正在使用"));

                Assert.Equal(new[] { "a.txt=2:1,1", "b.html=1:1,0" }, found);
                Assert.Equal(found, replaced);
                Assert.Equal("pear and Apple $0y", File.ReadAllText(Path.Combine(dir, "a.txt")));
                Assert.Equal("<b>pear</b>", File.ReadAllText(Path.Combine(dir, "b.html")));
            }
        }

        [Fact]
        public void EmptyFindTextAndNoCheckedFile_AreRefused()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("apple");
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        // An empty find text is refused before any search runs.
                        AddRule(f, null, null);
                        Run(f, "btnFind");
                        Grid(f).Rows[0].Cells[1].Value = "apple";
                        // Unchecking the only listed file, the open document, makes replace refuse
                        // for lack of a chosen file.
                        Field<TreeView>(f, "tvFiles").Nodes[0].Checked = false;
                        Run(f, "btnReplace");
                        f.Close();
                    },
                    Ui.Answer(DialogResult.OK, "为空或无效"),
                    Ui.Answer(DialogResult.OK, "请选择要处理的文件"));
            }
        }
    
        /// <summary>
        /// Calls a protected On... handler whose single parameter has the exact type of the given
        /// arguments.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void FileTree_AddsFilesAndFolders_RemovesThem_ChecksAllAndByFolder()
        {
            using (StandInWord word = new StandInWord())
            {
                string dir = Folder(word, d => { }, d => { }, d => { });
                string sub = Path.Combine(dir, "sub");
                Directory.CreateDirectory(sub);
                File.Copy(Path.Combine(dir, "file1.docx"), Path.Combine(sub, "inner.docx"));
                string other = Path.Combine(Files.NewFolder(), "extra.docx");
                File.Copy(Path.Combine(dir, "file1.docx"), other);
                word.NewDocument("");
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        TreeView tree = Field<TreeView>(f, "tvFiles");
                        // The default entries are cleared so that only the added folder and file
                        // appear.
                        tree.Nodes.Clear();
                        Field<ToolStripMenuItem>(f, "tsmiAddFolders").PerformClick();
                        Field<ToolStripMenuItem>(f, "tsmiAddFiles").PerformClick();
                        // A subfolder's files form their own top node, so the added folder yields
                        // two nodes and the single file a third.
                        Assert.Equal(new[] { "file1.docx,file2.docx,file3.docx", "inner.docx", "extra.docx" }, tree.Nodes.Cast<TreeNode>().Select(n => string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text).OrderBy(x => x))));

                        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "file2.docx");
                        Field<Button>(f, "button1").PerformClick();
                        tree.SelectedNode = tree.Nodes[2].Nodes[0];
                        // Removing the only file of a folder node also removes that node, which
                        // leaves two top nodes.
                        Field<Button>(f, "button1").PerformClick();
                        Assert.Equal(2, tree.Nodes.Count);
                        Assert.Equal(2, tree.Nodes[0].Nodes.Count);

                        CheckBox all = Field<CheckBox>(f, "chkAll");
                        // A mouse-down comes before each change of the check-all box, as it would
                        // with a click.
                        Raise(all, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                        all.Checked = false;
                        Assert.False(tree.Nodes.Cast<TreeNode>().Any(n => n.Checked || n.Nodes.Cast<TreeNode>().Any(c => c.Checked)));
                        Raise(all, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                        all.Checked = true;

                        TreeNode first = tree.Nodes[0].Nodes[0];
                        first.Checked = false;
                        // Unchecking one file leaves its folder checked but clears the check-all
                        // box.
                        Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(first, MouseButtons.Left, 1, 2, 2));
                        Assert.True(tree.Nodes[0].Checked);
                        Assert.False(all.Checked);
                        TreeNode folder = tree.Nodes[0];
                        folder.Checked = false;
                        // Unchecking a folder unchecks all of its files.
                        Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(folder, MouseButtons.Left, 1, 2, 2));
                        Assert.False(folder.Nodes[1].Checked);
                        f.Close();
                    },
                    Ui.Folder(dir),
                    Ui.File(other));
            }
        }

        [Fact]
        public void RuleGrid_BatchAddMoveSpecialCharacterAndDelete()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("");
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        DataGridView grid = Grid(f);
                        ToolStrip bar = Field<ToolStrip>(f, "toolStrip1");
                        bar.Items["tsbBatch"].PerformClick();
                        // Each batch line is split at the tab. A line with no tab, "c", gets an
                        // empty replacement.
                        Assert.Equal(new[] { "a>A", "b>B", "c>" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ">" + r.Cells[2].Value));

                        ArrayList types = Field<ArrayList>(f, "GTypeArrList");
                        object typesOfC = types[2];
                        grid.ClearSelection();
                        grid.Rows[2].Selected = true;
                        bar.Items["tsbMoveTop"].PerformClick();
                        Assert.Equal(new[] { "1c", "2a", "3b" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "" + r.Cells[1].Value));
                        // The per-row search-type entry in GTypeArrList moves with its row, and
                        // column 0 is renumbered.
                        Assert.Same(typesOfC, types[0]);
                        bar.Items["tsbMoveDown"].PerformClick();
                        Assert.Equal("c", grid.Rows[1].Cells[1].Value);

                        grid.CurrentCell = grid.Rows[0].Cells[2];
                        Field<Button>(f, "FindAndReplaceSpecial").PerformClick();
                        Field<ToolStripMenuItem>(f, "tsmParagraphMark").PerformClick();
                        // The special-character menu appends "^p" to the current cell's text.
                        Assert.Equal("A^p", grid.Rows[0].Cells[2].Value);

                        grid.ClearSelection();
                        grid.Rows[0].Selected = true;
                        bar.Items["tsbDeleteRow"].PerformClick();
                        Assert.Equal(new[] { "1c", "2b" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "" + r.Cells[1].Value));
                        // Deleting a row also removes its entry in GTypeArrList.
                        Assert.Equal(2, types.Count);
                        f.Close();
                    },
                    Ui.Dialog(d => Ui.Find<TextBox>(d, "txtBatch").Text = "a\tA\r\nb\tB\r\nc\r\n", "btnOk"),
                    Ui.Answer(DialogResult.OK, "删除"));
            }
        }
    
        [Fact]
        public void Schemes_SaveOpenEditCloseAndManage_SettingsAreRemembered()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("");
                string schemes = WYGlobal.g_KutoolsWordAppDataPath + "\\FindReplaceScheme.xml";
                // The scheme file is deleted so the test starts with no saved schemes.
                File.Delete(schemes);
                string exported = Path.Combine(Files.NewFolder(), "S2.xml");
                Func<Form, ToolStripDropDownButton> open = f => (ToolStripDropDownButton)Field<ToolStrip>(f, "toolStrip1").Items["tsbOpenScenario"];
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        ToolStrip bar = Field<ToolStrip>(f, "toolStrip1");
                        AddRule(f, "a", "A");
                        ClickCell(f, 0, 3, "tsmiMatchCase");
                        ClickCell(f, 0, 5, "tsmiYellow");
                        bar.Items["tsbSaveAsScenario"].PerformClick();
                        // Saving again under the name "S1" is refused because that name already
                        // exists.
                        bar.Items["tsbSaveAsScenario"].PerformClick();
                        bar.Items["tsbCloseScenario"].PerformClick();
                        Assert.Equal(0, Grid(f).Rows.Count);

                        open(f).DropDownItems[0].PerformClick();
                        // Reopening restores the rule text, the match-case label in column 3, the
                        // highlight in column 5's Tag, and the first flag of the row's search-type
                        // array.
                        Assert.Equal(new object[] { "a", "A", Field<ToolStripMenuItem>(f, "tsmiMatchCase").Text, 1 }, new[] { Grid(f).Rows[0].Cells[1].Value, Grid(f).Rows[0].Cells[2].Value, Grid(f).Rows[0].Cells[3].Value, Grid(f).Rows[0].Cells[5].Tag });
                        Assert.True(((bool[])Field<ArrayList>(f, "GTypeArrList")[0])[0]);
                        AddRule(f, "b", "B");
                        ClickCell(f, 1, 5, "tsmiRed");
                        // Closing after adding a row asks whether to keep the change. Yes saves
                        // it, which is why two rows come back when the scheme is reopened.
                        bar.Items["tsbCloseScenario"].PerformClick();
                        open(f).DropDownItems[0].PerformClick();
                        Assert.Equal(2, Grid(f).Rows.Count);
                        bar.Items["tsbSaveAsScenario"].PerformClick();

                        bar.Items["tsbManageScenario"].PerformClick();
                        // In the management dialog, S1 is renamed to S2, exported, deleted and
                        // then imported back from the exported file, so the menu lists S0 and S2.
                        Assert.Equal(new[] { "S0", "S2" }, open(f).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                        // The file type chosen here should be selected again when the dialog is
                        // next opened.
                        Field<ComboBox>(f, "cbbFileType").SelectedIndex = 1;
                        f.Close();
                    },
                    Ui.Input("S1"),
                    Ui.Answer(DialogResult.OK, "方案已保存"),
                    Ui.Input("S1"),
                    Ui.Answer(DialogResult.OK, "方案名称已存在"),
                    Ui.Answer(DialogResult.Yes, "方案已修改"),
                    Ui.Answer(DialogResult.OK, "方案已保存"),
                    Ui.Input("S0"),
                    Ui.Answer(DialogResult.OK, "方案已保存"),
                    m =>
                    {
                        ListBox list = Ui.Find<ListBox>(m, "lstSchemes");
                        Assert.Equal(new[] { "S0", "S1" }, list.Items.Cast<string>());
                        list.SelectedIndex = 1;
                        Ui.Find<Button>(m, "tsbScenarioMoveUp").PerformClick();
                        Assert.Equal(new[] { "S1", "S0" }, list.Items.Cast<string>());
                        Ui.Find<Button>(m, "tsbScenarioMoveDown").PerformClick();
                        Ui.Find<Button>(m, "tsbScenarioRename").PerformClick();
                        Ui.Find<Button>(m, "tsbScenarioExport").PerformClick();
                        Ui.Find<Button>(m, "tsbScenarioDelete").PerformClick();
                        Assert.Equal(new[] { "S0" }, list.Items.Cast<string>());
                        Ui.Find<Button>(m, "tsbScenarioImport").PerformClick();
                        Ui.Find<Button>(m, "btnClose").PerformClick();
                    },
                    Ui.Input("S2"),
                    Ui.File(exported),
                    Ui.Answer(DialogResult.OK, "删除该方案"),
                    Ui.File(exported));

                // The first scheme, S0, was saved with both rules, so it holds two conditions.
                Assert.Equal(2, System.Xml.Linq.XDocument.Load(schemes).Root.Element("Scheme").Elements("condition").Count());
                int fileType = -1;
                Ui.Run(() => word.Click("btnBatchDocFindAndReplace"),
                    f =>
                    {
                        fileType = Field<ComboBox>(f, "cbbFileType").SelectedIndex;
                        // The file type is reset so that its remembered value does not carry over
                        // to later tests.
                        Field<ComboBox>(f, "cbbFileType").SelectedIndex = 0;
                        f.Close();
                    });
                Assert.Equal(1, fileType);
            }
        }
    }
}
