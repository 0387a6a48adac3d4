namespace WordKutools2
{
    partial class frmGenerateQRCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabQRCode = new System.Windows.Forms.TabPage();
            this.label2DType = new System.Windows.Forms.Label();
            this.cbb2DType = new System.Windows.Forms.ComboBox();
            this.label2DCodeData = new System.Windows.Forms.Label();
            this.txt2DCodeData = new System.Windows.Forms.TextBox();
            this.label2DSize = new System.Windows.Forms.Label();
            this.nud2DSize = new System.Windows.Forms.NumericUpDown();
            this.label2DHeight = new System.Windows.Forms.Label();
            this.nud2DHeight = new System.Windows.Forms.NumericUpDown();
            this.chkLogo2D = new System.Windows.Forms.CheckBox();
            this.txtLogoPath = new System.Windows.Forms.TextBox();
            this.btnLogoPath = new System.Windows.Forms.Button();
            this.chkSave2DImg = new System.Windows.Forms.CheckBox();
            this.txt2DSavePath = new System.Windows.Forms.TextBox();
            this.btn2DSavePath = new System.Windows.Forms.Button();
            this.grb2DPreview = new System.Windows.Forms.GroupBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabQRCode.SuspendLayout();
            this.grb2DPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(460, 430);
            this.tabControl1.Controls.Add(this.tabQRCode);
            // 
            // tabQRCode
            // 
            this.tabQRCode.Location = new System.Drawing.Point(4, 22);
            this.tabQRCode.Name = "tabQRCode";
            this.tabQRCode.Size = new System.Drawing.Size(452, 404);
            this.tabQRCode.Controls.Add(this.label2DType);
            this.tabQRCode.Controls.Add(this.cbb2DType);
            this.tabQRCode.Controls.Add(this.label2DCodeData);
            this.tabQRCode.Controls.Add(this.txt2DCodeData);
            this.tabQRCode.Controls.Add(this.label2DSize);
            this.tabQRCode.Controls.Add(this.nud2DSize);
            this.tabQRCode.Controls.Add(this.label2DHeight);
            this.tabQRCode.Controls.Add(this.nud2DHeight);
            this.tabQRCode.Controls.Add(this.chkLogo2D);
            this.tabQRCode.Controls.Add(this.txtLogoPath);
            this.tabQRCode.Controls.Add(this.btnLogoPath);
            this.tabQRCode.Controls.Add(this.chkSave2DImg);
            this.tabQRCode.Controls.Add(this.txt2DSavePath);
            this.tabQRCode.Controls.Add(this.btn2DSavePath);
            this.tabQRCode.Controls.Add(this.grb2DPreview);
            // 
            // label2DType
            // 
            this.label2DType.Location = new System.Drawing.Point(12, 16);
            this.label2DType.Name = "label2DType";
            this.label2DType.Size = new System.Drawing.Size(90, 12);
            // 
            // cbb2DType
            // 
            this.cbb2DType.Location = new System.Drawing.Point(110, 12);
            this.cbb2DType.Name = "cbb2DType";
            this.cbb2DType.Size = new System.Drawing.Size(150, 20);
            this.cbb2DType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb2DType.SelectedIndexChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // label2DCodeData
            // 
            this.label2DCodeData.Location = new System.Drawing.Point(12, 46);
            this.label2DCodeData.Name = "label2DCodeData";
            this.label2DCodeData.Size = new System.Drawing.Size(90, 12);
            // 
            // txt2DCodeData
            // 
            this.txt2DCodeData.Location = new System.Drawing.Point(110, 42);
            this.txt2DCodeData.Name = "txt2DCodeData";
            this.txt2DCodeData.Size = new System.Drawing.Size(330, 50);
            this.txt2DCodeData.Multiline = true;
            this.txt2DCodeData.TextChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // label2DSize
            // 
            this.label2DSize.Location = new System.Drawing.Point(12, 104);
            this.label2DSize.Name = "label2DSize";
            this.label2DSize.Size = new System.Drawing.Size(90, 12);
            // 
            // nud2DSize
            // 
            this.nud2DSize.Location = new System.Drawing.Point(110, 100);
            this.nud2DSize.Name = "nud2DSize";
            this.nud2DSize.Size = new System.Drawing.Size(80, 21);
            this.nud2DSize.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nud2DSize.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nud2DSize.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.nud2DSize.ValueChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // label2DHeight
            // 
            this.label2DHeight.Location = new System.Drawing.Point(210, 104);
            this.label2DHeight.Name = "label2DHeight";
            this.label2DHeight.Size = new System.Drawing.Size(60, 12);
            // 
            // nud2DHeight
            // 
            this.nud2DHeight.Location = new System.Drawing.Point(280, 100);
            this.nud2DHeight.Name = "nud2DHeight";
            this.nud2DHeight.Size = new System.Drawing.Size(80, 21);
            this.nud2DHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nud2DHeight.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nud2DHeight.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.nud2DHeight.ValueChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // chkLogo2D
            // 
            this.chkLogo2D.Location = new System.Drawing.Point(12, 134);
            this.chkLogo2D.Name = "chkLogo2D";
            this.chkLogo2D.Size = new System.Drawing.Size(90, 16);
            this.chkLogo2D.CheckedChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.Location = new System.Drawing.Point(110, 132);
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.Size = new System.Drawing.Size(240, 21);
            this.txtLogoPath.ReadOnly = true;
            // 
            // btnLogoPath
            // 
            this.btnLogoPath.Location = new System.Drawing.Point(356, 131);
            this.btnLogoPath.Name = "btnLogoPath";
            this.btnLogoPath.Size = new System.Drawing.Size(84, 23);
            this.btnLogoPath.Click += new System.EventHandler(this.btnLogoPath_Click);
            // 
            // chkSave2DImg
            // 
            this.chkSave2DImg.Location = new System.Drawing.Point(12, 164);
            this.chkSave2DImg.Name = "chkSave2DImg";
            this.chkSave2DImg.Size = new System.Drawing.Size(90, 16);
            // 
            // txt2DSavePath
            // 
            this.txt2DSavePath.Location = new System.Drawing.Point(110, 162);
            this.txt2DSavePath.Name = "txt2DSavePath";
            this.txt2DSavePath.Size = new System.Drawing.Size(240, 21);
            // 
            // btn2DSavePath
            // 
            this.btn2DSavePath.Location = new System.Drawing.Point(356, 161);
            this.btn2DSavePath.Name = "btn2DSavePath";
            this.btn2DSavePath.Size = new System.Drawing.Size(84, 23);
            this.btn2DSavePath.Click += new System.EventHandler(this.btn2DSavePath_Click);
            // 
            // grb2DPreview
            // 
            this.grb2DPreview.Location = new System.Drawing.Point(12, 192);
            this.grb2DPreview.Name = "grb2DPreview";
            this.grb2DPreview.Size = new System.Drawing.Size(428, 204);
            this.grb2DPreview.Controls.Add(this.picPreview);
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(8, 18);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(412, 178);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(316, 450);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(397, 450);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGenerateQRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 485);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenerateQRCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmGenerateQRCode";
            this.grb2DPreview.ResumeLayout(false);
            this.grb2DPreview.PerformLayout();
            this.tabQRCode.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabQRCode;
        private System.Windows.Forms.Label label2DType;
        private System.Windows.Forms.ComboBox cbb2DType;
        private System.Windows.Forms.Label label2DCodeData;
        private System.Windows.Forms.TextBox txt2DCodeData;
        private System.Windows.Forms.Label label2DSize;
        private System.Windows.Forms.NumericUpDown nud2DSize;
        private System.Windows.Forms.Label label2DHeight;
        private System.Windows.Forms.NumericUpDown nud2DHeight;
        private System.Windows.Forms.CheckBox chkLogo2D;
        private System.Windows.Forms.TextBox txtLogoPath;
        private System.Windows.Forms.Button btnLogoPath;
        private System.Windows.Forms.CheckBox chkSave2DImg;
        private System.Windows.Forms.TextBox txt2DSavePath;
        private System.Windows.Forms.Button btn2DSavePath;
        private System.Windows.Forms.GroupBox grb2DPreview;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClose;
    }
}
