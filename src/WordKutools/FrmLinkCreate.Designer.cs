using System.Windows.Forms;

namespace WordKutools
{
    public partial class FrmLinkCreate
    {

        private FrmSetSuperLinkTip frmSetSuperLinkTip;
        private FrmProgressWaitBar frmProgressBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            TreeNode treeNode1 = new TreeNode("文档顶部");
            TreeNode treeNode2 = new TreeNode("标题");
            TreeNode treeNode3 = new TreeNode("书签");
            this.lblTip = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnTip = new System.Windows.Forms.Button();
            this.grpScope = new System.Windows.Forms.GroupBox();
            this.chkEndnote = new System.Windows.Forms.CheckBox();
            this.chkFootnote = new System.Windows.Forms.CheckBox();
            this.lblSeq = new System.Windows.Forms.Label();
            this.grpSeq = new System.Windows.Forms.GroupBox();
            this.cbbStyle = new System.Windows.Forms.ComboBox();
            this.grpStyle = new System.Windows.Forms.GroupBox();
            this.txtboxSbj = new System.Windows.Forms.TextBox();
            this.lblSbj = new System.Windows.Forms.Label();
            this.btnUri = new System.Windows.Forms.Button();
            this.txtboxWeb = new System.Windows.Forms.TextBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.treeViewData = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.bkgWork = new System.ComponentModel.BackgroundWorker();
            this.grpScope.SuspendLayout();
            this.grpStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoEllipsis = true;
            this.lblTip.Location = new System.Drawing.Point(13, 13);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(485, 32);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "It will search keyword and insert hyperlink to all keywords in current document.";
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(13, 45);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(89, 12);
            this.lblSearch.TabIndex = 1;
            this.lblSearch.Text = "Search Keyword";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(15, 67);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(380, 21);
            this.txtSearch.TabIndex = 2;
            // 
            // btnTip
            // 
            this.btnTip.Location = new System.Drawing.Point(401, 66);
            this.btnTip.Name = "btnTip";
            this.btnTip.Size = new System.Drawing.Size(87, 23);
            this.btnTip.TabIndex = 3;
            this.btnTip.Text = "Screentip...";
            this.btnTip.UseVisualStyleBackColor = true;
            this.btnTip.Click += new System.EventHandler(this.btnTip_Click);
            // 
            // grpScope
            // 
            this.grpScope.Controls.Add(this.chkEndnote);
            this.grpScope.Controls.Add(this.chkFootnote);
            this.grpScope.Location = new System.Drawing.Point(15, 98);
            this.grpScope.Name = "grpScope";
            this.grpScope.Size = new System.Drawing.Size(473, 59);
            this.grpScope.TabIndex = 4;
            this.grpScope.TabStop = false;
            this.grpScope.Text = "Include Scope";
            // 
            // chkEndnote
            // 
            this.chkEndnote.AutoSize = true;
            this.chkEndnote.Location = new System.Drawing.Point(268, 25);
            this.chkEndnote.Name = "chkEndnote";
            this.chkEndnote.Size = new System.Drawing.Size(66, 16);
            this.chkEndnote.TabIndex = 1;
            this.chkEndnote.Text = "Endnote";
            this.chkEndnote.UseVisualStyleBackColor = true;
            // 
            // chkFootnote
            // 
            this.chkFootnote.AutoSize = true;
            this.chkFootnote.Location = new System.Drawing.Point(20, 25);
            this.chkFootnote.Name = "chkFootnote";
            this.chkFootnote.Size = new System.Drawing.Size(72, 16);
            this.chkFootnote.TabIndex = 0;
            this.chkFootnote.Text = "Footnote";
            this.chkFootnote.UseVisualStyleBackColor = true;
            // 
            // lblSeq
            // 
            this.lblSeq.AutoSize = true;
            this.lblSeq.Location = new System.Drawing.Point(15, 163);
            this.lblSeq.Name = "lblSeq";
            this.lblSeq.Size = new System.Drawing.Size(35, 12);
            this.lblSeq.TabIndex = 5;
            this.lblSeq.Text = "Style";
            // 
            // grpSeq
            // 
            this.grpSeq.Location = new System.Drawing.Point(51, 164);
            this.grpSeq.Name = "grpSeq";
            this.grpSeq.Size = new System.Drawing.Size(435, 10);
            this.grpSeq.TabIndex = 6;
            this.grpSeq.TabStop = false;
            // 
            // cbbStyle
            // 
            this.cbbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStyle.FormattingEnabled = true;
            this.cbbStyle.Items.AddRange(new object[] {
            "网页",
            "文件夹",
            "文件",
            "电子邮件地址",
            "文档内位置"});
            this.cbbStyle.Location = new System.Drawing.Point(34, 186);
            this.cbbStyle.Name = "cbbStyle";
            this.cbbStyle.Size = new System.Drawing.Size(175, 20);
            this.cbbStyle.TabIndex = 7;
            this.cbbStyle.SelectedIndexChanged += new System.EventHandler(this.cbbStyle_SelectedIndexChanged);
            // 
            // grpStyle
            // 
            this.grpStyle.Controls.Add(this.txtboxSbj);
            this.grpStyle.Controls.Add(this.lblSbj);
            this.grpStyle.Controls.Add(this.btnUri);
            this.grpStyle.Controls.Add(this.txtboxWeb);
            this.grpStyle.Controls.Add(this.lblStyle);
            this.grpStyle.Controls.Add(this.treeViewData);
            this.grpStyle.Location = new System.Drawing.Point(15, 211);
            this.grpStyle.Name = "grpStyle";
            this.grpStyle.Size = new System.Drawing.Size(473, 178);
            this.grpStyle.TabIndex = 8;
            this.grpStyle.TabStop = false;
            this.grpStyle.Text = "URI";
            // 
            // txtboxSbj
            // 
            this.txtboxSbj.Location = new System.Drawing.Point(19, 101);
            this.txtboxSbj.Name = "txtboxSbj";
            this.txtboxSbj.Size = new System.Drawing.Size(435, 21);
            this.txtboxSbj.TabIndex = 4;
            // 
            // lblSbj
            // 
            this.lblSbj.AutoSize = true;
            this.lblSbj.Location = new System.Drawing.Point(20, 81);
            this.lblSbj.Name = "lblSbj";
            this.lblSbj.Size = new System.Drawing.Size(47, 12);
            this.lblSbj.TabIndex = 3;
            this.lblSbj.Text = "Subject";
            // 
            // btnUri
            // 
            this.btnUri.Location = new System.Drawing.Point(422, 43);
            this.btnUri.Name = "btnUri";
            this.btnUri.Size = new System.Drawing.Size(31, 19);
            this.btnUri.TabIndex = 2;
            this.btnUri.Text = "...";
            this.btnUri.UseVisualStyleBackColor = true;
            this.btnUri.Click += new System.EventHandler(this.btnUri_Click);
            // 
            // txtboxWeb
            // 
            this.txtboxWeb.Location = new System.Drawing.Point(19, 42);
            this.txtboxWeb.Name = "txtboxWeb";
            this.txtboxWeb.Size = new System.Drawing.Size(435, 21);
            this.txtboxWeb.TabIndex = 1;
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(18, 23);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(53, 12);
            this.lblStyle.TabIndex = 0;
            this.lblStyle.Text = "Web Page";
            // 
            // treeViewData
            // 
            this.treeViewData.Location = new System.Drawing.Point(19, 44);
            this.treeViewData.Name = "treeViewData";
            treeNode1.Name = "NodeTop";
            treeNode1.Tag = "0";
            treeNode1.Text = "文档顶部";
            treeNode2.Name = "NodeHeader";
            treeNode2.Tag = "1";
            treeNode2.Text = "标题";
            treeNode3.Name = "NodeBookMark";
            treeNode3.Tag = "2";
            treeNode3.Text = "书签";
            this.treeViewData.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.treeViewData.Size = new System.Drawing.Size(435, 119);
            this.treeViewData.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(332, 396);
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
            this.btnCancel.Location = new System.Drawing.Point(413, 396);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bkgWork
            // 
            this.bkgWork.WorkerReportsProgress = true;
            this.bkgWork.WorkerSupportsCancellation = true;
            this.bkgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWork_DoWork);
            this.bkgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWork_RunWorkerCompleted);
            // 
            // FrmLinkCreate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 426);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpStyle);
            this.Controls.Add(this.cbbStyle);
            this.Controls.Add(this.grpSeq);
            this.Controls.Add(this.lblSeq);
            this.Controls.Add(this.grpScope);
            this.Controls.Add(this.btnTip);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.lblTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLinkCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "超链接创建";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmLinkCreate_HelpButtonClicked);
            this.grpScope.ResumeLayout(false);
            this.grpScope.PerformLayout();
            this.grpStyle.ResumeLayout(false);
            this.grpStyle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Label lblTip;
        private Label lblSearch;
        private TextBox txtSearch;
        private Button btnTip;
        private GroupBox grpScope;
        private CheckBox chkEndnote;
        private CheckBox chkFootnote;
        private Label lblSeq;
        private GroupBox grpSeq;
        private ComboBox cbbStyle;
        private GroupBox grpStyle;
        private Button btnOK;
        private Button btnCancel;
        private Button btnUri;
        private TextBox txtboxWeb;
        private Label lblStyle;
        private TextBox txtboxSbj;
        private Label lblSbj;
        private TreeView treeViewData;
        private System.ComponentModel.BackgroundWorker bkgWork;

        private int[] ParHeadingStyle = { -2, -3, -4, -5, -6, -7, -8, -9, -10 };

    }
}
