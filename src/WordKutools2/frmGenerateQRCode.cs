/*
 * Builds the code image from the form's controls in CreateCode, which both the live preview and
 * the insert button call. It borrows AskSavePath and SaveAndInsert from frmInsertBarCode, so
 * saving and insertion behave the same in both forms. Any encoding failure blanks the preview, or
 * shows a hint on insert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace WordKutools2
{
    /// <summary>
    /// Makes a two-dimensional code (QR or PDF 417) from the data with ZXing, optionally with a
    /// logo in the middle, shows it, and inserts it at Word's selection; saved when asked.
    /// </summary>
    public partial class frmGenerateQRCode : Form
    {
        public frmGenerateQRCode()
        {
            InitializeComponent();
            LanguageXML.g_LanguageXML.SetFormLanguage(this);
            // These strings must match BarcodeFormat member names, because CreateCode turns
            // cbb2DType.Text into the format with Enum.Parse.
            cbb2DType.Items.AddRange(new object[] { "QR_CODE", "PDF_417" });
            cbb2DType.SelectedIndex = 0;
        }

        /// <summary>
        /// The code of the current settings; ZXing throws on empty data. A logo, when ticked, is
        /// drawn in the middle fifth, and a QR code then uses the highest error correction so it
        /// still reads.
        /// </summary>
        private Bitmap CreateCode()
        {
            // Width and height come from separate controls, and the same QR options object is also
            // passed when PDF_417 is chosen.
            QrCodeEncodingOptions options = new QrCodeEncodingOptions { Width = (int)nud2DSize.Value, Height = (int)nud2DHeight.Value, CharacterSet = "UTF-8" };
            if (chkLogo2D.Checked)
            {
                options.ErrorCorrection = ErrorCorrectionLevel.H;
            }
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), cbb2DType.Text);
            writer.Options = options;
            Bitmap bitmap = writer.Write(txt2DCodeData.Text);
            // A ticked box with a missing logo file still gives a plain code, but with level H
            // correction.
            if (chkLogo2D.Checked && System.IO.File.Exists(txtLogoPath.Text))
            {
                using (Image logo = Image.FromFile(txtLogoPath.Text))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // For a 300x300 code the logo is scaled to 60x60 and drawn at (120,120),
                    // leaving the outer four fifths untouched.
                    int w = bitmap.Width / 5, h = bitmap.Height / 5;
                    g.DrawImage(logo, (bitmap.Width - w) / 2, (bitmap.Height - h) / 2, w, h);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Any exception from CreateCode, such as empty data, clears the preview instead of raising
        /// an error.
        /// </summary>
        private void RefreshPreview(object sender, EventArgs e)
        {
            try
            {
                picPreview.Image = CreateCode();
            }
            catch (Exception)
            {
                picPreview.Image = null;
            }
        }

        private void btnLogoPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = LanguageXML.g_LanguageXML.GetLanguageByName("OpenFileDialogTitle");
                dialog.Filter = "*.png;*.jpg;*.bmp;*.gif|*.png;*.jpg;*.bmp;*.gif";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtLogoPath.Text = dialog.FileName;
                    chkLogo2D.Checked = true;
                    RefreshPreview(sender, e);
                }
            }
        }

        private void btn2DSavePath_Click(object sender, EventArgs e)
        {
            txt2DSavePath.Text = frmInsertBarCode.AskSavePath(txt2DSavePath.Text);
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Checked here because CreateCode silently skips a missing logo, which would insert a
            // code without it.
            if (chkLogo2D.Checked && !System.IO.File.Exists(txtLogoPath.Text))
            {
                LanguageXML.MsgBoxIdShow("HintSelectedLogoImage", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Bitmap bitmap;
            try
            {
                bitmap = CreateCode();
            }
            catch (Exception)
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The form stays open when SaveAndInsert refuses an empty save path, so the user can
            // correct it.
            if (frmInsertBarCode.SaveAndInsert(bitmap, chkSave2DImg.Checked, txt2DSavePath.Text))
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
