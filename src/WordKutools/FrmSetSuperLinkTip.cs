/*
 * Dialog that edits a hyperlink screen tip stored in a field across showings. Each Shown event
 * copies the stored tip into the text box, OK stores the edited text, and Cancel leaves the stored
 * value unchanged.
 */
using System;
using System.Windows.Forms;

namespace WordKutools
{
    /// <summary>
    /// 设置超链接的屏幕提示；确定时保存输入，取消时保留上一次的提示。
    /// </summary>
    public class FrmSetSuperLinkTip : Form
    {
        private Label lblTip;
        private TextBox txtTip;
        private Button btnOK;
        private Button btnCancel;
        private string m_SuperLinkTip = "";

        public FrmSetSuperLinkTip()
        {
            InitializeComponent();
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelTip");
            lblTip.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelTip");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
        }

        /// <summary>
        /// 屏幕提示文字，从不为 null
        /// </summary>
        public string FSuperLinkTip
        {
            get { return m_SuperLinkTip; }
        }

        private void InitializeComponent()
        {
            this.lblTip = new System.Windows.Forms.Label();
            this.txtTip = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(12, 12);
            this.lblTip.Name = "lblTip";
            // 
            // txtTip
            // 
            this.txtTip.Location = new System.Drawing.Point(12, 32);
            this.txtTip.Multiline = true;
            this.txtTip.Name = "txtTip";
            this.txtTip.Size = new System.Drawing.Size(300, 60);
            this.txtTip.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmSetSuperLinkTip
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 135);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.txtTip);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetSuperLinkTip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FrmSetSuperLinkTip_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmSetSuperLinkTip_Shown(object sender, EventArgs e)
        {
            // Loading on Shown refills the box each time the same instance is shown, which
            // discards edits from a cancelled showing.
            txtTip.Text = m_SuperLinkTip;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The multiline text is kept exactly as typed, including line breaks and surrounding
            // spaces; nothing is trimmed here.
            m_SuperLinkTip = txtTip.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
