namespace WordKutools2
{
    partial class Form1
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
            this.tabPDocInfo = new System.Windows.Forms.TabPage();
            this.grbPrintInfo = new System.Windows.Forms.GroupBox();
            this.rdbPrintDocInfo = new System.Windows.Forms.RadioButton();
            this.rdbPrintComments = new System.Windows.Forms.RadioButton();
            this.rdbPrintStyles = new System.Windows.Forms.RadioButton();
            this.rdbPrintAutoTextEntries = new System.Windows.Forms.RadioButton();
            this.rdbPrintKeyAssignments = new System.Windows.Forms.RadioButton();
            this.rdbPrintListOfMarkup = new System.Windows.Forms.RadioButton();
            this.tabPDocument = new System.Windows.Forms.TabPage();
            this.cbbPrintDoc = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPDocInfo.SuspendLayout();
            this.grbPrintInfo.SuspendLayout();
            this.tabPDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(300, 230);
            this.tabControl1.Controls.Add(this.tabPDocInfo);
            this.tabControl1.Controls.Add(this.tabPDocument);
            // 
            // tabPDocInfo
            // 
            this.tabPDocInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPDocInfo.Name = "tabPDocInfo";
            this.tabPDocInfo.Size = new System.Drawing.Size(292, 204);
            this.tabPDocInfo.Controls.Add(this.grbPrintInfo);
            // 
            // grbPrintInfo
            // 
            this.grbPrintInfo.Location = new System.Drawing.Point(8, 8);
            this.grbPrintInfo.Name = "grbPrintInfo";
            this.grbPrintInfo.Size = new System.Drawing.Size(276, 188);
            this.grbPrintInfo.Controls.Add(this.rdbPrintDocInfo);
            this.grbPrintInfo.Controls.Add(this.rdbPrintComments);
            this.grbPrintInfo.Controls.Add(this.rdbPrintStyles);
            this.grbPrintInfo.Controls.Add(this.rdbPrintAutoTextEntries);
            this.grbPrintInfo.Controls.Add(this.rdbPrintKeyAssignments);
            this.grbPrintInfo.Controls.Add(this.rdbPrintListOfMarkup);
            // 
            // rdbPrintDocInfo
            // 
            this.rdbPrintDocInfo.Location = new System.Drawing.Point(16, 22);
            this.rdbPrintDocInfo.Name = "rdbPrintDocInfo";
            this.rdbPrintDocInfo.Size = new System.Drawing.Size(250, 16);
            this.rdbPrintDocInfo.Checked = true;
            // 
            // rdbPrintComments
            // 
            this.rdbPrintComments.Location = new System.Drawing.Point(16, 48);
            this.rdbPrintComments.Name = "rdbPrintComments";
            this.rdbPrintComments.Size = new System.Drawing.Size(250, 16);
            // 
            // rdbPrintStyles
            // 
            this.rdbPrintStyles.Location = new System.Drawing.Point(16, 74);
            this.rdbPrintStyles.Name = "rdbPrintStyles";
            this.rdbPrintStyles.Size = new System.Drawing.Size(250, 16);
            // 
            // rdbPrintAutoTextEntries
            // 
            this.rdbPrintAutoTextEntries.Location = new System.Drawing.Point(16, 100);
            this.rdbPrintAutoTextEntries.Name = "rdbPrintAutoTextEntries";
            this.rdbPrintAutoTextEntries.Size = new System.Drawing.Size(250, 16);
            // 
            // rdbPrintKeyAssignments
            // 
            this.rdbPrintKeyAssignments.Location = new System.Drawing.Point(16, 126);
            this.rdbPrintKeyAssignments.Name = "rdbPrintKeyAssignments";
            this.rdbPrintKeyAssignments.Size = new System.Drawing.Size(250, 16);
            // 
            // rdbPrintListOfMarkup
            // 
            this.rdbPrintListOfMarkup.Location = new System.Drawing.Point(16, 152);
            this.rdbPrintListOfMarkup.Name = "rdbPrintListOfMarkup";
            this.rdbPrintListOfMarkup.Size = new System.Drawing.Size(250, 16);
            // 
            // tabPDocument
            // 
            this.tabPDocument.Location = new System.Drawing.Point(4, 22);
            this.tabPDocument.Name = "tabPDocument";
            this.tabPDocument.Size = new System.Drawing.Size(292, 204);
            this.tabPDocument.Controls.Add(this.cbbPrintDoc);
            // 
            // cbbPrintDoc
            // 
            this.cbbPrintDoc.Location = new System.Drawing.Point(16, 20);
            this.cbbPrintDoc.Name = "cbbPrintDoc";
            this.cbbPrintDoc.Size = new System.Drawing.Size(260, 20);
            this.cbbPrintDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(156, 250);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(237, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 285);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintDocumentInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintDocumentInfo";
            this.tabPDocument.ResumeLayout(false);
            this.grbPrintInfo.ResumeLayout(false);
            this.grbPrintInfo.PerformLayout();
            this.tabPDocInfo.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPDocInfo;
        private System.Windows.Forms.GroupBox grbPrintInfo;
        private System.Windows.Forms.RadioButton rdbPrintDocInfo;
        private System.Windows.Forms.RadioButton rdbPrintComments;
        private System.Windows.Forms.RadioButton rdbPrintStyles;
        private System.Windows.Forms.RadioButton rdbPrintAutoTextEntries;
        private System.Windows.Forms.RadioButton rdbPrintKeyAssignments;
        private System.Windows.Forms.RadioButton rdbPrintListOfMarkup;
        private System.Windows.Forms.TabPage tabPDocument;
        private System.Windows.Forms.ComboBox cbbPrintDoc;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
    }
}
