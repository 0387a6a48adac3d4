using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    public class ExportJobsTests
    {
        private static DocumentImpl ThreeComments(StandInWord word)
        {
            DocumentImpl doc = word.NewDocument("one two", "three");
            doc.AddComment(0, 3, "first note", "Ann", "A");
            doc.AddComment(4, 7, "second note", "Bob", "B");
            doc.AddComment(8, 13, "third note", "Cy", "C");
            return doc;
        }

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

                Ui.WaitFor(() => word.App.DocumentList.Count == 2 && word.App.DocumentList[1].Content.Text.Contains("third note"));
                DocumentImpl result = word.App.DocumentList.Last();
                Assert.NotSame(doc, result);
                string[] lines = result.Content.Text.Split('\r');
                Assert.Equal(new[] { "Ann:", "first note", "Bob:", "second note", "Cy:", "third note" }, lines.Where(l => l != "").Select(l => l.Contains(" ") && l.EndsWith(":") ? l.Substring(l.LastIndexOf(' ') + 1) : l));
                Assert.Equal(doc.Comments[1].Date.ToString(), lines[0].Substring(0, lines[0].LastIndexOf(' ')));
                Assert.Equal(-1, new RangeImpl(result.Main, 0, 1).Font.Bold);
            }
        }

        [Fact]
        public void OutputComment_SelectionToATextFile()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = ThreeComments(word);
                new RangeImpl(doc.Main, 4, 13).Select();
                string txt = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Kutools for word", "导出批注", "导出批注.txt");
                File.Delete(txt);
                // The file is written, then showing it through the shell fails on this platform (see README).
                Ui.Run(() => word.Click("btnOutputComment"), Export(1, "rbtnTxt"), Ui.Answer(DialogResult.OK, "Cannot find the specified file"));
                string text = File.ReadAllText(txt);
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

                doc.InsertBreak(8, false);
                new RangeImpl(doc.Main, 10, 10).Select();
                Ui.Run(() => word.Click("btnOutputComment"), Export(2, "rbtnDoc"));
                Ui.WaitFor(() => word.App.DocumentList.Count == 2 && word.App.DocumentList[1].Content.Text.Contains("third note"));
                DocumentImpl page = word.App.DocumentList.Last();
                Assert.Contains("Cy:\rthird note", page.Content.Text);
                Assert.DoesNotContain("Bob", page.Content.Text);

                Ui.Run(() => word.Click("btnOutputComment"), Export(0, "rbtnDoc"), Ui.Answer(DialogResult.OK, "范围内没有批注"));

                doc.Activate();
                // Mono has no COM: Excel cannot be started here (see README).
                Ui.Run(() => word.Click("btnOutputComment"), Export(0, "rbtnExcel"), Ui.Answer(DialogResult.OK, "Unmanaged activation is not supported"));
            }
        }
    }
}
