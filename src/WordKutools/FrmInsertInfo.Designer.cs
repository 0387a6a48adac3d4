namespace WordKutools
{
    partial class FrmInsertInfo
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
            this.rbFilePath = new System.Windows.Forms.RadioButton();
            this.rbFileName = new System.Windows.Forms.RadioButton();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.cbbAlign = new System.Windows.Forms.ComboBox();
            this.rbFooter = new System.Windows.Forms.RadioButton();
            this.rbHeader = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpType.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rbFilePath);
            this.grpType.Controls.Add(this.rbFileName);
            this.grpType.Location = new System.Drawing.Point(12, 12);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(299, 67);
            this.grpType.TabIndex = 0;
            this.grpType.TabStop = false;
            this.grpType.Text = "Type";
            // 
            // rbFilePath
            // 
            this.rbFilePath.AutoSize = true;
            this.rbFilePath.Location = new System.Drawing.Point(174, 31);
            this.rbFilePath.Name = "rbFilePath";
            this.rbFilePath.Size = new System.Drawing.Size(77, 16);
            this.rbFilePath.TabIndex = 1;
            this.rbFilePath.Text = "File path";
            this.rbFilePath.UseVisualStyleBackColor = true;
            // 
            // rbFileName
            // 
            this.rbFileName.AutoSize = true;
            this.rbFileName.Checked = true;
            this.rbFileName.Location = new System.Drawing.Point(27, 31);
            this.rbFileName.Name = "rbFileName";
            this.rbFileName.Size = new System.Drawing.Size(77, 16);
            this.rbFileName.TabIndex = 0;
            this.rbFileName.TabStop = true;
            this.rbFileName.Text = "File name";
            this.rbFileName.UseVisualStyleBackColor = true;
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.cbbAlign);
            this.grpLocation.Controls.Add(this.rbFooter);
            this.grpLocation.Controls.Add(this.rbHeader);
            this.grpLocation.Location = new System.Drawing.Point(12, 85);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(299, 84);
            this.grpLocation.TabIndex = 1;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // cbbAlign
            // 
            this.cbbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAlign.FormattingEnabled = true;
            this.cbbAlign.Location = new System.Drawing.Point(27, 43);
            this.cbbAlign.Name = "cbbAlign";
            this.cbbAlign.Size = new System.Drawing.Size(252, 20);
            this.cbbAlign.TabIndex = 2;
            // 
            // rbFooter
            // 
            this.rbFooter.AutoSize = true;
            this.rbFooter.Location = new System.Drawing.Point(174, 20);
            this.rbFooter.Name = "rbFooter";
            this.rbFooter.Size = new System.Drawing.Size(59, 16);
            this.rbFooter.TabIndex = 1;
            this.rbFooter.Text = "Footer";
            this.rbFooter.UseVisualStyleBackColor = true;
            // 
            // rbHeader
            // 
            this.rbHeader.AutoSize = true;
            this.rbHeader.Checked = true;
            this.rbHeader.Location = new System.Drawing.Point(27, 21);
            this.rbHeader.Name = "rbHeader";
            this.rbHeader.Size = new System.Drawing.Size(59, 16);
            this.rbHeader.TabIndex = 0;
            this.rbHeader.TabStop = true;
            this.rbHeader.Text = "Header";
            this.rbHeader.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(155, 175);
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
            this.btnCancel.Location = new System.Drawing.Point(236, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmInsertInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(323, 203);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.grpType);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInsertInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert Word Information";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmInsertInfo_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmInsertInfo_FormClosed);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rbFilePath;
        private System.Windows.Forms.RadioButton rbFileName;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.ComboBox cbbAlign;
        private System.Windows.Forms.RadioButton rbFooter;
        private System.Windows.Forms.RadioButton rbHeader;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
