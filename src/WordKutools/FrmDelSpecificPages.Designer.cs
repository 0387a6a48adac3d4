namespace WordKutools
{
    partial class FrmDelSpecificPages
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rbtnRangePage = new System.Windows.Forms.RadioButton();
            this.rbtnSpecificPages = new System.Windows.Forms.RadioButton();
            this.cListBoxPages = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nUpDownMin = new System.Windows.Forms.NumericUpDown();
            this.nUpDownMax = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownMax)).BeginInit();
            this.SuspendLayout();
            // 
            // rbtnRangePage
            // 
            this.rbtnRangePage.AutoSize = true;
            this.rbtnRangePage.Location = new System.Drawing.Point(11, 17);
            this.rbtnRangePage.Name = "rbtnRangePage";
            this.rbtnRangePage.Size = new System.Drawing.Size(107, 16);
            this.rbtnRangePage.TabIndex = 0;
            this.rbtnRangePage.TabStop = true;
            this.rbtnRangePage.Text = "按范围选取页面";
            this.rbtnRangePage.UseVisualStyleBackColor = true;
            this.rbtnRangePage.CheckedChanged += new System.EventHandler(this.rbtnRangePage_CheckedChanged);
            // 
            // rbtnSpecificPages
            // 
            this.rbtnSpecificPages.AutoSize = true;
            this.rbtnSpecificPages.Location = new System.Drawing.Point(11, 80);
            this.rbtnSpecificPages.Name = "rbtnSpecificPages";
            this.rbtnSpecificPages.Size = new System.Drawing.Size(107, 16);
            this.rbtnSpecificPages.TabIndex = 5;
            this.rbtnSpecificPages.TabStop = true;
            this.rbtnSpecificPages.Text = "选取指定的页面";
            this.rbtnSpecificPages.UseVisualStyleBackColor = true;
            this.rbtnSpecificPages.CheckedChanged += new System.EventHandler(this.rbtnSpecificPages_CheckedChanged);
            // 
            // cListBoxPages
            // 
            this.cListBoxPages.FormattingEnabled = true;
            this.cListBoxPages.Location = new System.Drawing.Point(25, 107);
            this.cListBoxPages.Name = "cListBoxPages";
            this.cListBoxPages.Size = new System.Drawing.Size(284, 132);
            this.cListBoxPages.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(153, 248);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(234, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(158, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "—";
            // 
            // nUpDownMin
            // 
            this.nUpDownMin.Location = new System.Drawing.Point(25, 43);
            this.nUpDownMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUpDownMin.Name = "nUpDownMin";
            this.nUpDownMin.Size = new System.Drawing.Size(127, 21);
            this.nUpDownMin.TabIndex = 12;
            this.nUpDownMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nUpDownMax
            // 
            this.nUpDownMax.Location = new System.Drawing.Point(181, 43);
            this.nUpDownMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUpDownMax.Name = "nUpDownMax";
            this.nUpDownMax.Size = new System.Drawing.Size(128, 21);
            this.nUpDownMax.TabIndex = 13;
            this.nUpDownMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // FrmDelSpecificPages
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 278);
            this.Controls.Add(this.nUpDownMax);
            this.Controls.Add(this.nUpDownMin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cListBoxPages);
            this.Controls.Add(this.rbtnSpecificPages);
            this.Controls.Add(this.rbtnRangePage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDelSpecificPages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除页码";
            this.Load += new System.EventHandler(this.FrmDelSpecificPages_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnRangePage;
        private System.Windows.Forms.RadioButton rbtnSpecificPages;
        private System.Windows.Forms.CheckedListBox cListBoxPages;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nUpDownMin;
        private System.Windows.Forms.NumericUpDown nUpDownMax;
    }
}
