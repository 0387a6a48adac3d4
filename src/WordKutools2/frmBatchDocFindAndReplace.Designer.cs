namespace WordKutools2
{
    partial class frmBatchDocFindAndReplace
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchDocFindAndReplace));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
            this.tabControlFindAndReplace = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.lblReport = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddRow = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveScenario = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAsScenario = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOpenScenario = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbCloseScenario = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbManageScenario = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveDown = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveTop = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveBottom = new System.Windows.Forms.ToolStripButton();
            this.chkExportReport = new System.Windows.Forms.CheckBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlReadFile = new System.Windows.Forms.Panel();
            this.lblReadFile = new System.Windows.Forms.Label();
            this.tvFiles = new System.Windows.Forms.TreeView();
            this.ilFiles = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFiles = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.labelFileType = new System.Windows.Forms.Label();
            this.cbbFileType = new System.Windows.Forms.ComboBox();
            this.btnBrowserFolder = new System.Windows.Forms.Button();
            this.dataGridViewFindAndReplace = new System.Windows.Forms.DataGridView();
            this.tabPageProcess = new System.Windows.Forms.TabPage();
            this.treeListView1 = new System.Windows.Forms.TreeListView();
            this.columnHeader_0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsAddFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pnlColor = new System.Windows.Forms.Panel();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnBlack = new System.Windows.Forms.Button();
            this.btnSilver = new System.Windows.Forms.Button();
            this.btnGray = new System.Windows.Forms.Button();
            this.btnOlive = new System.Windows.Forms.Button();
            this.btnDarkRed = new System.Windows.Forms.Button();
            this.btnPurple = new System.Windows.Forms.Button();
            this.btnGreen = new System.Windows.Forms.Button();
            this.btnTeal = new System.Windows.Forms.Button();
            this.btnNavy = new System.Windows.Forms.Button();
            this.btnRed = new System.Windows.Forms.Button();
            this.btnBlue = new System.Windows.Forms.Button();
            this.btnMagenta = new System.Windows.Forms.Button();
            this.btnAqua = new System.Windows.Forms.Button();
            this.btnLime = new System.Windows.Forms.Button();
            this.btnYellow = new System.Windows.Forms.Button();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FindAndReplaceSpecial = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnSwapValues = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cmsSearchType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMatchCase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFindWholeWordsOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUseWildcrds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSoundsLike = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFindAllWordForms = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSearchLocations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMainDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFooter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFootnotes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEndnotes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiComments = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTextBoxesInMainDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.cmsReadingHighlight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAque = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMagenta = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNavy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTeal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPurple = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDarkRed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOlive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGray = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSilver = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsSpecial = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmParagraphMark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTabCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAnyCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAnyDigit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAnyLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCaretCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSectionCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParagraphCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmColumnBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEllipsis = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFullWidthEllipsis = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmDash = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEnDash = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNoWidthOptionalBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNoWidthNonBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEndnoteMark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmField = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFootnoteMark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGraphic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManualLineBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManualPageBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNonbreakingHyphen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNonbreakingSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOptionalHyphen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSectionBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWhiteSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.cmsFormat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmClearFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog2 = new System.Windows.Forms.ColorDialog();
            this.ilChkState = new System.Windows.Forms.ImageList(this.components);
            this.ilExPand = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlFindAndReplace.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlReadFile.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFindAndReplace)).BeginInit();
            this.tabPageProcess.SuspendLayout();
            this.cmsAddFiles.SuspendLayout();
            this.pnlColor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmsSearchType.SuspendLayout();
            this.cmsSearchLocations.SuspendLayout();
            this.cmsReadingHighlight.SuspendLayout();
            this.cmsSpecial.SuspendLayout();
            this.cmsFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlFindAndReplace
            // 
            this.tabControlFindAndReplace.Controls.Add(this.tabPageMain);
            this.tabControlFindAndReplace.Controls.Add(this.tabPageProcess);
            this.tabControlFindAndReplace.ImageList = this.imageList1;
            this.tabControlFindAndReplace.Location = new System.Drawing.Point(10, 10);
            this.tabControlFindAndReplace.Multiline = true;
            this.tabControlFindAndReplace.Name = "tabControlFindAndReplace";
            this.tabControlFindAndReplace.SelectedIndex = 0;
            this.tabControlFindAndReplace.Size = new System.Drawing.Size(1042, 469);
            this.tabControlFindAndReplace.TabIndex = 0;
            this.tabControlFindAndReplace.SelectedIndexChanged += new System.EventHandler(this.tabControlFindAndReplace_SelectedIndexChanged);
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.lblReport);
            this.tabPageMain.Controls.Add(this.panel4);
            this.tabPageMain.Controls.Add(this.chkExportReport);
            this.tabPageMain.Controls.Add(this.lblHint);
            this.tabPageMain.Controls.Add(this.groupBox1);
            this.tabPageMain.Controls.Add(this.button1);
            this.tabPageMain.Controls.Add(this.labelFileType);
            this.tabPageMain.Controls.Add(this.cbbFileType);
            this.tabPageMain.Controls.Add(this.btnBrowserFolder);
            this.tabPageMain.Controls.Add(this.dataGridViewFindAndReplace);
            this.tabPageMain.Location = new System.Drawing.Point(4, 29);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Size = new System.Drawing.Size(1034, 436);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "tabPageMain";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // lblReport
            // 
            this.lblReport.Image = ((System.Drawing.Image)(resources.GetObject("lblReport.Image")));
            this.lblReport.Location = new System.Drawing.Point(735, 416);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(11, 11);
            this.lblReport.TabIndex = 11;
            this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblReport_MouseMove);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.toolStrip1);
            this.panel4.Location = new System.Drawing.Point(0, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(722, 25);
            this.panel4.TabIndex = 10;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddRow,
            this.tsbDeleteRow,
            this.toolStripSeparator2,
            this.tsbSaveScenario,
            this.tsbSaveAsScenario,
            this.toolStripSeparator3,
            this.tsbOpenScenario,
            this.tsbCloseScenario,
            this.toolStripSeparator4,
            this.tsbManageScenario,
            this.toolStripSeparator6,
            this.tsbBatch,
            this.toolStripSeparator7,
            this.toolStripButton1,
            this.toolStripButton2,
            this.tsbMoveUp,
            this.tsbMoveDown,
            this.tsbMoveTop,
            this.tsbMoveBottom});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(722, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Tag = "";
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddRow
            // 
            this.tsbAddRow.Image = global::WordKutools2.Properties.Resources.AddRow;
            this.tsbAddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddRow.Name = "tsbAddRow";
            this.tsbAddRow.Size = new System.Drawing.Size(51, 22);
            this.tsbAddRow.Tag = "Add";
            this.tsbAddRow.Text = "Add";
            this.tsbAddRow.ToolTipText = "Add Row";
            this.tsbAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // tsbDeleteRow
            // 
            this.tsbDeleteRow.Image = global::WordKutools2.Properties.Resources.DeleteRow;
            this.tsbDeleteRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteRow.Name = "tsbDeleteRow";
            this.tsbDeleteRow.Size = new System.Drawing.Size(64, 22);
            this.tsbDeleteRow.Tag = "Delete";
            this.tsbDeleteRow.Text = "Delete";
            this.tsbDeleteRow.ToolTipText = "Delete Row";
            this.tsbDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSaveScenario
            // 
            this.tsbSaveScenario.Image = global::WordKutools2.Properties.Resources.Save16;
            this.tsbSaveScenario.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSaveScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveScenario.Name = "tsbSaveScenario";
            this.tsbSaveScenario.Size = new System.Drawing.Size(55, 22);
            this.tsbSaveScenario.Tag = "Save";
            this.tsbSaveScenario.Text = "Save";
            this.tsbSaveScenario.Click += new System.EventHandler(this.tsbSaveScenario_Click);
            // 
            // tsbSaveAsScenario
            // 
            this.tsbSaveAsScenario.Image = global::WordKutools2.Properties.Resources.SaveAs;
            this.tsbSaveAsScenario.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSaveAsScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAsScenario.Name = "tsbSaveAsScenario";
            this.tsbSaveAsScenario.Size = new System.Drawing.Size(73, 22);
            this.tsbSaveAsScenario.Tag = "SaveAs1";
            this.tsbSaveAsScenario.Text = "Save As";
            this.tsbSaveAsScenario.Click += new System.EventHandler(this.tsbSaveAsScenario_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOpenScenario
            // 
            this.tsbOpenScenario.Image = global::WordKutools2.Properties.Resources.OpenSetting16;
            this.tsbOpenScenario.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOpenScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenScenario.Name = "tsbOpenScenario";
            this.tsbOpenScenario.Size = new System.Drawing.Size(69, 22);
            this.tsbOpenScenario.Tag = "Open";
            this.tsbOpenScenario.Text = "Open";
            // 
            // tsbCloseScenario
            // 
            this.tsbCloseScenario.Image = global::WordKutools2.Properties.Resources.CloseSetting16;
            this.tsbCloseScenario.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCloseScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCloseScenario.Name = "tsbCloseScenario";
            this.tsbCloseScenario.Size = new System.Drawing.Size(54, 22);
            this.tsbCloseScenario.Tag = "Close";
            this.tsbCloseScenario.Text = "New";
            this.tsbCloseScenario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbCloseScenario.ToolTipText = "New Scenario";
            this.tsbCloseScenario.Click += new System.EventHandler(this.tsbCloseScenario_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbManageScenario
            // 
            this.tsbManageScenario.Image = global::WordKutools2.Properties.Resources.SchemeManager16;
            this.tsbManageScenario.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbManageScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbManageScenario.Name = "tsbManageScenario";
            this.tsbManageScenario.Size = new System.Drawing.Size(76, 22);
            this.tsbManageScenario.Tag = "Manage";
            this.tsbManageScenario.Text = "Manage";
            this.tsbManageScenario.Click += new System.EventHandler(this.tsbManageScenario_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBatch
            // 
            this.tsbBatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatch.Name = "tsbBatch";
            this.tsbBatch.Size = new System.Drawing.Size(72, 22);
            this.tsbBatch.Tag = "BatchAdd";
            this.tsbBatch.Text = "Batch Add";
            this.tsbBatch.Click += new System.EventHandler(this.toolStripButtonBatch_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbMoveUp
            // 
            this.tsbMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveUp.Enabled = false;
            this.tsbMoveUp.Image = global::WordKutools2.Properties.Resources.Up16;
            this.tsbMoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveUp.Name = "tsbMoveUp";
            this.tsbMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tsbMoveUp.Tag = "MoveUp";
            this.tsbMoveUp.Text = "Move up";
            this.tsbMoveUp.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // tsbMoveDown
            // 
            this.tsbMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveDown.Enabled = false;
            this.tsbMoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveDown.Name = "tsbMoveDown";
            this.tsbMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tsbMoveDown.Tag = "MoveDown";
            this.tsbMoveDown.Text = "Move down";
            this.tsbMoveDown.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // tsbMoveTop
            // 
            this.tsbMoveTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveTop.Enabled = false;
            this.tsbMoveTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMoveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveTop.Name = "tsbMoveTop";
            this.tsbMoveTop.Size = new System.Drawing.Size(23, 22);
            this.tsbMoveTop.Tag = "MoveToTop";
            this.tsbMoveTop.Text = "Move to top";
            this.tsbMoveTop.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // tsbMoveBottom
            // 
            this.tsbMoveBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveBottom.Enabled = false;
            this.tsbMoveBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMoveBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveBottom.Name = "tsbMoveBottom";
            this.tsbMoveBottom.Size = new System.Drawing.Size(23, 22);
            this.tsbMoveBottom.Tag = "MoveToBottom";
            this.tsbMoveBottom.Text = "Move to bottom";
            this.tsbMoveBottom.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // chkExportReport
            // 
            this.chkExportReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkExportReport.AutoSize = true;
            this.chkExportReport.Location = new System.Drawing.Point(755, 416);
            this.chkExportReport.Name = "chkExportReport";
            this.chkExportReport.Size = new System.Drawing.Size(78, 16);
            this.chkExportReport.TabIndex = 5;
            this.chkExportReport.Text = "checkBox1";
            this.chkExportReport.UseVisualStyleBackColor = true;
            this.chkExportReport.Click += new System.EventHandler(this.chkExportReport_Click);
            // 
            // lblHint
            // 
            this.lblHint.Image = ((System.Drawing.Image)(resources.GetObject("lblHint.Image")));
            this.lblHint.Location = new System.Drawing.Point(44, 41);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(11, 11);
            this.lblHint.TabIndex = 9;
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.pnlReadFile);
            this.groupBox1.Controls.Add(this.tvFiles);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Location = new System.Drawing.Point(728, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 356);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // pnlReadFile
            // 
            this.pnlReadFile.BackColor = System.Drawing.SystemColors.Control;
            this.pnlReadFile.Controls.Add(this.lblReadFile);
            this.pnlReadFile.Location = new System.Drawing.Point(45, 178);
            this.pnlReadFile.Name = "pnlReadFile";
            this.pnlReadFile.Size = new System.Drawing.Size(222, 33);
            this.pnlReadFile.TabIndex = 4;
            this.pnlReadFile.Visible = false;
            // 
            // lblReadFile
            // 
            this.lblReadFile.AutoSize = true;
            this.lblReadFile.Location = new System.Drawing.Point(49, 10);
            this.lblReadFile.Name = "lblReadFile";
            this.lblReadFile.Size = new System.Drawing.Size(125, 12);
            this.lblReadFile.TabIndex = 0;
            this.lblReadFile.Text = "Reading file list...";
            // 
            // tvFiles
            // 
            this.tvFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvFiles.CheckBoxes = true;
            this.tvFiles.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tvFiles.FullRowSelect = true;
            this.tvFiles.ImageIndex = 0;
            this.tvFiles.ImageList = this.ilFiles;
            this.tvFiles.Indent = 20;
            this.tvFiles.ItemHeight = 22;
            this.tvFiles.Location = new System.Drawing.Point(5, 35);
            this.tvFiles.Name = "tvFiles";
            this.tvFiles.SelectedImageIndex = 0;
            this.tvFiles.ShowLines = false;
            this.tvFiles.ShowRootLines = false;
            this.tvFiles.Size = new System.Drawing.Size(294, 316);
            this.tvFiles.TabIndex = 3;
            this.tvFiles.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvFiles_DrawNode_1);
            this.tvFiles.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFiles_NodeMouseClick);
            // 
            // ilFiles
            // 
            this.ilFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFiles.ImageStream")));
            this.ilFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFiles.Images.SetKeyName(0, "Folder22 2.png");
            this.ilFiles.Images.SetKeyName(1, "word22 2.png");
            this.ilFiles.Images.SetKeyName(2, "html22.png");
            this.ilFiles.Images.SetKeyName(3, "txt22.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblFiles);
            this.panel3.Controls.Add(this.chkAll);
            this.panel3.Location = new System.Drawing.Point(1, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(314, 21);
            this.panel3.TabIndex = 0;
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(6, 4);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(41, 12);
            this.lblFiles.TabIndex = 1;
            this.lblFiles.Text = "label1";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(6, 2);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(60, 16);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "文件源";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Visible = false;
            this.chkAll.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.chkAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkAll_MouseDown);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(996, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 25);
            this.button1.TabIndex = 7;
            this.button1.Tag = "Delete";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelFileType
            // 
            this.labelFileType.AutoSize = true;
            this.labelFileType.Location = new System.Drawing.Point(727, 8);
            this.labelFileType.Name = "labelFileType";
            this.labelFileType.Size = new System.Drawing.Size(59, 12);
            this.labelFileType.TabIndex = 6;
            this.labelFileType.Text = "File Type";
            // 
            // cbbFileType
            // 
            this.cbbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFileType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbFileType.FormattingEnabled = true;
            this.cbbFileType.Location = new System.Drawing.Point(728, 27);
            this.cbbFileType.Name = "cbbFileType";
            this.cbbFileType.Size = new System.Drawing.Size(229, 21);
            this.cbbFileType.TabIndex = 5;
            this.cbbFileType.SelectedIndexChanged += new System.EventHandler(this.cbbFileType_SelectedIndexChanged);
            this.cbbFileType.Click += new System.EventHandler(this.cbbFileType_Click);
            // 
            // btnBrowserFolder
            // 
            this.btnBrowserFolder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowserFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowserFolder.Image")));
            this.btnBrowserFolder.Location = new System.Drawing.Point(963, 25);
            this.btnBrowserFolder.Name = "btnBrowserFolder";
            this.btnBrowserFolder.Size = new System.Drawing.Size(32, 25);
            this.btnBrowserFolder.TabIndex = 2;
            this.btnBrowserFolder.Tag = "Add";
            this.btnBrowserFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBrowserFolder.UseVisualStyleBackColor = true;
            this.btnBrowserFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBrowserFolder_MouseClick);
            this.btnBrowserFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBrowserFolder_MouseDown);
            // 
            // dataGridViewFindAndReplace
            // 
            this.dataGridViewFindAndReplace.AllowUserToAddRows = false;
            this.dataGridViewFindAndReplace.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewFindAndReplace.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFindAndReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewFindAndReplace.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewFindAndReplace.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFindAndReplace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFindAndReplace.ColumnHeadersHeight = 34;
            this.dataGridViewFindAndReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFindAndReplace.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFindAndReplace.Location = new System.Drawing.Point(0, 27);
            this.dataGridViewFindAndReplace.Name = "dataGridViewFindAndReplace";
            this.dataGridViewFindAndReplace.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewFindAndReplace.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewFindAndReplace.RowTemplate.Height = 23;
            this.dataGridViewFindAndReplace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFindAndReplace.ShowCellToolTips = false;
            this.dataGridViewFindAndReplace.Size = new System.Drawing.Size(722, 408);
            this.dataGridViewFindAndReplace.TabIndex = 0;
            this.dataGridViewFindAndReplace.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewFindAndReplace_CellBeginEdit);
            this.dataGridViewFindAndReplace.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFindAndReplace_CellEndEdit);
            this.dataGridViewFindAndReplace.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFindAndReplace_CellMouseClick);
            this.dataGridViewFindAndReplace.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewFindAndReplace_Scroll);
            this.dataGridViewFindAndReplace.SelectionChanged += new System.EventHandler(this.dataGridViewFindAndReplace_SelectionChanged);
            this.dataGridViewFindAndReplace.Click += new System.EventHandler(this.dataGridViewFindAndReplace_Click);
            // 
            // tabPageProcess
            // 
            this.tabPageProcess.Controls.Add(this.treeListView1);
            this.tabPageProcess.Location = new System.Drawing.Point(4, 29);
            this.tabPageProcess.Name = "tabPageProcess";
            this.tabPageProcess.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProcess.Size = new System.Drawing.Size(1034, 436);
            this.tabPageProcess.TabIndex = 1;
            this.tabPageProcess.Text = "tabPageProcess";
            this.tabPageProcess.UseVisualStyleBackColor = true;
            // 
            // treeListView1
            // 
            this.treeListView1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.treeListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_0,
            this.columnHeader_2,
            this.columnHeader_3});
            treeListViewItemCollectionComparer1.Column = 0;
            treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeListView1.Comparer = treeListViewItemCollectionComparer1;
            this.treeListView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeListView1.GridLines = true;
            this.treeListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.treeListView1.HideSelection = false;
            this.treeListView1.LabelWrap = false;
            this.treeListView1.Location = new System.Drawing.Point(0, 1);
            this.treeListView1.Name = "treeListView1";
            this.treeListView1.Size = new System.Drawing.Size(1032, 433);
            this.treeListView1.SmallImageList = this.imageList1;
            this.treeListView1.Sorting = System.Windows.Forms.SortOrder.None;
            this.treeListView1.TabIndex = 2;
            this.treeListView1.UseCompatibleStateImageBehavior = false;
            // 
            // columnHeader_0
            // 
            this.columnHeader_0.Text = "File Name";
            this.columnHeader_0.Width = 650;
            // 
            // columnHeader_2
            // 
            this.columnHeader_2.Text = "Count";
            this.columnHeader_2.Width = 180;
            // 
            // columnHeader_3
            // 
            this.columnHeader_3.Text = "Status";
            this.columnHeader_3.Width = 180;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "word22.png");
            this.imageList1.Images.SetKeyName(1, "Search22_2.png");
            this.imageList1.Images.SetKeyName(2, "find_replace 22.png");
            this.imageList1.Images.SetKeyName(3, "Menu2.png");
            this.imageList1.Images.SetKeyName(4, "Folder.png");
            this.imageList1.Images.SetKeyName(5, "word16.png");
            this.imageList1.Images.SetKeyName(6, "FailedWord22.png");
            this.imageList1.Images.SetKeyName(7, "html22.png");
            this.imageList1.Images.SetKeyName(8, "txt22.png");
            // 
            // cmsAddFiles
            // 
            this.cmsAddFiles.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsAddFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddFiles,
            this.toolStripSeparator1,
            this.tsmiAddFolders});
            this.cmsAddFiles.Name = "cmsAddFiles";
            this.cmsAddFiles.ShowImageMargin = false;
            this.cmsAddFiles.Size = new System.Drawing.Size(89, 54);
            // 
            // tsmiAddFiles
            // 
            this.tsmiAddFiles.Name = "tsmiAddFiles";
            this.tsmiAddFiles.Size = new System.Drawing.Size(88, 22);
            this.tsmiAddFiles.Tag = "0";
            this.tsmiAddFiles.Text = "File";
            this.tsmiAddFiles.Click += new System.EventHandler(this.tsmiAddFiles_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(85, 6);
            // 
            // tsmiAddFolders
            // 
            this.tsmiAddFolders.Name = "tsmiAddFolders";
            this.tsmiAddFolders.Size = new System.Drawing.Size(88, 22);
            this.tsmiAddFolders.Tag = "1";
            this.tsmiAddFolders.Text = "Folder";
            this.tsmiAddFolders.Click += new System.EventHandler(this.tsmiAddFiles_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "UnChecked.png");
            this.imageList2.Images.SetKeyName(1, "Checked.png");
            this.imageList2.Images.SetKeyName(2, "Indeterminate.png");
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Controls.Add(this.btnNone);
            this.pnlColor.Controls.Add(this.btnBlack);
            this.pnlColor.Controls.Add(this.btnSilver);
            this.pnlColor.Controls.Add(this.btnGray);
            this.pnlColor.Controls.Add(this.btnOlive);
            this.pnlColor.Controls.Add(this.btnDarkRed);
            this.pnlColor.Controls.Add(this.btnPurple);
            this.pnlColor.Controls.Add(this.btnGreen);
            this.pnlColor.Controls.Add(this.btnTeal);
            this.pnlColor.Controls.Add(this.btnNavy);
            this.pnlColor.Controls.Add(this.btnRed);
            this.pnlColor.Controls.Add(this.btnBlue);
            this.pnlColor.Controls.Add(this.btnMagenta);
            this.pnlColor.Controls.Add(this.btnAqua);
            this.pnlColor.Controls.Add(this.btnLime);
            this.pnlColor.Controls.Add(this.btnYellow);
            this.pnlColor.Location = new System.Drawing.Point(481, 8);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(168, 138);
            this.pnlColor.TabIndex = 7;
            this.pnlColor.Visible = false;
            // 
            // btnNone
            // 
            this.btnNone.Location = new System.Drawing.Point(2, 102);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(162, 30);
            this.btnNone.TabIndex = 15;
            this.btnNone.Text = "无";
            this.btnNone.UseVisualStyleBackColor = true;
            // 
            // btnBlack
            // 
            this.btnBlack.BackColor = System.Drawing.Color.Black;
            this.btnBlack.Location = new System.Drawing.Point(134, 68);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Size = new System.Drawing.Size(30, 30);
            this.btnBlack.TabIndex = 14;
            this.btnBlack.UseVisualStyleBackColor = false;
            // 
            // btnSilver
            // 
            this.btnSilver.BackColor = System.Drawing.Color.Silver;
            this.btnSilver.Location = new System.Drawing.Point(101, 68);
            this.btnSilver.Name = "btnSilver";
            this.btnSilver.Size = new System.Drawing.Size(30, 30);
            this.btnSilver.TabIndex = 13;
            this.btnSilver.UseVisualStyleBackColor = false;
            // 
            // btnGray
            // 
            this.btnGray.BackColor = System.Drawing.Color.Gray;
            this.btnGray.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnGray.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Aqua;
            this.btnGray.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.btnGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGray.Location = new System.Drawing.Point(68, 68);
            this.btnGray.Margin = new System.Windows.Forms.Padding(0);
            this.btnGray.Name = "btnGray";
            this.btnGray.Size = new System.Drawing.Size(30, 30);
            this.btnGray.TabIndex = 12;
            this.btnGray.UseVisualStyleBackColor = false;
            // 
            // btnOlive
            // 
            this.btnOlive.BackColor = System.Drawing.Color.Olive;
            this.btnOlive.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOlive.Location = new System.Drawing.Point(35, 68);
            this.btnOlive.Name = "btnOlive";
            this.btnOlive.Size = new System.Drawing.Size(30, 30);
            this.btnOlive.TabIndex = 11;
            this.btnOlive.UseVisualStyleBackColor = false;
            // 
            // btnDarkRed
            // 
            this.btnDarkRed.BackColor = System.Drawing.Color.DarkRed;
            this.btnDarkRed.Location = new System.Drawing.Point(2, 68);
            this.btnDarkRed.Margin = new System.Windows.Forms.Padding(0);
            this.btnDarkRed.Name = "btnDarkRed";
            this.btnDarkRed.Size = new System.Drawing.Size(30, 30);
            this.btnDarkRed.TabIndex = 10;
            this.btnDarkRed.UseVisualStyleBackColor = false;
            // 
            // btnPurple
            // 
            this.btnPurple.BackColor = System.Drawing.Color.Purple;
            this.btnPurple.Location = new System.Drawing.Point(134, 35);
            this.btnPurple.Name = "btnPurple";
            this.btnPurple.Size = new System.Drawing.Size(30, 30);
            this.btnPurple.TabIndex = 9;
            this.btnPurple.UseVisualStyleBackColor = false;
            // 
            // btnGreen
            // 
            this.btnGreen.BackColor = System.Drawing.Color.Green;
            this.btnGreen.Location = new System.Drawing.Point(101, 35);
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.Size = new System.Drawing.Size(30, 30);
            this.btnGreen.TabIndex = 8;
            this.btnGreen.UseVisualStyleBackColor = false;
            // 
            // btnTeal
            // 
            this.btnTeal.BackColor = System.Drawing.Color.Teal;
            this.btnTeal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTeal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Aqua;
            this.btnTeal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.btnTeal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTeal.Location = new System.Drawing.Point(68, 35);
            this.btnTeal.Margin = new System.Windows.Forms.Padding(0);
            this.btnTeal.Name = "btnTeal";
            this.btnTeal.Size = new System.Drawing.Size(30, 30);
            this.btnTeal.TabIndex = 7;
            this.btnTeal.UseVisualStyleBackColor = false;
            // 
            // btnNavy
            // 
            this.btnNavy.BackColor = System.Drawing.Color.Navy;
            this.btnNavy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnNavy.Location = new System.Drawing.Point(35, 35);
            this.btnNavy.Name = "btnNavy";
            this.btnNavy.Size = new System.Drawing.Size(30, 30);
            this.btnNavy.TabIndex = 6;
            this.btnNavy.UseVisualStyleBackColor = false;
            // 
            // btnRed
            // 
            this.btnRed.BackColor = System.Drawing.Color.Red;
            this.btnRed.Location = new System.Drawing.Point(2, 35);
            this.btnRed.Margin = new System.Windows.Forms.Padding(0);
            this.btnRed.Name = "btnRed";
            this.btnRed.Size = new System.Drawing.Size(30, 30);
            this.btnRed.TabIndex = 5;
            this.btnRed.UseVisualStyleBackColor = false;
            // 
            // btnBlue
            // 
            this.btnBlue.BackColor = System.Drawing.Color.Blue;
            this.btnBlue.Location = new System.Drawing.Point(134, 2);
            this.btnBlue.Name = "btnBlue";
            this.btnBlue.Size = new System.Drawing.Size(30, 30);
            this.btnBlue.TabIndex = 4;
            this.btnBlue.UseVisualStyleBackColor = false;
            // 
            // btnMagenta
            // 
            this.btnMagenta.BackColor = System.Drawing.Color.Magenta;
            this.btnMagenta.Location = new System.Drawing.Point(101, 2);
            this.btnMagenta.Name = "btnMagenta";
            this.btnMagenta.Size = new System.Drawing.Size(30, 30);
            this.btnMagenta.TabIndex = 3;
            this.btnMagenta.UseVisualStyleBackColor = false;
            // 
            // btnAqua
            // 
            this.btnAqua.BackColor = System.Drawing.Color.Aqua;
            this.btnAqua.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAqua.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Aqua;
            this.btnAqua.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.btnAqua.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAqua.Location = new System.Drawing.Point(68, 2);
            this.btnAqua.Margin = new System.Windows.Forms.Padding(0);
            this.btnAqua.Name = "btnAqua";
            this.btnAqua.Size = new System.Drawing.Size(30, 30);
            this.btnAqua.TabIndex = 2;
            this.btnAqua.UseVisualStyleBackColor = false;
            // 
            // btnLime
            // 
            this.btnLime.BackColor = System.Drawing.Color.Lime;
            this.btnLime.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLime.Location = new System.Drawing.Point(35, 2);
            this.btnLime.Name = "btnLime";
            this.btnLime.Size = new System.Drawing.Size(30, 30);
            this.btnLime.TabIndex = 1;
            this.btnLime.UseVisualStyleBackColor = false;
            // 
            // btnYellow
            // 
            this.btnYellow.BackColor = System.Drawing.Color.Yellow;
            this.btnYellow.Location = new System.Drawing.Point(2, 2);
            this.btnYellow.Margin = new System.Windows.Forms.Padding(0);
            this.btnYellow.Name = "btnYellow";
            this.btnYellow.Size = new System.Drawing.Size(30, 30);
            this.btnYellow.TabIndex = 0;
            this.btnYellow.UseVisualStyleBackColor = false;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "列一";
            this.columnHeader2.Width = 226;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "列二";
            this.columnHeader3.Width = 138;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "列三";
            this.columnHeader4.Width = 249;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "列一";
            this.columnHeader5.Width = 226;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "列二";
            this.columnHeader6.Width = 138;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "列三";
            this.columnHeader7.Width = 249;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.FindAndReplaceSpecial);
            this.panel1.Controls.Add(this.btnFind);
            this.panel1.Controls.Add(this.btnReplace);
            this.panel1.Controls.Add(this.btnSwapValues);
            this.panel1.Controls.Add(this.btnDeleteRow);
            this.panel1.Controls.Add(this.btnAddRow);
            this.panel1.Location = new System.Drawing.Point(10, 480);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1040, 36);
            this.panel1.TabIndex = 8;
            // 
            // FindAndReplaceSpecial
            // 
            this.FindAndReplaceSpecial.AutoSize = true;
            this.FindAndReplaceSpecial.Image = global::WordKutools2.Properties.Resources.Triangle;
            this.FindAndReplaceSpecial.Location = new System.Drawing.Point(0, 7);
            this.FindAndReplaceSpecial.Name = "FindAndReplaceSpecial";
            this.FindAndReplaceSpecial.Size = new System.Drawing.Size(90, 25);
            this.FindAndReplaceSpecial.TabIndex = 5;
            this.FindAndReplaceSpecial.Text = "Special";
            this.FindAndReplaceSpecial.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.FindAndReplaceSpecial.UseVisualStyleBackColor = true;
            this.FindAndReplaceSpecial.Click += new System.EventHandler(this.FindAndReplaceSpecial_Click);
            this.FindAndReplaceSpecial.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FindAndReplaceSpecial_MouseDown);
            // 
            // btnFind
            // 
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFind.Location = new System.Drawing.Point(950, 7);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(90, 25);
            this.btnFind.TabIndex = 4;
            this.btnFind.Tag = "Find";
            this.btnFind.Text = "Find";
            this.btnFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.Image")));
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplace.Location = new System.Drawing.Point(854, 7);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(90, 25);
            this.btnReplace.TabIndex = 3;
            this.btnReplace.Tag = "Replace";
            this.btnReplace.Text = " 替换  ";
            this.btnReplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReplace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnSwapValues
            // 
            this.btnSwapValues.Image = ((System.Drawing.Image)(resources.GetObject("btnSwapValues.Image")));
            this.btnSwapValues.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSwapValues.Location = new System.Drawing.Point(191, 7);
            this.btnSwapValues.Name = "btnSwapValues";
            this.btnSwapValues.Size = new System.Drawing.Size(95, 25);
            this.btnSwapValues.TabIndex = 2;
            this.btnSwapValues.Text = "Swap Values";
            this.btnSwapValues.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSwapValues.UseVisualStyleBackColor = true;
            this.btnSwapValues.Visible = false;
            this.btnSwapValues.Click += new System.EventHandler(this.btnSwapValues_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRow.Image")));
            this.btnDeleteRow.Location = new System.Drawing.Point(95, 7);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(90, 25);
            this.btnDeleteRow.TabIndex = 1;
            this.btnDeleteRow.Text = "Delete Row";
            this.btnDeleteRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteRow.UseVisualStyleBackColor = true;
            this.btnDeleteRow.Visible = false;
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRow.Image")));
            this.btnAddRow.Location = new System.Drawing.Point(0, 7);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(90, 25);
            this.btnAddRow.TabIndex = 0;
            this.btnAddRow.Text = "Add Row";
            this.btnAddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Visible = false;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.pnlColor);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Location = new System.Drawing.Point(10, 480);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1042, 36);
            this.panel2.TabIndex = 9;
            this.panel2.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(952, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 8);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(454, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // cmsSearchType
            // 
            this.cmsSearchType.AllowDrop = true;
            this.cmsSearchType.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsSearchType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMatchCase,
            this.tsmiFindWholeWordsOnly,
            this.tsmiUseWildcrds,
            this.tsmiSoundsLike,
            this.tsmiFindAllWordForms});
            this.cmsSearchType.Name = "contextMenuStrip1";
            this.cmsSearchType.Size = new System.Drawing.Size(227, 114);
            this.cmsSearchType.Text = "fsdfsd";
            // 
            // tsmiMatchCase
            // 
            this.tsmiMatchCase.CheckOnClick = true;
            this.tsmiMatchCase.Name = "tsmiMatchCase";
            this.tsmiMatchCase.Size = new System.Drawing.Size(226, 22);
            this.tsmiMatchCase.Tag = "0";
            this.tsmiMatchCase.Text = "tsmiMatchCase";
            this.tsmiMatchCase.Click += new System.EventHandler(this.csmSearchTypeItem_Click);
            // 
            // tsmiFindWholeWordsOnly
            // 
            this.tsmiFindWholeWordsOnly.CheckOnClick = true;
            this.tsmiFindWholeWordsOnly.Name = "tsmiFindWholeWordsOnly";
            this.tsmiFindWholeWordsOnly.Size = new System.Drawing.Size(226, 22);
            this.tsmiFindWholeWordsOnly.Tag = "1";
            this.tsmiFindWholeWordsOnly.Text = "tsmiFindWholeWordsOnly";
            this.tsmiFindWholeWordsOnly.Click += new System.EventHandler(this.csmSearchTypeItem_Click);
            // 
            // tsmiUseWildcrds
            // 
            this.tsmiUseWildcrds.CheckOnClick = true;
            this.tsmiUseWildcrds.Name = "tsmiUseWildcrds";
            this.tsmiUseWildcrds.Size = new System.Drawing.Size(226, 22);
            this.tsmiUseWildcrds.Tag = "2";
            this.tsmiUseWildcrds.Text = "tsmiUseWildcrds";
            this.tsmiUseWildcrds.Click += new System.EventHandler(this.csmSearchTypeItem_Click);
            // 
            // tsmiSoundsLike
            // 
            this.tsmiSoundsLike.CheckOnClick = true;
            this.tsmiSoundsLike.Name = "tsmiSoundsLike";
            this.tsmiSoundsLike.Size = new System.Drawing.Size(226, 22);
            this.tsmiSoundsLike.Tag = "3";
            this.tsmiSoundsLike.Text = "tsmiSoundsLike";
            this.tsmiSoundsLike.Click += new System.EventHandler(this.csmSearchTypeItem_Click);
            // 
            // tsmiFindAllWordForms
            // 
            this.tsmiFindAllWordForms.CheckOnClick = true;
            this.tsmiFindAllWordForms.Name = "tsmiFindAllWordForms";
            this.tsmiFindAllWordForms.Size = new System.Drawing.Size(226, 22);
            this.tsmiFindAllWordForms.Tag = "4";
            this.tsmiFindAllWordForms.Text = "tsmiFindAllWordForms";
            this.tsmiFindAllWordForms.Click += new System.EventHandler(this.csmSearchTypeItem_Click);
            // 
            // cmsSearchLocations
            // 
            this.cmsSearchLocations.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsSearchLocations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMainDocument,
            this.tsmiHeader,
            this.tsmiFooter,
            this.tsmiFootnotes,
            this.tsmiEndnotes,
            this.tsmiComments,
            this.tsmiTextBoxesInMainDocument});
            this.cmsSearchLocations.Name = "cmsSearchLocations";
            this.cmsSearchLocations.Size = new System.Drawing.Size(259, 158);
            // 
            // tsmiMainDocument
            // 
            this.tsmiMainDocument.CheckOnClick = true;
            this.tsmiMainDocument.Name = "tsmiMainDocument";
            this.tsmiMainDocument.Size = new System.Drawing.Size(258, 22);
            this.tsmiMainDocument.Text = "tsmiMainDocument";
            this.tsmiMainDocument.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // tsmiHeader
            // 
            this.tsmiHeader.CheckOnClick = true;
            this.tsmiHeader.Name = "tsmiHeader";
            this.tsmiHeader.Size = new System.Drawing.Size(258, 22);
            this.tsmiHeader.Text = "tsmiHeader";
            this.tsmiHeader.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // tsmiFooter
            // 
            this.tsmiFooter.CheckOnClick = true;
            this.tsmiFooter.Name = "tsmiFooter";
            this.tsmiFooter.Size = new System.Drawing.Size(258, 22);
            this.tsmiFooter.Text = "tsmiFooter";
            this.tsmiFooter.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // tsmiFootnotes
            // 
            this.tsmiFootnotes.CheckOnClick = true;
            this.tsmiFootnotes.Name = "tsmiFootnotes";
            this.tsmiFootnotes.Size = new System.Drawing.Size(258, 22);
            this.tsmiFootnotes.Text = "tsmiFootnotes";
            this.tsmiFootnotes.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // tsmiEndnotes
            // 
            this.tsmiEndnotes.CheckOnClick = true;
            this.tsmiEndnotes.Name = "tsmiEndnotes";
            this.tsmiEndnotes.Size = new System.Drawing.Size(258, 22);
            this.tsmiEndnotes.Text = "tsmiEndnotes";
            this.tsmiEndnotes.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // tsmiComments
            // 
            this.tsmiComments.CheckOnClick = true;
            this.tsmiComments.Name = "tsmiComments";
            this.tsmiComments.Size = new System.Drawing.Size(258, 22);
            this.tsmiComments.Text = "tsmiComments";
            this.tsmiComments.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // tsmiTextBoxesInMainDocument
            // 
            this.tsmiTextBoxesInMainDocument.CheckOnClick = true;
            this.tsmiTextBoxesInMainDocument.Name = "tsmiTextBoxesInMainDocument";
            this.tsmiTextBoxesInMainDocument.Size = new System.Drawing.Size(258, 22);
            this.tsmiTextBoxesInMainDocument.Text = "tsmiTextBoxesInMainDocument";
            this.tsmiTextBoxesInMainDocument.Click += new System.EventHandler(this.csmSearchLocationItem_Click);
            // 
            // cmsReadingHighlight
            // 
            this.cmsReadingHighlight.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsReadingHighlight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNone,
            this.tsmiYellow,
            this.tsmiLime,
            this.tsmiAque,
            this.tsmiMagenta,
            this.tsmiBlue,
            this.tsmiRed,
            this.tsmiNavy,
            this.tsmiTeal,
            this.tsmiGreen,
            this.tsmiPurple,
            this.tsmiDarkRed,
            this.tsmiOlive,
            this.tsmiGray,
            this.tsmiSilver,
            this.tsmiBlack});
            this.cmsReadingHighlight.Name = "cmsReadingHighlight";
            this.cmsReadingHighlight.Size = new System.Drawing.Size(121, 484);
            // 
            // tsmiNone
            // 
            this.tsmiNone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNone.Image")));
            this.tsmiNone.Name = "tsmiNone";
            this.tsmiNone.Size = new System.Drawing.Size(120, 30);
            this.tsmiNone.Tag = "0";
            this.tsmiNone.Text = "无";
            this.tsmiNone.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiYellow
            // 
            this.tsmiYellow.Image = ((System.Drawing.Image)(resources.GetObject("tsmiYellow.Image")));
            this.tsmiYellow.Name = "tsmiYellow";
            this.tsmiYellow.Size = new System.Drawing.Size(120, 30);
            this.tsmiYellow.Tag = "1";
            this.tsmiYellow.Text = "黄色";
            this.tsmiYellow.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiLime
            // 
            this.tsmiLime.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLime.Image")));
            this.tsmiLime.Name = "tsmiLime";
            this.tsmiLime.Size = new System.Drawing.Size(120, 30);
            this.tsmiLime.Tag = "2";
            this.tsmiLime.Text = "鲜绿";
            this.tsmiLime.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiAque
            // 
            this.tsmiAque.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAque.Image")));
            this.tsmiAque.Name = "tsmiAque";
            this.tsmiAque.Size = new System.Drawing.Size(120, 30);
            this.tsmiAque.Tag = "3";
            this.tsmiAque.Text = "青绿";
            this.tsmiAque.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiMagenta
            // 
            this.tsmiMagenta.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMagenta.Image")));
            this.tsmiMagenta.Name = "tsmiMagenta";
            this.tsmiMagenta.Size = new System.Drawing.Size(120, 30);
            this.tsmiMagenta.Tag = "4";
            this.tsmiMagenta.Text = "粉红";
            this.tsmiMagenta.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiBlue
            // 
            this.tsmiBlue.Image = ((System.Drawing.Image)(resources.GetObject("tsmiBlue.Image")));
            this.tsmiBlue.Name = "tsmiBlue";
            this.tsmiBlue.Size = new System.Drawing.Size(120, 30);
            this.tsmiBlue.Tag = "5";
            this.tsmiBlue.Text = "蓝色";
            this.tsmiBlue.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiRed
            // 
            this.tsmiRed.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRed.Image")));
            this.tsmiRed.Name = "tsmiRed";
            this.tsmiRed.Size = new System.Drawing.Size(120, 30);
            this.tsmiRed.Tag = "6";
            this.tsmiRed.Text = "红色";
            this.tsmiRed.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiNavy
            // 
            this.tsmiNavy.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNavy.Image")));
            this.tsmiNavy.Name = "tsmiNavy";
            this.tsmiNavy.Size = new System.Drawing.Size(120, 30);
            this.tsmiNavy.Tag = "7";
            this.tsmiNavy.Text = "深蓝";
            this.tsmiNavy.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiTeal
            // 
            this.tsmiTeal.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTeal.Image")));
            this.tsmiTeal.Name = "tsmiTeal";
            this.tsmiTeal.Size = new System.Drawing.Size(120, 30);
            this.tsmiTeal.Tag = "8";
            this.tsmiTeal.Text = "青色";
            this.tsmiTeal.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiGreen
            // 
            this.tsmiGreen.Image = ((System.Drawing.Image)(resources.GetObject("tsmiGreen.Image")));
            this.tsmiGreen.Name = "tsmiGreen";
            this.tsmiGreen.Size = new System.Drawing.Size(120, 30);
            this.tsmiGreen.Tag = "9";
            this.tsmiGreen.Text = "绿色";
            this.tsmiGreen.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiPurple
            // 
            this.tsmiPurple.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPurple.Image")));
            this.tsmiPurple.Name = "tsmiPurple";
            this.tsmiPurple.Size = new System.Drawing.Size(120, 30);
            this.tsmiPurple.Tag = "10";
            this.tsmiPurple.Text = "紫罗兰";
            this.tsmiPurple.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiDarkRed
            // 
            this.tsmiDarkRed.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDarkRed.Image")));
            this.tsmiDarkRed.Name = "tsmiDarkRed";
            this.tsmiDarkRed.Size = new System.Drawing.Size(120, 30);
            this.tsmiDarkRed.Tag = "11";
            this.tsmiDarkRed.Text = "深红";
            this.tsmiDarkRed.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiOlive
            // 
            this.tsmiOlive.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOlive.Image")));
            this.tsmiOlive.Name = "tsmiOlive";
            this.tsmiOlive.Size = new System.Drawing.Size(120, 30);
            this.tsmiOlive.Tag = "12";
            this.tsmiOlive.Text = "深黄";
            this.tsmiOlive.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiGray
            // 
            this.tsmiGray.Image = ((System.Drawing.Image)(resources.GetObject("tsmiGray.Image")));
            this.tsmiGray.Name = "tsmiGray";
            this.tsmiGray.Size = new System.Drawing.Size(120, 30);
            this.tsmiGray.Tag = "13";
            this.tsmiGray.Text = "灰色";
            this.tsmiGray.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiSilver
            // 
            this.tsmiSilver.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSilver.Image")));
            this.tsmiSilver.Name = "tsmiSilver";
            this.tsmiSilver.Size = new System.Drawing.Size(120, 30);
            this.tsmiSilver.Tag = "14";
            this.tsmiSilver.Text = "银灰色";
            this.tsmiSilver.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // tsmiBlack
            // 
            this.tsmiBlack.Image = ((System.Drawing.Image)(resources.GetObject("tsmiBlack.Image")));
            this.tsmiBlack.Name = "tsmiBlack";
            this.tsmiBlack.Size = new System.Drawing.Size(120, 30);
            this.tsmiBlack.Tag = "15";
            this.tsmiBlack.Text = "黑色";
            this.tsmiBlack.Click += new System.EventHandler(this.tsmiHighlight_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.doc*";
            this.openFileDialog1.Filter = "*.doc*|*.doc*|*.txt,*.html,*.htm|*.txt;*.html;*.htm";
            this.openFileDialog1.Multiselect = true;
            // 
            // cmsSpecial
            // 
            this.cmsSpecial.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsSpecial.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmParagraphMark,
            this.tsmTabCharacter,
            this.tsmAnyCharacter,
            this.tsmAnyDigit,
            this.tsmAnyLetter,
            this.tsmCaretCharacter,
            this.tsmSectionCharacter,
            this.tsmParagraphCharacter,
            this.tsmColumnBreak,
            this.tsmEllipsis,
            this.tsmFullWidthEllipsis,
            this.tsmEmDash,
            this.tsmEmSpace,
            this.tsmEnDash,
            this.tsmNoWidthOptionalBreak,
            this.tsmNoWidthNonBreak,
            this.tsmEndnoteMark,
            this.tsmField,
            this.tsmFootnoteMark,
            this.tsmGraphic,
            this.tsmManualLineBreak,
            this.tsmManualPageBreak,
            this.tsmNonbreakingHyphen,
            this.tsmNonbreakingSpace,
            this.tsmOptionalHyphen,
            this.tsmSectionBreak,
            this.tsmWhiteSpace});
            this.cmsSpecial.Name = "cmsSpecial";
            this.cmsSpecial.Size = new System.Drawing.Size(193, 598);
            // 
            // tsmParagraphMark
            // 
            this.tsmParagraphMark.Name = "tsmParagraphMark";
            this.tsmParagraphMark.Size = new System.Drawing.Size(192, 22);
            this.tsmParagraphMark.Tag = "0";
            this.tsmParagraphMark.Text = "toolStripMenuItem1";
            this.tsmParagraphMark.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmTabCharacter
            // 
            this.tsmTabCharacter.Name = "tsmTabCharacter";
            this.tsmTabCharacter.Size = new System.Drawing.Size(192, 22);
            this.tsmTabCharacter.Tag = "1";
            this.tsmTabCharacter.Text = "toolStripMenuItem1";
            this.tsmTabCharacter.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmAnyCharacter
            // 
            this.tsmAnyCharacter.Name = "tsmAnyCharacter";
            this.tsmAnyCharacter.Size = new System.Drawing.Size(192, 22);
            this.tsmAnyCharacter.Tag = "2";
            this.tsmAnyCharacter.Text = "toolStripMenuItem1";
            this.tsmAnyCharacter.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmAnyDigit
            // 
            this.tsmAnyDigit.Name = "tsmAnyDigit";
            this.tsmAnyDigit.Size = new System.Drawing.Size(192, 22);
            this.tsmAnyDigit.Tag = "3";
            this.tsmAnyDigit.Text = "toolStripMenuItem1";
            this.tsmAnyDigit.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmAnyLetter
            // 
            this.tsmAnyLetter.Name = "tsmAnyLetter";
            this.tsmAnyLetter.Size = new System.Drawing.Size(192, 22);
            this.tsmAnyLetter.Tag = "4";
            this.tsmAnyLetter.Text = "toolStripMenuItem1";
            this.tsmAnyLetter.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmCaretCharacter
            // 
            this.tsmCaretCharacter.Name = "tsmCaretCharacter";
            this.tsmCaretCharacter.Size = new System.Drawing.Size(192, 22);
            this.tsmCaretCharacter.Tag = "5";
            this.tsmCaretCharacter.Text = "toolStripMenuItem1";
            this.tsmCaretCharacter.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmSectionCharacter
            // 
            this.tsmSectionCharacter.Name = "tsmSectionCharacter";
            this.tsmSectionCharacter.Size = new System.Drawing.Size(192, 22);
            this.tsmSectionCharacter.Tag = "6";
            this.tsmSectionCharacter.Text = "toolStripMenuItem1";
            this.tsmSectionCharacter.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmParagraphCharacter
            // 
            this.tsmParagraphCharacter.Name = "tsmParagraphCharacter";
            this.tsmParagraphCharacter.Size = new System.Drawing.Size(192, 22);
            this.tsmParagraphCharacter.Tag = "7";
            this.tsmParagraphCharacter.Text = "toolStripMenuItem1";
            this.tsmParagraphCharacter.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmColumnBreak
            // 
            this.tsmColumnBreak.Name = "tsmColumnBreak";
            this.tsmColumnBreak.Size = new System.Drawing.Size(192, 22);
            this.tsmColumnBreak.Tag = "8";
            this.tsmColumnBreak.Text = "toolStripMenuItem1";
            this.tsmColumnBreak.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmEllipsis
            // 
            this.tsmEllipsis.Name = "tsmEllipsis";
            this.tsmEllipsis.Size = new System.Drawing.Size(192, 22);
            this.tsmEllipsis.Tag = "9";
            this.tsmEllipsis.Text = "toolStripMenuItem1";
            this.tsmEllipsis.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmFullWidthEllipsis
            // 
            this.tsmFullWidthEllipsis.Name = "tsmFullWidthEllipsis";
            this.tsmFullWidthEllipsis.Size = new System.Drawing.Size(192, 22);
            this.tsmFullWidthEllipsis.Tag = "10";
            this.tsmFullWidthEllipsis.Text = "toolStripMenuItem1";
            this.tsmFullWidthEllipsis.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmEmDash
            // 
            this.tsmEmDash.Name = "tsmEmDash";
            this.tsmEmDash.Size = new System.Drawing.Size(192, 22);
            this.tsmEmDash.Tag = "11";
            this.tsmEmDash.Text = "toolStripMenuItem1";
            this.tsmEmDash.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmEmSpace
            // 
            this.tsmEmSpace.Name = "tsmEmSpace";
            this.tsmEmSpace.Size = new System.Drawing.Size(192, 22);
            this.tsmEmSpace.Tag = "12";
            this.tsmEmSpace.Text = "toolStripMenuItem1";
            this.tsmEmSpace.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmEnDash
            // 
            this.tsmEnDash.Name = "tsmEnDash";
            this.tsmEnDash.Size = new System.Drawing.Size(192, 22);
            this.tsmEnDash.Tag = "13";
            this.tsmEnDash.Text = "toolStripMenuItem1";
            this.tsmEnDash.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmNoWidthOptionalBreak
            // 
            this.tsmNoWidthOptionalBreak.Name = "tsmNoWidthOptionalBreak";
            this.tsmNoWidthOptionalBreak.Size = new System.Drawing.Size(192, 22);
            this.tsmNoWidthOptionalBreak.Tag = "14";
            this.tsmNoWidthOptionalBreak.Text = "toolStripMenuItem1";
            this.tsmNoWidthOptionalBreak.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmNoWidthNonBreak
            // 
            this.tsmNoWidthNonBreak.Name = "tsmNoWidthNonBreak";
            this.tsmNoWidthNonBreak.Size = new System.Drawing.Size(192, 22);
            this.tsmNoWidthNonBreak.Tag = "15";
            this.tsmNoWidthNonBreak.Text = "toolStripMenuItem1";
            this.tsmNoWidthNonBreak.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmEndnoteMark
            // 
            this.tsmEndnoteMark.Name = "tsmEndnoteMark";
            this.tsmEndnoteMark.Size = new System.Drawing.Size(192, 22);
            this.tsmEndnoteMark.Tag = "16";
            this.tsmEndnoteMark.Text = "toolStripMenuItem1";
            this.tsmEndnoteMark.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmField
            // 
            this.tsmField.Name = "tsmField";
            this.tsmField.Size = new System.Drawing.Size(192, 22);
            this.tsmField.Tag = "17";
            this.tsmField.Text = "toolStripMenuItem1";
            this.tsmField.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmFootnoteMark
            // 
            this.tsmFootnoteMark.Name = "tsmFootnoteMark";
            this.tsmFootnoteMark.Size = new System.Drawing.Size(192, 22);
            this.tsmFootnoteMark.Tag = "18";
            this.tsmFootnoteMark.Text = "toolStripMenuItem1";
            this.tsmFootnoteMark.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmGraphic
            // 
            this.tsmGraphic.Name = "tsmGraphic";
            this.tsmGraphic.Size = new System.Drawing.Size(192, 22);
            this.tsmGraphic.Tag = "19";
            this.tsmGraphic.Text = "toolStripMenuItem1";
            this.tsmGraphic.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmManualLineBreak
            // 
            this.tsmManualLineBreak.Name = "tsmManualLineBreak";
            this.tsmManualLineBreak.Size = new System.Drawing.Size(192, 22);
            this.tsmManualLineBreak.Tag = "20";
            this.tsmManualLineBreak.Text = "toolStripMenuItem1";
            this.tsmManualLineBreak.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmManualPageBreak
            // 
            this.tsmManualPageBreak.Name = "tsmManualPageBreak";
            this.tsmManualPageBreak.Size = new System.Drawing.Size(192, 22);
            this.tsmManualPageBreak.Tag = "21";
            this.tsmManualPageBreak.Text = "toolStripMenuItem1";
            this.tsmManualPageBreak.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmNonbreakingHyphen
            // 
            this.tsmNonbreakingHyphen.Name = "tsmNonbreakingHyphen";
            this.tsmNonbreakingHyphen.Size = new System.Drawing.Size(192, 22);
            this.tsmNonbreakingHyphen.Tag = "22";
            this.tsmNonbreakingHyphen.Text = "toolStripMenuItem1";
            this.tsmNonbreakingHyphen.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmNonbreakingSpace
            // 
            this.tsmNonbreakingSpace.Name = "tsmNonbreakingSpace";
            this.tsmNonbreakingSpace.Size = new System.Drawing.Size(192, 22);
            this.tsmNonbreakingSpace.Tag = "23";
            this.tsmNonbreakingSpace.Text = "toolStripMenuItem2";
            this.tsmNonbreakingSpace.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmOptionalHyphen
            // 
            this.tsmOptionalHyphen.Name = "tsmOptionalHyphen";
            this.tsmOptionalHyphen.Size = new System.Drawing.Size(192, 22);
            this.tsmOptionalHyphen.Tag = "24";
            this.tsmOptionalHyphen.Text = "toolStripMenuItem3";
            this.tsmOptionalHyphen.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmSectionBreak
            // 
            this.tsmSectionBreak.Name = "tsmSectionBreak";
            this.tsmSectionBreak.Size = new System.Drawing.Size(192, 22);
            this.tsmSectionBreak.Tag = "25";
            this.tsmSectionBreak.Text = "toolStripMenuItem4";
            this.tsmSectionBreak.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // tsmWhiteSpace
            // 
            this.tsmWhiteSpace.Name = "tsmWhiteSpace";
            this.tsmWhiteSpace.Size = new System.Drawing.Size(192, 22);
            this.tsmWhiteSpace.Tag = "26";
            this.tsmWhiteSpace.Text = "toolStripMenuItem5";
            this.tsmWhiteSpace.Click += new System.EventHandler(this.tsmParagraphMark_Click);
            // 
            // cmsFormat
            // 
            this.cmsFormat.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFont,
            this.toolStripSeparator5,
            this.tsmClearFormat});
            this.cmsFormat.Name = "cmsFormat";
            this.cmsFormat.Size = new System.Drawing.Size(193, 54);
            // 
            // tsmFont
            // 
            this.tsmFont.Name = "tsmFont";
            this.tsmFont.Size = new System.Drawing.Size(192, 22);
            this.tsmFont.Tag = "0";
            this.tsmFont.Text = "toolStripMenuItem1";
            this.tsmFont.Click += new System.EventHandler(this.tsmFont_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(189, 6);
            // 
            // tsmClearFormat
            // 
            this.tsmClearFormat.Name = "tsmClearFormat";
            this.tsmClearFormat.Size = new System.Drawing.Size(192, 22);
            this.tsmClearFormat.Tag = "1";
            this.tsmClearFormat.Text = "toolStripMenuItem1";
            this.tsmClearFormat.Click += new System.EventHandler(this.tsmFont_Click);
            // 
            // ilChkState
            // 
            this.ilChkState.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilChkState.ImageSize = new System.Drawing.Size(16, 16);
            this.ilChkState.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ilExPand
            // 
            this.ilExPand.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilExPand.ImageSize = new System.Drawing.Size(16, 16);
            this.ilExPand.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // frmBatchDocFindAndReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 521);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControlFindAndReplace);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchDocFindAndReplace";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBatchDocFindAndReplace";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmBatchDocFindAndReplace_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBatchDocFindAndReplace_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBatchDocFindAndReplace_FormClosed);
            this.Load += new System.EventHandler(this.frmBatchDocFindAndReplace_Load);
            this.Shown += new System.EventHandler(this.frmBatchDocFindAndReplace_Shown);
            this.tabControlFindAndReplace.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlReadFile.ResumeLayout(false);
            this.pnlReadFile.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFindAndReplace)).EndInit();
            this.tabPageProcess.ResumeLayout(false);
            this.cmsAddFiles.ResumeLayout(false);
            this.pnlColor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.cmsSearchType.ResumeLayout(false);
            this.cmsSearchLocations.ResumeLayout(false);
            this.cmsReadingHighlight.ResumeLayout(false);
            this.cmsSpecial.ResumeLayout(false);
            this.cmsFormat.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
