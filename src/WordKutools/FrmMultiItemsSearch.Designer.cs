namespace WordKutools
{
	public partial class FrmMultiItemsSearch
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Visual Studio Form Designer generated code
		
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// 
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblOldText = new System.Windows.Forms.Label();
            this.lblNewText = new System.Windows.Forms.Label();
            this.picBoxOld = new System.Windows.Forms.PictureBox();
            this.picBoxNew = new System.Windows.Forms.PictureBox();
            this.rtbOld = new System.Windows.Forms.RichTextBox();
            this.rtbNew = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxNew)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOldText
            // 
            this.lblOldText.AutoSize = true;
            this.lblOldText.Location = new System.Drawing.Point(28, 14);
            this.lblOldText.Name = "lblOldText";
            this.lblOldText.Size = new System.Drawing.Size(41, 12);
            this.lblOldText.TabIndex = 0;
            this.lblOldText.Text = "旧文本";
            // 
            // lblNewText
            // 
            this.lblNewText.AutoSize = true;
            this.lblNewText.Location = new System.Drawing.Point(28, 84);
            this.lblNewText.Name = "lblNewText";
            this.lblNewText.Size = new System.Drawing.Size(41, 12);
            this.lblNewText.TabIndex = 1;
            this.lblNewText.Text = "新文本";
            // 
            // picBoxOld
            // 
            this.picBoxOld.Location = new System.Drawing.Point(12, 14);
            this.picBoxOld.Name = "picBoxOld";
            this.picBoxOld.Size = new System.Drawing.Size(13, 13);
            this.picBoxOld.TabIndex = 2;
            this.picBoxOld.TabStop = false;
            this.picBoxOld.MouseEnter += new System.EventHandler(this.picBoxOld_MouseEnter);
            // 
            // picBoxNew
            // 
            this.picBoxNew.Location = new System.Drawing.Point(12, 83);
            this.picBoxNew.Name = "picBoxNew";
            this.picBoxNew.Size = new System.Drawing.Size(14, 15);
            this.picBoxNew.TabIndex = 3;
            this.picBoxNew.TabStop = false;
            this.picBoxNew.MouseEnter += new System.EventHandler(this.picBoxNew_MouseEnter);
            // 
            // rtbOld
            // 
            this.rtbOld.Location = new System.Drawing.Point(30, 43);
            this.rtbOld.Name = "rtbOld";
            this.rtbOld.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbOld.Size = new System.Drawing.Size(281, 24);
            this.rtbOld.TabIndex = 4;
            this.rtbOld.Text = "";
            // 
            // rtbNew
            // 
            this.rtbNew.Location = new System.Drawing.Point(30, 112);
            this.rtbNew.Name = "rtbNew";
            this.rtbNew.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbNew.Size = new System.Drawing.Size(281, 24);
            this.rtbNew.TabIndex = 5;
            this.rtbNew.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(236, 149);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // FrmMultiItemsSearch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(323, 179);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rtbNew);
            this.Controls.Add(this.rtbOld);
            this.Controls.Add(this.picBoxNew);
            this.Controls.Add(this.picBoxOld);
            this.Controls.Add(this.lblNewText);
            this.Controls.Add(this.lblOldText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMultiItemsSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMultiItemsSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxNew)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label lblOldText;
		private System.Windows.Forms.Label lblNewText;
		private System.Windows.Forms.PictureBox picBoxOld;
		private System.Windows.Forms.PictureBox picBoxNew;
		private System.Windows.Forms.RichTextBox rtbOld;
		private System.Windows.Forms.RichTextBox rtbNew;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
