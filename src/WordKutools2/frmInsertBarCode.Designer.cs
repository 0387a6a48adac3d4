namespace WordKutools2
{
    partial class frmInsertBarCode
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
            this.tabBarCode = new System.Windows.Forms.TabPage();
            this.labelBarCodeType = new System.Windows.Forms.Label();
            this.cbbBarCodeType = new System.Windows.Forms.ComboBox();
            this.labelBarCodeData = new System.Windows.Forms.Label();
            this.txtBarCodeData = new System.Windows.Forms.TextBox();
            this.lblBarCodeHint = new System.Windows.Forms.Label();
            this.label1DWidth = new System.Windows.Forms.Label();
            this.nud1DWidth = new System.Windows.Forms.NumericUpDown();
            this.label1DHeight = new System.Windows.Forms.Label();
            this.nud1DHeight = new System.Windows.Forms.NumericUpDown();
            this.labelOrientation = new System.Windows.Forms.Label();
            this.cbbOrientation = new System.Windows.Forms.ComboBox();
            this.chk1DShowTxt = new System.Windows.Forms.CheckBox();
            this.chkSave1DImg = new System.Windows.Forms.CheckBox();
            this.txt1DSavePath = new System.Windows.Forms.TextBox();
            this.btn1DSavePath = new System.Windows.Forms.Button();
            this.grb1DPreview = new System.Windows.Forms.GroupBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabBarCode.SuspendLayout();
            this.grb1DPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(460, 400);
            this.tabControl1.Controls.Add(this.tabBarCode);
            // 
            // tabBarCode
            // 
            this.tabBarCode.Location = new System.Drawing.Point(4, 22);
            this.tabBarCode.Name = "tabBarCode";
            this.tabBarCode.Size = new System.Drawing.Size(452, 374);
            this.tabBarCode.Controls.Add(this.labelBarCodeType);
            this.tabBarCode.Controls.Add(this.cbbBarCodeType);
            this.tabBarCode.Controls.Add(this.labelBarCodeData);
            this.tabBarCode.Controls.Add(this.txtBarCodeData);
            this.tabBarCode.Controls.Add(this.lblBarCodeHint);
            this.tabBarCode.Controls.Add(this.label1DWidth);
            this.tabBarCode.Controls.Add(this.nud1DWidth);
            this.tabBarCode.Controls.Add(this.label1DHeight);
            this.tabBarCode.Controls.Add(this.nud1DHeight);
            this.tabBarCode.Controls.Add(this.labelOrientation);
            this.tabBarCode.Controls.Add(this.cbbOrientation);
            this.tabBarCode.Controls.Add(this.chk1DShowTxt);
            this.tabBarCode.Controls.Add(this.chkSave1DImg);
            this.tabBarCode.Controls.Add(this.txt1DSavePath);
            this.tabBarCode.Controls.Add(this.btn1DSavePath);
            this.tabBarCode.Controls.Add(this.grb1DPreview);
            // 
            // labelBarCodeType
            // 
            this.labelBarCodeType.Location = new System.Drawing.Point(12, 16);
            this.labelBarCodeType.Name = "labelBarCodeType";
            this.labelBarCodeType.Size = new System.Drawing.Size(90, 12);
            // 
            // cbbBarCodeType
            // 
            this.cbbBarCodeType.Location = new System.Drawing.Point(110, 12);
            this.cbbBarCodeType.Name = "cbbBarCodeType";
            this.cbbBarCodeType.Size = new System.Drawing.Size(150, 20);
            this.cbbBarCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBarCodeType.SelectedIndexChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // labelBarCodeData
            // 
            this.labelBarCodeData.Location = new System.Drawing.Point(12, 46);
            this.labelBarCodeData.Name = "labelBarCodeData";
            this.labelBarCodeData.Size = new System.Drawing.Size(90, 12);
            // 
            // txtBarCodeData
            // 
            this.txtBarCodeData.Location = new System.Drawing.Point(110, 42);
            this.txtBarCodeData.Name = "txtBarCodeData";
            this.txtBarCodeData.Size = new System.Drawing.Size(330, 21);
            this.txtBarCodeData.TextChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // lblBarCodeHint
            // 
            this.lblBarCodeHint.Location = new System.Drawing.Point(110, 68);
            this.lblBarCodeHint.Name = "lblBarCodeHint";
            this.lblBarCodeHint.Size = new System.Drawing.Size(330, 24);
            // 
            // label1DWidth
            // 
            this.label1DWidth.Location = new System.Drawing.Point(12, 100);
            this.label1DWidth.Name = "label1DWidth";
            this.label1DWidth.Size = new System.Drawing.Size(90, 12);
            // 
            // nud1DWidth
            // 
            this.nud1DWidth.Location = new System.Drawing.Point(110, 96);
            this.nud1DWidth.Name = "nud1DWidth";
            this.nud1DWidth.Size = new System.Drawing.Size(80, 21);
            this.nud1DWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nud1DWidth.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nud1DWidth.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.nud1DWidth.ValueChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // label1DHeight
            // 
            this.label1DHeight.Location = new System.Drawing.Point(210, 100);
            this.label1DHeight.Name = "label1DHeight";
            this.label1DHeight.Size = new System.Drawing.Size(60, 12);
            // 
            // nud1DHeight
            // 
            this.nud1DHeight.Location = new System.Drawing.Point(280, 96);
            this.nud1DHeight.Name = "nud1DHeight";
            this.nud1DHeight.Size = new System.Drawing.Size(80, 21);
            this.nud1DHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nud1DHeight.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nud1DHeight.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud1DHeight.ValueChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // labelOrientation
            // 
            this.labelOrientation.Location = new System.Drawing.Point(12, 130);
            this.labelOrientation.Name = "labelOrientation";
            this.labelOrientation.Size = new System.Drawing.Size(90, 12);
            // 
            // cbbOrientation
            // 
            this.cbbOrientation.Location = new System.Drawing.Point(110, 126);
            this.cbbOrientation.Name = "cbbOrientation";
            this.cbbOrientation.Size = new System.Drawing.Size(80, 20);
            this.cbbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOrientation.SelectedIndexChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // chk1DShowTxt
            // 
            this.chk1DShowTxt.Location = new System.Drawing.Point(210, 128);
            this.chk1DShowTxt.Name = "chk1DShowTxt";
            this.chk1DShowTxt.Size = new System.Drawing.Size(200, 16);
            this.chk1DShowTxt.Checked = true;
            this.chk1DShowTxt.CheckedChanged += new System.EventHandler(this.RefreshPreview);
            // 
            // chkSave1DImg
            // 
            this.chkSave1DImg.Location = new System.Drawing.Point(12, 158);
            this.chkSave1DImg.Name = "chkSave1DImg";
            this.chkSave1DImg.Size = new System.Drawing.Size(90, 16);
            // 
            // txt1DSavePath
            // 
            this.txt1DSavePath.Location = new System.Drawing.Point(110, 156);
            this.txt1DSavePath.Name = "txt1DSavePath";
            this.txt1DSavePath.Size = new System.Drawing.Size(240, 21);
            // 
            // btn1DSavePath
            // 
            this.btn1DSavePath.Location = new System.Drawing.Point(356, 155);
            this.btn1DSavePath.Name = "btn1DSavePath";
            this.btn1DSavePath.Size = new System.Drawing.Size(84, 23);
            this.btn1DSavePath.Click += new System.EventHandler(this.btn1DSavePath_Click);
            // 
            // grb1DPreview
            // 
            this.grb1DPreview.Location = new System.Drawing.Point(12, 186);
            this.grb1DPreview.Name = "grb1DPreview";
            this.grb1DPreview.Size = new System.Drawing.Size(428, 180);
            this.grb1DPreview.Controls.Add(this.picPreview);
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(8, 18);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(412, 154);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(316, 420);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(397, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmInsertBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 455);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsertBarCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmInsertBarCode";
            this.grb1DPreview.ResumeLayout(false);
            this.grb1DPreview.PerformLayout();
            this.tabBarCode.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabBarCode;
        private System.Windows.Forms.Label labelBarCodeType;
        private System.Windows.Forms.ComboBox cbbBarCodeType;
        private System.Windows.Forms.Label labelBarCodeData;
        private System.Windows.Forms.TextBox txtBarCodeData;
        private System.Windows.Forms.Label lblBarCodeHint;
        private System.Windows.Forms.Label label1DWidth;
        private System.Windows.Forms.NumericUpDown nud1DWidth;
        private System.Windows.Forms.Label label1DHeight;
        private System.Windows.Forms.NumericUpDown nud1DHeight;
        private System.Windows.Forms.Label labelOrientation;
        private System.Windows.Forms.ComboBox cbbOrientation;
        private System.Windows.Forms.CheckBox chk1DShowTxt;
        private System.Windows.Forms.CheckBox chkSave1DImg;
        private System.Windows.Forms.TextBox txt1DSavePath;
        private System.Windows.Forms.Button btn1DSavePath;
        private System.Windows.Forms.GroupBox grb1DPreview;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClose;
    }
}
