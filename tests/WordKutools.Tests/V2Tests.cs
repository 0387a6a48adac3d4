using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WordKutools2;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    public class V2Tests
    {
        [Fact]
        public void LanguageXML_TakesTheBuiltInNodeFirst_ThenTheStringTable()
        {
            WYGlobal.KutoolsApplication = new ApplicationImpl();
            WordKutools2.LanguageXML texts = new WordKutools2.LanguageXML();

            Assert.Equal("批量添加", texts.GetLanguageByName("tsbBatch"));
            Assert.Equal("打印所选内容", texts.GetLanguageByName("btnPrintSelection"));
            // An unknown key yields null, not the key itself or an exception.
            Assert.Null(texts.GetLanguageByName("noSuchKey"));
        }

        [Fact]
        public void Ribbon_LabelsAndTipsComeFromTheKeys()
        {
            using (StandInWord word = new StandInWord())
            {
                Assert.Equal("打印所选内容", word.Host.Button("btnPrintSelection").Label);
                Assert.Equal("打印每个打开的文档的当前页。", word.Host.Button("btnPrintCurrentPage").Supertip);
                Assert.Equal("打印指定页", word.Host.Button("btnPrintSpecifiedPages").Screentip);
                // Exactly nine buttons belong to the Connect add-in, so adding or removing one
                // fails here.
                Assert.Equal(9, word.Host.AddIns.Single(a => a.Instance is WordKutools2.Connect).Buttons.Count);
            }
        }

        [Fact]
        public void PrintCurrentPage_PrintsThePageOfTheSelectionInEachOpenDocument()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl first = EditJobsTests.FivePages(word);
                // A zero-length selection at the start of "P2" puts the caret on page 2; the
                // second document's caret sits on page 4.
                Select(first, "P2", 0);
                DocumentImpl second = EditJobsTests.FivePages(word);
                Select(second, "P4", 0);

                string log = PrintLog(() => word.Click("btnPrintCurrentPage"));

                // The trailing space keeps "pages=2" from matching a longer number such as
                // "pages=24".
                Assert.Contains("document=" + first.Name + " range=wdPrintCurrentPage pages=2 ", log);
                Assert.Contains("document=" + second.Name + " range=wdPrintCurrentPage pages=4 ", log);
            }
        }

        [Fact]
        public void PrintSelection_PrintsTheSelectedTextThroughATemporaryDocument_ThenClosesIt()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("keep this out", "print this");
                // Length 10 is the length of "print this", so exactly that paragraph is selected.
                Select(doc, "print this", 10);

                string log = PrintLog(() => word.Click("btnPrintSelection"));

                Assert.Contains("page 1: print this", log);
                Assert.DoesNotContain("keep this out", log);
                // Only the original document remains open, which shows the temporary print
                // document was closed.
                Assert.Equal(new[] { doc }, word.App.DocumentList);
            }
        }

        [Fact]
        public void PrintAllOpenDocsFirstPage_PrintsPageOneOfEachDocument()
        {
            using (StandInWord word = new StandInWord())
            {
                EditJobsTests.FivePages(word);
                word.NewDocument("single");

                string log = PrintLog(() => word.Click("btnPrintAllOpenDocsFirstPage"));

                Assert.Contains("pages=1 ", log);
                Assert.Contains("page 1: P1", log);
                Assert.Contains("page 1: single", log);
                // The five-page document must contribute page 1 alone, so no "page 2" may appear
                // anywhere in the log.
                Assert.DoesNotContain("page 2", log);
            }
        }

        [Fact]
        public void InputAndReading_WritesTheSampleSheetToTheChosenFile()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("");
                string path = Path.Combine(Files.NewFolder(), "sheet");

                // After the click, the file dialog receives the path, then the closing message box
                // must mention the created report.
                Ui.Run(() => word.Click("btnInputAndReading"), Ui.File(path), Ui.Answer(DialogResult.OK, "Report Created"));
                // The sheet is XML, and the name the dialog completes says so.
                path += ".xml";

                string xml = File.ReadAllText(path);
                Assert.Contains("ss:ExpandedColumnCount=\"3\" ss:ExpandedRowCount=\"11\"", xml);
                // Splitting on "<Row>" gives one more piece than there are rows, so subtracting
                // one counts the row elements.
                Assert.Equal(10, xml.Split(new[] { "<Row>" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("<Data ss:Type=\"String\">9</Data>", xml);
            }
        }

        /// <summary>
        /// Selects length characters from the first place text occurs; text must be present, and
        /// length 0 leaves a caret there.
        /// </summary>
        private static void Select(DocumentImpl doc, string text, int length)
        {
            int at = doc.Content.Text.IndexOf(text);
            new RangeImpl(doc.Main, at, at + length).Select();
        }

        /// <summary>
        /// Runs print with the log variable set to a new file and clears it in finally, so a
        /// throwing action cannot leave later tests logging; yields "" when nothing printed.
        /// </summary>
        private static string PrintLog(Action print)
        {
            string log = Path.Combine(Files.NewFolder(), "print.log");
            Environment.SetEnvironmentVariable("WORD_PRINT_LOG", log);
            try { print(); }
            finally { Environment.SetEnvironmentVariable("WORD_PRINT_LOG", null); }
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        [Fact]
        public void InsertBarCode_RefusesDataTheTypeCannotHold_ThenInsertsAndSavesTheCode()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("code:");
                string saved = Path.Combine(Files.NewFolder(), "code.png");
                Ui.Run(() => word.Click("btnInsertBarCode"),
                    f =>
                    {
                        // Seven digits pass as EAN_8 data, while "abc" is rejected with a message
                        // naming EAN 8.
                        Ui.Find<ComboBox>(f, "cbbBarCodeType").SelectedItem = "EAN_8";
                        Ui.Find<TextBox>(f, "txtBarCodeData").Text = "abc";
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                        Ui.Find<TextBox>(f, "txtBarCodeData").Text = "1234567";
                        Ui.Find<ComboBox>(f, "cbbOrientation").SelectedIndex = 1;
                        // Asking to save the image without a path makes the second insert stop at
                        // a message about the save path; the third insert, with the path filled
                        // in, succeeds.
                        Ui.Find<CheckBox>(f, "chkSave1DImg").Checked = true;
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                        Ui.Find<TextBox>(f, "txt1DSavePath").Text = saved;
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                    },
                    Ui.Answer(DialogResult.OK, "EAN 8"),
                    Ui.Answer(DialogResult.OK, "保存路径"));

                Assert.Equal(1, doc.InlineShapes.Count);
                // Orientation index 1 is chosen above, and the saved image must then be 300 pixels
                // high.
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(saved)) Assert.Equal(300, image.Height);
            }
        }
    
        [Fact]
        public void GenerateQRCode_AsksForTheLogo_ThenInsertsTheCodeWithIt()
        {
            using (StandInWord word = new StandInWord())
            {
                DocumentImpl doc = word.NewDocument("");
                string logo = Path.Combine(Files.NewFolder(), "logo.png");
                Files.Picture(logo, 20, 20);
                Ui.Run(() => word.Click("btnGenerateQRCode"),
                    f =>
                    {
                        Ui.Find<TextBox>(f, "txt2DCodeData").Text = "二维码";
                        // Ticking the logo without giving its path makes the first insert stop
                        // with a message about the logo; the second insert, with the path, goes
                        // through.
                        Ui.Find<CheckBox>(f, "chkLogo2D").Checked = true;
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                        Ui.Find<TextBox>(f, "txtLogoPath").Text = logo;
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                    },
                    Ui.Answer(DialogResult.OK, "图标"));

                Assert.Equal(1, doc.InlineShapes.Count);
            }
        }

        [Fact]
        public void PrintSpecifiedPages_RefusesPagesOutOfTheDocument_PrintsOddPagesReversedPerCopy()
        {
            using (StandInWord word = new StandInWord())
            {
                EditJobsTests.FivePages(word);
                string log = PrintLog(() => Ui.Run(() => word.Click("btnPrintSpecifiedPages"),
                    f =>
                    {
                        Ui.Find<RadioButton>(f, "rdbPrintSpecifiedPages").Checked = true;
                        // "2-6" reaches past the five pages, so the first print is refused with
                        // the invalid-range message.
                        Ui.Find<TextBox>(f, "txtPages").Text = "2-6";
                        Ui.Find<Button>(f, "btnPrint").PerformClick();
                        Ui.Find<RadioButton>(f, "rdbPrintOddPages").Checked = true;
                        Ui.Find<CheckBox>(f, "chkReversePrint").Checked = true;
                        Ui.Find<NumericUpDown>(f, "nudCopies").Value = 2;
                        // Odd pages of five are 1, 3 and 5; reversed they print as 5,3,1, and two
                        // copies give two PrintOut records.
                        Ui.Find<Button>(f, "btnPrint").PerformClick();
                    },
                    Ui.Answer(DialogResult.OK, "无效"),
                    Ui.Answer(DialogResult.OK, "打印成功 2 份，失败 0 份")));

                // Each print call starts its log record with "PrintOut ", so splitting on it
                // counts the calls.
                string[] records = log.Split(new[] { "PrintOut " }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, records.Length);
                Assert.Contains("pages=5,3,1", records[1]);
                Assert.Contains("page 3: P3", records[1]);
            }
        }

        [Fact]
        public void PrintDocumentInfo_PrintsTheChosenItemOfEveryOpenDocument()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("first").AddComment(0, 5, "a note", "A", "a");
                word.NewDocument("second");
                string log = PrintLog(() => Ui.Run(() => word.Click("btnPrintDocumentInfo"),
                    Ui.Dialog(f =>
                    {
                        Ui.Find<RadioButton>(f, "rdbPrintComments").Checked = true;
                        // The test expects this combo selection to print from every open document,
                        // not only one.
                        Ui.Find<ComboBox>(f, "cbbPrintDoc").SelectedIndex = 1;
                    }, "btnPrint"),
                    Ui.Answer(DialogResult.OK, "打印成功 2 份")));

                // Two wdPrintComments items mean one print per open document, including the one
                // without comments.
                Assert.Equal(2, log.Split(new[] { "item=" + Microsoft.Office.Interop.Word.WdPrintOutItem.wdPrintComments }, StringSplitOptions.None).Length - 1);
                Assert.Contains("comment A: a note", log);
            }
        }
    }
}
