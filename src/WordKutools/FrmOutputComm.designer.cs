namespace WordKutools
{
    partial class FrmOutputComm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnTxt = new System.Windows.Forms.RadioButton();
            this.rbtnExcel = new System.Windows.Forms.RadioButton();
            this.rbtnDoc = new System.Windows.Forms.RadioButton();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblRng = new System.Windows.Forms.Label();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.bkgWork = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnTxt);
            this.groupBox1.Controls.Add(this.rbtnExcel);
            this.groupBox1.Controls.Add(this.rbtnDoc);
            this.groupBox1.Location = new System.Drawing.Point(12, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Type";
            // 
            // rbtnTxt
            // 
            this.rbtnTxt.AutoSize = true;
            this.rbtnTxt.Location = new System.Drawing.Point(20, 85);
            this.rbtnTxt.Name = "rbtnTxt";
            this.rbtnTxt.Size = new System.Drawing.Size(41, 16);
            this.rbtnTxt.TabIndex = 2;
            this.rbtnTxt.TabStop = true;
            this.rbtnTxt.Text = "Txt";
            this.rbtnTxt.UseVisualStyleBackColor = true;
            // 
            // rbtnExcel
            // 
            this.rbtnExcel.AutoSize = true;
            this.rbtnExcel.Location = new System.Drawing.Point(20, 55);
            this.rbtnExcel.Name = "rbtnExcel";
            this.rbtnExcel.Size = new System.Drawing.Size(89, 16);
            this.rbtnExcel.TabIndex = 1;
            this.rbtnExcel.TabStop = true;
            this.rbtnExcel.Text = "Excel Sheet";
            this.rbtnExcel.UseVisualStyleBackColor = true;
            // 
            // rbtnDoc
            // 
            this.rbtnDoc.AutoSize = true;
            this.rbtnDoc.Checked = true;
            this.rbtnDoc.Location = new System.Drawing.Point(20, 26);
            this.rbtnDoc.Name = "rbtnDoc";
            this.rbtnDoc.Size = new System.Drawing.Size(95, 16);
            this.rbtnDoc.TabIndex = 0;
            this.rbtnDoc.TabStop = true;
            this.rbtnDoc.Text = "New Document";
            this.rbtnDoc.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(171, 193);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "创建";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(252, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblRng
            // 
            this.lblRng.AutoSize = true;
            this.lblRng.Location = new System.Drawing.Point(12, 13);
            this.lblRng.Name = "lblRng";
            this.lblRng.Size = new System.Drawing.Size(41, 12);
            this.lblRng.TabIndex = 3;
            this.lblRng.Text = "Range:";
            // 
            // cbbType
            // 
            this.cbbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbType.FormattingEnabled = true;
            this.cbbType.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.cbbType.Location = new System.Drawing.Point(12, 35);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(315, 20);
            this.cbbType.TabIndex = 4;
            this.cbbType.SelectedIndexChanged += new System.EventHandler(this.cbbType_SelectedIndexChanged);
            // 
            // bkgWork
            // 
            this.bkgWork.WorkerReportsProgress = true;
            this.bkgWork.WorkerSupportsCancellation = true;
            this.bkgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWork_DoWork);
            this.bkgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWork_RunWorkerCompleted);
            // 
            // FrmOutputComm
            // 
            this.AcceptButton = this.btnCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(339, 225);
            this.Controls.Add(this.cbbType);
            this.Controls.Add(this.lblRng);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOutputComm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出批注";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnTxt;
        private System.Windows.Forms.RadioButton rbtnExcel;
        private System.Windows.Forms.RadioButton rbtnDoc;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblRng;
        private System.Windows.Forms.ComboBox cbbType;
        private System.ComponentModel.BackgroundWorker bkgWork;
    }
}
