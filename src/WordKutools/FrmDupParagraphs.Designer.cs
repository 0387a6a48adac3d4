namespace WordKutools
{
    partial class FrmDupParagraphs
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpRule = new System.Windows.Forms.GroupBox();
            this.rbtnUniFirstPar = new System.Windows.Forms.RadioButton();
            this.rbtnDupExpOne = new System.Windows.Forms.RadioButton();
            this.rbtnUnqPara = new System.Windows.Forms.RadioButton();
            this.rbtnAllDupPar = new System.Windows.Forms.RadioButton();
            this.grpRst = new System.Windows.Forms.GroupBox();
            this.rbtnFillCol = new System.Windows.Forms.RadioButton();
            this.rbtnDelPar = new System.Windows.Forms.RadioButton();
            this.cbbFontCol = new WordKutools.ColorComBobox(this.components);
            this.cbbBkgCol = new WordKutools.ColorComBobox(this.components);
            this.chkFontCol = new System.Windows.Forms.CheckBox();
            this.chkBkgCol = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkCase = new System.Windows.Forms.CheckBox();
            this.grpRule.SuspendLayout();
            this.grpRst.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRule
            // 
            this.grpRule.Controls.Add(this.rbtnUniFirstPar);
            this.grpRule.Controls.Add(this.rbtnDupExpOne);
            this.grpRule.Controls.Add(this.rbtnUnqPara);
            this.grpRule.Controls.Add(this.rbtnAllDupPar);
            this.grpRule.Location = new System.Drawing.Point(9, 7);
            this.grpRule.Name = "grpRule";
            this.grpRule.Size = new System.Drawing.Size(346, 154);
            this.grpRule.TabIndex = 0;
            this.grpRule.TabStop = false;
            this.grpRule.Text = "规则";
            // 
            // rbtnUniFirstPar
            // 
            this.rbtnUniFirstPar.AutoSize = true;
            this.rbtnUniFirstPar.Location = new System.Drawing.Point(29, 121);
            this.rbtnUniFirstPar.Name = "rbtnUniFirstPar";
            this.rbtnUniFirstPar.Size = new System.Drawing.Size(191, 16);
            this.rbtnUniFirstPar.TabIndex = 3;
            this.rbtnUniFirstPar.Text = "唯一段落（包括第一次重复的）";
            this.rbtnUniFirstPar.UseVisualStyleBackColor = true;
            // 
            // rbtnDupExpOne
            // 
            this.rbtnDupExpOne.AutoSize = true;
            this.rbtnDupExpOne.Location = new System.Drawing.Point(29, 57);
            this.rbtnDupExpOne.Name = "rbtnDupExpOne";
            this.rbtnDupExpOne.Size = new System.Drawing.Size(143, 16);
            this.rbtnDupExpOne.TabIndex = 2;
            this.rbtnDupExpOne.Text = "重复段落（保留一个）";
            this.rbtnDupExpOne.UseVisualStyleBackColor = true;
            // 
            // rbtnUnqPara
            // 
            this.rbtnUnqPara.AutoSize = true;
            this.rbtnUnqPara.Location = new System.Drawing.Point(29, 89);
            this.rbtnUnqPara.Name = "rbtnUnqPara";
            this.rbtnUnqPara.Size = new System.Drawing.Size(71, 16);
            this.rbtnUnqPara.TabIndex = 1;
            this.rbtnUnqPara.Text = "唯一段落";
            this.rbtnUnqPara.UseVisualStyleBackColor = true;
            // 
            // rbtnAllDupPar
            // 
            this.rbtnAllDupPar.AutoSize = true;
            this.rbtnAllDupPar.Checked = true;
            this.rbtnAllDupPar.Location = new System.Drawing.Point(29, 25);
            this.rbtnAllDupPar.Name = "rbtnAllDupPar";
            this.rbtnAllDupPar.Size = new System.Drawing.Size(119, 16);
            this.rbtnAllDupPar.TabIndex = 0;
            this.rbtnAllDupPar.TabStop = true;
            this.rbtnAllDupPar.Text = "重复段落（全部）";
            this.rbtnAllDupPar.UseVisualStyleBackColor = true;
            // 
            // grpRst
            // 
            this.grpRst.Controls.Add(this.rbtnFillCol);
            this.grpRst.Controls.Add(this.rbtnDelPar);
            this.grpRst.Controls.Add(this.cbbFontCol);
            this.grpRst.Controls.Add(this.cbbBkgCol);
            this.grpRst.Controls.Add(this.chkFontCol);
            this.grpRst.Controls.Add(this.chkBkgCol);
            this.grpRst.Location = new System.Drawing.Point(9, 162);
            this.grpRst.Name = "grpRst";
            this.grpRst.Size = new System.Drawing.Size(346, 135);
            this.grpRst.TabIndex = 1;
            this.grpRst.TabStop = false;
            this.grpRst.Text = "结果处理";
            // 
            // rbtnFillCol
            // 
            this.rbtnFillCol.AutoSize = true;
            this.rbtnFillCol.Location = new System.Drawing.Point(29, 56);
            this.rbtnFillCol.Name = "rbtnFillCol";
            this.rbtnFillCol.Size = new System.Drawing.Size(71, 16);
            this.rbtnFillCol.TabIndex = 7;
            this.rbtnFillCol.Text = "填充颜色";
            this.rbtnFillCol.UseVisualStyleBackColor = true;
            this.rbtnFillCol.CheckedChanged += new System.EventHandler(this.rbtnFillCol_CheckedChanged);
            // 
            // rbtnDelPar
            // 
            this.rbtnDelPar.AutoSize = true;
            this.rbtnDelPar.Checked = true;
            this.rbtnDelPar.Location = new System.Drawing.Point(29, 26);
            this.rbtnDelPar.Name = "rbtnDelPar";
            this.rbtnDelPar.Size = new System.Drawing.Size(71, 16);
            this.rbtnDelPar.TabIndex = 6;
            this.rbtnDelPar.TabStop = true;
            this.rbtnDelPar.Text = "删除段落";
            this.rbtnDelPar.UseVisualStyleBackColor = true;
            this.rbtnDelPar.CheckedChanged += new System.EventHandler(this.rbtnDelPar_CheckedChanged);
            // 
            // cbbFontCol
            // 
            this.cbbFontCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbFontCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFontCol.FormattingEnabled = true;
            this.cbbFontCol.IntegralHeight = false;
            this.cbbFontCol.Location = new System.Drawing.Point(203, 106);
            this.cbbFontCol.Name = "cbbFontCol";
            this.cbbFontCol.Size = new System.Drawing.Size(121, 22);
            this.cbbFontCol.TabIndex = 5;
            // 
            // cbbBkgCol
            // 
            this.cbbBkgCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbBkgCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBkgCol.FormattingEnabled = true;
            this.cbbBkgCol.IntegralHeight = false;
            this.cbbBkgCol.Location = new System.Drawing.Point(47, 106);
            this.cbbBkgCol.Name = "cbbBkgCol";
            this.cbbBkgCol.Size = new System.Drawing.Size(121, 22);
            this.cbbBkgCol.TabIndex = 4;
            // 
            // chkFontCol
            // 
            this.chkFontCol.AutoSize = true;
            this.chkFontCol.Location = new System.Drawing.Point(203, 82);
            this.chkFontCol.Name = "chkFontCol";
            this.chkFontCol.Size = new System.Drawing.Size(72, 16);
            this.chkFontCol.TabIndex = 1;
            this.chkFontCol.Text = "字体颜色";
            this.chkFontCol.UseVisualStyleBackColor = true;
            this.chkFontCol.CheckedChanged += new System.EventHandler(this.chkFontCol_CheckedChanged);
            // 
            // chkBkgCol
            // 
            this.chkBkgCol.AutoSize = true;
            this.chkBkgCol.Location = new System.Drawing.Point(47, 84);
            this.chkBkgCol.Name = "chkBkgCol";
            this.chkBkgCol.Size = new System.Drawing.Size(72, 16);
            this.chkBkgCol.TabIndex = 0;
            this.chkBkgCol.Text = "背景颜色";
            this.chkBkgCol.UseVisualStyleBackColor = true;
            this.chkBkgCol.CheckedChanged += new System.EventHandler(this.chkBkgCol_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(199, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(280, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkCase
            // 
            this.chkCase.AutoSize = true;
            this.chkCase.Location = new System.Drawing.Point(9, 306);
            this.chkCase.Name = "chkCase";
            this.chkCase.Size = new System.Drawing.Size(84, 16);
            this.chkCase.TabIndex = 5;
            this.chkCase.Text = "区分大小写";
            this.chkCase.UseVisualStyleBackColor = true;
            // 
            // FrmDupParagraphs
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(362, 331);
            this.Controls.Add(this.chkCase);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpRst);
            this.Controls.Add(this.grpRule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDupParagraphs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重复/唯一段落";
            this.grpRule.ResumeLayout(false);
            this.grpRule.PerformLayout();
            this.grpRst.ResumeLayout(false);
            this.grpRst.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpRule;
        private System.Windows.Forms.RadioButton rbtnUniFirstPar;
        private System.Windows.Forms.RadioButton rbtnDupExpOne;
        private System.Windows.Forms.RadioButton rbtnUnqPara;
        private System.Windows.Forms.RadioButton rbtnAllDupPar;
        private System.Windows.Forms.GroupBox grpRst;
        private System.Windows.Forms.CheckBox chkFontCol;
        private System.Windows.Forms.CheckBox chkBkgCol;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkCase;
        private ColorComBobox cbbBkgCol;
        private ColorComBobox cbbFontCol;
        private System.Windows.Forms.RadioButton rbtnFillCol;
        private System.Windows.Forms.RadioButton rbtnDelPar;
    }
}
