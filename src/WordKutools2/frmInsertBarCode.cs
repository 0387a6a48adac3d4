using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace WordKutools2
{
    /// <summary>
    /// Makes a one-dimensional bar code from the data with ZXing, shows it, and inserts it at
    /// Word's selection as an inline picture; the image is also saved when asked.
    /// </summary>
    public partial class frmInsertBarCode : Form
    {
        // The hint keys are "Hint_" and the type name, in the order of cbbBarCodeType.
        private readonly string[] GBarCodeTypes = new string[]
        {
            "CODABAR", "CODE_39", "CODE_128", "EAN_8", "EAN_13", "ITF", "MSI", "PDF_417", "UPC_A"
        };

        public frmInsertBarCode()
        {
            InitializeComponent();
            LanguageXML.g_LanguageXML.SetFormLanguage(this);
            cbbBarCodeType.Items.AddRange(GBarCodeTypes);
            cbbOrientation.Items.AddRange(new object[] { "0°", "90°", "180°", "270°" });
            cbbOrientation.SelectedIndex = 0;
            cbbBarCodeType.SelectedIndex = 2;
        }

        private string TypeHint()
        {
            return LanguageXML.g_LanguageXML.GetLanguageByName("Hint_" + cbbBarCodeType.Text);
        }

        /// <summary>
        /// The bar code of the current settings; ZXing throws when the data does not fit the type.
        /// </summary>
        private Bitmap CreateBarCode()
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), cbbBarCodeType.Text);
            writer.Options = new EncodingOptions { Width = (int)nud1DWidth.Value, Height = (int)nud1DHeight.Value, PureBarcode = !chk1DShowTxt.Checked };
            // Rotated as a 32bpp copy: libgdiplus can corrupt its heap rotating the 24bpp bitmap ZXing returns.
            Bitmap bitmap;
            using (Bitmap code = writer.Write(txtBarCodeData.Text))
                bitmap = new Bitmap(code);
            bitmap.RotateFlip(new[] { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone }[cbbOrientation.SelectedIndex]);
            return bitmap;
        }

        private void RefreshPreview(object sender, EventArgs e)
        {
            lblBarCodeHint.Text = TypeHint();
            try
            {
                picPreview.Image = CreateBarCode();
            }
            catch (Exception)
            {
                picPreview.Image = null;
            }
        }

        private void btn1DSavePath_Click(object sender, EventArgs e)
        {
            txt1DSavePath.Text = AskSavePath(txt1DSavePath.Text);
        }

        /// <summary>The .png file chosen in a save dialog, or the current path when cancelled.</summary>
        internal static string AskSavePath(string current)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = LanguageXML.g_LanguageXML.GetLanguageByName("SaveFileDialogTitle");
                dialog.Filter = "PNG (*.png)|*.png";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : current;
            }
        }

        /// <summary>
        /// Saves the image to savePath when save is ticked (an empty path is refused), then puts it
        /// at Word's selection as an inline picture. False when refused.
        /// </summary>
        internal static bool SaveAndInsert(Bitmap bitmap, bool save, string savePath)
        {
            if (save)
            {
                if (savePath.Trim() == "")
                {
                    LanguageXML.MsgBoxIdShow("Hint1DSavePathEmpty", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                bitmap.Save(savePath, ImageFormat.Png);
            }
            string tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            bitmap.Save(tempFile, ImageFormat.Png);
            WYGlobal.KutoolsApplication.Selection.InlineShapes.AddPicture(tempFile);
            File.Delete(tempFile);
            return true;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            Bitmap bitmap;
            try
            {
                bitmap = CreateBarCode();
            }
            catch (Exception)
            {
                LanguageXML.MsgBoxShow(TypeHint(), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (SaveAndInsert(bitmap, chkSave1DImg.Checked, txt1DSavePath.Text))
            {
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
