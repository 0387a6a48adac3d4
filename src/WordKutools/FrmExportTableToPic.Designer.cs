using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using Microsoft.Office.Interop.Word;
using System.Drawing.Imaging;

namespace WordKutools
{
    partial class FrmExportTableToPic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportTableToPic));
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.cbbExpType = new System.Windows.Forms.ComboBox();
            this.chkHtml = new System.Windows.Forms.CheckBox();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.lblExpType = new System.Windows.Forms.Label();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lblType = new System.Windows.Forms.Label();
            this.cbbPath = new System.Windows.Forms.ComboBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.treeViewPic = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chkPic = new System.Windows.Forms.CheckBox();
            this.folderDlgPath = new System.Windows.Forms.FolderBrowserDialog();
            this.bkgWork = new System.ComponentModel.BackgroundWorker();
            this.grpSetting.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSetting
            // 
            this.grpSetting.Controls.Add(this.cbbExpType);
            this.grpSetting.Controls.Add(this.chkHtml);
            this.grpSetting.Controls.Add(this.cbbType);
            this.grpSetting.Controls.Add(this.lblExpType);
            this.grpSetting.Controls.Add(this.btnFolder);
            this.grpSetting.Controls.Add(this.lblType);
            this.grpSetting.Controls.Add(this.cbbPath);
            this.grpSetting.Controls.Add(this.lblPath);
            this.grpSetting.Location = new System.Drawing.Point(10, 5);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(247, 240);
            this.grpSetting.TabIndex = 2;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "设置";
            // 
            // cbbExpType
            // 
            this.cbbExpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbExpType.FormattingEnabled = true;
            this.cbbExpType.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cbbExpType.Location = new System.Drawing.Point(9, 114);
            this.cbbExpType.Name = "cbbExpType";
            this.cbbExpType.Size = new System.Drawing.Size(223, 20);
            this.cbbExpType.TabIndex = 4;
            // 
            // chkHtml
            // 
            this.chkHtml.AutoSize = true;
            this.chkHtml.Location = new System.Drawing.Point(9, 210);
            this.chkHtml.Name = "chkHtml";
            this.chkHtml.Size = new System.Drawing.Size(132, 16);
            this.chkHtml.TabIndex = 6;
            this.chkHtml.Text = "创建图片的索引网页";
            this.chkHtml.UseVisualStyleBackColor = true;
            // 
            // cbbType
            // 
            this.cbbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbType.FormattingEnabled = true;
            this.cbbType.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbbType.Location = new System.Drawing.Point(9, 52);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(223, 20);
            this.cbbType.TabIndex = 5;
            this.cbbType.SelectedIndexChanged += new System.EventHandler(this.cbbType_SelectedIndexChanged);
            // 
            // lblExpType
            // 
            this.lblExpType.AutoSize = true;
            this.lblExpType.Location = new System.Drawing.Point(7, 90);
            this.lblExpType.Name = "lblExpType";
            this.lblExpType.Size = new System.Drawing.Size(65, 12);
            this.lblExpType.TabIndex = 1;
            this.lblExpType.Text = "导出格式：";
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(201, 170);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(31, 24);
            this.btnFolder.TabIndex = 3;
            this.btnFolder.Text = "...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(7, 29);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(41, 12);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "类型：";
            // 
            // cbbPath
            // 
            this.cbbPath.FormattingEnabled = true;
            this.cbbPath.Location = new System.Drawing.Point(9, 172);
            this.cbbPath.Name = "cbbPath";
            this.cbbPath.Size = new System.Drawing.Size(186, 20);
            this.cbbPath.TabIndex = 2;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(7, 150);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(65, 12);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "保存路径：";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(320, 251);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(401, 251);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.treeViewPic);
            this.grpSelect.Controls.Add(this.chkPic);
            this.grpSelect.Location = new System.Drawing.Point(267, 5);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(209, 240);
            this.grpSelect.TabIndex = 7;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "请选择";
            // 
            // treeViewPic
            // 
            this.treeViewPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewPic.FullRowSelect = true;
            this.treeViewPic.ImageIndex = 0;
            this.treeViewPic.ImageList = this.imageList1;
            this.treeViewPic.Location = new System.Drawing.Point(6, 20);
            this.treeViewPic.Name = "treeViewPic";
            this.treeViewPic.SelectedImageIndex = 0;
            this.treeViewPic.Size = new System.Drawing.Size(197, 184);
            this.treeViewPic.TabIndex = 9;
            this.treeViewPic.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPic_AfterSelect);
            this.treeViewPic.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewPic_NodeMouseClick);
            this.treeViewPic.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewPic_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Check.png");
            this.imageList1.Images.SetKeyName(1, "HalfCheck.png");
            this.imageList1.Images.SetKeyName(2, "NoCheck.png");
            // 
            // chkPic
            // 
            this.chkPic.AutoSize = true;
            this.chkPic.Checked = true;
            this.chkPic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPic.Location = new System.Drawing.Point(6, 210);
            this.chkPic.Name = "chkPic";
            this.chkPic.Size = new System.Drawing.Size(72, 16);
            this.chkPic.TabIndex = 8;
            this.chkPic.Text = "查看图形";
            this.chkPic.UseVisualStyleBackColor = true;
            // 
            // bkgWork
            // 
            this.bkgWork.WorkerReportsProgress = true;
            this.bkgWork.WorkerSupportsCancellation = true;
            this.bkgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWork_DoWork);
            this.bkgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWork_RunWorkerCompleted);
            // 
            // FrmExportTableToPic
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(483, 278);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.grpSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportTableToPic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出图形为图片";
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox grpSetting;
        private ComboBox cbbExpType;
        private Button btnFolder;
        private ComboBox cbbPath;
        private Label lblExpType;
        private Label lblPath;
        private ComboBox cbbType;
        private Label lblType;
        private Button btnExport;
        private Button btnCancel;
        private CheckBox chkHtml;
        private GroupBox grpSelect;
        private CheckBox chkPic;
        private FolderBrowserDialog folderDlgPath;
        private TreeView treeViewPic;
        private System.Windows.Forms.ImageList imageList1;
        Dictionary<int, string> fDicionary = new Dictionary<int, string>();
        Dictionary<int, string> fTabDicionary = new Dictionary<int, string>();
        Document fDoc = GlobalAddin.GXLWordApplication.ActiveDocument;
        System.Collections.ArrayList fListBool = new System.Collections.ArrayList();
        System.Collections.ArrayList fListTypeBool = new System.Collections.ArrayList();
        System.Collections.Generic.List<int> fShapeIndex = new System.Collections.Generic.List<int>();
        string fPath;
        System.ComponentModel.BackgroundWorker bkgWork;

    }
}
