/*
 * Exercises the picture resize dialog directly, without a ribbon click. Each test builds a
 * document of three inline pictures, opens FormResizeImages modally through Ui.Run, fills its
 * controls and clicks buttonOK, then compares every picture's size in points rounded to two
 * decimals. One test chains fixed, capped and scaled runs on the same pictures, so each
 * expectation starts from the sizes the previous run left. It also checks that the dialog reopens
 * with the last settings. The other test walks the validation messages in turn and confirms no
 * picture changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordKutools3;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    /// <summary>The resize dialog of another version, opened as its own caller would.</summary>
    public class ResizeImagesTests
    {
        /// <summary>
        /// Four paragraphs; a picture goes at the start of each of the first three by collapsing
        /// the paragraph range to its start, which leaves paragraph 4 as plain text.
        /// </summary>
        private static DocumentImpl Pictures(StandInWord word)
        {
            DocumentImpl doc = word.NewDocument("a", "b", "c", "text");
            string dir = Files.NewFolder();
            int[][] sizes = { new[] { 40, 20 }, new[] { 20, 20 }, new[] { 10, 30 } };
            object missing = Type.Missing;
            for (int i = 0; i < 3; i++)
            {
                string file = Path.Combine(dir, i + ".png");
                Files.Picture(file, sizes[i][0], sizes[i][1]);
                Range start = doc.Paragraphs[i + 1].Range;
                start.End = start.Start;
                object at = start;
                doc.InlineShapes.AddPicture(file, ref missing, ref missing, ref at);
            }
            return doc;
        }

        private static float[][] Sizes(DocumentImpl doc)
        {
            // Rounding to two decimals keeps float noise out of the exact comparisons below.
            return doc.InlineShapes.Cast<InlineShape>().Select(s => new[] { (float)Math.Round(s.Width, 2), (float)Math.Round(s.Height, 2) }).ToArray();
        }

        private static void Resize(Action<Form> set, params Action<Form>[] then)
        {
            // The first handler always ticks chkSize before set runs and then clicks buttonOK;
            // handlers in then answer any windows that follow.
            Ui.Run(() => new FormResizeImages().ShowDialog(), new[] { Ui.Dialog(f => { Ui.Find<CheckBox>(f, "chkSize").Checked = true; set(f); }, "buttonOK") }.Concat(then).ToArray());
        }

        [Fact]
        public void ResizeImages_SetsFixedCappedOrScaledSizes_AlignsThem_AndRemembersTheSettings()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = Pictures(word);
                Resize(f =>
                {
                    Ui.Find<RadioButton>(f, "rbFixed").Checked = true;
                    Ui.Find<TextBox>(f, "txtFixedW").Text = "2";
                    Ui.Find<TextBox>(f, "txtFixedH").Text = "1";
                    Ui.Find<CheckBox>(f, "chkAlign").Checked = true;
                    Ui.Find<RadioButton>(f, "rbCenter").Checked = true;
                });
                // Fixed 2 by 1 gives 144 by 72 points, 72 points per unit, for every picture
                // whatever its own ratio.
                Assert.All(Sizes(doc), s => Assert.Equal(new[] { 144f, 72f }, s));
                Assert.All(doc.InlineShapes.Cast<InlineShape>(), s => Assert.Equal(WdParagraphAlignment.wdAlignParagraphCenter, s.Range.Paragraphs.Alignment));
                // Only the pictures' paragraphs are centered; the text paragraph keeps left
                // alignment.
                Assert.Equal(WdParagraphAlignment.wdAlignParagraphLeft, doc.Paragraphs[4].Alignment);

                Resize(f =>
                {
                    // The reopened dialog shows the previous run's choices.
                    Assert.Equal("2", Ui.Find<TextBox>(f, "txtFixedW").Text);
                    Assert.True(Ui.Find<RadioButton>(f, "rbFixed").Checked);
                    Assert.True(Ui.Find<RadioButton>(f, "rbCenter").Checked);
                    Ui.Find<CheckBox>(f, "chkAlign").Checked = false;
                    Ui.Find<RadioButton>(f, "rbNoMore").Checked = true;
                    Ui.Find<TextBox>(f, "txtNoMoreW").Text = "";
                    Ui.Find<TextBox>(f, "txtNoMoreH").Text = "0.25";
                });
                // With no width cap and a height cap of 0.25, that is 18 points, the 144 by 72
                // pictures shrink at their 2:1 ratio to 36 by 18.
                Assert.All(Sizes(doc), s => Assert.Equal(new[] { 36f, 18f }, s));

                Resize(f =>
                {
                    Ui.Find<RadioButton>(f, "rbScale").Checked = true;
                    Ui.Find<TextBox>(f, "txtScale").Text = "50";
                });
                // 50 percent of 36 by 18 is 18 by 9.
                Assert.All(Sizes(doc), s => Assert.Equal(new[] { 18f, 9f }, s));

                // Word refuses a side above 1584 points: that picture keeps its size, the others
                // are scaled, and the dialog closes.
                string big = Path.Combine(Files.NewFolder(), "big.png");
                Files.Picture(big, 1200, 60);
                Range first = doc.Paragraphs[1].Range;
                first.End = first.Start;
                object at = first, missing = Type.Missing;
                // The big picture goes in first in paragraph 1, so it leads the list Sizes
                // returns.
                doc.InlineShapes.AddPicture(big, ref missing, ref missing, ref at);
                bool stayed = false;
                Resize(f =>
                {
                    Ui.Find<RadioButton>(f, "rbScale").Checked = true;
                    Ui.Find<TextBox>(f, "txtScale").Text = "200";
                    // The check runs after the OK click has been handled. stayed records whether
                    // the dialog was still shown, and Close ends the test either way.
                    Ui.Later(() => { stayed = f.Visible; f.Close(); });
                });
                Assert.False(stayed);
                // The others double from 18 by 9 to 36 by 18. The big one, inserted at 900 by 45,
                // would double to 1800 wide, so it keeps its size.
                Assert.Equal(new[] { new[] { 900f, 45f }, new[] { 36f, 18f }, new[] { 36f, 18f }, new[] { 36f, 18f } }, Sizes(doc));
            }
        }

        [Fact]
        public void ResizeImages_RejectsEmptyAndOutOfRangeValues()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = Pictures(word);
                float[][] before = Sizes(doc);
                Form dialog = null;
                Action<Form> close = m => Ui.Later(dialog.Close);
                // Each message box answer queues the next attempt on the still-open dialog: an
                // empty width, then width 11 against the limit of 10, then scale 300 against the
                // limit of 200. The last answer closes the dialog.
                Ui.Run(() => new FormResizeImages().ShowDialog(),
                    f => { dialog = f; Ui.Find<CheckBox>(f, "chkSize").Checked = true; Ui.Find<RadioButton>(f, "rbFixed").Checked = true; Ui.Find<TextBox>(f, "txtFixedW").Text = ""; Ui.Find<Button>(f, "buttonOK").PerformClick(); },
                    m => { Ui.Answer(contains: "请输入宽度和高度")(m); Ui.Later(() => { Ui.Find<TextBox>(dialog, "txtFixedW").Text = "11"; Ui.Find<TextBox>(dialog, "txtFixedH").Text = "1"; Ui.Find<Button>(dialog, "buttonOK").PerformClick(); }); },
                    m => { Ui.Answer(contains: "不能大于10")(m); Ui.Later(() => { Ui.Find<RadioButton>(dialog, "rbScale").Checked = true; Ui.Find<TextBox>(dialog, "txtScale").Text = "300"; Ui.Find<Button>(dialog, "buttonOK").PerformClick(); }); },
                    m => { Ui.Answer(contains: "不能大于200")(m); close(m); });
                // No refused attempt changed any picture.
                Assert.Equal(before, Sizes(doc));
            }
        }
    }
}
