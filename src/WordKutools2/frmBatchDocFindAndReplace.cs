using Ascentium.Research.Windows.Forms.Components;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Tracking;

namespace WordKutools2
{
    public partial class frmBatchDocFindAndReplace : Form
    {
        public int GFolderIcon;

        public int GWordIcon = 1;

        public int GHtmlIcon = 2;

        public int GTxtIcon = 3;

        public int GDefaultPixelsPerInch = 96;

        /// <summary>
        /// Highlight colours are selected by position. Entry i here matches GColorName[i] and the
        /// colour buttons and menu items in the same order, with 0 meaning no highlight. All three
        /// lists hold 16 entries and have to be kept in step.
        /// </summary>
        private Microsoft.Office.Interop.Word.WdColorIndex[] xHightColor = new Microsoft.Office.Interop.Word.WdColorIndex[]
        {
            Microsoft.Office.Interop.Word.WdColorIndex.wdAuto,
            Microsoft.Office.Interop.Word.WdColorIndex.wdYellow,
            Microsoft.Office.Interop.Word.WdColorIndex.wdBrightGreen,
            Microsoft.Office.Interop.Word.WdColorIndex.wdTurquoise,
            Microsoft.Office.Interop.Word.WdColorIndex.wdPink,
            Microsoft.Office.Interop.Word.WdColorIndex.wdBlue,
            Microsoft.Office.Interop.Word.WdColorIndex.wdRed,
            Microsoft.Office.Interop.Word.WdColorIndex.wdDarkBlue,
            Microsoft.Office.Interop.Word.WdColorIndex.wdTeal,
            Microsoft.Office.Interop.Word.WdColorIndex.wdGreen,
            Microsoft.Office.Interop.Word.WdColorIndex.wdViolet,
            Microsoft.Office.Interop.Word.WdColorIndex.wdDarkRed,
            Microsoft.Office.Interop.Word.WdColorIndex.wdDarkYellow,
            Microsoft.Office.Interop.Word.WdColorIndex.wdGray50,
            Microsoft.Office.Interop.Word.WdColorIndex.wdGray25,
            Microsoft.Office.Interop.Word.WdColorIndex.wdBlack
        };

        /// <summary>
        /// Underline styles are selected by position, and entry 0 means no underline. Inserting a
        /// style in the middle shifts the meaning of every index after it, including any index
        /// already stored in a saved scenario.
        /// </summary>
        private Microsoft.Office.Interop.Word.WdUnderline[] xUnderlineArr = new Microsoft.Office.Interop.Word.WdUnderline[]
        {
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWords,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineSingle,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDouble,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineThick,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotted,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDottedHeavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDash,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDashHeavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDashLong,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDashLongHeavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotDash,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotDashHeavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotDotDash,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineDotDotDashHeavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavyHeavy,
            Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavyDouble
        };

        private Microsoft.Office.Interop.Word.Selection xOriginalSelection;

        /// <summary>
        /// Image file names for each highlight colour, indexed in parallel with xHightColor. Some
        /// names, like "Aque" and "Lime", differ from the Word colour names on purpose, but the
        /// position is what ties each one to its colour.
        /// </summary>
        private string[] GColorName = new string[]
        {
            "None24.png", "Yellow24.png", "Lime24.png", "Aque24.png", "Magenta24.png", "Blue24.png", "Red24.png", "Navy24.png",
            "Teal24.png", "Green24.png", "Purple24.png", "DarkRed24.png", "Olive24.png", "Gray24.png", "Silver24.png", "Black24.png"
        };

        /// <summary>
        /// These are Word find codes that begin with a caret. The list is indexed in parallel with
        /// the items of the cmsSpecial menu, so each menu position inserts the code at the same
        /// position here.
        /// </summary>
        private string[] GSpecialCharacter = new string[]
        {
            "^p", "^t", "^?", "^#", "^$", "^^", "^%", "^v", "^n", "^i", "^j", "^+", "^q", "^=",
            "^x", "^z", "^e", "^d", "^f", "^g", "^l", "^m", "^~", "^s", "^-", "^b", "^w"
        };

        private TextAndImageCell xDataGridViewCell;

        private ArrayList GColorList = new ArrayList();

        private ArrayList GTypeArrList = new ArrayList();

        /// <summary>
        /// One flag for each search option in the cmsSearchType menu, in menu order: match case,
        /// whole words, wildcards, sounds like and all word forms.
        /// </summary>
        private bool[] GFindTypeArr = new bool[5];

        private ArrayList GLocationArrList = new ArrayList();

        /// <summary>
        /// One flag for each search location in the cmsSearchLocations menu, in menu order. There
        /// are seven, which matches the length of GCountArr.
        /// </summary>
        private bool[] GLocationArr = new bool[7];

        private int[] GCountArr = new int[7];

        private ArrayList GFindFormatArrList = new ArrayList();

        /// <summary>
        /// Holds eight find-format settings, stored as object so each slot can keep a value of
        /// whatever type it needs. GReplaceFormatArr uses the same slot layout for the replacement
        /// side.
        /// </summary>
        private object[] GFindFormatArr = new object[8];

        private ArrayList GReplaceFormatList = new ArrayList();

        private object[] GReplaceFormatArr = new object[8];

        private bool GClose = true;

        private ArrayList GScenarioNameList = new ArrayList();

        private bool GReplaceOrFind;

        private int xPointX;

        private int xPointY;

        private bool xFlag;

        private int GNodeCount;

        private int GTLVIndex;

        private int GCheckedNodeCount;

        private TreeNode GCurNode;

        private XmlDocument GSchemeDoc;

        private XmlElement GSchemeElement;

        private string GXMLFilePath;

        private int GFlag;

        private bool GEdited;

        private string GStartValue;

        private string GEndValue;

        private XmlNode GOpenScenario;

        private bool GOpen;

        private float GSize;

        private bool GBold;

        private Color GColor;
        
        private TextAndImageCell xValueCell;

        private int CurrentPPI = 96;

        private string xRegBatchFindAndReplace = "FrmBatchDocFindAndReplace";
        private IContainer components;
        private TabControl tabControlFindAndReplace;
        private TabPage tabPageMain;
        private TabPage tabPageProcess;
        private DataGridView dataGridViewFindAndReplace;
        private Button btnBrowserFolder;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ImageList imageList1;
        private Panel panel1;
        private Button btnSwapValues;
        private Button btnDeleteRow;
        private Button btnAddRow;
        private Button btnFind;
        private Button btnReplace;
        private Panel panel2;
        private Button btnClose;
        private ProgressBar progressBar1;
        private ContextMenuStrip cmsSearchType;
        private ToolStripMenuItem tsmiMatchCase;
        private ToolStripMenuItem tsmiFindWholeWordsOnly;
        private ToolStripMenuItem tsmiUseWildcrds;
        private ToolStripMenuItem tsmiSoundsLike;
        private ToolStripMenuItem tsmiFindAllWordForms;
        private ContextMenuStrip cmsSearchLocations;
        private ToolStripMenuItem tsmiMainDocument;
        private ToolStripMenuItem tsmiHeader;
        private ToolStripMenuItem tsmiFooter;
        private ColorDialog colorDialog1;
        private TreeListView treeListView1;
        private ColumnHeader columnHeader_0;
        private ColumnHeader columnHeader_2;
        private ColumnHeader columnHeader_3;
        private ComboBox cbbFileType;
        private Label labelFileType;
        private Panel pnlColor;
        private Button btnLime;
        private Button btnYellow;
        private Button btnAqua;
        private Button btnNone;
        private Button btnBlack;
        private Button btnSilver;
        private Button btnGray;
        private Button btnOlive;
        private Button btnDarkRed;
        private Button btnPurple;
        private Button btnGreen;
        private Button btnTeal;
        private Button btnNavy;
        private Button btnRed;
        private Button btnBlue;
        private Button btnMagenta;
        private ContextMenuStrip cmsReadingHighlight;
        private ToolStripMenuItem tsmiNone;
        private ToolStripMenuItem tsmiYellow;
        private ToolStripMenuItem tsmiLime;
        private ToolStripMenuItem tsmiAque;
        private ToolStripMenuItem tsmiMagenta;
        private ToolStripMenuItem tsmiBlue;
        private ToolStripMenuItem tsmiRed;
        private ToolStripMenuItem tsmiNavy;
        private ToolStripMenuItem tsmiTeal;
        private ToolStripMenuItem tsmiGreen;
        private ToolStripMenuItem tsmiPurple;
        private ToolStripMenuItem tsmiDarkRed;
        private ToolStripMenuItem tsmiOlive;
        private ToolStripMenuItem tsmiGray;
        private ToolStripMenuItem tsmiSilver;
        private ToolStripMenuItem tsmiBlack;
        private Button button1;
        private ContextMenuStrip cmsAddFiles;
        private ToolStripMenuItem tsmiAddFiles;
        private ToolStripMenuItem tsmiAddFolders;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBox1;
        private Panel panel3;
        private CheckBox chkAll;
        private ImageList ilFiles;
        private FolderBrowserDialog folderBrowserDialog1;
        private ImageList imageList2;
        private CheckBox chkExportReport;
        private TreeView tvFiles;
        private Label lblHint;
        private ToolTip toolTip1;
        private Label lblFiles;
        private ToolStripSeparator toolStripSeparator1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ToolStripMenuItem tsmiFootnotes;
        private ToolStripMenuItem tsmiEndnotes;
        private ToolStripMenuItem tsmiComments;
        private ToolStripMenuItem tsmiTextBoxesInMainDocument;
        private Panel panel4;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbAddRow;
        private ToolStripButton tsbDeleteRow;
        private ToolStripDropDownButton tsbOpenScenario;
        private ToolStripButton tsbSaveScenario;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbSaveAsScenario;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbManageScenario;
        private ToolStripButton tsbCloseScenario;
        private ToolStripSeparator toolStripSeparator4;
        private Button FindAndReplaceSpecial;
        private ContextMenuStrip cmsSpecial;
        private ToolStripMenuItem tsmParagraphMark;
        private ToolStripMenuItem tsmTabCharacter;
        private ToolStripMenuItem tsmAnyCharacter;
        private ToolStripMenuItem tsmAnyDigit;
        private ToolStripMenuItem tsmAnyLetter;
        private ToolStripMenuItem tsmCaretCharacter;
        private ToolStripMenuItem tsmSectionCharacter;
        private ToolStripMenuItem tsmParagraphCharacter;
        private ToolStripMenuItem tsmColumnBreak;
        private ToolStripMenuItem tsmEllipsis;
        private ToolStripMenuItem tsmFullWidthEllipsis;
        private ToolStripMenuItem tsmEmDash;
        private ToolStripMenuItem tsmEmSpace;
        private ToolStripMenuItem tsmEnDash;
        private ToolStripMenuItem tsmNoWidthOptionalBreak;
        private ToolStripMenuItem tsmNoWidthNonBreak;
        private ToolStripMenuItem tsmEndnoteMark;
        private ToolStripMenuItem tsmField;
        private ToolStripMenuItem tsmFootnoteMark;
        private ToolStripMenuItem tsmGraphic;
        private ToolStripMenuItem tsmManualLineBreak;
        private ToolStripMenuItem tsmManualPageBreak;
        private ToolStripMenuItem tsmNonbreakingHyphen;
        private ToolStripMenuItem tsmNonbreakingSpace;
        private ToolStripMenuItem tsmOptionalHyphen;
        private ToolStripMenuItem tsmSectionBreak;
        private ToolStripMenuItem tsmWhiteSpace;
        private FontDialog fontDialog1;
        private ContextMenuStrip cmsFormat;
        private ToolStripMenuItem tsmFont;
        private ToolStripMenuItem tsmClearFormat;
        private ColorDialog colorDialog2;
        private ToolStripSeparator toolStripSeparator5;
        private ImageList ilChkState;
        private ImageList ilExPand;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbBatch;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbMoveUp;
        private ToolStripButton tsbMoveDown;
        private ToolStripButton tsbMoveTop;
        private ToolStripButton tsbMoveBottom;
        private Panel pnlReadFile;
        private Label lblReadFile;
        private Label lblReport;

        [DllImport("user32 ")]
        public static extern bool LockWorkStation();

        /// <summary>
        /// Builds the dialog in a fixed order: designer controls first, then DPI scaling, then
        /// localized text, then the initial disabled state, and finally the saved settings from the
        /// registry. Later steps overwrite earlier ones, so moving ReadFromRegistry above the
        /// Enabled assignments would let those assignments override restored state.
        /// </summary>
        public frmBatchDocFindAndReplace()
        {
            this.InitializeComponent();
            this.dataGridViewFindAndReplace.SetDpiAwareHeight(20);
            this.toolStrip1.SetDpiAware();
            this.btnBrowserFolder.SetDpiAware();
            this.button1.SetDpiAware();
            this.btnFind.SetDpiAware();
            this.btnReplace.SetDpiAware();
            // Takes the horizontal DPI of the form's own window. At 144 DPI the factor below is
            // 144/96 = 1.5, so a 22 pixel row becomes 33 pixels. This reads this.Handle, which
            // forces the window handle to be created inside the constructor.
            this.CurrentPPI = (int)Graphics.FromHwnd(this.Handle).DpiX;
            // The names list is positional. Index 0 is the folder, 1 Word, 2 web page and 3 text,
            // which lines up with GFolderIcon, GWordIcon, GHtmlIcon and GTxtIcon. Reordering it
            // changes which icon each file type shows.
            this.ilFiles.SetDpiAware(new List<string> { "Folder", "Docx", "IE", "Txt" }, this.CurrentPPI, 22);
            // The checkbox state images follow the same rule: index 0 unchecked, 1 checked, 2
            // mixed. Code that sets a node's state index depends on this order.
            this.ilChkState.SetDpiAware(new List<string> { "UncheckedNormal", "CheckedNormal", "MixedNormal" }, this.CurrentPPI, 16);
            this.ilExPand.SetDpiAware(new List<string> { "Expand", "Fold" }, this.CurrentPPI, 9);
            // Integer arithmetic multiplies before dividing so fractional scales survive: 22 * 120
            // / 96 = 27. Dividing first, as 120 / 96 = 1, would leave every row at 22 pixels.
            this.tvFiles.ItemHeight = 22 * this.CurrentPPI / 96;
            // Each column width is scaled once, from the designer value. Running this again on a
            // width already scaled would enlarge the column a second time.
            this.treeListView1.Columns[0].Width = this.treeListView1.Columns[0].Width * this.CurrentPPI / 96;
            this.treeListView1.Columns[1].Width = this.treeListView1.Columns[1].Width * this.CurrentPPI / 96;
            this.treeListView1.Columns[2].Width = this.treeListView1.Columns[2].Width * this.CurrentPPI / 96;
            this.imageList1.SetDpiAware(new List<string> { "Docx", "Find", "FailedDocx" }, this.CurrentPPI, 22);
            this.InitControlsProperties();
            this.GReplaceOrFind = true;
            // Records Word's selection as it was before the dialog does anything, before any
            // document is opened or searched.
            this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
            this.xFlag = false;
            // Sorting is turned off so the result rows keep the order they were added in.
            this.treeListView1.Items.Sortable = false;
            LanguageXML.g_LanguageXML.SetFormLanguage(this);
            // This button takes its caption from the "tsbNewScenario" key, not a close-scenario
            // key, so its label reads as starting a new scenario.
            this.tsbCloseScenario.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbNewScenario");
            this.tsbAddRow.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbAddRow");
            this.tsbDeleteRow.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbDeleteRow");
            this.tsbSaveScenario.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbSaveScenario");
            this.tsbSaveAsScenario.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbSaveAsScenario");
            this.tsbOpenScenario.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbOpenScenario");
            this.tsbManageScenario.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbManageScenario");
            this.tsbCloseScenario.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbNewScenarioTip");
            this.tsbAddRow.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbAddRowTip");
            this.tsbDeleteRow.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbDeleteRowTip");
            this.tsbSaveScenario.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbSaveScenarioTip");
            this.tsbSaveAsScenario.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbSaveAsScenarioTip");
            this.tsbOpenScenario.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbOpenScenarioTip");
            this.tsbManageScenario.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbManageScenarioTip");
            this.tsmiMatchCase.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType0");
            this.tsmiFindWholeWordsOnly.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType1");
            this.tsmiUseWildcrds.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType2");
            this.tsmiSoundsLike.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType3");
            this.tsmiFindAllWordForms.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType4");
            this.tsmiMainDocument.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations0");
            this.tsmiHeader.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations1");
            this.tsmiFooter.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations2");
            this.tsmiFootnotes.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations3");
            this.tsmiEndnotes.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations4");
            this.tsmiComments.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations5");
            this.tsmiTextBoxesInMainDocument.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchLocations6");
            this.tsmiAddFiles.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiAddFiles");
            this.tsmiAddFolders.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiAddFolders");
            this.tsmiNone.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiNone");
            this.tsmiYellow.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiYellow");
            this.tsmiAque.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiAque");
            this.tsmiLime.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiLime");
            this.tsmiMagenta.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiMagenta");
            this.tsmiBlue.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiBlue");
            this.tsmiRed.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiRed");
            this.tsmiNavy.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiNavy");
            this.tsmiTeal.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiTeal");
            this.tsmiGreen.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiGreen");
            this.tsmiPurple.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiPurple");
            this.tsmiDarkRed.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiDarkRed");
            this.tsmiOlive.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiOlive");
            this.tsmiGray.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiGray");
            this.tsmiSilver.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiSilver");
            this.tsmiBlack.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmiBlack");
            this.tsmFont.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmFont");
            this.tsmClearFormat.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsmClearFormat");
            this.tsbBatch.Text = LanguageXML.g_LanguageXML.GetLanguageByName("tsbBatch");
            // The move buttons have their text cleared so they show only an icon, while the
            // localized text is kept as the tooltip.
            this.tsbMoveTop.Text = "";
            this.tsbMoveTop.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveTop");
            this.tsbMoveBottom.Text = "";
            this.tsbMoveBottom.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveBottom");
            this.tsbMoveDown.Text = "";
            this.tsbMoveDown.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveDown");
            this.tsbMoveUp.Text = "";
            this.tsbMoveUp.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveUp");
            this.lblReadFile.Text = LanguageXML.g_LanguageXML.GetLanguageByName("lblReadFile");
            // Grid and tree-list headers are also labelled by column index, so the number of
            // columns and their order decide which language key each one uses.
            for (int i = 0; i < this.dataGridViewFindAndReplace.Columns.Count; i++)
            {
                this.dataGridViewFindAndReplace.Columns[i].HeaderText = LanguageXML.g_LanguageXML.GetLanguageByName("ColumnType_" + i);
            }
            for (int j = 0; j < this.treeListView1.Columns.Count; j++)
            {
                this.treeListView1.Columns[j].Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_columnHeader" + j);
            }
            this.FindAndReplaceSpecial.Text = LanguageXML.g_LanguageXML.GetLanguageByName("FindAndReplaceSpecial");
            // Menu items are labelled by their position, using keys "cmsSpecial0" and up.
            // Reordering items in the designer changes which label each one receives, and the
            // labels would then stop matching GSpecialCharacter.
            for (int k = 0; k < this.cmsSpecial.Items.Count; k++)
            {
                this.cmsSpecial.Items[k].Text = LanguageXML.g_LanguageXML.GetLanguageByName("cmsSpecial" + k);
            }
            // Buttons that need a grid row, a file list or an open scenario start out disabled.
            // The dialog's event handlers enable them once there is something for them to act on.
            this.btnDeleteRow.Enabled = false;
            this.btnSwapValues.Enabled = false;
            this.btnFind.Enabled = false;
            this.btnReplace.Enabled = false;
            this.tsbDeleteRow.Enabled = false;
            this.tsbSaveScenario.Enabled = false;
            this.tsbSaveAsScenario.Enabled = false;
            this.tsbCloseScenario.Enabled = false;
            this.FindAndReplaceSpecial.Enabled = false;
            this.ReadFromRegistry();
        }
    }
}
