/*
 * Dialog that converts every Word file in a source folder. Each file is opened hidden in the
 * running Word application, saved as a copy in the chosen format to a target folder, and closed
 * unsaved. The two browse buttons fill the folder boxes through Word's folder picker. The target
 * folder is stored in application settings, so it is reused next time. The format combo box
 * indexes two parallel arrays, FormatList and ExtensionList, whose order must match the items
 * added in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordKutools
{
    /// <summary>
    /// 批量转换：把一个文件夹里的 Word 文档经 Word 打开、另存为选定格式，存入目标文件夹
    /// （目标文件夹记在设置 BatchConvertPath 中），最后报告成功与失败的文件。
    /// </summary>
    public class FrmBatchConvert : Form
    {
        private Label lblSource;
        private TextBox txtSource;
        private Button btnSource;
        private Label lblTarget;
        private TextBox txtTarget;
        private Button btnTarget;
        private Label lblFormat;
        private ComboBox cbbFormat;
        private Button btnOK;
        private Button btnCancel;

        //可选的格式与扩展名，顺序与 cbbFormat 的项相同
        private static readonly Word.WdSaveFormat[] FormatList = { Word.WdSaveFormat.wdFormatXMLDocument, Word.WdSaveFormat.wdFormatText };
        private static readonly string[] ExtensionList = { ".docx", ".txt" };

        public FrmBatchConvert()
        {
            InitializeComponent();
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchConvertCaption");
            lblSource.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchConvertSource");
            lblTarget.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchConvertTarget");
            lblFormat.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchConvertFormat");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            for (int i = 0; i < FormatList.Length; i++)
            {
                // Item captions come from localized keys ending in the index (e.g.
                // Txt_BatchConvertFormatItem0), so a new format needs a key with the matching
                // number.
                cbbFormat.Items.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchConvertFormatItem" + i));
            }
            cbbFormat.SelectedIndex = 0;
            txtTarget.Text = Properties.Settings.Default.BatchConvertPath;
        }

        private void InitializeComponent()
        {
            this.lblSource = new System.Windows.Forms.Label();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.btnSource = new System.Windows.Forms.Button();
            this.lblTarget = new System.Windows.Forms.Label();
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.btnTarget = new System.Windows.Forms.Button();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cbbFormat = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(12, 12);
            this.lblSource.Name = "lblSource";
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(12, 30);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(300, 21);
            this.txtSource.TabIndex = 0;
            // 
            // btnSource
            // 
            this.btnSource.Location = new System.Drawing.Point(318, 29);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(30, 23);
            this.btnSource.TabIndex = 1;
            this.btnSource.Text = "...";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(12, 60);
            this.lblTarget.Name = "lblTarget";
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(12, 78);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(300, 21);
            this.txtTarget.TabIndex = 2;
            // 
            // btnTarget
            // 
            this.btnTarget.Location = new System.Drawing.Point(318, 77);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(30, 23);
            this.btnTarget.TabIndex = 3;
            this.btnTarget.Text = "...";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(12, 108);
            this.lblFormat.Name = "lblFormat";
            // 
            // cbbFormat
            // 
            this.cbbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFormat.Location = new System.Drawing.Point(12, 126);
            this.cbbFormat.Name = "cbbFormat";
            this.cbbFormat.Size = new System.Drawing.Size(336, 20);
            this.cbbFormat.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(192, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(273, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmBatchConvert
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 195);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.btnSource);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.btnTarget);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cbbFormat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchConvert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // Both browse buttons share this handler; the sender decides which text box receives
            // the chosen folder.
            TextBox xBox = sender == btnSource ? txtSource : txtTarget;
            Microsoft.Office.Core.FileDialog xdlgFileDialog = GlobalAddin.GXLWordApplication.get_FileDialog(Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker);
            xdlgFileDialog.InitialFileName = xBox.Text;
            // Show returns -1 when the user confirms a folder; SelectedItems is indexed from one,
            // so item 1 is that folder.
            if (xdlgFileDialog.Show() == -1)
            {
                xBox.Text = xdlgFileDialog.SelectedItems.Item(1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string xSource = txtSource.Text.Trim();
            string xTarget = txtTarget.Text.Trim();
            // The source folder must already exist, but the target may be new because it is
            // created below.
            if (xSource.Length == 0 || !Directory.Exists(xSource))
            {
                WordUtils.MsgBoxShow("msgDocumentPathError", "Txt_BatchConvertCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSource.Focus();
                return;
            }
            if (xTarget.Length == 0)
            {
                WordUtils.MsgBoxShow("msgDocumentPathTempError", "Txt_BatchConvertCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTarget.Focus();
                return;
            }
            // The target is created before the setting is saved, so a path that cannot be created
            // throws before it is stored.
            Directory.CreateDirectory(xTarget);
            Properties.Settings.Default.BatchConvertPath = xTarget;
            Properties.Settings.Default.Save();

            // SelectedIndex cannot be -1 here: the list is DropDownList and the constructor
            // selects index 0.
            object xFormat = FormatList[cbbFormat.SelectedIndex];
            string xExtension = ExtensionList[cbbFormat.SelectedIndex];
            List<string> xConverted = new List<string>();
            List<string> xFailed = new List<string>();
            Cursor = Cursors.WaitCursor;
            // The *.doc* pattern takes .doc, .docx, .docm and other extensions that begin with
            // .doc.
            foreach (string xFile in Directory.GetFiles(xSource, "*.doc*"))
            {
                string xName = Path.GetFileName(xFile);
                // Names starting with ~$ are Word's lock files for open documents, so they are
                // skipped rather than reported as failures.
                if (xName.StartsWith("~$"))
                {
                    continue;
                }
                Word.Document xDoc = null;
                try
                {
                    xDoc = GlobalAddin.GXLWordApplication.Documents.Open(xFile, AddToRecentFiles: false, Visible: false);
                    // The output keeps the source file's base name with the new extension. For
                    // example, report.doc converted to text becomes report.txt in the target
                    // folder.
                    object xNewFile = UtilFunction.BuildFileFullName(xTarget, Path.GetFileNameWithoutExtension(xFile) + xExtension, true);
                    xDoc.SaveAs(ref xNewFile, ref xFormat);
                    xConverted.Add(xName);
                }
                catch
                {
                    // Any exception from opening or saving marks the file as failed, and the loop
                    // goes on with the next file.
                    xFailed.Add(xName);
                }
                finally
                {
                    // xDoc stays null when Open threw, so only documents that actually opened are
                    // closed, without saving, whether or not the save succeeded.
                    if (xDoc != null)
                    {
                        object xSaveChanges = false;
                        xDoc.Close(ref xSaveChanges);
                    }
                }
            }
            Cursor = Cursors.Default;
            string xMessage = string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchConvertResult"), xConverted.Count, xFailed.Count);
            if (xFailed.Count > 0)
            {
                // Failed file names are appended one per line after the localized summary of the
                // two counts.
                xMessage += Environment.NewLine + string.Join(Environment.NewLine, xFailed);
            }
            WordUtils.MsgBoxShow(xMessage, "Txt_BatchConvertCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
