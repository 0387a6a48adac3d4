/*
 * A Word dialog that resizes and aligns the pictures held in the active document's inline shapes.
 * On load it restores the last inputs and mode choices from the current user's registry key, then
 * fills the width and height boxes from the first selected inline shape. It also localizes the
 * captions and moves controls whose translated text overlaps. OK runs at most one of three sizing
 * modes (fixed size, not-exceed limits or percent scale), then the chosen paragraph alignment, and
 * saves the settings only when sizing reports success. Sizes are typed in inches and turned into
 * points at 72 per inch, and each document change runs with screen updating off and turns it back
 * on in a finally block.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WordKutools;

namespace WordKutools3
{
    public class FormResizeImages : Form
    {
        /// <summary>
        /// Holds designer components, if any; Dispose releases them only when it is called with
        /// disposing set to true.
        /// </summary>
        private IContainer components = null;

        private Button buttonCancel;
        private Button buttonOK;
        private Panel pnlScale;
        private Label lblScale;
        private Label lblNoMoreWidth;
        private Label lblNoMoreHeight;
        private Panel pnlFixed;
        private Label lblFixedHeight;
        private Label lblFixedWidth;
        private Panel pnlNoMore;
        /// <summary>
        /// The five text boxes hold inches for the fixed and not-exceed modes and a percentage for
        /// scaling. All of them share one KeyPress filter, and rbFixed_Click enables only the boxes
        /// of the checked mode.
        /// </summary>
        private TextBox txtFixedW;
        private TextBox txtNoMoreW;
        private TextBox txtScale;
        private TextBox txtFixedH;
        private TextBox txtNoMoreH;
        private Label lblPercentage;
        private RadioButton rbAlignLeft;
        private RadioButton rbCenter;
        private RadioButton rbAlignRight;
        /// <summary>
        /// These three radio buttons pick the sizing mode, saved as codes 1 (fixed), 2 (not exceed)
        /// and 3 (scale). The three alignment buttons are saved as 1 (left), 2 (center) and 3
        /// (right), the same codes ResizeImagesPosition takes.
        /// </summary>
        private RadioButton rbFixed;
        private RadioButton rbNoMore;
        private RadioButton rbScale;
        private GroupBox grpAlign;
        private CheckBox chkAlign;
        private GroupBox grpSize;
        private CheckBox chkSize;
        public FormResizeImages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sizing step runs before alignment. flag starts true, so a run with only alignment
        /// ticked still saves its settings and closes. A sizing method that returns false leaves
        /// the dialog open and skips SaveSettings, but any alignment chosen has already been
        /// applied to the document by then.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //设置图片大小
            bool flag = true;
            //图片大小处理
            if (GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes.Count == 0)
            {
                // The count covers every kind of inline shape, not only pictures. With none at
                // all, the dialog closes at once and nothing is saved.
                Close(); return;
            }
            if (chkSize.Checked)
            {
                //固定大小
                if (rbFixed.Checked)
                {
                    flag = this.ResizeImagesFixedSize();
                }
                //缩放
                else if (rbScale.Checked)
                {
                    flag = this.ResizeImagesPerCustom();
                }
                //不超过
                else if (rbNoMore.Checked)
                {
                    flag = this.ResizeImagesNoMoreThan();
                }
            }
            if (chkAlign.Checked)
            {
                //图片对齐处理
                if (rbAlignLeft.Checked) { this.ResizeImagesPosition(1); }
                else if (rbCenter.Checked) { this.ResizeImagesPosition(2); }
                else if (rbAlignRight.Checked) { this.ResizeImagesPosition(3); }
            }

            if (!flag) return;
            //保存到注册表
            SaveSettings();
            Close();
        }
        /// <summary>
        /// Clicking an empty area of the form moves focus to the OK button.
        /// </summary>
        private void FormResizeImages_Click(object sender, EventArgs e)
        {
            buttonOK.Focus();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// This handler is attached to all five text boxes, not only the fixed-width one, so the
        /// percent box is limited to digits too.
        /// </summary>
        private void txtFixedW_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = Convert.ToInt32(e.KeyChar);
            // Only the digits, codes 48 to 57, and backspace (8) reach the box; every other key is
            // swallowed, so a decimal point cannot be typed, though pasted text still can.
            if (48 <= i && i <= 57) return;
            if (i == 8) return;
            e.Handled = true;
        }
        //1-固定大小
        private bool ResizeImagesFixedSize()
        {
            // Returns true only when every step up to the registry writes finished. On an empty
            // box, an over-limit value, unparsable text or any other exception it returns false,
            // and buttonOK_Click then keeps the dialog open.
            bool flag = false;
            try
            {
                if (txtFixedW.Text.Trim() == "" || txtFixedH.Text.Trim() == "")
                {
                    MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("msgResizeImagesEmptyErr"), "Kutools for Word", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return flag;
                }
                // Input is in inches and capped at 10. Text that does not parse throws, and the
                // catch below asks for the sizes again.
                if (Convert.ToDouble(txtFixedW.Text) > 10 || Convert.ToDouble(txtFixedH.Text) > 10)
                {
                    MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("msgResizeImagesCustomPercentErr").Replace("1", "10"), "Kutools for Word", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return flag;
                }
                // Inches become points rounded to three decimals; for example, 2.5 inches gives
                // 180 points and 10 inches gives the largest allowed value, 720.
                float w = (float)Math.Round(
                    Convert.ToDouble(txtFixedW.Text) * 72, 3);
                float h = (float)Math.Round(
                    Convert.ToDouble(txtFixedH.Text) * 72, 3);
                // Turned off inside the try, so the finally block turns it back on even after the
                // early returns above.
                GlobalAddin.GXLWordApplication.ScreenUpdating = false;

                foreach (InlineShape ins in GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes)
                {

                    if (ins.Type == WdInlineShapeType.wdInlineShapePicture)
                    {
                        try
                        {
                            // The aspect ratio is unlocked first, so the height and width each
                            // take their exact value and setting one does not resize the other. A
                            // picture that throws is skipped and the loop goes on.
                            ins.LockAspectRatio = MsoTriState.msoFalse;
                            ins.Height = h;
                            ins.Width = w;
                        }
                        catch (Exception) { }
                    }
                }

                flag = true;
                //保存用户输入记录项
                WordUtils.WriteRegString(@"Software\KutoolsForWord\DlgInfo\FrmResizeImages",
                    "FixedWidth", txtFixedW.Text);
                WordUtils.WriteRegString(@"Software\KutoolsForWord\DlgInfo\FrmResizeImages",
                    "FixedHeight", txtFixedH.Text);


            }
            catch (FormatException)
            {
                WordUtils.MsgBoxShow("msgResizeImagesEmptyErr", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
            return flag;
        }
        // 图片对齐
        private void ResizeImagesPosition(int alignMode)
        {
            // Screen updating is turned off before the try, so the finally block turns it back on
            // in every case.
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {

                // The try wraps the whole loop, so the first picture that throws stops alignment
                // for the pictures after it, and the error is swallowed.
                foreach (InlineShape ins in GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes)
                {
                    if (ins.Type == WdInlineShapeType.wdInlineShapePicture)
                    {
                        // Alignment is set on the paragraphs that hold the picture, so any text
                        // sharing that paragraph moves with it. A mode other than 1, 2 or 3
                        // changes nothing.
                        if (alignMode == 1) ins.Range.Paragraphs.
                                Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                        else if (alignMode == 2) ins.Range.Paragraphs.
                                Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        else if (alignMode == 3) ins.Range.Paragraphs.
                               Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }

        //3-缩放
        private bool ResizeImagesPerCustom()
        {
            // Every failure, including text that does not parse, ends in the empty catch with flag
            // still false, so the dialog stays open without a message.
            bool flag = false;
            try
            {
                if (txtScale.Text.Trim() == "") { MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("msgResizeImagesValueEmptyErr"), "Kutools for Word", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return flag; }
                if (Convert.ToDouble(txtScale.Text) > 200)
                {
                    MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("msgResizeImagesCustomPercentErr").Replace("1", "200"), "Kutools for Word", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return flag;
                }
                // The percentage becomes a factor; for example, 150 gives 1.5 and turns a 200 by
                // 100 point picture into 300 by 150. The check above caps it at 200, which is a
                // factor of 2, while zero is accepted and passed on to Word.
                float scale = (float)(Convert.ToDouble(txtScale.Text) / 100);
                GlobalAddin.GXLWordApplication.ScreenUpdating = false;
                foreach (InlineShape ins in GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes)
                {
                    if (ins.Type == WdInlineShapeType.wdInlineShapePicture)
                    {
                        // Both sides are read before either is written. If the aspect ratio is
                        // locked, setting the width also changes the height, and the height must
                        // still be scaled from its original value. A picture that rejects the new
                        // size is skipped so the rest are still scaled.
                        float ins_w = ins.Width, ins_h = ins.Height;
                        try
                        {
                            ins.Width = ins_w * scale;
                            ins.Height = ins_h * scale;
                        }
                        catch (Exception) { }
                    }
                }
                flag = true;
                //保存用户输入记录项
                WordUtils.WriteRegString(
                    @"Software\KutoolsForWord\DlgInfo\FrmResizeImages",
                    "Custom", txtScale.Text);
            }
            catch (Exception)
            {
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
            return flag;
        }

        //2-不超过
        private bool ResizeImagesNoMoreThan()
        {
            // Either box may be left empty, and an empty box leaves its limit at 0, meaning that
            // side is not limited. The inline check against 720 points is the 10 inch cap applied
            // after conversion.
            bool flag = false;
            try
            {
                if (txtNoMoreH.Text.Trim() == "" &&
                    txtNoMoreW.Text.Trim() == "")
                {
                    MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("msgResizeImagesEmptyErr"), "Kutools for Word", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return flag;
                }
                float w, h;
                w = h = 0;
                if (txtNoMoreH.Text != "")
                {
                    h = (float)Math.Round(Convert.ToDouble(txtNoMoreH.Text) * 72, 3);
                }
                if (txtNoMoreW.Text != "")
                {
                    w = (float)Math.Round(Convert.ToDouble(txtNoMoreW.Text) * 72, 3);
                }
                if (h > 720 || w > 720)
                {
                    MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("msgResizeImagesCustomPercentErr").Replace("1", "10"), "Kutools for Word", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return flag;
                }
                GlobalAddin.GXLWordApplication.ScreenUpdating = false;

                foreach (InlineShape ins in GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes)
                {
                    if (ins.Type == WdInlineShapeType.wdInlineShapePicture)
                    {
                        try
                        {
                            // With only a height limit, the aspect ratio is locked so the width
                            // shrinks in proportion. For example, a 3 inch limit gives 216 points,
                            // and a 432 by 288 point picture becomes 324 by 216.
                            if (w == 0)
                            {
                                ins.LockAspectRatio = MsoTriState.msoTrue;
                                if (ins.Height > h) { ins.Height = h; }
                            }
                            else if (h == 0)
                            {
                                ins.LockAspectRatio = MsoTriState.msoTrue;
                                if (ins.Width > w) { ins.Width = w; }
                            }
                            else
                            {
                                // With both limits given, the ratio is unlocked and each side is
                                // cut to its own limit on its own, so a picture over both limits
                                // can end up with a different shape. Sides already within their
                                // limit are never enlarged.
                                ins.LockAspectRatio = MsoTriState.msoFalse;
                                if (ins.Height > h)
                                { ins.Height = h; }
                                if (ins.Width > w)
                                { ins.Width = w; }
                            }
                        }
                        catch (Exception) { }
                    }
                }
                flag = true; //设置成功
                //保存用户输入记录项
                WordUtils.WriteRegString(
                    @"Software\KutoolsForWord\DlgInfo\FrmResizeImages",
                    "NHeight", txtNoMoreH.Text);
                WordUtils.WriteRegString(
                    @"Software\KutoolsForWord\DlgInfo\FrmResizeImages",
                    "NWidth", txtNoMoreW.Text);
            }
            catch (Exception)
            {
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
            return flag;
        }
        /// <summary>
        /// Runs once when the form loads. Saved values come first, then the selected picture's size
        /// overrides the inch boxes, then the captions change, and the layout fixes run last
        /// because they measure the translated captions.
        /// </summary>
        private void FormResizeImages_Load(object sender, EventArgs e)
        {
            //初始化最后一次操作记录
            //HKEY_CURRENT_USER\Software\KutoolsForWord
            RegistryKey reg_key = Registry.CurrentUser.OpenSubKey(@"Software\KutoolsForWord\DlgInfo\FrmResizeImages", false);//false表示只读
            if (reg_key != null)
            {
                try
                {
                    // GetValue returns null for a missing name, so ToString throws and the empty
                    // catch skips every assignment after it; the controls keep their designer
                    // defaults, and the key is still closed in finally.
                    txtNoMoreH.Text = reg_key.GetValue("NHeight").ToString();
                    txtNoMoreW.Text = reg_key.GetValue("NWidth").ToString();
                    txtScale.Text = reg_key.GetValue("Custom").ToString();
                    txtFixedW.Text = reg_key.GetValue("FixedWidth").ToString();
                    txtFixedH.Text = reg_key.GetValue("FixedHeight").ToString();
                    int sizeMode = Convert.ToInt32(reg_key.GetValue("RbSize"));
                    int alignMode = Convert.ToInt32(reg_key.GetValue("RbAlign"));
                    if (sizeMode == 1) { rbFixed.Checked = true; }
                    else if (sizeMode == 2) { rbNoMore.Checked = true; }
                    else if (sizeMode == 3) { rbScale.Checked = true; }
                    if (alignMode == 1)
                    {
                        rbAlignLeft.Checked = true;
                    }
                    else if (alignMode == 2)
                    {
                        rbCenter.Checked = true;
                    }
                    else if (alignMode == 3)
                    {
                        rbAlignRight.Checked = true;
                    }
                    this.chkAlign.Checked = Convert.ToBoolean(reg_key.GetValue("ChkAlign"));
                    // A key saved without a ChkSize value leaves the resize box ticked.
                    if (reg_key.GetValue("ChkSize") == null)
                    {
                        chkSize.Checked = true;
                    }
                    else
                    {
                        this.chkSize.Checked = Convert.ToBoolean(reg_key.GetValue("ChkSize"));
                    }
                }
                catch
                {
                }
                finally
                {
                    reg_key.Close();
                }
            }
            //选中状态自动输入
            if (GlobalAddin.GXLWordApplication.Selection.InlineShapes.Count != 0)
            {
                // Word collections start at index 1, so this is the first selected inline shape,
                // whatever its type. Its size in points is shown in inches rounded to two places,
                // for example 144 points shows as 2, and it replaces the registry values in both
                // the fixed and not-exceed boxes.
                float w = GlobalAddin.GXLWordApplication.Selection.InlineShapes[1].Width;
                float h = GlobalAddin.GXLWordApplication.Selection.InlineShapes[1].Height;
                this.txtNoMoreW.Text = Math.Round((w / 72), 2).ToString();
                txtNoMoreH.Text = Math.Round((h / 72), 2).ToString();
                this.txtFixedW.Text = this.txtNoMoreW.Text;
                this.txtFixedH.Text = this.txtNoMoreH.Text;
            }

            //多语言显示
            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("titleResizeImages");
            rbFixed.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelResizeImagesFixedsize");
            rbNoMore.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelNoMore");
            rbScale.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelScale");
            chkSize.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelResizeImages");
            this.lblNoMoreHeight.Text = this.lblFixedHeight.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelHeight");
            this.lblNoMoreWidth.Text = this.lblFixedWidth.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelWidth");
            this.lblScale.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelScaling");
            this.chkAlign.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelAlignment");
            this.rbAlignLeft.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelAlignLeft");
            this.rbCenter.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelAlignCenter");
            this.rbAlignRight.Text = LanguageXML.g_LanguageXML.GetLanguageByName("labelAlignRight");
            this.buttonOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnOk");
            this.buttonCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnCancel");
            // Calling the click handler directly applies the enabled state for the restored
            // checkbox and radio values; the null event arguments are never read.
            chkSize_Click(sender, null);
            //布局修改
            if (rbAlignLeft.Left + rbAlignLeft.Width > rbCenter.Left)
            {
                rbAlignLeft.AutoSize = false;
                rbAlignLeft.Size = new Size(119, 40);
                rbAlignLeft.Top -= 8;
            }
            if (rbCenter.Left + rbCenter.Width > rbAlignRight.Left)
            {
                rbCenter.AutoSize = false;
                rbCenter.Size = new Size(110, 40);
                rbCenter.Top -= 8;
            }
            if (rbAlignRight.Left + rbAlignRight.Width > grpAlign.Width)
            {
                rbAlignRight.AutoSize = false;
                rbAlignRight.Size = new Size(105, 40);
                rbAlignRight.Top -= 10;
            }
            if (lblScale.Left + lblScale.Width > txtScale.Left)
            {
                // The percent box moves to 7 pixels right of the label, and the percent sign
                // follows 1 pixel after the box.
                txtScale.Left = lblScale.Left + lblScale.Width + 7;
                lblPercentage.Left = txtScale.Left + txtScale.Width + 1;
            }
            if (lblFixedWidth.Left + lblFixedWidth.Width > txtFixedW.Left)
            {
                // l is the overlap plus a 9 pixel gap; for example, a label ending at 260 with the
                // box at 252 gives 17. Both width boxes move right by l and shrink by l, so their
                // right edges stay put; the height boxes are not changed.
                int l = lblFixedWidth.Left + lblFixedWidth.Width + 9 - txtFixedW.Left;
                txtFixedW.Left += l;
                txtFixedW.Width -= l;
                txtNoMoreW.Left += l;
                txtNoMoreW.Width -= l;
            }
        }

        //保存设置
        private void SaveSettings()
        {
            // CreateSubKey opens the key or creates it. Mode codes stay 0 when no radio button in
            // a group is checked, and Load then checks none.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\KutoolsForWord\DlgInfo\FrmResizeImages");
            if (rk != null)
            {
                try
                {
                    int sizeMode = 0; int alignMode = 0;
                    if (rbFixed.Checked) sizeMode = 1;
                    else if (rbNoMore.Checked) sizeMode = 2;
                    else if (rbScale.Checked) sizeMode = 3;

                    if (rbAlignLeft.Checked)
                    {
                        alignMode = 1;
                    }
                    else if (rbCenter.Checked)
                    {
                        alignMode = 2;
                    }
                    else if (rbAlignRight.Checked)
                    {
                        alignMode = 3;
                    }
                    // The checkbox states are passed as booleans, which the registry stores as
                    // their text, and Load reads that text back with Convert.ToBoolean.
                    rk.SetValue("ChkSize", this.chkSize.Checked);
                    rk.SetValue("ChkAlign", this.chkAlign.Checked);
                    rk.SetValue("NHeight", this.txtNoMoreH.Text);
                    rk.SetValue("NWidth", this.txtNoMoreW.Text);
                    rk.SetValue("Custom", this.txtScale.Text);
                    rk.SetValue("FixedWidth", this.txtFixedW.Text);
                    rk.SetValue("FixedHeight", this.txtFixedH.Text);
                    rk.SetValue("RbSize", sizeMode);
                    rk.SetValue("RbAlign", alignMode);
                    rk.Close();
                }
                catch
                {
                }
                finally
                {
                    rk.Close();
                }
            }
        }

        /// <summary>
        /// Opens the dialog's help page through the shell when the title-bar help button is
        /// clicked.
        /// </summary>
        private void FormResizeImages_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Process.Start("https://www.docs-portal.example/product/kutools-for-word/word-resize-all-images.html");
        }

        /// <summary>
        /// Shared Click handler of all three sizing radio buttons; it enables the text boxes of the
        /// checked mode and disables the others.
        /// </summary>
        private void rbFixed_Click(object sender, EventArgs e)
        {
            txtFixedW.Enabled = rbFixed.Checked;
            txtFixedH.Enabled = rbFixed.Checked;
            txtNoMoreH.Enabled = rbNoMore.Checked;
            txtNoMoreW.Enabled = rbNoMore.Checked;
            txtScale.Enabled = rbScale.Checked;
        }

        /// <summary>
        /// Handles clicks on both the resize and the alignment checkboxes and is also called from
        /// Load. Unticking the resize box disables all sizing controls; ticking it enables the
        /// radio buttons and lets rbFixed_Click pick which text boxes are active. The alignment
        /// buttons follow chkAlign either way.
        /// </summary>
        private void chkSize_Click(object sender, EventArgs e)
        {
            if (!chkSize.Checked)
            {
                txtFixedW.Enabled = false;
                txtFixedH.Enabled = false;
                rbFixed.Enabled = false;
                txtNoMoreH.Enabled = false;
                txtNoMoreW.Enabled = false;
                rbNoMore.Enabled = false;
                txtScale.Enabled = false;
                rbScale.Enabled = false;
            }
            else
            {
                rbFixed.Enabled = true;
                rbNoMore.Enabled = true;
                rbScale.Enabled = true;
                rbFixed_Click(sender, null);
            }
            rbAlignLeft.Enabled = this.chkAlign.Checked;
            rbCenter.Enabled = this.chkAlign.Checked;
            rbAlignRight.Enabled = this.chkAlign.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The text boxes start disabled, rbFixed,
        /// rbAlignLeft and chkSize start checked, and chkAlign starts unchecked; Load then
        /// overrides these from the registry and the selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pnlScale = new System.Windows.Forms.Panel();
            this.lblScale = new System.Windows.Forms.Label();
            this.lblNoMoreWidth = new System.Windows.Forms.Label();
            this.lblNoMoreHeight = new System.Windows.Forms.Label();
            this.pnlFixed = new System.Windows.Forms.Panel();
            this.lblFixedHeight = new System.Windows.Forms.Label();
            this.lblFixedWidth = new System.Windows.Forms.Label();
            this.pnlNoMore = new System.Windows.Forms.Panel();
            this.txtFixedW = new System.Windows.Forms.TextBox();
            this.txtNoMoreW = new System.Windows.Forms.TextBox();
            this.txtScale = new System.Windows.Forms.TextBox();
            this.txtFixedH = new System.Windows.Forms.TextBox();
            this.txtNoMoreH = new System.Windows.Forms.TextBox();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.rbAlignLeft = new System.Windows.Forms.RadioButton();
            this.rbCenter = new System.Windows.Forms.RadioButton();
            this.rbAlignRight = new System.Windows.Forms.RadioButton();
            this.rbFixed = new System.Windows.Forms.RadioButton();
            this.rbNoMore = new System.Windows.Forms.RadioButton();
            this.rbScale = new System.Windows.Forms.RadioButton();
            this.grpAlign = new System.Windows.Forms.GroupBox();
            this.chkAlign = new System.Windows.Forms.CheckBox();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.chkSize = new System.Windows.Forms.CheckBox();
            this.grpAlign.SuspendLayout();
            this.grpSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(299, 298);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(216, 298);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // pnlScale
            // 
            this.pnlScale.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pnlScale.Location = new System.Drawing.Point(55, 149);
            this.pnlScale.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlScale.Name = "pnlScale";
            this.pnlScale.Size = new System.Drawing.Size(285, 1);
            this.pnlScale.TabIndex = 10;
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Enabled = false;
            this.lblScale.Location = new System.Drawing.Point(39, 172);
            this.lblScale.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(47, 12);
            this.lblScale.TabIndex = 11;
            this.lblScale.Text = "Scaling";
            // 
            // lblNoMoreWidth
            // 
            this.lblNoMoreWidth.AutoSize = true;
            this.lblNoMoreWidth.Enabled = false;
            this.lblNoMoreWidth.Location = new System.Drawing.Point(208, 116);
            this.lblNoMoreWidth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNoMoreWidth.Name = "lblNoMoreWidth";
            this.lblNoMoreWidth.Size = new System.Drawing.Size(35, 12);
            this.lblNoMoreWidth.TabIndex = 12;
            this.lblNoMoreWidth.Text = "Width";
            // 
            // lblNoMoreHeight
            // 
            this.lblNoMoreHeight.AutoSize = true;
            this.lblNoMoreHeight.Enabled = false;
            this.lblNoMoreHeight.Location = new System.Drawing.Point(39, 116);
            this.lblNoMoreHeight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNoMoreHeight.Name = "lblNoMoreHeight";
            this.lblNoMoreHeight.Size = new System.Drawing.Size(41, 12);
            this.lblNoMoreHeight.TabIndex = 13;
            this.lblNoMoreHeight.Text = "Height";
            // 
            // pnlFixed
            // 
            this.pnlFixed.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pnlFixed.Location = new System.Drawing.Point(67, 34);
            this.pnlFixed.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlFixed.Name = "pnlFixed";
            this.pnlFixed.Size = new System.Drawing.Size(273, 1);
            this.pnlFixed.TabIndex = 19;
            // 
            // lblFixedHeight
            // 
            this.lblFixedHeight.AutoSize = true;
            this.lblFixedHeight.Enabled = false;
            this.lblFixedHeight.Location = new System.Drawing.Point(39, 59);
            this.lblFixedHeight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFixedHeight.Name = "lblFixedHeight";
            this.lblFixedHeight.Size = new System.Drawing.Size(41, 12);
            this.lblFixedHeight.TabIndex = 21;
            this.lblFixedHeight.Text = "Height";
            // 
            // lblFixedWidth
            // 
            this.lblFixedWidth.AutoSize = true;
            this.lblFixedWidth.Enabled = false;
            this.lblFixedWidth.Location = new System.Drawing.Point(208, 59);
            this.lblFixedWidth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFixedWidth.Name = "lblFixedWidth";
            this.lblFixedWidth.Size = new System.Drawing.Size(35, 12);
            this.lblFixedWidth.TabIndex = 22;
            this.lblFixedWidth.Text = "Width";
            // 
            // pnlNoMore
            // 
            this.pnlNoMore.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pnlNoMore.Location = new System.Drawing.Point(91, 93);
            this.pnlNoMore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlNoMore.Name = "pnlNoMore";
            this.pnlNoMore.Size = new System.Drawing.Size(249, 1);
            this.pnlNoMore.TabIndex = 25;
            // 
            // txtFixedW
            // 
            this.txtFixedW.Enabled = false;
            this.txtFixedW.Location = new System.Drawing.Point(252, 57);
            this.txtFixedW.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtFixedW.Name = "txtFixedW";
            this.txtFixedW.Size = new System.Drawing.Size(83, 21);
            this.txtFixedW.TabIndex = 30;
            this.txtFixedW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFixedW_KeyPress);
            // 
            // txtNoMoreW
            // 
            this.txtNoMoreW.Enabled = false;
            this.txtNoMoreW.Location = new System.Drawing.Point(252, 114);
            this.txtNoMoreW.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNoMoreW.Name = "txtNoMoreW";
            this.txtNoMoreW.Size = new System.Drawing.Size(83, 21);
            this.txtNoMoreW.TabIndex = 31;
            this.txtNoMoreW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFixedW_KeyPress);
            // 
            // txtScale
            // 
            this.txtScale.Enabled = false;
            this.txtScale.Location = new System.Drawing.Point(93, 170);
            this.txtScale.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new System.Drawing.Size(83, 21);
            this.txtScale.TabIndex = 32;
            this.txtScale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFixedW_KeyPress);
            // 
            // txtFixedH
            // 
            this.txtFixedH.Enabled = false;
            this.txtFixedH.Location = new System.Drawing.Point(93, 57);
            this.txtFixedH.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtFixedH.Name = "txtFixedH";
            this.txtFixedH.Size = new System.Drawing.Size(83, 21);
            this.txtFixedH.TabIndex = 33;
            this.txtFixedH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFixedW_KeyPress);
            // 
            // txtNoMoreH
            // 
            this.txtNoMoreH.Enabled = false;
            this.txtNoMoreH.Location = new System.Drawing.Point(93, 114);
            this.txtNoMoreH.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNoMoreH.Name = "txtNoMoreH";
            this.txtNoMoreH.Size = new System.Drawing.Size(83, 21);
            this.txtNoMoreH.TabIndex = 34;
            this.txtNoMoreH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFixedW_KeyPress);
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Location = new System.Drawing.Point(179, 172);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(11, 12);
            this.lblPercentage.TabIndex = 35;
            this.lblPercentage.Text = "%";
            // 
            // rbAlignLeft
            // 
            this.rbAlignLeft.AutoSize = true;
            this.rbAlignLeft.Checked = true;
            this.rbAlignLeft.Location = new System.Drawing.Point(17, 26);
            this.rbAlignLeft.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbAlignLeft.Name = "rbAlignLeft";
            this.rbAlignLeft.Size = new System.Drawing.Size(83, 16);
            this.rbAlignLeft.TabIndex = 36;
            this.rbAlignLeft.TabStop = true;
            this.rbAlignLeft.Text = "Align Left";
            this.rbAlignLeft.UseVisualStyleBackColor = true;
            // 
            // rbCenter
            // 
            this.rbCenter.AutoSize = true;
            this.rbCenter.Location = new System.Drawing.Point(147, 26);
            this.rbCenter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbCenter.Name = "rbCenter";
            this.rbCenter.Size = new System.Drawing.Size(59, 16);
            this.rbCenter.TabIndex = 37;
            this.rbCenter.Text = "Center";
            this.rbCenter.UseVisualStyleBackColor = true;
            // 
            // rbAlignRight
            // 
            this.rbAlignRight.AutoSize = true;
            this.rbAlignRight.Location = new System.Drawing.Point(252, 26);
            this.rbAlignRight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbAlignRight.Name = "rbAlignRight";
            this.rbAlignRight.Size = new System.Drawing.Size(89, 16);
            this.rbAlignRight.TabIndex = 38;
            this.rbAlignRight.Text = "Align Right";
            this.rbAlignRight.UseVisualStyleBackColor = true;
            // 
            // rbFixed
            // 
            this.rbFixed.AutoSize = true;
            this.rbFixed.Checked = true;
            this.rbFixed.Location = new System.Drawing.Point(17, 27);
            this.rbFixed.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbFixed.Name = "rbFixed";
            this.rbFixed.Size = new System.Drawing.Size(119, 16);
            this.rbFixed.TabIndex = 39;
            this.rbFixed.TabStop = true;
            this.rbFixed.Text = "Fixed size(inch)";
            this.rbFixed.UseVisualStyleBackColor = true;
            this.rbFixed.Click += new System.EventHandler(this.rbFixed_Click);
            // 
            // rbNoMore
            // 
            this.rbNoMore.AutoSize = true;
            this.rbNoMore.Location = new System.Drawing.Point(17, 85);
            this.rbNoMore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbNoMore.Name = "rbNoMore";
            this.rbNoMore.Size = new System.Drawing.Size(119, 16);
            this.rbNoMore.TabIndex = 40;
            this.rbNoMore.TabStop = true;
            this.rbNoMore.Text = "Not exceed(inch)";
            this.rbNoMore.UseVisualStyleBackColor = true;
            this.rbNoMore.Click += new System.EventHandler(this.rbFixed_Click);
            // 
            // rbScale
            // 
            this.rbScale.AutoSize = true;
            this.rbScale.Location = new System.Drawing.Point(17, 142);
            this.rbScale.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbScale.Name = "rbScale";
            this.rbScale.Size = new System.Drawing.Size(53, 16);
            this.rbScale.TabIndex = 41;
            this.rbScale.TabStop = true;
            this.rbScale.Text = "Scale";
            this.rbScale.UseVisualStyleBackColor = true;
            this.rbScale.Click += new System.EventHandler(this.rbFixed_Click);
            // 
            // grpAlign
            // 
            this.grpAlign.Controls.Add(this.chkAlign);
            this.grpAlign.Controls.Add(this.rbAlignLeft);
            this.grpAlign.Controls.Add(this.rbCenter);
            this.grpAlign.Controls.Add(this.rbAlignRight);
            this.grpAlign.Location = new System.Drawing.Point(15, 229);
            this.grpAlign.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpAlign.Name = "grpAlign";
            this.grpAlign.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpAlign.Size = new System.Drawing.Size(359, 59);
            this.grpAlign.TabIndex = 42;
            this.grpAlign.TabStop = false;
            // 
            // chkAlign
            // 
            this.chkAlign.AutoSize = true;
            this.chkAlign.Location = new System.Drawing.Point(9, 0);
            this.chkAlign.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkAlign.Name = "chkAlign";
            this.chkAlign.Size = new System.Drawing.Size(78, 16);
            this.chkAlign.TabIndex = 44;
            this.chkAlign.Text = "Alignment";
            this.chkAlign.UseVisualStyleBackColor = true;
            this.chkAlign.Click += new System.EventHandler(this.chkSize_Click);
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.chkSize);
            this.grpSize.Controls.Add(this.rbFixed);
            this.grpSize.Controls.Add(this.pnlFixed);
            this.grpSize.Controls.Add(this.lblPercentage);
            this.grpSize.Controls.Add(this.rbScale);
            this.grpSize.Controls.Add(this.txtScale);
            this.grpSize.Controls.Add(this.lblFixedHeight);
            this.grpSize.Controls.Add(this.lblScale);
            this.grpSize.Controls.Add(this.rbNoMore);
            this.grpSize.Controls.Add(this.pnlScale);
            this.grpSize.Controls.Add(this.txtNoMoreH);
            this.grpSize.Controls.Add(this.txtNoMoreW);
            this.grpSize.Controls.Add(this.txtFixedH);
            this.grpSize.Controls.Add(this.lblNoMoreWidth);
            this.grpSize.Controls.Add(this.lblFixedWidth);
            this.grpSize.Controls.Add(this.txtFixedW);
            this.grpSize.Controls.Add(this.lblNoMoreHeight);
            this.grpSize.Controls.Add(this.pnlNoMore);
            this.grpSize.Location = new System.Drawing.Point(15, 17);
            this.grpSize.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpSize.Name = "grpSize";
            this.grpSize.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpSize.Size = new System.Drawing.Size(359, 202);
            this.grpSize.TabIndex = 43;
            this.grpSize.TabStop = false;
            // 
            // chkSize
            // 
            this.chkSize.AutoSize = true;
            this.chkSize.Checked = true;
            this.chkSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSize.Location = new System.Drawing.Point(9, 0);
            this.chkSize.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkSize.Name = "chkSize";
            this.chkSize.Size = new System.Drawing.Size(102, 16);
            this.chkSize.TabIndex = 44;
            this.chkSize.Text = "Resize Images";
            this.chkSize.UseVisualStyleBackColor = true;
            this.chkSize.Click += new System.EventHandler(this.chkSize_Click);
            // 
            // FormResizeImages
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(387, 332);
            this.Controls.Add(this.grpSize);
            this.Controls.Add(this.grpAlign);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormResizeImages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resize Images";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormResizeImages_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FormResizeImages_Load);
            this.Click += new System.EventHandler(this.FormResizeImages_Click);
            this.grpAlign.ResumeLayout(false);
            this.grpAlign.PerformLayout();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
