namespace WordKutools
{
    partial class FrmChgCommName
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
            this.lblUName = new System.Windows.Forms.Label();
            this.lblSName = new System.Windows.Forms.Label();
            this.cbbUName = new System.Windows.Forms.ComboBox();
            this.cbbSName = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUName
            // 
            this.lblUName.AutoSize = true;
            this.lblUName.Location = new System.Drawing.Point(12, 24);
            this.lblUName.Name = "lblUName";
            this.lblUName.Size = new System.Drawing.Size(53, 12);
            this.lblUName.TabIndex = 0;
            this.lblUName.Text = "用户名：";
            // 
            // lblSName
            // 
            this.lblSName.AutoSize = true;
            this.lblSName.Location = new System.Drawing.Point(12, 69);
            this.lblSName.Name = "lblSName";
            this.lblSName.Size = new System.Drawing.Size(41, 12);
            this.lblSName.TabIndex = 1;
            this.lblSName.Text = "缩写：";
            // 
            // cbbUName
            // 
            this.cbbUName.FormattingEnabled = true;
            this.cbbUName.Location = new System.Drawing.Point(85, 21);
            this.cbbUName.Name = "cbbUName";
            this.cbbUName.Size = new System.Drawing.Size(241, 20);
            this.cbbUName.TabIndex = 2;
            // 
            // cbbSName
            // 
            this.cbbSName.FormattingEnabled = true;
            this.cbbSName.Location = new System.Drawing.Point(85, 64);
            this.cbbSName.Name = "cbbSName";
            this.cbbSName.Size = new System.Drawing.Size(241, 20);
            this.cbbSName.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(251, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(170, 97);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmChgCommName
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 132);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbbSName);
            this.Controls.Add(this.cbbUName);
            this.Controls.Add(this.lblSName);
            this.Controls.Add(this.lblUName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChgCommName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更改批注名";
            this.Load += new System.EventHandler(this.FrmChgCommName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUName;
        private System.Windows.Forms.Label lblSName;
        private System.Windows.Forms.ComboBox cbbUName;
        private System.Windows.Forms.ComboBox cbbSName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
