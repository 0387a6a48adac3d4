/*
 * Checks the add-in through its ribbon host: the labels, images and tips the XML callbacks hand
 * out, running an action by button id, and the guard that stops actions on documents that cannot
 * be edited. It also checks what start-up does to the caption settings and how a language file is
 * loaded. Settings are written before StandInWord is built because construction starts the add-in.
 * The Public environment variable is pointed at a temp folder and cleared afterwards.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WordStandIn;
using Xunit;
using Settings = WordKutools.Properties.Settings;

namespace WordKutools.Tests
{
    /// <summary>The v1 ribbon: its callbacks, its action map and the start of the add-in.</summary>
    public class RibbonTests
    {
        [Fact]
        public void Buttons_GetTheirLabelsImagesAndTips_ThroughTheXmlCallbacks()
        {
            using (StandInWord word = new StandInWord())
            {
                RibbonButton[] buttons = word.Host.AddIns.Single(a => a.Instance is Connect).Buttons.ToArray();
                // All 16 buttons need a label distinct from their id and an image, and none has a
                // screentip; the id is passed as the failure message.
                Assert.Equal(16, buttons.Length);
                Assert.All(buttons, b =>
                {
                    Assert.False(string.IsNullOrEmpty(b.Label) || b.Label == b.Id, b.Id);
                    Assert.NotNull(b.Image);
                    Assert.Equal("", b.Screentip);
                });
                Assert.Equal("表格行列转置", word.Host.Button("btnTransposeTable").Label);
                Assert.Equal("批量转换", word.Host.Button("btnBatchConvert").Label);
                Assert.Contains("行和列", word.Host.Button("btnTransposeTable").Supertip);
                // Supertips are set only for some buttons, and this one has none.
                Assert.Equal("", word.Host.Button("btnPicInsertTable").Supertip);
            }
        }

        [Fact]
        public void CallActions_RunsTheActionOfTheNamedButton()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("no table here");
                bool done = false;
                // CallActions reports true even though the action ended at a message, because no
                // table holds the caret.
                Ui.Run(() => done = ((IConnect)word.Connect).CallActions("btnTransposeTable", 0), Ui.Answer(contains: "请把光标置于表格中"));
                Assert.True(done);
            }
        }

        [Fact]
        public void ReadOnlyProtectedOrTrackedDocuments_StopEveryAction()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("text");
                // Each condition is set alone and cleared before the next, so each of the three is
                // shown to stop a different action with the same message.
                doc.ReadOnly = true;
                Ui.Run(() => word.Click("btnDupOrUniquePara"), Ui.Answer(contains: "只读"));
                doc.ReadOnly = false;
                doc.ProtectionType = WdProtectionType.wdAllowOnlyComments;
                Ui.Run(() => word.Click("btnTransposeTable"), Ui.Answer(contains: "只读"));
                doc.ProtectionType = WdProtectionType.wdNoProtection;
                doc.TrackRevisions = true;
                Ui.Run(() => word.Click("btnMultiItemsSearch"), Ui.Answer(contains: "只读"));
            }
        }

        [Fact]
        public void Start_FillsEmptyCaptionPrefixesForAChineseWord_AndKeepsWordsLabels()
        {
            // Written before StandInWord starts the add-in, so start-up sees empty prefixes and
            // suffix to fill and one non-empty prefix it must keep.
            Settings.Default.TableCaptionPrefix = "";
            Settings.Default.FigureCaptionPrefix = "我的图";
            Settings.Default.EquationCaptionPrefix = "";
            Settings.Default.EquationCaptionSuffix = "";
            using (StandInWord word = new StandInWord())
            {
                Assert.Equal("表", Settings.Default.TableCaptionPrefix);
                Assert.Equal("我的图", Settings.Default.FigureCaptionPrefix);
                Assert.Equal("式（", Settings.Default.EquationCaptionPrefix);
                Assert.Equal("）", Settings.Default.EquationCaptionSuffix);
                // Word's caption labels stay the three built-in ones; start-up adds none.
                Assert.Equal(new[] { "Figure", "Table", "Equation" }, word.App.CaptionLabels.Cast<CaptionLabel>().Select(l => l.Name).ToArray());
            }
        }

        [Fact]
        public void RefreshLanguages_LoadsTheLanguageFileOfTheChosenLanguage()
        {
            string publicDir = Files.NewFolder();
            // The add-in is expected to find the language file in this folder under the path named
            // by the Public environment variable.
            string languages = Path.Combine(publicDir, "Documents", "ZallaRix", "WordKutools", "Languages");
            Directory.CreateDirectory(languages);
            File.WriteAllText(Path.Combine(languages, "English.xml"),
                "<Languages><Language id=\"9\" idsub=\"1\"><Item name=\"Rib_btnTransposeTable\">Transpose</Item></Language></Languages>");
            System.Environment.SetEnvironmentVariable("Public", publicDir);
            using (StandInWord word = new StandInWord())
            {
                // 1033 is sublanguage 1 shifted left by 10, plus primary language 9, matching the
                // Language element. Only its listed item is replaced, so btnSplitDocument keeps
                // its default label.
                word.Connect.Controls_RefreshLanguages(1033);
                Assert.Equal("Transpose", word.Host.Button("btnTransposeTable").Label);
                Assert.Equal("拆分文档", word.Host.Button("btnSplitDocument").Label);
            }
            // Cleared so later tests do not read the temporary folder.
            System.Environment.SetEnvironmentVariable("Public", null);
        }
    }
}
