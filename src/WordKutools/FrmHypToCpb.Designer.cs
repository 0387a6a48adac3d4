namespace WordKutools
{
    partial class FrmHypToCpb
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
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rbHypAddress = new System.Windows.Forms.RadioButton();
            this.rbHyplink = new System.Windows.Forms.RadioButton();
            this.rtbShowText = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rbHypAddress);
            this.grpType.Controls.Add(this.rbHyplink);
            this.grpType.Location = new System.Drawing.Point(12, 12);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(344, 75);
            this.grpType.TabIndex = 0;
            this.grpType.TabStop = false;
            this.grpType.Text = "Copy All Hyperlinks";
            // 
            // rbHypAddress
            // 
            this.rbHypAddress.AutoSize = true;
            this.rbHypAddress.Location = new System.Drawing.Point(160, 36);
            this.rbHypAddress.Name = "rbHypAddress";
            this.rbHypAddress.Size = new System.Drawing.Size(161, 16);
            this.rbHypAddress.TabIndex = 1;
            this.rbHypAddress.Text = "Hyperlinks addressesith";
            this.rbHypAddress.UseVisualStyleBackColor = true;
            this.rbHypAddress.CheckedChanged += new System.EventHandler(this.rbHypAddress_CheckedChanged);
            // 
            // rbHyplink
            // 
            this.rbHyplink.AutoSize = true;
            this.rbHyplink.Checked = true;
            this.rbHyplink.Location = new System.Drawing.Point(19, 36);
            this.rbHyplink.Name = "rbHyplink";
            this.rbHyplink.Size = new System.Drawing.Size(83, 16);
            this.rbHyplink.TabIndex = 0;
            this.rbHyplink.TabStop = true;
            this.rbHyplink.Text = "Hyperlinks";
            this.rbHyplink.UseVisualStyleBackColor = true;
            this.rbHyplink.CheckedChanged += new System.EventHandler(this.rbHyplink_CheckedChanged);
            // 
            // rtbShowText
            // 
            this.rtbShowText.Location = new System.Drawing.Point(12, 93);
            this.rtbShowText.Name = "rtbShowText";
            this.rtbShowText.ReadOnly = true;
            this.rtbShowText.Size = new System.Drawing.Size(344, 105);
            this.rtbShowText.TabIndex = 1;
            this.rtbShowText.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(281, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmHypToCpb
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(367, 229);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rtbShowText);
            this.Controls.Add(this.grpType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHypToCpb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hyperlinks to clipboard";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmHypToCpb_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmHypToCpb_FormClosed);
            this.Load += new System.EventHandler(this.FrmHypToCpb_Load);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rbHypAddress;
        private System.Windows.Forms.RadioButton rbHyplink;
        private System.Windows.Forms.RichTextBox rtbShowText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
