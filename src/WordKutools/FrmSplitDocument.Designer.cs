namespace WordKutools
{
    partial class FrmSplitDocument
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.TextBox tbSavePath;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Label lblSplit;
        private System.Windows.Forms.ComboBox cbbSplitType;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.Label lblNewName;
        private System.Windows.Forms.ListBox listBoxShow;
        private System.Windows.Forms.PictureBox pictureHInt;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.NumericUpDown upMultiple;
        private System.Windows.Forms.Label lblMultiple;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.PictureBox picHintPage;
        private System.Windows.Forms.TextBox txtBoxPages;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.BackgroundWorker bkgWork;
        private System.Windows.Forms.Label lblSep;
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


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplitDocument));
            this.lblSave = new System.Windows.Forms.Label();
            this.tbSavePath = new System.Windows.Forms.TextBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.lblSplit = new System.Windows.Forms.Label();
            this.cbbSplitType = new System.Windows.Forms.ComboBox();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.picHintPage = new System.Windows.Forms.PictureBox();
            this.txtBoxPages = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.lblNewName = new System.Windows.Forms.Label();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.lblMultiple = new System.Windows.Forms.Label();
            this.upMultiple = new System.Windows.Forms.NumericUpDown();
            this.listBoxShow = new System.Windows.Forms.ListBox();
            this.pictureHInt = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lblView = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bkgWork = new System.ComponentModel.BackgroundWorker();
            this.lblSep = new System.Windows.Forms.Label();
            this.grpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHintPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHInt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.Location = new System.Drawing.Point(5, 71);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(65, 12);
            this.lblSave.TabIndex = 0;
            this.lblSave.Text = "Save path:";
            // 
            // tbSavePath
            // 
            this.tbSavePath.Location = new System.Drawing.Point(8, 90);
            this.tbSavePath.Name = "tbSavePath";
            this.tbSavePath.Size = new System.Drawing.Size(318, 21);
            this.tbSavePath.TabIndex = 1;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(332, 89);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(31, 23);
            this.btnPath.TabIndex = 2;
            this.btnPath.Text = "...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "foler_16.png");
            this.imgList.Images.SetKeyName(1, "Right_25.png");
            // 
            // lblSplit
            // 
            this.lblSplit.AutoSize = true;
            this.lblSplit.Location = new System.Drawing.Point(5, 19);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(35, 12);
            this.lblSplit.TabIndex = 3;
            this.lblSplit.Text = "Type:";
            // 
            // cbbSplitType
            // 
            this.cbbSplitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSplitType.FormattingEnabled = true;
            this.cbbSplitType.Items.AddRange(new object[] {
            "根据标题分割保存",
            "根据分页符分割保存",
            "根据选定的文本分割保存",
            "将每一页分割保存",
            "自定义每多少页分割保存",
            "根据自定义页面分割保存"});
            this.cbbSplitType.Location = new System.Drawing.Point(7, 38);
            this.cbbSplitType.Name = "cbbSplitType";
            this.cbbSplitType.Size = new System.Drawing.Size(356, 20);
            this.cbbSplitType.TabIndex = 4;
            this.cbbSplitType.SelectedIndexChanged += new System.EventHandler(this.cbbSplitType_SelectedIndexChanged);
            // 
            // grpSetting
            // 
            this.grpSetting.Controls.Add(this.picHintPage);
            this.grpSetting.Controls.Add(this.txtBoxPages);
            this.grpSetting.Controls.Add(this.btnPath);
            this.grpSetting.Controls.Add(this.btnChange);
            this.grpSetting.Controls.Add(this.cbbSplitType);
            this.grpSetting.Controls.Add(this.lblNewName);
            this.grpSetting.Controls.Add(this.lblSave);
            this.grpSetting.Controls.Add(this.tbNewName);
            this.grpSetting.Controls.Add(this.lblSplit);
            this.grpSetting.Controls.Add(this.tbSavePath);
            this.grpSetting.Controls.Add(this.lblMultiple);
            this.grpSetting.Controls.Add(this.upMultiple);
            this.grpSetting.Location = new System.Drawing.Point(7, 5);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(369, 172);
            this.grpSetting.TabIndex = 5;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "Setting";
            // 
            // picHintPage
            // 
            this.picHintPage.Image = ((System.Drawing.Image)(resources.GetObject("picHintPage.Image")));
            this.picHintPage.Location = new System.Drawing.Point(6, 71);
            this.picHintPage.Name = "picHintPage";
            this.picHintPage.Size = new System.Drawing.Size(15, 15);
            this.picHintPage.TabIndex = 18;
            this.picHintPage.TabStop = false;
            // 
            // txtBoxPages
            // 
            this.txtBoxPages.Location = new System.Drawing.Point(73, 67);
            this.txtBoxPages.Name = "txtBoxPages";
            this.txtBoxPages.Size = new System.Drawing.Size(290, 21);
            this.txtBoxPages.TabIndex = 17;
            this.txtBoxPages.TextChanged += new System.EventHandler(this.txtBoxPages_TextChanged);
            this.txtBoxPages.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxPages_KeyPress);
            // 
            // btnChange
            // 
            this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
            this.btnChange.Location = new System.Drawing.Point(332, 139);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(31, 23);
            this.btnChange.TabIndex = 11;
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Location = new System.Drawing.Point(24, 121);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Size = new System.Drawing.Size(101, 12);
            this.lblNewName.TabIndex = 5;
            this.lblNewName.Text = "Docuemnt prefix:";
            // 
            // tbNewName
            // 
            this.tbNewName.Location = new System.Drawing.Point(8, 140);
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(318, 21);
            this.tbNewName.TabIndex = 6;
            this.tbNewName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNewName_KeyPress);
            // 
            // lblMultiple
            // 
            this.lblMultiple.AutoSize = true;
            this.lblMultiple.Location = new System.Drawing.Point(24, 71);
            this.lblMultiple.Name = "lblMultiple";
            this.lblMultiple.Size = new System.Drawing.Size(95, 12);
            this.lblMultiple.TabIndex = 14;
            this.lblMultiple.Text = "Split multiple:";
            // 
            // upMultiple
            // 
            this.upMultiple.Location = new System.Drawing.Point(203, 68);
            this.upMultiple.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upMultiple.Name = "upMultiple";
            this.upMultiple.Size = new System.Drawing.Size(160, 21);
            this.upMultiple.TabIndex = 15;
            this.upMultiple.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upMultiple.ValueChanged += new System.EventHandler(this.upMultiple_ValueChanged);
            this.upMultiple.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.upMultiple_KeyPress);
            // 
            // listBoxShow
            // 
            this.listBoxShow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxShow.FormattingEnabled = true;
            this.listBoxShow.ItemHeight = 14;
            this.listBoxShow.Location = new System.Drawing.Point(7, 197);
            this.listBoxShow.Name = "listBoxShow";
            this.listBoxShow.Size = new System.Drawing.Size(369, 200);
            this.listBoxShow.TabIndex = 7;
            // 
            // pictureHInt
            // 
            this.pictureHInt.Image = ((System.Drawing.Image)(resources.GetObject("pictureHInt.Image")));
            this.pictureHInt.Location = new System.Drawing.Point(14, 124);
            this.pictureHInt.Name = "pictureHInt";
            this.pictureHInt.Size = new System.Drawing.Size(15, 15);
            this.pictureHInt.TabIndex = 8;
            this.pictureHInt.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 403);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(301, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Location = new System.Drawing.Point(5, 180);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(47, 12);
            this.lblView.TabIndex = 12;
            this.lblView.Text = "Preview";
            // 
            // bkgWork
            // 
            this.bkgWork.WorkerReportsProgress = true;
            this.bkgWork.WorkerSupportsCancellation = true;
            this.bkgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWork_DoWork);
            this.bkgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWork_RunWorkerCompleted);
            // 
            // lblSep
            // 
            this.lblSep.AutoSize = true;
            this.lblSep.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblSep.Location = new System.Drawing.Point(50, 182);
            this.lblSep.Name = "lblSep";
            this.lblSep.Size = new System.Drawing.Size(443, 12);
            this.lblSep.TabIndex = 0;
            this.lblSep.Text = "-------------------------------------------------------------------------";
            // 
            // FrmSplitDocument
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(387, 430);
            this.Controls.Add(this.lblSep);
            this.Controls.Add(this.lblView);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pictureHInt);
            this.Controls.Add(this.grpSetting);
            this.Controls.Add(this.listBoxShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSplitDocument";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文档拆分";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmSplitDocument_HelpButtonClicked);
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHintPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHInt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

     
    }
}
