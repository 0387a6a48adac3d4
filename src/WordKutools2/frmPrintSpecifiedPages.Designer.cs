namespace WordKutools2
{
    partial class frmPrintSpecifiedPages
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
            this.grbSpecifiedScope = new System.Windows.Forms.GroupBox();
            this.rdbAllPages = new System.Windows.Forms.RadioButton();
            this.rdbPrintOddPages = new System.Windows.Forms.RadioButton();
            this.rdbPrintEvenPages = new System.Windows.Forms.RadioButton();
            this.rdbPrintFirstPage = new System.Windows.Forms.RadioButton();
            this.rdbPrintLastPage = new System.Windows.Forms.RadioButton();
            this.rdbPrintSpecifiedPages = new System.Windows.Forms.RadioButton();
            this.lblPrintSpecifiedScope = new System.Windows.Forms.Label();
            this.txtPages = new System.Windows.Forms.TextBox();
            this.grbPrintCopies = new System.Windows.Forms.GroupBox();
            this.lblPrintCopies = new System.Windows.Forms.Label();
            this.nudCopies = new System.Windows.Forms.NumericUpDown();
            this.chkReversePrint = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grbSpecifiedScope.SuspendLayout();
            this.grbPrintCopies.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSpecifiedScope
            // 
            this.grbSpecifiedScope.Location = new System.Drawing.Point(12, 12);
            this.grbSpecifiedScope.Name = "grbSpecifiedScope";
            this.grbSpecifiedScope.Size = new System.Drawing.Size(300, 220);
            this.grbSpecifiedScope.Controls.Add(this.rdbAllPages);
            this.grbSpecifiedScope.Controls.Add(this.rdbPrintOddPages);
            this.grbSpecifiedScope.Controls.Add(this.rdbPrintEvenPages);
            this.grbSpecifiedScope.Controls.Add(this.rdbPrintFirstPage);
            this.grbSpecifiedScope.Controls.Add(this.rdbPrintLastPage);
            this.grbSpecifiedScope.Controls.Add(this.rdbPrintSpecifiedPages);
            this.grbSpecifiedScope.Controls.Add(this.lblPrintSpecifiedScope);
            this.grbSpecifiedScope.Controls.Add(this.txtPages);
            // 
            // rdbAllPages
            // 
            this.rdbAllPages.Location = new System.Drawing.Point(16, 22);
            this.rdbAllPages.Name = "rdbAllPages";
            this.rdbAllPages.Size = new System.Drawing.Size(260, 16);
            this.rdbAllPages.Checked = true;
            this.rdbAllPages.CheckedChanged += new System.EventHandler(this.rdbPages_CheckedChanged);
            // 
            // rdbPrintOddPages
            // 
            this.rdbPrintOddPages.Location = new System.Drawing.Point(16, 48);
            this.rdbPrintOddPages.Name = "rdbPrintOddPages";
            this.rdbPrintOddPages.Size = new System.Drawing.Size(260, 16);
            this.rdbPrintOddPages.CheckedChanged += new System.EventHandler(this.rdbPages_CheckedChanged);
            // 
            // rdbPrintEvenPages
            // 
            this.rdbPrintEvenPages.Location = new System.Drawing.Point(16, 74);
            this.rdbPrintEvenPages.Name = "rdbPrintEvenPages";
            this.rdbPrintEvenPages.Size = new System.Drawing.Size(260, 16);
            this.rdbPrintEvenPages.CheckedChanged += new System.EventHandler(this.rdbPages_CheckedChanged);
            // 
            // rdbPrintFirstPage
            // 
            this.rdbPrintFirstPage.Location = new System.Drawing.Point(16, 100);
            this.rdbPrintFirstPage.Name = "rdbPrintFirstPage";
            this.rdbPrintFirstPage.Size = new System.Drawing.Size(260, 16);
            this.rdbPrintFirstPage.CheckedChanged += new System.EventHandler(this.rdbPages_CheckedChanged);
            // 
            // rdbPrintLastPage
            // 
            this.rdbPrintLastPage.Location = new System.Drawing.Point(16, 126);
            this.rdbPrintLastPage.Name = "rdbPrintLastPage";
            this.rdbPrintLastPage.Size = new System.Drawing.Size(260, 16);
            this.rdbPrintLastPage.CheckedChanged += new System.EventHandler(this.rdbPages_CheckedChanged);
            // 
            // rdbPrintSpecifiedPages
            // 
            this.rdbPrintSpecifiedPages.Location = new System.Drawing.Point(16, 152);
            this.rdbPrintSpecifiedPages.Name = "rdbPrintSpecifiedPages";
            this.rdbPrintSpecifiedPages.Size = new System.Drawing.Size(260, 16);
            this.rdbPrintSpecifiedPages.CheckedChanged += new System.EventHandler(this.rdbPages_CheckedChanged);
            // 
            // lblPrintSpecifiedScope
            // 
            this.lblPrintSpecifiedScope.Location = new System.Drawing.Point(16, 184);
            this.lblPrintSpecifiedScope.Name = "lblPrintSpecifiedScope";
            this.lblPrintSpecifiedScope.Size = new System.Drawing.Size(80, 12);
            // 
            // txtPages
            // 
            this.txtPages.Location = new System.Drawing.Point(100, 180);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(180, 21);
            this.txtPages.Enabled = false;
            // 
            // grbPrintCopies
            // 
            this.grbPrintCopies.Location = new System.Drawing.Point(12, 240);
            this.grbPrintCopies.Name = "grbPrintCopies";
            this.grbPrintCopies.Size = new System.Drawing.Size(300, 80);
            this.grbPrintCopies.Controls.Add(this.lblPrintCopies);
            this.grbPrintCopies.Controls.Add(this.nudCopies);
            this.grbPrintCopies.Controls.Add(this.chkReversePrint);
            // 
            // lblPrintCopies
            // 
            this.lblPrintCopies.Location = new System.Drawing.Point(16, 24);
            this.lblPrintCopies.Name = "lblPrintCopies";
            this.lblPrintCopies.Size = new System.Drawing.Size(80, 12);
            // 
            // nudCopies
            // 
            this.nudCopies.Location = new System.Drawing.Point(100, 20);
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(80, 21);
            this.nudCopies.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkReversePrint
            // 
            this.chkReversePrint.Location = new System.Drawing.Point(16, 52);
            this.chkReversePrint.Name = "chkReversePrint";
            this.chkReversePrint.Size = new System.Drawing.Size(260, 16);
            // 
            // toolTip1
            // 
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(156, 330);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(237, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPrintSpecifiedPages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 365);
            this.Controls.Add(this.grbSpecifiedScope);
            this.Controls.Add(this.grbPrintCopies);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintSpecifiedPages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintSpecifiedPages";
            this.grbPrintCopies.ResumeLayout(false);
            this.grbPrintCopies.PerformLayout();
            this.grbSpecifiedScope.ResumeLayout(false);
            this.grbSpecifiedScope.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbSpecifiedScope;
        private System.Windows.Forms.RadioButton rdbAllPages;
        private System.Windows.Forms.RadioButton rdbPrintOddPages;
        private System.Windows.Forms.RadioButton rdbPrintEvenPages;
        private System.Windows.Forms.RadioButton rdbPrintFirstPage;
        private System.Windows.Forms.RadioButton rdbPrintLastPage;
        private System.Windows.Forms.RadioButton rdbPrintSpecifiedPages;
        private System.Windows.Forms.Label lblPrintSpecifiedScope;
        private System.Windows.Forms.TextBox txtPages;
        private System.Windows.Forms.GroupBox grbPrintCopies;
        private System.Windows.Forms.Label lblPrintCopies;
        private System.Windows.Forms.NumericUpDown nudCopies;
        private System.Windows.Forms.CheckBox chkReversePrint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
    }
}
