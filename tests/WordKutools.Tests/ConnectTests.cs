using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    public class ConnectTests
    {
        /// <summary>
        /// Reads every cell into a zero-based array and strips the trailing \r and \a that end each
        /// cell's text, so a 2×3 table gives a [2,3] array.
        /// </summary>
        private static string[,] Cells(Table t)
        {
            string[,] r = new string[t.Rows.Count, t.Columns.Count];
            for (int i = 1; i <= t.Rows.Count; i++)
                for (int j = 1; j <= t.Columns.Count; j++)
                    r[i - 1, j - 1] = t.Cell(i, j).Range.Text.TrimEnd('\r', '\a');
            return r;
        }

        [Fact]
        public void TransposeTable_AddsTheSwappedTable_AndDeletesTheOldOneOnYes()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("before", "after");
                object missing = System.Type.Missing;
                Range at = doc.Paragraphs[2].Range;
                at.End = at.Start;
                Table table = doc.Tables.Add(at, 2, 3, ref missing, ref missing);
                for (int i = 1; i <= 2; i++)
                    for (int j = 1; j <= 3; j++)
                        table.Cell(i, j).Range.Text = "r" + i + "c" + j;
                table.Cell(1, 1).Select();

                Ui.Run(() => word.Click("btnTransposeTable"), Ui.Answer(DialogResult.No));

                Assert.Equal(2, doc.Tables.Count);
                string[,] swapped = Cells(doc.Tables[2]);
                Assert.Equal(3, swapped.GetLength(0));
                Assert.Equal(2, swapped.GetLength(1));
                for (int i = 1; i <= 2; i++)
                    for (int j = 1; j <= 3; j++)
                        Assert.Equal("r" + i + "c" + j, swapped[j - 1, i - 1]);

                // The copy from the No run is removed so the Yes run starts again from one table,
                // this time with a different cell selected.
                doc.Tables[2].Delete();
                doc.Tables[1].Cell(2, 2).Select();
                Ui.Run(() => word.Click("btnTransposeTable"), Ui.Answer(DialogResult.Yes));

                Assert.Equal(1, doc.Tables.Count);
                // After Yes the single table is transposed: its row 2, column 1 is the original
                // row 1, column 2.
                Assert.Equal("r1c2", Cells(doc.Tables[1])[1, 0]);
                Assert.StartsWith("before\r", doc.Content.Text);
            }
        }
    }
}
