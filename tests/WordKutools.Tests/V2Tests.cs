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
            Assert.Null(texts.GetLanguageByName("noSuchKey"));
        }

        private static void Open(StandInWord word, Func<Form> form)
        {
            WYGlobal.KutoolsApplication = word.App;
            WordKutools2.LanguageXML.g_LanguageXML = new WordKutools2.LanguageXML();
            WYGlobal.WYGlobalsIni();
            using (Form f = form()) f.ShowDialog();
        }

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
                Ui.Run(() => Open(word, () => new frmInsertBarCode()),
                    f =>
                    {
                        Ui.Find<ComboBox>(f, "cbbBarCodeType").SelectedItem = "EAN_8";
                        Ui.Find<TextBox>(f, "txtBarCodeData").Text = "abc";
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                        Ui.Find<TextBox>(f, "txtBarCodeData").Text = "1234567";
                        Ui.Find<CheckBox>(f, "chkSave1DImg").Checked = true;
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                        Ui.Find<TextBox>(f, "txt1DSavePath").Text = saved;
                        Ui.Find<Button>(f, "btnInsert").PerformClick();
                    },
                    Ui.Answer(DialogResult.OK, "EAN 8"),
                    Ui.Answer(DialogResult.OK, "保存路径"));

                Assert.Equal(1, doc.InlineShapes.Count);
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(saved)) Assert.Equal(300, image.Width);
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
                Ui.Run(() => Open(word, () => new frmGenerateQRCode()),
                    f =>
                    {
                        Ui.Find<TextBox>(f, "txt2DCodeData").Text = "二维码";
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
                string log = PrintLog(() => Ui.Run(() => Open(word, () => new frmPrintSpecifiedPages()),
                    f =>
                    {
                        Ui.Find<RadioButton>(f, "rdbPrintSpecifiedPages").Checked = true;
                        Ui.Find<TextBox>(f, "txtPages").Text = "2-6";
                        Ui.Find<Button>(f, "btnPrint").PerformClick();
                        Ui.Find<RadioButton>(f, "rdbPrintOddPages").Checked = true;
                        Ui.Find<CheckBox>(f, "chkReversePrint").Checked = true;
                        Ui.Find<NumericUpDown>(f, "nudCopies").Value = 2;
                        Ui.Find<Button>(f, "btnPrint").PerformClick();
                    },
                    Ui.Answer(DialogResult.OK, "无效"),
                    Ui.Answer(DialogResult.OK, "打印成功 2 份，失败 0 份")));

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
                string log = PrintLog(() => Ui.Run(() => Open(word, () => new Form1()),
                    Ui.Dialog(f =>
                    {
                        Ui.Find<RadioButton>(f, "rdbPrintComments").Checked = true;
                        Ui.Find<ComboBox>(f, "cbbPrintDoc").SelectedIndex = 1;
                    }, "btnPrint"),
                    Ui.Answer(DialogResult.OK, "打印成功 2 份")));

                Assert.Equal(2, log.Split(new[] { "item=wdPrintComments" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("comment A: a note", log);
            }
        }
    
        [Fact]
        public void BatchDocFindAndReplace_Opens_ListingTheOpenDocument()
        {
            using (StandInWord word = new StandInWord())
            {
                word.NewDocument("text");
                Ui.Run(() => Open(word, () => new frmBatchDocFindAndReplace()),
                    f =>
                    {
                        Assert.Equal("文档" + word.App.NewDocumentNumber, Ui.Find<TreeView>(f, "tvFiles").Nodes[0].Text);
                        Ui.Find<ToolStrip>(f, "toolStrip1").Items["tsbAddRow"].PerformClick();
                        Assert.Equal(1, Ui.Find<DataGridView>(f, "dataGridViewFindAndReplace").Rows.Count);
                        f.Close();
                    });
            }
        }
    }
}
