using System;
using WordKutools.Properties;

namespace WordKutools
{
    public partial class FrmBatchRename
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchRename));
            this.lblSel = new System.Windows.Forms.Label();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.lblNew = new System.Windows.Forms.Label();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpRule = new System.Windows.Forms.GroupBox();
            this.btnInput = new System.Windows.Forms.Button();
            this.chkListBoxRes = new System.Windows.Forms.CheckedListBox();
            this.tbOldChar = new System.Windows.Forms.TextBox();
            this.lblOldChar = new System.Windows.Forms.Label();
            this.rbtReplaceLocal = new System.Windows.Forms.RadioButton();
            this.rbtReplaceAll = new System.Windows.Forms.RadioButton();
            this.rbtAfterName = new System.Windows.Forms.RadioButton();
            this.rbtBeforeName = new System.Windows.Forms.RadioButton();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.chkHiddenFile = new System.Windows.Forms.CheckBox();
            this.cbbPath = new System.Windows.Forms.ComboBox();
            this.chkSubPath = new System.Windows.Forms.CheckBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.cbbComm = new System.Windows.Forms.ComboBox();
            this.tTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rdbComm = new System.Windows.Forms.RadioButton();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.cbbSpecial = new System.Windows.Forms.ComboBox();
            this.rdbSpecial = new System.Windows.Forms.RadioButton();
            this.grpRule.SuspendLayout();
            this.grpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSel
            // 
            this.lblSel.AutoSize = true;
            this.lblSel.Location = new System.Drawing.Point(7, 20);
            this.lblSel.Name = "lblSel";
            this.lblSel.Size = new System.Drawing.Size(95, 12);
            this.lblSel.TabIndex = 0;
            this.lblSel.Text = "File directory:";
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "foler_16.png");
            this.imgList.Images.SetKeyName(1, "imgHint.png");
            this.imgList.Images.SetKeyName(2, "Clear.png");
            this.imgList.Images.SetKeyName(3, "Right_25.png");
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(6, 24);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(59, 12);
            this.lblNew.TabIndex = 6;
            this.lblNew.Text = "New Name:";
            // 
            // tbNewName
            // 
            this.tbNewName.Location = new System.Drawing.Point(8, 45);
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(152, 21);
            this.tbNewName.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(255, 514);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(79, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(340, 514);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpRule
            // 
            this.grpRule.Controls.Add(this.btnInput);
            this.grpRule.Controls.Add(this.chkListBoxRes);
            this.grpRule.Controls.Add(this.tbOldChar);
            this.grpRule.Controls.Add(this.lblOldChar);
            this.grpRule.Controls.Add(this.rbtReplaceLocal);
            this.grpRule.Controls.Add(this.rbtReplaceAll);
            this.grpRule.Controls.Add(this.rbtAfterName);
            this.grpRule.Controls.Add(this.rbtBeforeName);
            this.grpRule.Controls.Add(this.lblNew);
            this.grpRule.Controls.Add(this.tbNewName);
            this.grpRule.Location = new System.Drawing.Point(8, 235);
            this.grpRule.Name = "grpRule";
            this.grpRule.Size = new System.Drawing.Size(407, 273);
            this.grpRule.TabIndex = 13;
            this.grpRule.TabStop = false;
            this.grpRule.Text = "Rule";
            // 
            // btnInput
            // 
            this.btnInput.Location = new System.Drawing.Point(161, 44);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(25, 23);
            this.btnInput.TabIndex = 16;
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // chkListBoxRes
            // 
            this.chkListBoxRes.FormattingEnabled = true;
            this.chkListBoxRes.Location = new System.Drawing.Point(191, 18);
            this.chkListBoxRes.Name = "chkListBoxRes";
            this.chkListBoxRes.Size = new System.Drawing.Size(210, 244);
            this.chkListBoxRes.TabIndex = 15;
            // 
            // tbOldChar
            // 
            this.tbOldChar.Location = new System.Drawing.Point(26, 241);
            this.tbOldChar.Name = "tbOldChar";
            this.tbOldChar.Size = new System.Drawing.Size(160, 21);
            this.tbOldChar.TabIndex = 14;
            // 
            // lblOldChar
            // 
            this.lblOldChar.AutoSize = true;
            this.lblOldChar.Location = new System.Drawing.Point(24, 219);
            this.lblOldChar.Name = "lblOldChar";
            this.lblOldChar.Size = new System.Drawing.Size(77, 12);
            this.lblOldChar.TabIndex = 12;
            this.lblOldChar.Text = "Old Char(s):";
            // 
            // rbtReplaceLocal
            // 
            this.rbtReplaceLocal.AutoSize = true;
            this.rbtReplaceLocal.Location = new System.Drawing.Point(8, 190);
            this.rbtReplaceLocal.Name = "rbtReplaceLocal";
            this.rbtReplaceLocal.Size = new System.Drawing.Size(101, 16);
            this.rbtReplaceLocal.TabIndex = 11;
            this.rbtReplaceLocal.Text = "Replace local";
            this.rbtReplaceLocal.UseVisualStyleBackColor = true;
            this.rbtReplaceLocal.CheckedChanged += new System.EventHandler(this.rbtReplaceLocal_CheckedChanged);
            // 
            // rbtReplaceAll
            // 
            this.rbtReplaceAll.AutoSize = true;
            this.rbtReplaceAll.Checked = true;
            this.rbtReplaceAll.Location = new System.Drawing.Point(8, 84);
            this.rbtReplaceAll.Name = "rbtReplaceAll";
            this.rbtReplaceAll.Size = new System.Drawing.Size(89, 16);
            this.rbtReplaceAll.TabIndex = 10;
            this.rbtReplaceAll.TabStop = true;
            this.rbtReplaceAll.Text = "Replace all";
            this.rbtReplaceAll.UseVisualStyleBackColor = true;
            this.rbtReplaceAll.CheckedChanged += new System.EventHandler(this.rbtReplaceAll_CheckedChanged);
            // 
            // rbtAfterName
            // 
            this.rbtAfterName.AutoSize = true;
            this.rbtAfterName.Location = new System.Drawing.Point(8, 155);
            this.rbtAfterName.Name = "rbtAfterName";
            this.rbtAfterName.Size = new System.Drawing.Size(113, 16);
            this.rbtAfterName.TabIndex = 9;
            this.rbtAfterName.Text = "After file name";
            this.rbtAfterName.UseVisualStyleBackColor = true;
            this.rbtAfterName.CheckedChanged += new System.EventHandler(this.rbtAfterName_CheckedChanged);
            // 
            // rbtBeforeName
            // 
            this.rbtBeforeName.AutoSize = true;
            this.rbtBeforeName.Location = new System.Drawing.Point(8, 119);
            this.rbtBeforeName.Name = "rbtBeforeName";
            this.rbtBeforeName.Size = new System.Drawing.Size(119, 16);
            this.rbtBeforeName.TabIndex = 8;
            this.rbtBeforeName.Text = "Before file name";
            this.rbtBeforeName.UseVisualStyleBackColor = true;
            this.rbtBeforeName.CheckedChanged += new System.EventHandler(this.rbtBeforeName_CheckedChanged);
            // 
            // grpSetting
            // 
            this.grpSetting.Controls.Add(this.chkHiddenFile);
            this.grpSetting.Controls.Add(this.cbbPath);
            this.grpSetting.Controls.Add(this.chkSubPath);
            this.grpSetting.Controls.Add(this.lblSel);
            this.grpSetting.Controls.Add(this.btnPath);
            this.grpSetting.Location = new System.Drawing.Point(8, 6);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(407, 112);
            this.grpSetting.TabIndex = 14;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "Setting";
            // 
            // chkHiddenFile
            // 
            this.chkHiddenFile.AutoSize = true;
            this.chkHiddenFile.Location = new System.Drawing.Point(9, 90);
            this.chkHiddenFile.Name = "chkHiddenFile";
            this.chkHiddenFile.Size = new System.Drawing.Size(228, 16);
            this.chkHiddenFile.TabIndex = 5;
            this.chkHiddenFile.Text = "Including hidden files and folders";
            this.chkHiddenFile.UseVisualStyleBackColor = true;
            this.chkHiddenFile.CheckedChanged += new System.EventHandler(this.chkHiddenFile_CheckedChanged);
            // 
            // cbbPath
            // 
            this.cbbPath.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbPath.FormattingEnabled = true;
            this.cbbPath.Location = new System.Drawing.Point(9, 37);
            this.cbbPath.Name = "cbbPath";
            this.cbbPath.Size = new System.Drawing.Size(354, 21);
            this.cbbPath.TabIndex = 4;
            this.cbbPath.SelectedIndexChanged += new System.EventHandler(this.cbbPath_SelectedIndexChanged);
            // 
            // chkSubPath
            // 
            this.chkSubPath.AutoSize = true;
            this.chkSubPath.Location = new System.Drawing.Point(9, 66);
            this.chkSubPath.Name = "chkSubPath";
            this.chkSubPath.Size = new System.Drawing.Size(210, 16);
            this.chkSubPath.TabIndex = 3;
            this.chkSubPath.Text = "Include files in subdirectories";
            this.chkSubPath.UseVisualStyleBackColor = true;
            this.chkSubPath.CheckedChanged += new System.EventHandler(this.chkSubPath_CheckedChanged);
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(369, 36);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(32, 23);
            this.btnPath.TabIndex = 2;
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // cbbComm
            // 
            this.cbbComm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbComm.FormattingEnabled = true;
            this.cbbComm.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cbbComm.Location = new System.Drawing.Point(26, 38);
            this.cbbComm.Name = "cbbComm";
            this.cbbComm.Size = new System.Drawing.Size(375, 20);
            this.cbbComm.TabIndex = 6;
            this.cbbComm.SelectedIndexChanged += new System.EventHandler(this.cbbComm_SelectedIndexChanged);
            this.cbbComm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbbFileType_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(9, 88);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 14);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.tTip.SetToolTip(this.pictureBox1, "支持输入多种类型，不同了类型用逗号隔开，分号结束，如：*.xls,*.xlsm,*.txt;");
            // 
            // rdbComm
            // 
            this.rdbComm.AutoSize = true;
            this.rdbComm.Checked = true;
            this.rdbComm.Location = new System.Drawing.Point(9, 18);
            this.rdbComm.Name = "rdbComm";
            this.rdbComm.Size = new System.Drawing.Size(95, 16);
            this.rdbComm.TabIndex = 7;
            this.rdbComm.TabStop = true;
            this.rdbComm.Text = "Common type:";
            this.rdbComm.UseVisualStyleBackColor = true;
            this.rdbComm.CheckedChanged += new System.EventHandler(this.rdbComm_CheckedChanged);
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.pictureBox1);
            this.grpType.Controls.Add(this.cbbSpecial);
            this.grpType.Controls.Add(this.rdbSpecial);
            this.grpType.Controls.Add(this.cbbComm);
            this.grpType.Controls.Add(this.rdbComm);
            this.grpType.Location = new System.Drawing.Point(8, 120);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(407, 114);
            this.grpType.TabIndex = 15;
            this.grpType.TabStop = false;
            this.grpType.Text = "Type";
            // 
            // cbbSpecial
            // 
            this.cbbSpecial.FormattingEnabled = true;
            this.cbbSpecial.Location = new System.Drawing.Point(26, 85);
            this.cbbSpecial.Name = "cbbSpecial";
            this.cbbSpecial.Size = new System.Drawing.Size(375, 20);
            this.cbbSpecial.TabIndex = 9;
            this.cbbSpecial.SelectedIndexChanged += new System.EventHandler(this.cbbSpecial_SelectedIndexChanged);
            this.cbbSpecial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbbSpecial_KeyPress);
            // 
            // rdbSpecial
            // 
            this.rdbSpecial.AutoSize = true;
            this.rdbSpecial.Location = new System.Drawing.Point(9, 64);
            this.rdbSpecial.Name = "rdbSpecial";
            this.rdbSpecial.Size = new System.Drawing.Size(113, 16);
            this.rdbSpecial.TabIndex = 8;
            this.rdbSpecial.Text = "Specified type:";
            this.rdbSpecial.UseVisualStyleBackColor = true;
            this.rdbSpecial.CheckedChanged += new System.EventHandler(this.rdbSpecial_CheckedChanged);
            // 
            // FrmBatchRename
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(419, 542);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.grpSetting);
            this.Controls.Add(this.grpRule);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Batch Rename";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmBatchRename_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBatchRename_FormClosed);
            this.Load += new System.EventHandler(this.FrmBatchRename_Load);
            this.grpRule.ResumeLayout(false);
            this.grpRule.PerformLayout();
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblSel;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpRule;
        private System.Windows.Forms.TextBox tbOldChar;
        private System.Windows.Forms.Label lblOldChar;
        private System.Windows.Forms.RadioButton rbtReplaceLocal;
        private System.Windows.Forms.RadioButton rbtReplaceAll;
        private System.Windows.Forms.RadioButton rbtAfterName;
        private System.Windows.Forms.RadioButton rbtBeforeName;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.ComboBox cbbPath;
        private System.Windows.Forms.CheckBox chkSubPath;
        private System.Windows.Forms.CheckBox chkHiddenFile;
        private System.Windows.Forms.ComboBox cbbComm;
        private System.Windows.Forms.CheckedListBox chkListBoxRes;
        private System.Windows.Forms.ToolTip tTip;        
        private System.Windows.Forms.RadioButton rdbComm;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.ComboBox cbbSpecial;
        private System.Windows.Forms.RadioButton rdbSpecial;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnInput;
    }
}
