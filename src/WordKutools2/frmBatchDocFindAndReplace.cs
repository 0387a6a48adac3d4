/*
 * Applies a grid of find-and-replace rules to many Word, text or HTML files. Four ArrayLists
 * mirror the grid row for row with each rule's search options, locations, find format and
 * replacement format, so adding, deleting, moving or loading rows must change all five together.
 * Find and Replace walk the checked file-tree nodes, search Word files through the Word object
 * model per location and text files through Regex, and write per-rule counts to treeListView1,
 * which an optional report copies into a Word table. Rule sets are saved as schemes in an XML file
 * and reopened from a menu.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Interop.Word;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using WordKutools2.Properties;
using Task = System.Threading.Tasks.Task;
using SearchOption = System.IO.SearchOption;
using System.Windows.Forms.VisualStyles;

namespace WordKutools2
{
    public partial class frmBatchDocFindAndReplace : Form
    {
        /// <summary>
        /// Icon indexes into ilFiles, whose image names the constructor passes in the order Folder,
        /// Docx, IE, Txt. GFolderIcon keeps its default of 0. The file walkers skip any node whose
        /// ImageIndex equals it, so folders are told apart from files by their icon alone, and a
        /// file node must never be given index 0.
        /// </summary>
        public int GFolderIcon;

        public int GWordIcon = 1;

        public int GHtmlIcon = 2;

        public int GTxtIcon = 3;

        /// <summary>
        /// Base resolution for the sizes written in this form. InitControlsProperties passes fixed
        /// column widths with CurrentPPI and this value to MulDiv, so a width chosen for a 96 DPI
        /// screen grows on a denser one.
        /// </summary>
        public int GDefaultPixelsPerInch = 96;

        /// <summary>
        /// Highlight colours indexed by the number a rule keeps in its highlight cell's Tag (column
        /// 5). Index 0 is wdAuto. It runs in step with GColorName and GColorList, so Tag 6 shows
        /// the Red image and highlights with wdRed. Saved schemes store this index, so reordering
        /// the array changes the colour of every saved rule.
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
        /// Underline styles indexed by slot 3 of a format array; the format helpers index it
        /// directly. tsmFont_Click stores 2 for an underlined font, which picks wdUnderlineSingle.
        /// A slot holding -1 means unset and is never used as an index.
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

        /// <summary>
        /// Set to Word's selection in the constructor and again to the current selection by each
        /// Replace helper.
        /// </summary>
        private Microsoft.Office.Interop.Word.Selection xOriginalSelection;

        /// <summary>
        /// File names of the sixteen highlight images, in the same order as xHightColor and
        /// GColorList.
        /// </summary>
        private string[] GColorName = new string[]
        {
            "None24.png", "Yellow24.png", "Lime24.png", "Aque24.png", "Magenta24.png", "Blue24.png", "Red24.png", "Navy24.png",
            "Teal24.png", "Green24.png", "Purple24.png", "DarkRed24.png", "Olive24.png", "Gray24.png", "Silver24.png", "Black24.png"
        };

        /// <summary>
        /// Word Find special codes, one per cmsSpecial item, picked by the item's Tag;
        /// tsmParagraphMark_Click appends the chosen code to the find or replacement text, so Tag 0
        /// appends ^p. The order must match the Tags set on the menu items.
        /// </summary>
        private string[] GSpecialCharacter = new string[]
        {
            "^p", "^t", "^?", "^#", "^$", "^^", "^%", "^v", "^n", "^i", "^j", "^+", "^q", "^=",
            "^x", "^z", "^e", "^d", "^f", "^g", "^l", "^m", "^~", "^s", "^-", "^b", "^w"
        };

        /// <summary>
        /// The rule cell last clicked in columns 1 to 7. The type, location, highlight and font
        /// menus all write their result into it, so CellMouseClick must have set it before any of
        /// those menus opens.
        /// </summary>
        private TextAndImageCell xDataGridViewCell;

        /// <summary>
        /// Highlight images indexed like xHightColor, filled in Load. A highlight cell's Label is
        /// set from the entry whose index its Tag holds.
        /// </summary>
        private ArrayList GColorList = new ArrayList();

        /// <summary>
        /// One bool[5] per grid row, in row order: match case, whole words, wildcards, sounds like,
        /// all word forms. The find helpers pass the five flags to Find.Execute in this order.
        /// </summary>
        private ArrayList GTypeArrList = new ArrayList();

        /// <summary>
        /// The GTypeArrList entry of the row whose type menu is open. It is the same array object,
        /// not a copy, so csmSearchTypeItem_Click changes the row's flags by writing here.
        /// </summary>
        private bool[] GFindTypeArr = new bool[5];

        /// <summary>
        /// One bool[7] per grid row: main document, header, footer, footnotes, endnotes, comments,
        /// text boxes. The walkers run one locator per true slot. A new row has only the main
        /// document set.
        /// </summary>
        private ArrayList GLocationArrList = new ArrayList();

        /// <summary>
        /// The GLocationArrList entry of the row whose location menu is open; being the same array,
        /// writes here change that row.
        /// </summary>
        private bool[] GLocationArr = new bool[7];

        /// <summary>
        /// Hit counts of the rule being run, one slot per location in the order of
        /// GLocationArrList. The walkers zero it before each rule, the locators fill their slots,
        /// and the sum of all seven becomes the rule's count in treeListView1.
        /// </summary>
        private int[] GCountArr = new int[7];

        /// <summary>
        /// One object[8] per grid row: font name, style code, size, underline index, underline
        /// colour, font colour, strikethrough, double strikethrough. A slot holding -1 is unset.
        /// Colours are kept as "R;G;B" text, and values loaded from a scheme are strings rather
        /// than ints.
        /// </summary>
        private ArrayList GFindFormatArrList = new ArrayList();

        /// <summary>
        /// The GFindFormatArrList entry of the clicked row; tsmFont_Click writes the chosen font
        /// into it.
        /// </summary>
        private object[] GFindFormatArr = new object[8];

        /// <summary>
        /// Replacement formats, one object[8] per grid row, laid out like GFindFormatArrList.
        /// </summary>
        private ArrayList GReplaceFormatList = new ArrayList();

        /// <summary>
        /// The GReplaceFormatList entry of the clicked row; tsmFont_Click writes into it for column
        /// 7.
        /// </summary>
        private object[] GReplaceFormatArr = new object[8];

        private bool GClose = true;

        /// <summary>
        /// Names of the schemes in the open menu. LoadingExistSchemes and Save As add to it;
        /// ReloadSchemes clears it before rebuilding.
        /// </summary>
        private ArrayList GScenarioNameList = new ArrayList();

        /// <summary>
        /// True while replacing, false while finding. The location helpers read it to choose a
        /// Replace or Find routine, and AddItems reads it to label rule rows as the find text alone
        /// or as "find -&gt; replacement".
        /// </summary>
        private bool GReplaceOrFind;

        /// <summary>
        /// Screen point just under the clicked row, where the cell menus open.
        /// csmSearchLocationItem_Click reopens the location menu there so several locations can be
        /// ticked in turn.
        /// </summary>
        private int xPointX;

        private int xPointY;

        /// <summary>
        /// Set by a mouse press on chkAll. checkBox1_CheckedChanged acts only while it is set, so
        /// changes made from code in UpdateFileListState don't recheck every file.
        /// </summary>
        private bool xFlag;

        /// <summary>
        /// Accumulator for GetTVNodesCount, which adds to it instead of starting a fresh total; it
        /// must be zeroed before each count.
        /// </summary>
        private int GNodeCount;

        /// <summary>
        /// Index of the treeListView1 item of the file being processed. AddItems appends that item
        /// and the walker then writes counts at this index, so every processed or failed file must
        /// advance it exactly once to keep later files aligned.
        /// </summary>
        private int GTLVIndex;

        /// <summary>
        /// Accumulator for GetCheckedAllNodes, which adds to it on every call.
        /// </summary>
        private int GCheckedNodeCount;

        private TreeNode GCurNode;

        /// <summary>
        /// The scheme file in memory. Its root is GSchemeElement; each Scheme child holds one
        /// condition element per rule.
        /// </summary>
        private XmlDocument GSchemeDoc;

        private XmlElement GSchemeElement;

        /// <summary>
        /// Full path of FindReplaceScheme.xml, set by CreateXMLFile.
        /// </summary>
        private string GXMLFilePath;

        /// <summary>
        /// 1 while a saved scheme is open, 0 otherwise. Edits mark GEdited only when it is 1, so
        /// only an open scheme asks to be saved on close or switch.
        /// </summary>
        private int GFlag;

        /// <summary>
        /// Whether the open scheme has changed since it was opened or saved; AskSaveChangedScheme
        /// prompts only when it is set.
        /// </summary>
        private bool GEdited;

        /// <summary>
        /// Cell text before and after an edit; the open scheme counts as edited only when the two
        /// differ.
        /// </summary>
        private string GStartValue;

        private string GEndValue;

        /// <summary>
        /// The Scheme element of the open scheme, or null. The shown code reads only its name
        /// attribute to find the scheme again.
        /// </summary>
        private XmlNode GOpenScenario;

        private bool GOpen;

        private float GSize;

        private bool GBold;

        private Color GColor;
        
        /// <summary>
        /// The find or replacement cell that receives special codes. It is set when editing starts
        /// or when the special button is pressed on column 1 or 2.
        /// </summary>
        private TextAndImageCell xValueCell;

        /// <summary>
        /// Horizontal DPI of the form, read in the constructor. Icon sizes, row heights and column
        /// widths scale by CurrentPPI / 96.
        /// </summary>
        private int CurrentPPI = 96;

        /// <summary>
        /// Registry section name for this form's settings: search options, locations, file type and
        /// the report check box.
        /// </summary>
        private string xRegBatchFindAndReplace = "FrmBatchDocFindAndReplace";
        /// <summary>
        /// Designer controls. tvFiles lists the files, dataGridViewFindAndReplace holds the rules,
        /// treeListView1 shows the results, and the cms menus edit the rule cells.
        /// </summary>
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
        /// Sets up DPI scaling, the grid columns, the localized texts and the starting enabled
        /// states. Schemes and open documents are loaded later, in Shown.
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
            // Reading Handle creates the window, so the DPI comes from a real device context
            // before any size below is scaled.
            using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                this.CurrentPPI = (int)graphics.DpiX;
            this.ilFiles.SetDpiAware(new List<string> { "Folder", "Docx", "IE", "Txt" }, this.CurrentPPI, 22);
            this.ilChkState.SetDpiAware(new List<string> { "UncheckedNormal", "CheckedNormal", "MixedNormal" }, this.CurrentPPI, 16);
            this.ilExPand.SetDpiAware(new List<string> { "Expand", "Fold" }, this.CurrentPPI, 9);
            // Row height scales from 22 pixels at 96 DPI with integer division: 144 DPI gives 22 ×
            // 144 / 96 = 33, and 120 DPI gives 2640 / 96 = 27, the fraction dropped.
            this.tvFiles.ItemHeight = 22 * this.CurrentPPI / 96;
            // Each width is multiplied before dividing, so no precision is lost early; a 200-pixel
            // column at 144 DPI becomes 300.
            this.treeListView1.Columns[0].Width = this.treeListView1.Columns[0].Width * this.CurrentPPI / 96;
            this.treeListView1.Columns[1].Width = this.treeListView1.Columns[1].Width * this.CurrentPPI / 96;
            this.treeListView1.Columns[2].Width = this.treeListView1.Columns[2].Width * this.CurrentPPI / 96;
            this.imageList1.SetDpiAware(new List<string> { "Docx", "Find", "FailedDocx" }, this.CurrentPPI, 22);
            // Adds the eight rule columns; it must run before the loops below, which title the
            // columns by index.
            this.InitControlsProperties();
            this.GReplaceOrFind = true;
            this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
            this.xFlag = false;
            this.treeListView1.Items.Sortable = false;
            LanguageXML.g_LanguageXML.SetFormLanguage(this);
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
            // The move buttons show only an image; their texts are cleared and the localized names
            // go to their tool tips.
            this.tsbMoveTop.Text = "";
            this.tsbMoveTop.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveTop");
            this.tsbMoveBottom.Text = "";
            this.tsbMoveBottom.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveBottom");
            this.tsbMoveDown.Text = "";
            this.tsbMoveDown.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveDown");
            this.tsbMoveUp.Text = "";
            this.tsbMoveUp.ToolTipText = LanguageXML.g_LanguageXML.GetLanguageByName("tsbMoveUp");
            this.lblReadFile.Text = LanguageXML.g_LanguageXML.GetLanguageByName("lblReadFile");
            // Header texts come from keys ColumnType_0 to ColumnType_7, matched to the columns by
            // position.
            for (int i = 0; i < this.dataGridViewFindAndReplace.Columns.Count; i++)
            {
                this.dataGridViewFindAndReplace.Columns[i].HeaderText = LanguageXML.g_LanguageXML.GetLanguageByName("ColumnType_" + i);
            }
            for (int j = 0; j < this.treeListView1.Columns.Count; j++)
            {
                this.treeListView1.Columns[j].Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_columnHeader" + j);
            }
            this.FindAndReplaceSpecial.Text = LanguageXML.g_LanguageXML.GetLanguageByName("FindAndReplaceSpecial");
            // Special-code items are titled from keys cmsSpecial0 upward by menu position, so item
            // order and keys must match.
            for (int k = 0; k < this.cmsSpecial.Items.Count; k++)
            {
                this.cmsSpecial.Items[k].Text = LanguageXML.g_LanguageXML.GetLanguageByName("cmsSpecial" + k);
            }
            // With no rules yet, every action that needs a row starts disabled. btnAddRow_Click
            // enables them, and ClearRules or deleting the last row disables them again.
            this.btnDeleteRow.Enabled = false;
            this.btnSwapValues.Enabled = false;
            this.btnFind.Enabled = false;
            this.btnReplace.Enabled = false;
            this.tsbDeleteRow.Enabled = false;
            this.tsbSaveScenario.Enabled = false;
            this.tsbSaveAsScenario.Enabled = false;
            this.tsbCloseScenario.Enabled = false;
            this.FindAndReplaceSpecial.Enabled = false;
            // Restores the search-type and location menu checks. The file type is restored later,
            // in Load, once the combo box has its items.
            this.ReadFromRegistry();
        }

        /// <summary>
        /// Returns a new size × size copy of the image; the source aspect ratio is not kept.
        /// </summary>
        private Bitmap ScaleImage(Bitmap image, int size)
        {
            return new Bitmap(image, new Size(size, size));
        }

        /// <summary>
        /// Word packs a colour as blue, green, red from the high byte down: red 255 gives 255,
        /// blue 255 gives 16711680.
        /// </summary>
        private Microsoft.Office.Interop.Word.WdColor GetWordColorByRGB(byte r, byte g, byte b)
        {
            return (Microsoft.Office.Interop.Word.WdColor)(r | (g << 8) | (b << 16));
        }

        /// <summary>
        /// A top-level node is an open document that was never saved: the rules run on it as
        /// GetCheckedNode runs them on a file, and it is left open and unsaved.
        /// </summary>
        private void NewAndNoSaveDocOfFind(TreeNode node)
        {
            Microsoft.Office.Interop.Word.Document document = null;
            // The document whose Name equals the node text is picked; if several match, the last
            // one wins, and with none the node is skipped without adding a result row.
            foreach (Microsoft.Office.Interop.Word.Document openDocument in WYGlobal.KutoolsApplication.Documents)
            {
                if (openDocument.Name == node.Text)
                {
                    document = openDocument;
                }
            }
            if (document == null)
            {
                return;
            }
            // The locators work through Application.Selection, which belongs to the active
            // document, so this document must be active first.
            document.Activate();
            this.AddItems(node.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
            // num sums the hits of every rule over every chosen location and becomes the
            // document's total.
            int num = 0;
            for (int i = 0; i < this.dataGridViewFindAndReplace.Rows.Count; i++)
            {
                for (int k = 0; k < this.GCountArr.Length; k++)
                {
                    this.GCountArr[k] = 0;
                }
                // The row's location flags decide which locators run; each returns its count and
                // also stores it in its own GCountArr slot.
                bool[] locations = (bool[])this.GLocationArrList[i];
                if (locations[0]) num += this.FindLocationOfMainDocument(document, i);
                if (locations[1]) num += this.FindLocationOfHeader(document, i);
                if (locations[2]) num += this.FindLocationOfFooter(document, i);
                if (locations[3]) num += this.FindReplaceLocationOfFootnotes(document, i);
                if (locations[4]) num += this.FindReplaceLocationOfEndnotes(document, i);
                if (locations[5]) num += this.FindReplaceLocationOfComments(document, i);
                if (locations[6]) num += this.FindReplaceLocationOfTextBox(document, i);
                // AddItems added one child per rule in grid order, so rule i is child i of this
                // document's item. Example: 3 hits in the main document and 1 in headers make the
                // child show "4".
                this.treeListView1.Items[this.GTLVIndex].Items[i].SubItems.Add((this.GCountArr[0] + this.GCountArr[1] + this.GCountArr[2] + this.GCountArr[3] + this.GCountArr[4] + this.GCountArr[5] + this.GCountArr[6]).ToString());
            }
            this.treeListView1.Items[this.GTLVIndex].SubItems[1].Text = num.ToString();
            this.treeListView1.Items[this.GTLVIndex].SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
            this.GTLVIndex++;
            // Math.Min keeps the bar from going past its Maximum.
            this.progressBar1.Value = Math.Min(this.progressBar1.Maximum, this.progressBar1.Value + 1);
        }

        /// <summary>The Find* helpers replace when GReplaceOrFind is set.</summary>
        private void NewAndNoSaveDocOfReplace(TreeNode node)
        {
            this.NewAndNoSaveDocOfFind(node);
        }

        #region 文件列表

        /// <summary>
        /// The node of a folder, added when missing. Its text is "last folder (full folder)", for
        /// example "Docs (C:\Work\Docs)"; matching is on this exact text, so the files of one
        /// folder share a node.
        /// </summary>
        private TreeNode FolderNode(string folder)
        {
            string folderText = folder.Substring(folder.LastIndexOf(Path.DirectorySeparatorChar) + 1) + " (" + folder + ")";
            foreach (TreeNode node in tvFiles.Nodes)
            {
                if (node.Text == folderText)
                {
                    return node;
                }
            }
            // The folder's full path goes to ToolTipText; the walkers rebuild each file's path as
            // ToolTipText + "\" + file name, so it must stay the bare folder path.
            TreeNode folderNode = tvFiles.Nodes.Add(folderText);
            folderNode.ImageIndex = GFolderIcon;
            folderNode.SelectedImageIndex = GFolderIcon;
            folderNode.ToolTipText = folder;
            folderNode.Tag = "1";
            return folderNode;
        }

        /// <summary>
        /// Adds a file under the node of its folder, checked; a file already listed is not added
        /// twice.
        /// </summary>
        private void AddFileNode(string filePath)
        {
            TreeNode folderNode = FolderNode(Path.GetDirectoryName(filePath));
            // The folder is checked whenever a file is added, even when that file was already
            // listed.
            folderNode.Checked = true;
            string fileName = Path.GetFileName(filePath);
            foreach (TreeNode node in folderNode.Nodes)
            {
                if (node.Text == fileName)
                {
                    return;
                }
            }
            TreeNode fileNode = folderNode.Nodes.Add(fileName);
            string extension = Path.GetExtension(fileName).ToLower();
            // Icon by extension: .txt gets the text icon, .htm and .html the HTML icon, anything
            // else the Word icon. Comparison is on the lower-cased extension, so "A.TXT" counts as
            // text.
            fileNode.ImageIndex = extension == ".txt" ? GTxtIcon : (extension == ".htm" || extension == ".html" ? GHtmlIcon : GWordIcon);
            fileNode.SelectedImageIndex = fileNode.ImageIndex;
            fileNode.Tag = "1";
            fileNode.Checked = true;
            folderNode.Expand();
        }

        /// <summary>Whether the file belongs to the chosen file type (0 Word, 1 text or HTML).</summary>
        private bool IsFileOfType(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            if (cbbFileType.SelectedIndex == 0)
            {
                // Any extension starting with .doc passes, so .doc, .docx and .docm all count as
                // Word files.
                return extension.StartsWith(".doc");
            }
            return extension == ".txt" || extension == ".htm" || extension == ".html";
        }

        /// <summary>
        /// Shows "check all" only while files are listed, with lblFiles in its place otherwise, and
        /// ticks it only when every top-level node is fully checked (state 1). Setting
        /// chkAll.Checked here does not recheck files, because xFlag is not set.
        /// </summary>
        private void UpdateFileListState()
        {
            chkAll.Visible = tvFiles.Nodes.Count > 0;
            lblFiles.Visible = !chkAll.Visible;
            bool all = true;
            foreach (TreeNode node in tvFiles.Nodes)
            {
                all &= NodeCheckState(node) == 1;
            }
            chkAll.Checked = all;
        }

        private void tsmiAddFiles_Click(object sender, EventArgs e)
        {
            List<string> files = new List<string>();
            // Tag 0 adds files, Tag 1 every file of the chosen type in a folder and its subfolders.
            if (((ToolStripMenuItem)sender).Tag.ToString() == "0")
            {
                // FilterIndex is 1-based and SelectedIndex 0-based, so file type 0 opens the
                // dialog on the first filter.
                openFileDialog1.FilterIndex = cbbFileType.SelectedIndex + 1;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    files.AddRange(openFileDialog1.FileNames);
                }
            }
            else if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The reading panel is shown and painted with DoEvents before the recursive folder
                // scan starts, so it is visible while the scan runs.
                pnlReadFile.Visible = true;
                System.Windows.Forms.Application.DoEvents();
                files.AddRange(Directory.GetFiles(folderBrowserDialog1.SelectedPath, "*", SearchOption.AllDirectories));
            }
            // BeginUpdate and EndUpdate keep the tree from repainting for each added node.
            tvFiles.BeginUpdate();
            foreach (string file in files)
            {
                if (IsFileOfType(file))
                {
                    AddFileNode(file);
                }
            }
            tvFiles.EndUpdate();
            pnlReadFile.Visible = false;
            UpdateFileListState();
        }

        /// <summary>Removes the selected file, or folder with its files; an emptied folder goes too.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TreeNode node = tvFiles.SelectedNode;
            if (node == null)
            {
                return;
            }
            TreeNode parent = node.Parent;
            node.Remove();
            if (parent != null && parent.Nodes.Count == 0)
            {
                parent.Remove();
            }
            UpdateFileListState();
        }

        /// <summary>
        /// Opens the add menu just below the button.
        /// </summary>
        private void btnBrowserFolder_MouseClick(object sender, MouseEventArgs e)
        {
            cmsAddFiles.Show(btnBrowserFolder, new Point(0, btnBrowserFolder.Height));
        }

        /// <summary>
        /// Commits a rule cell being edited before the add menu takes focus.
        /// </summary>
        private void btnBrowserFolder_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridViewFindAndReplace.EndEdit();
        }

        private void cbbFileType_Click(object sender, EventArgs e)
        {
            // Commits an edit in progress before a type change rewrites the search-type column.
            dataGridViewFindAndReplace.EndEdit();
        }

        /// <summary>
        /// Sets the check on a node and on all its descendants, depth first.
        /// </summary>
        private void SetNodeChecked(TreeNode node, bool isChecked)
        {
            node.Checked = isChecked;
            foreach (TreeNode child in node.Nodes)
            {
                SetNodeChecked(child, isChecked);
            }
        }

        /// <summary>0 unchecked, 1 checked, 2 some children checked (the ilChkState images).</summary>
        private int NodeCheckState(TreeNode node)
        {
            int checkedCount = 0;
            foreach (TreeNode child in node.Nodes)
            {
                // A mixed child makes the parent mixed at once. Otherwise checked children add up:
                // with 3 children, 0 checked gives 0, all 3 give 1, and 1 or 2 give 2. A node with
                // children ignores its own Checked value.
                int state = NodeCheckState(child);
                if (state == 2)
                {
                    return 2;
                }
                checkedCount += state;
            }
            if (node.Nodes.Count == 0)
            {
                return node.Checked ? 1 : 0;
            }
            return checkedCount == 0 ? 0 : (checkedCount == node.Nodes.Count ? 1 : 2);
        }

        /// <summary>
        /// A click on a node's check box sets its files the same way; a folder is checked while any
        /// of its files is, and "check all" follows the whole list.
        /// </summary>
        private void tvFiles_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The clicked node's current Checked value is copied to all its descendants, then each
            // ancestor is checked while any file under it is checked.
            SetNodeChecked(e.Node, e.Node.Checked);
            for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
            {
                parent.Checked = NodeCheckState(parent) != 0;
            }
            UpdateFileListState();
            tvFiles.Invalidate();
        }

        /// <summary>
        /// Draws one image centred vertically in the row; an index outside the list, such as -1,
        /// draws nothing. Example: a 22-pixel row and a 16-pixel image put the image 3 pixels below
        /// the row top.
        /// </summary>
        private void DrawListImage(Graphics graphics, ImageList images, int index, int x, Rectangle bounds)
        {
            if (index >= 0 && index < images.Images.Count)
            {
                graphics.DrawImage(images.Images[index], x, bounds.Y + (bounds.Height - images.ImageSize.Height) / 2, images.ImageSize.Width, images.ImageSize.Height);
            }
        }

        /// <summary>
        /// Draws a row: the expand or fold glyph of a folder, the three-state check box, the file
        /// icon and the text.
        /// </summary>
        private void tvFiles_DrawNode_1(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Bounds.IsEmpty)
            {
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, e.Bounds);
            // Each level indents by tvFiles.Indent. The glyph column is reserved even for nodes
            // without children, so check boxes and icons line up.
            int x = e.Bounds.X + e.Node.Level * tvFiles.Indent;
            if (e.Node.Nodes.Count > 0)
            {
                DrawListImage(e.Graphics, ilExPand, e.Node.IsExpanded ? 1 : 0, x, e.Bounds);
            }
            x += ilExPand.ImageSize.Width + 2;
            // The check image comes from NodeCheckState rather than node.Checked, so a folder with
            // some files checked draws the mixed image.
            DrawListImage(e.Graphics, ilChkState, NodeCheckState(e.Node), x, e.Bounds);
            x += ilChkState.ImageSize.Width + 2;
            DrawListImage(e.Graphics, ilFiles, e.Node.ImageIndex, x, e.Bounds);
            x += ilFiles.ImageSize.Width + 2;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, tvFiles.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), selected ? SystemColors.HighlightText : tvFiles.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        private void chkAll_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks the next change as the user's, so it applies to every file.
            xFlag = true;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (!xFlag)
            {
                return;
            }
            // Cleared first, so one mouse press applies one change.
            xFlag = false;
            foreach (TreeNode node in tvFiles.Nodes)
            {
                SetNodeChecked(node, chkAll.Checked);
            }
            tvFiles.Invalidate();
        }

        #endregion

        #region 规则表格

        /// <summary>
        /// Keeps the text from before editing and, for a TextAndImageCell, the cell that the
        /// special-code menu will append to.
        /// </summary>
        private void dataGridViewFindAndReplace_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewCell cell = dataGridViewFindAndReplace.Rows[e.RowIndex].Cells[e.ColumnIndex];
            GStartValue = cell.Value == null ? "" : cell.Value.ToString();
            xValueCell = cell as TextAndImageCell;
        }

        private void dataGridViewFindAndReplace_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object value = dataGridViewFindAndReplace.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            GEndValue = value == null ? "" : value.ToString();
            // Only a value that actually changed marks the open scheme edited; entering and
            // leaving a cell unchanged does not.
            if (GFlag == 1 && GStartValue != GEndValue)
            {
                GEdited = true;
            }
        }

        private void dataGridViewFindAndReplace_Scroll(object sender, ScrollEventArgs e)
        {
            // The hint sits in the first column's header and scrolls out with it.
            lblHint.Visible = dataGridViewFindAndReplace.HorizontalScrollingOffset == 0;
        }

        private void dataGridViewFindAndReplace_SelectionChanged(object sender, EventArgs e)
        {
            // Moving needs exactly one selected row and at least two rows.
            tsbMoveTop.Enabled = dataGridViewFindAndReplace.Rows.Count > 1 && dataGridViewFindAndReplace.SelectedRows.Count == 1;
            tsbMoveBottom.Enabled = tsbMoveTop.Enabled;
            tsbMoveUp.Enabled = tsbMoveTop.Enabled;
            tsbMoveDown.Enabled = tsbMoveTop.Enabled;
        }

        private void dataGridViewFindAndReplace_Click(object sender, EventArgs e)
        {
            dataGridViewFindAndReplace_SelectionChanged(sender, e);
        }

        /// <summary>
        /// Moves the one selected row up, down, to the top or to the bottom (by the button's Tag),
        /// with its entries in the parallel lists, and numbers the rows again.
        /// </summary>
        private void tsbMoveUp_Click(object sender, EventArgs e)
        {
            if (dataGridViewFindAndReplace.SelectedRows.Count != 1)
            {
                return;
            }
            // Commits any edit first so the moved row carries its latest text.
            dataGridViewFindAndReplace.EndEdit();
            int from = dataGridViewFindAndReplace.SelectedRows[0].Index;
            int last = dataGridViewFindAndReplace.Rows.Count - 1;
            int to;
            // Example with 5 rows and row 2 selected: MoveUp gives 1, MoveDown 3, MoveToTop 0, and
            // any other Tag moves to the last row, 4. At an edge the target equals the source and
            // nothing changes.
            switch (((ToolStripButton)sender).Tag.ToString())
            {
                case "MoveUp":
                    to = Math.Max(0, from - 1);
                    break;
                case "MoveDown":
                    to = Math.Min(last, from + 1);
                    break;
                case "MoveToTop":
                    to = 0;
                    break;
                default:
                    to = last;
                    break;
            }
            if (to == from)
            {
                return;
            }
            DataGridViewRow row = dataGridViewFindAndReplace.Rows[from];
            // The row is removed and reinserted, and each parallel list moves the same entry, so
            // index i in the grid still matches index i in all four lists.
            dataGridViewFindAndReplace.Rows.RemoveAt(from);
            dataGridViewFindAndReplace.Rows.Insert(to, row);
            foreach (ArrayList list in new[] { GTypeArrList, GLocationArrList, GFindFormatArrList, GReplaceFormatList })
            {
                object entry = list[from];
                list.RemoveAt(from);
                list.Insert(to, entry);
            }
            foreach (DataGridViewRow r in dataGridViewFindAndReplace.Rows)
            {
                // Column 0 holds the 1-based rule number, rewritten for every row; only the moved
                // row stays selected.
                r.Cells[0].Value = r.Index + 1;
                r.Selected = r.Index == to;
            }
            if (GFlag == 1)
            {
                GEdited = true;
            }
        }

        /// <summary>
        /// Adds many rules at once: one per line, the find text, then a tab and the replacement.
        /// </summary>
        private void toolStripButtonBatch_Click(object sender, EventArgs e)
        {
            using (Form form = new Form())
            {
                // The dialog is built in code; its texts come from SetFormLanguage after the
                // controls are added.
                TextBox txtBatch = new TextBox { Name = "txtBatch", Multiline = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, 12), Size = new Size(400, 240) };
                Button btnOk = new Button { Name = "btnOk", DialogResult = DialogResult.OK, Location = new Point(256, 264) };
                Button btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel, Location = new Point(337, 264) };
                form.Name = "tsbBatch";
                form.ClientSize = new Size(424, 299);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.AddRange(new Control[] { txtBatch, btnOk, btnCancel });
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;
                LanguageXML.g_LanguageXML.SetFormLanguage(form);
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string line in txtBatch.Lines)
                {
                    // Each line splits at the first tab only: "cat\tdog" gives find "cat" and
                    // replacement "dog", and "a\tb\tc" gives "a" and "b\tc". A line without a tab
                    // adds a rule with no replacement; a line that is empty or starts with a tab
                    // is skipped.
                    string[] parts = line.Split(new[] { '\t' }, 2);
                    if (parts[0] == "")
                    {
                        continue;
                    }
                    // btnAddRow_Click adds the row together with its four list entries and the
                    // default type, location and highlight.
                    btnAddRow_Click(sender, e);
                    DataGridViewRow row = dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1];
                    row.Cells[1].Value = parts[0];
                    row.Cells[2].Value = parts.Length > 1 ? parts[1] : null;
                    if (GFlag == 1)
                    {
                        GEdited = true;
                    }
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
        }

        private void FindAndReplaceSpecial_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the find and replacement columns take special codes; on any other cell the
            // earlier xValueCell is kept.
            DataGridViewCell cell = dataGridViewFindAndReplace.CurrentCell;
            if (cell != null && (cell.ColumnIndex == 1 || cell.ColumnIndex == 2))
            {
                xValueCell = cell as TextAndImageCell;
            }
        }

        private void FindAndReplaceSpecial_Click(object sender, EventArgs e)
        {
            // Called directly so the current cell is also picked up when the button is clicked
            // from the keyboard, where MouseDown does not fire.
            FindAndReplaceSpecial_MouseDown(sender, null);
            if (xValueCell != null)
            {
                cmsSpecial.Show(FindAndReplaceSpecial, new Point(0, FindAndReplaceSpecial.Height));
            }
        }

        /// <summary>Adds the item's special code (GSpecialCharacter by Tag) to the chosen find or replace text.</summary>
        private void tsmParagraphMark_Click(object sender, EventArgs e)
        {
            if (xValueCell == null)
            {
                return;
            }
            // Ends editing first so typed text is committed before the code is appended. Example:
            // find text "end" plus the first menu item gives "end^p".
            dataGridViewFindAndReplace.EndEdit();
            string value = xValueCell.Value == null ? "" : xValueCell.Value.ToString();
            xValueCell.Value = value + GSpecialCharacter[int.Parse(((ToolStripMenuItem)sender).Tag.ToString())];
            if (GFlag == 1)
            {
                GEdited = true;
            }
        }

        /// <summary>
        /// Tag 0 picks the find (column 6) or replacement (column 7) font of the clicked row in the
        /// font dialog; Tag 1 clears it. The slots are those GetFindFormatArr lists, -1 unset.
        /// </summary>
        private void tsmFont_Click(object sender, EventArgs e)
        {
            if (xDataGridViewCell == null)
            {
                return;
            }
            // Column 6 picks the find format, anything else the replacement format. Both arrays
            // are the row's own list entries set by CellMouseClick, so writing their slots changes
            // the rule.
            object[] format = xDataGridViewCell.ColumnIndex == 6 ? GFindFormatArr : GReplaceFormatArr;
            if (((ToolStripMenuItem)sender).Tag.ToString() == "0")
            {
                fontDialog1.ShowColor = true;
                fontDialog1.ShowEffects = true;
                if (fontDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                System.Drawing.Font font = fontDialog1.Font;
                format[0] = font.Name;
                // Style codes as the format helpers read them: 0 regular, 1 italic, 2 bold, 3 bold
                // italic.
                format[1] = font.Bold && font.Italic ? 3 : (font.Italic ? 1 : (font.Bold ? 2 : 0));
                // The size is stored as text; the format helpers parse it back with float.Parse.
                format[2] = font.SizeInPoints.ToString();
                // 2 is the wdUnderlineSingle entry of xUnderlineArr.
                format[3] = font.Underline ? 2 : -1;
                format[4] = -1;
                // Black stays unset (-1), so it adds no colour condition; any other colour becomes
                // "R;G;B", e.g. pure red gives "255;0;0", which GetWordColorByRGB turns back into
                // a Word colour.
                format[5] = fontDialog1.Color.ToArgb() == Color.Black.ToArgb() ? (object)(-1) : fontDialog1.Color.R + ";" + fontDialog1.Color.G + ";" + fontDialog1.Color.B;
                format[6] = font.Strikeout ? 1 : -1;
                format[7] = -1;
                // The cell shows the font as FontConverter text; a non-null Tag is what turns
                // format matching on in the find and replace helpers.
                xDataGridViewCell.Value = new FontConverter().ConvertToString(font);
                xDataGridViewCell.Tag = "1";
            }
            else
            {
                // Clearing resets all eight slots to -1 and nulls the Tag, so the helpers skip
                // format matching for this rule.
                for (int k = 0; k < format.Length; k++)
                {
                    format[k] = -1;
                }
                xDataGridViewCell.Value = null;
                xDataGridViewCell.Tag = null;
            }
            if (GFlag == 1)
            {
                GEdited = true;
            }
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(lblHint, LanguageXML.g_LanguageXML.GetLanguageByName("HintFindAndReplaceOrder"));
        }

        private void lblReport_MouseMove(object sender, MouseEventArgs e)
        {
            // The report is written to this folder.
            toolTip1.SetToolTip(lblReport, WYGlobal.g_KutoolsWordFindAndReplacePath);
        }

        /// <summary>
        /// Stores the choice at once; Shown reads it back the next time the form opens.
        /// </summary>
        private void chkExportReport_Click(object sender, EventArgs e)
        {
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "chkExportReportChecked", chkExportReport.Checked);
        }

        #endregion

        #region 方案

        /// <summary>
        /// Returns the first Scheme child whose name attribute equals the name, or null. Names are
        /// compared with ==, so "Test" and "test" are different schemes.
        /// </summary>
        private XmlNode FindScheme(string name)
        {
            foreach (XmlNode node in GSchemeElement.ChildNodes)
            {
                if (node.Attributes.GetNamedItem("name").Value == name)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>Empties the grid and its parallel lists, as deleting every row does.</summary>
        private void ClearRules()
        {
            dataGridViewFindAndReplace.Rows.Clear();
            GTypeArrList.Clear();
            GLocationArrList.Clear();
            GFindFormatArrList.Clear();
            GReplaceFormatList.Clear();
            btnDeleteRow.Enabled = false;
            btnSwapValues.Enabled = false;
            btnFind.Enabled = false;
            btnReplace.Enabled = false;
            tsbDeleteRow.Enabled = false;
            FindAndReplaceSpecial.Enabled = false;
        }

        /// <summary>
        /// Sets the flags of the menu items whose texts the caption joins with "|" (as the menu
        /// handlers write it).
        /// </summary>
        private bool[] FlagsFromCaption(string caption, ToolStripItemCollection items)
        {
            bool[] flags = new bool[items.Count];
            string[] texts = caption.Split('|');
            for (int k = 0; k < items.Count; k++)
            {
                // Example: caption "Header|Footer" against the location items gives false, true,
                // true, false, false, false, false. Flags follow menu order, and the caption must
                // hold the texts of the current language to match.
                flags[k] = Array.IndexOf(texts, items[k].Text) >= 0;
            }
            return flags;
        }

        /// <summary>
        /// Starts from an all -1 array and copies each attribute that exists, so missing attributes
        /// stay unset. Values stay strings such as "2" or "255;0;0"; the helpers compare slots
        /// through ToString, so strings and ints work alike.
        /// </summary>
        private object[] FormatFromScheme(XmlNode node, string prefix)
        {
            object[] format = GetFindFormatArr();
            string[] names = { "fontname", "fontstyle", "fontsize", "fontunderline", "fontunderlinecolor", "fontcolor", "fontstrikethrough", "fontdoublestrikethrough" };
            for (int k = 0; k < names.Length; k++)
            {
                XmlNode attribute = node.Attributes.GetNamedItem(prefix + names[k]);
                if (attribute != null)
                {
                    format[k] = attribute.Value;
                }
            }
            return format;
        }

        /// <summary>Fills the grid with the scheme's conditions, as SaveScheme wrote them.</summary>
        private void LoadScheme(XmlNode scheme)
        {
            ClearRules();
            foreach (XmlNode condition in scheme.ChildNodes)
            {
                // Adds the row and its four list entries with defaults, which are then overwritten
                // from the condition.
                btnAddRow_Click(null, null);
                int index = dataGridViewFindAndReplace.Rows.Count - 1;
                DataGridViewRow row = dataGridViewFindAndReplace.Rows[index];
                row.Cells[1].Value = condition.Attributes["find"].Value;
                // An empty replace attribute becomes null, like a row that never had a
                // replacement.
                row.Cells[2].Value = condition.Attributes["replace"].Value == "" ? null : condition.Attributes["replace"].Value;
                row.Cells[3].Value = condition.Attributes["type"].Value;
                row.Cells[4].Value = condition.Attributes["location"].Value;
                bool[] types = FlagsFromCaption(row.Cells[3].Value.ToString(), cmsSearchType.Items);
                bool[] locations = FlagsFromCaption(row.Cells[4].Value.ToString(), cmsSearchLocations.Items);
                // Array.Copy writes into the arrays the lists already hold instead of replacing
                // them.
                Array.Copy(types, (bool[])GTypeArrList[index], types.Length);
                Array.Copy(locations, (bool[])GLocationArrList[index], locations.Length);
                // The highlight index picks the cell image now and the xHightColor entry at run
                // time.
                int highlight = int.Parse(condition.Attributes["highlight"].Value);
                TextAndImageCell highlightCell = (TextAndImageCell)row.Cells[5];
                highlightCell.Tag = highlight;
                highlightCell.Label = (Image)GColorList[highlight];
                XmlNode findFormat = condition.SelectSingleNode("findformat");
                // A format is restored only when its element has a value attribute; SaveScheme
                // always writes both format elements but fills them only for a set format.
                if (findFormat != null && findFormat.Attributes["findvalue"] != null)
                {
                    row.Cells[6].Value = findFormat.Attributes["findvalue"].Value;
                    row.Cells[6].Tag = findFormat.Attributes["findtag"].Value;
                    GFindFormatArrList[index] = FormatFromScheme(findFormat, "find");
                }
                XmlNode replaceFormat = condition.SelectSingleNode("replaceformat");
                if (replaceFormat != null && replaceFormat.Attributes["replacevalue"] != null)
                {
                    row.Cells[7].Value = replaceFormat.Attributes["replacevalue"].Value;
                    row.Cells[7].Tag = replaceFormat.Attributes["replacetag"].Value;
                    GReplaceFormatList[index] = FormatFromScheme(replaceFormat, "replace");
                }
            }
        }

        /// <summary>
        /// Asks whether to save the open scheme's changes: false when the user cancels.
        /// </summary>
        private bool AskSaveChangedScheme()
        {
            if (GFlag != 1 || !GEdited)
            {
                return true;
            }
            DialogResult answer = LanguageXML.MsgBoxIdShow("HintScenarioChanged", "FrmInfo", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // Yes saves before continuing, No continues without saving, and only Cancel stops
                // the caller.
                tsbSaveScenario_Click(null, null);
            }
            return answer != DialogResult.Cancel;
        }

        private void tsbOpenScenario_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (!AskSaveChangedScheme())
            {
                return;
            }
            // The clicked item's text is the scheme name.
            XmlNode scheme = FindScheme(item.Text);
            if (scheme == null)
            {
                return;
            }
            LoadScheme(scheme);
            foreach (ToolStripMenuItem other in tsbOpenScenario.DropDownItems)
            {
                // Only the opened scheme's item stays ticked.
                other.Checked = other == item;
            }
            GOpenScenario = scheme;
            // Marks a saved scheme as open and unchanged, so later edits set GEdited and Save
            // writes over it.
            GFlag = 1;
            GEdited = false;
            tsbSaveScenario.Enabled = true;
            tsbSaveAsScenario.Enabled = true;
            tsbCloseScenario.Enabled = true;
        }

        /// <summary>
        /// A name for a scheme: null when cancelled or refused (empty or with characters a file name
        /// cannot hold, or the name of another scheme).
        /// </summary>
        private string AskSchemeName(string title, string defaultName)
        {
            string name = Microsoft.VisualBasic.Interaction.InputBox(LanguageXML.g_LanguageXML.GetLanguageByName("FindAndReplaceScenarioName"), title, defaultName).Trim();
            // The name is trimmed first, so "  Draft  " is stored as "Draft"; an empty name or one
            // with any listed character is refused.
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
            {
                LanguageXML.MsgBoxIdShow("HintSchemeNameLimiting", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // A name equal to defaultName is not checked against the others, so renaming a scheme
            // to its own name is allowed.
            if (name != defaultName && FindScheme(name) != null)
            {
                LanguageXML.MsgBoxIdShow("HintSchemeNameExist", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return name;
        }

        private void tsbSaveAsScenario_Click(object sender, EventArgs e)
        {
            dataGridViewFindAndReplace.EndEdit();
            // A rule with no find text stops the save.
            if (FindWhatColumnExistBlank(dataGridViewFindAndReplace))
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string name = AskSchemeName(LanguageXML.g_LanguageXML.GetLanguageByName("tsbSaveAsScenarioTip"), "");
            if (name == null)
            {
                return;
            }
            // SaveScheme puts the new scheme first in the file and the menu and makes it the open
            // scheme.
            SaveScheme(name);
            GScenarioNameList.Add(name);
            GFlag = 1;
            GEdited = false;
            LanguageXML.MsgBoxIdShow("HintScenarioSave", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>Writes the grid over the open scheme (it moves to the top, as a new one does).</summary>
        private void tsbSaveScenario_Click(object sender, EventArgs e)
        {
            if (GOpenScenario == null)
            {
                tsbSaveAsScenario_Click(sender, e);
                return;
            }
            dataGridViewFindAndReplace.EndEdit();
            if (FindWhatColumnExistBlank(dataGridViewFindAndReplace))
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Replaces by name: the old element and its menu item are removed, then SaveScheme
            // writes a new element, with a new id, at the top of both.
            string name = GOpenScenario.Attributes["name"].Value;
            XmlNode old = FindScheme(name);
            if (old != null)
            {
                GSchemeElement.RemoveChild(old);
            }
            foreach (ToolStripMenuItem item in tsbOpenScenario.DropDownItems)
            {
                if (item.Text == name)
                {
                    tsbOpenScenario.DropDownItems.Remove(item);
                    break;
                }
            }
            SaveScheme(name);
            GEdited = false;
            LanguageXML.MsgBoxIdShow("HintScenarioSave", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>Starts a new, empty scheme.</summary>
        private void tsbCloseScenario_Click(object sender, EventArgs e)
        {
            if (!AskSaveChangedScheme())
            {
                return;
            }
            ClearRules();
            foreach (ToolStripMenuItem item in tsbOpenScenario.DropDownItems)
            {
                item.Checked = false;
            }
            GOpenScenario = null;
            // With no scheme open, edits no longer mark anything as changed.
            GFlag = 0;
            GEdited = false;
            tsbSaveScenario.Enabled = false;
            tsbSaveAsScenario.Enabled = false;
            tsbCloseScenario.Enabled = false;
        }

        /// <summary>Rebuilds the open menu from the file after the schemes were managed.</summary>
        private void ReloadSchemes()
        {
            // Saves what the manager changed, then rebuilds the menu. The open scheme is found
            // again by name; rename points GOpenScenario at the renamed node, so its new name is
            // searched. A deleted open scheme leaves none open, with GFlag 0.
            GSchemeDoc.Save(GXMLFilePath);
            tsbOpenScenario.DropDownItems.Clear();
            GScenarioNameList.Clear();
            LoadingExistSchemes();
            string open = GOpenScenario == null ? null : GOpenScenario.Attributes["name"].Value;
            GOpenScenario = open == null ? null : FindScheme(open);
            if (GOpenScenario == null)
            {
                GFlag = 0;
            }
            foreach (ToolStripMenuItem item in tsbOpenScenario.DropDownItems)
            {
                item.Checked = item.Text == open;
            }
        }

        /// <summary>
        /// The schemes in FindReplaceScheme.xml: rename, delete, move up or down, import from and
        /// export to a scheme file.
        /// </summary>
        private void tsbManageScenario_Click(object sender, EventArgs e)
        {
            using (Form form = new Form())
            {
                ListBox lstSchemes = new ListBox { Name = "lstSchemes", Location = new Point(12, 12), Size = new Size(240, 232) };
                form.Name = "frmManageScenario";
                form.ClientSize = new Size(360, 256);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(lstSchemes);
                // Refills the list from the XML and keeps the selected position, clamped to the
                // last item; an empty list or no earlier selection leaves SelectedIndex at -1.
                Action fill = () =>
                {
                    int selected = lstSchemes.SelectedIndex;
                    lstSchemes.Items.Clear();
                    foreach (XmlNode node in GSchemeElement.ChildNodes)
                    {
                        lstSchemes.Items.Add(node.Attributes.GetNamedItem("name").Value);
                    }
                    lstSchemes.SelectedIndex = Math.Min(selected, lstSchemes.Items.Count - 1);
                };
                // List index equals child index, because fill lists the children in document
                // order.
                Func<XmlNode> current = () => lstSchemes.SelectedIndex < 0 ? null : GSchemeElement.ChildNodes[lstSchemes.SelectedIndex];
                // Adds a button at the given top whose click runs the action and then refills the
                // list.
                Action<string, int, Action> button = (name, top, action) =>
                {
                    Button b = new Button { Name = name, Location = new Point(264, top), Size = new Size(84, 25) };
                    b.Click += (s, a) => { action(); fill(); };
                    form.Controls.Add(b);
                };
                button("tsbScenarioRename", 12, () =>
                {
                    XmlNode node = current();
                    string name = node == null ? null : AskSchemeName(LanguageXML.g_LanguageXML.GetLanguageByName("FindAndReplaceScenarioReName"), node.Attributes["name"].Value);
                    if (name != null)
                    {
                        // The open scheme is matched by its name before the rename, so it follows
                        // the scheme to its new name.
                        if (GOpenScenario != null && GOpenScenario.Attributes["name"].Value == node.Attributes["name"].Value)
                        {
                            GOpenScenario = node;
                        }
                        ((XmlElement)node).SetAttribute("name", name);
                    }
                });
                button("tsbScenarioDelete", 43, () =>
                {
                    XmlNode node = current();
                    if (node != null && LanguageXML.MsgBoxIdShow("HintRemoveScheme", "FrmInfo", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        GSchemeElement.RemoveChild(node);
                    }
                });
                button("tsbScenarioMoveUp", 74, () =>
                {
                    XmlNode node = current();
                    if (node != null && node.PreviousSibling != null)
                    {
                        // InsertBefore moves the existing node; the selection moves with it, and
                        // fill then keeps that index.
                        GSchemeElement.InsertBefore(node, node.PreviousSibling);
                        lstSchemes.SelectedIndex--;
                    }
                });
                button("tsbScenarioMoveDown", 105, () =>
                {
                    XmlNode node = current();
                    if (node != null && node.NextSibling != null)
                    {
                        GSchemeElement.InsertAfter(node, node.NextSibling);
                        lstSchemes.SelectedIndex++;
                    }
                });
                button("tsbScenarioImport", 136, () =>
                {
                    using (OpenFileDialog dialog = new OpenFileDialog { Filter = "*.xml|*.xml", Title = LanguageXML.g_LanguageXML.GetLanguageByName("OpenFileDialogTitle") })
                    {
                        if (dialog.ShowDialog(form) != DialogResult.OK)
                        {
                            return;
                        }
                        XmlDocument imported = new XmlDocument();
                        imported.Load(dialog.FileName);
                        // Each imported scheme is appended unless one of the same name exists;
                        // those are reported by name and skipped.
                        foreach (XmlNode node in imported.DocumentElement.ChildNodes)
                        {
                            if (FindScheme(node.Attributes["name"].Value) != null)
                            {
                                LanguageXML.MsgBoxShow(node.Attributes["name"].Value + ": " + LanguageXML.g_LanguageXML.GetLanguageByName("HintExistScenario"), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"));
                                continue;
                            }
                            GSchemeElement.AppendChild(GSchemeDoc.ImportNode(node, true));
                        }
                    }
                });
                button("tsbScenarioExport", 167, () =>
                {
                    XmlNode node = current();
                    if (node == null)
                    {
                        return;
                    }
                    using (SaveFileDialog dialog = new SaveFileDialog { Filter = "*.xml|*.xml", FileName = node.Attributes["name"].Value + ".xml", Title = LanguageXML.g_LanguageXML.GetLanguageByName("SaveFileDialogTitle") })
                    {
                        if (dialog.ShowDialog(form) == DialogResult.OK)
                        {
                            XmlDocument exported = new XmlDocument();
                            // The export gets a copy of the root element without its children and
                            // then only the selected scheme, so the file has the same shape the
                            // import reads.
                            exported.AppendChild(exported.ImportNode(GSchemeElement.CloneNode(false), false));
                            exported.DocumentElement.AppendChild(exported.ImportNode(node, true));
                            exported.Save(dialog.FileName);
                        }
                    }
                });
                Button btnClose = new Button { Name = "btnClose", DialogResult = DialogResult.Cancel, Location = new Point(264, 219), Size = new Size(84, 25) };
                form.Controls.Add(btnClose);
                form.CancelButton = btnClose;
                LanguageXML.g_LanguageXML.SetFormLanguage(form);
                fill();
                form.ShowDialog(this);
            }
            // Runs after the dialog closes, whatever was changed, and writes the scheme file.
            ReloadSchemes();
        }

        #endregion

        #region 窗体

        private void frmBatchDocFindAndReplace_Shown(object sender, EventArgs e)
        {
            // The scheme file is loaded before the menu is built from it.
            CreateXMLFile();
            LoadingExistSchemes();
            // Open documents are Word documents: they are listed for the Word file type only.
            if (cbbFileType.SelectedIndex == 0)
            {
                AddCurOpenDoc();
            }
            UpdateFileListState();
            // The report option is restored from the value chkExportReport_Click stored.
            chkExportReport.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "chkExportReportChecked", false);
        }

        private void frmBatchDocFindAndReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AskSaveChangedScheme())
            {
                e.Cancel = true;
                return;
            }
            WriteToRegistry();
        }

        /// <summary>After a run that wrote a report (its path in btnClose.Tag), offers its folder.</summary>
        private void frmBatchDocFindAndReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            string report = btnClose.Tag as string;
            if (string.IsNullOrEmpty(report))
            {
                return;
            }
            if (LanguageXML.MsgBoxIdShow("HintWhetherOpenReportFolder", "FrmInfo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Process.Start on a folder path opens it in the shell; any failure is
                    // ignored.
                    System.Diagnostics.Process.Start(Path.GetDirectoryName(report));
                }
                catch (Exception)
                {
                }
            }
        }

        private void frmBatchDocFindAndReplace_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling suppresses the default help-button behaviour; the help page is opened in
            // the browser instead, and any failure to start it is ignored.
            e.Cancel = true;
            try
            {
                System.Diagnostics.Process.Start("https://www.vendor.example/zh-CN/documents/word.html");
            }
            catch (Exception)
            {
            }
        }

        #endregion
    

		/// <summary>
		/// Adds the eight rule columns in order: 0 number, 1 find, 2 replacement, 3 search type, 4
		/// locations, 5 highlight, 6 find format, 7 replacement format. Every handler addresses
		/// cells by these indexes. Only find and replacement are editable; the other columns change
		/// through the cell menus.
		/// </summary>
		private void InitControlsProperties()
		{
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn item = new TextAndImageColumn();
			item.DataPropertyName = "RoleID";
			item.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			item.Name = "RoleID";
			item.SortMode = DataGridViewColumnSortMode.NotSortable;
			item.Resizable = DataGridViewTriState.False;
			item.ReadOnly = true;
			dataGridViewFindAndReplace.Columns.Add(item);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn ite = new TextAndImageColumn();
			ite.DataPropertyName = "RoleFindText";
			ite.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			ite.Name = "RoleFindText";
			ite.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewFindAndReplace.Columns.Add(ite);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn textAndImageColumn = new TextAndImageColumn();
			textAndImageColumn.DataPropertyName = "RoleReplaceText";
			textAndImageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			textAndImageColumn.Name = "RoleReplaceText";
			textAndImageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewFindAndReplace.Columns.Add(textAndImageColumn);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn item2 = new TextAndImageColumn();
			item2.DataPropertyName = "RoleFindType";
			item2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			item2.Name = "RoleFindType";
			item2.SortMode = DataGridViewColumnSortMode.NotSortable;
			item2.ReadOnly = true;
			dataGridViewFindAndReplace.Columns.Add(item2);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn item3 = new TextAndImageColumn();
			item3.DataPropertyName = "RoleFindLocation";
			item3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			item3.Name = "RoleFindLocation";
			item3.SortMode = DataGridViewColumnSortMode.NotSortable;
			item3.ReadOnly = true;
			dataGridViewFindAndReplace.Columns.Add(item3);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn item4 = new TextAndImageColumn();
			item4.DataPropertyName = "RoleHightlight";
			item4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			item4.Name = "RoleHightlight";
			item4.SortMode = DataGridViewColumnSortMode.NotSortable;
			item4.ReadOnly = true;
			dataGridViewFindAndReplace.Columns.Add(item4);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn item5 = new TextAndImageColumn();
			item5.DataPropertyName = "RoleFindStyle";
			item5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			item5.Name = "RoleFindStyle";
			item5.SortMode = DataGridViewColumnSortMode.NotSortable;
			item5.ReadOnly = true;
			dataGridViewFindAndReplace.Columns.Add(item5);
			dataGridViewFindAndReplace.AutoGenerateColumns = false;
            TextAndImageColumn item6 = new TextAndImageColumn();
			item6.DataPropertyName = "RoleReplaceStyle";
			item6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			item6.Name = "RoleReplaceStyle";
			item6.SortMode = DataGridViewColumnSortMode.NotSortable;
			item6.ReadOnly = true;
			dataGridViewFindAndReplace.Columns.Add(item6);
			// Five fixed widths are given for 96 DPI and scaled through MulDiv with CurrentPPI.
			item.Width = PrimaryScreen.MulDiv(45, CurrentPPI, GDefaultPixelsPerInch);
			item4.Width = PrimaryScreen.MulDiv(65, CurrentPPI, GDefaultPixelsPerInch);
			item5.Width = PrimaryScreen.MulDiv(80, CurrentPPI, GDefaultPixelsPerInch);
			item6.Width = PrimaryScreen.MulDiv(95, CurrentPPI, GDefaultPixelsPerInch);
			item2.Width = PrimaryScreen.MulDiv(75, CurrentPPI, GDefaultPixelsPerInch);
			// The width left over, less a scaled 3 pixels, is split three ways among find,
			// replacement and locations. Example, with the fixed widths unchanged at 96 DPI and a
			// 700-pixel grid: 700 − 45 − 65 − 80 − 95 − 75 − 3 = 337, so each gets 112.
			int num = (dataGridViewFindAndReplace.Width - item.Width - item4.Width - item5.Width - item6.Width - item2.Width - PrimaryScreen.MulDiv(3, CurrentPPI, GDefaultPixelsPerInch)) / 3;
			ite.Width = num;
			textAndImageColumn.Width = num;
			item3.Width = num;
			// The hint label sits at the right edge of the number column's header, centred
			// vertically with a 3-pixel offset.
			lblHint.Left = item.Width - lblHint.Width;
			lblHint.Top = (dataGridViewFindAndReplace.ColumnHeadersHeight - lblHint.Height) / 2 + 3;
		}

		/// <summary>
		/// Lists Word's open documents: a saved one under its folder node, and one never saved as a
		/// top-level node. The walkers send parentless nodes to NewAndNoSaveDocOfFind.
		/// </summary>
		private void AddCurOpenDoc()
		{
			try
			{
				tvFiles.BeginUpdate();
				int imageIndex;
				foreach (Microsoft.Office.Interop.Word.Document document in WYGlobal.KutoolsApplication.Documents)
				{
					TreeNode treeNode = null;
					new ArrayList();
					// Path is empty for a document that was never saved.
					if (document.Path.Trim() != "")
					{
						treeNode = FolderNode(Path.GetDirectoryName(document.FullName));
						string fileName = Path.GetFileName(document.Name);
						TreeNode treeNode2 = treeNode.Nodes.Add(fileName);
						imageIndex = GWordIcon;
						if (document.Name.EndsWith(".txt"))
						{
							imageIndex = GTxtIcon;
						}
						else if (document.Name.EndsWith(".htm") || document.Name.EndsWith(".html"))
						{
							imageIndex = GHtmlIcon;
						}
						treeNode2.ImageIndex = imageIndex;
						treeNode2.SelectedImageIndex = imageIndex;
						treeNode2.Checked = true;
						treeNode2.Tag = "1";
						treeNode.Checked = true;
					}
					else
					{
						string name = document.Name;
						treeNode = new TreeNode(name);
						tvFiles.Nodes.Add(treeNode);
						imageIndex = GWordIcon;
						if (document.Name.EndsWith(".txt"))
						{
							imageIndex = GTxtIcon;
						}
						else if (document.Name.EndsWith(".htm") || document.Name.EndsWith(".html"))
						{
							imageIndex = GHtmlIcon;
						}
						treeNode.ImageIndex = imageIndex;
						treeNode.SelectedImageIndex = imageIndex;
						treeNode.ToolTipText = name;
						treeNode.Tag = "1";
						treeNode.Checked = true;
					}
					if (treeNode != null)
					{
						treeNode.Expand();
					}
				}
			}
			catch
			{
			}
			// EndUpdate runs after the catch, so the tree repaints even when listing stopped
			// early.
			tvFiles.EndUpdate();
		}

		/// <summary>
		/// Loads FindReplaceScheme.xml from the app data folder, or, when the file does not exist,
		/// starts an empty FindReplaceScheme root. Nothing is written here; later saves create the
		/// file.
		/// </summary>
		private void CreateXMLFile()
		{
			GXMLFilePath = WYGlobal.g_KutoolsWordAppDataPath + "\\FindReplaceScheme.xml";
			GSchemeDoc = new XmlDocument();
			if (System.IO.File.Exists(GXMLFilePath))
			{
				GSchemeDoc.Load(GXMLFilePath);
			}
			if (GSchemeDoc.DocumentElement == null)
			{
				GSchemeElement = GSchemeDoc.CreateElement("FindReplaceScheme");
				GSchemeElement.SetAttribute("version", "10.0.0");
				GSchemeDoc.AppendChild(GSchemeElement);
			}
			else
			{
				GSchemeElement = GSchemeDoc.DocumentElement;
			}
		}

		/// <summary>
		/// Writes the grid as a new Scheme element and a ticked menu item, both at the top, and
		/// makes it the open scheme. Each row becomes a condition with find, replace ("" for none),
		/// the type and location captions, the highlight index, and findformat and replaceformat
		/// children.
		/// </summary>
		private void SaveScheme(string Name)
		{
			XmlElement xmlElement = GSchemeDoc.CreateElement("Scheme");
			// PrependChild puts the newest scheme first, matching the menu item inserted at
			// position 0.
			GSchemeElement.PrependChild(xmlElement);
			Guid guid = Guid.NewGuid();
			string value = guid.ToString();
			xmlElement.SetAttribute("id", value);
			xmlElement.SetAttribute("name", Name);
			foreach (DataGridViewRow row in dataGridViewFindAndReplace.Rows)
			{
				XmlElement xmlElement2 = GSchemeDoc.CreateElement("condition");
				xmlElement.AppendChild(xmlElement2);
				xmlElement2.SetAttribute("tag", row.Cells[0].Value.ToString());
				xmlElement2.SetAttribute("find", row.Cells[1].Value.ToString());
				if (row.Cells[2].Value != null)
				{
					xmlElement2.SetAttribute("replace", row.Cells[2].Value.ToString());
				}
				else
				{
					xmlElement2.SetAttribute("replace", "");
				}
				xmlElement2.SetAttribute("type", row.Cells[3].Value.ToString());
				xmlElement2.SetAttribute("location", row.Cells[4].Value.ToString());
				TextAndImageCell textAndImageCell = (TextAndImageCell)dataGridViewFindAndReplace.Rows[row.Index].Cells[5];
				xmlElement2.SetAttribute("highlight", textAndImageCell.Tag.ToString());
				XmlElement xmlElement3 = GSchemeDoc.CreateElement("findformat");
				xmlElement2.AppendChild(xmlElement3);
				// A format is written only when its cell shows a value; the eight slots go to
				// prefixed attributes that FormatFromScheme reads back in the same order.
				if (row.Cells[6].Value != null)
				{
					xmlElement3.SetAttribute("findvalue", row.Cells[6].Value.ToString());
					xmlElement3.SetAttribute("findtag", row.Cells[6].Tag.ToString());
					if (GFindFormatArrList.Count > 0)
					{
						object[] findFormat = (object[])GFindFormatArrList[row.Index];
						xmlElement3.SetAttribute("findfontname", findFormat[0].ToString());
						xmlElement3.SetAttribute("findfontstyle", findFormat[1].ToString());
						xmlElement3.SetAttribute("findfontsize", findFormat[2].ToString());
						xmlElement3.SetAttribute("findfontunderline", findFormat[3].ToString());
						xmlElement3.SetAttribute("findfontunderlinecolor", findFormat[4].ToString());
						xmlElement3.SetAttribute("findfontcolor", findFormat[5].ToString());
						xmlElement3.SetAttribute("findfontstrikethrough", findFormat[6].ToString());
						xmlElement3.SetAttribute("findfontdoublestrikethrough", findFormat[7].ToString());
					}
				}
				XmlElement xmlElement4 = GSchemeDoc.CreateElement("replaceformat");
				xmlElement2.AppendChild(xmlElement4);
				if (row.Cells[7].Value != null)
				{
					xmlElement4.SetAttribute("replacevalue", row.Cells[7].Value.ToString());
					xmlElement4.SetAttribute("replacetag", row.Cells[7].Tag.ToString());
					if (GReplaceFormatList.Count > 0)
					{
						object[] replaceFormat = (object[])GReplaceFormatList[row.Index];
						xmlElement4.SetAttribute("replacefontname", replaceFormat[0].ToString());
						xmlElement4.SetAttribute("replacefontstyle", replaceFormat[1].ToString());
						xmlElement4.SetAttribute("replacefontsize", replaceFormat[2].ToString());
						xmlElement4.SetAttribute("replacefontunderline", replaceFormat[3].ToString());
						xmlElement4.SetAttribute("replacefontunderlinecolor", replaceFormat[4].ToString());
						xmlElement4.SetAttribute("replacefontcolor", replaceFormat[5].ToString());
						xmlElement4.SetAttribute("replacefontstrikethrough", replaceFormat[6].ToString());
						xmlElement4.SetAttribute("replacefontdoublestrikethrough", replaceFormat[7].ToString());
					}
				}
			}
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
			tsbOpenScenario.DropDownItems.Insert(0, toolStripMenuItem);
			toolStripMenuItem.Text = Name;
			// Tag is the item count after insertion; Names are renumbered so tsmiScheme0 is always
			// the first item.
			toolStripMenuItem.Tag = tsbOpenScenario.DropDownItems.Count;
			foreach (ToolStripMenuItem dropDownItem in tsbOpenScenario.DropDownItems)
			{
				dropDownItem.Name = "tsmiScheme" + tsbOpenScenario.DropDownItems.IndexOf(dropDownItem);
			}
			foreach (ToolStripMenuItem dropDownItem2 in tsbOpenScenario.DropDownItems)
			{
				dropDownItem2.Checked = false;
			}
			toolStripMenuItem.Checked = true;
			toolStripMenuItem.Click += tsbOpenScenario_Click;
			GOpenScenario = xmlElement;
			// The file is saved and reloaded into the same XmlDocument, so GSchemeElement is reset
			// to the new root; GOpenScenario keeps the element built here and is used by its name.
			GSchemeDoc.Save(GXMLFilePath);
			GSchemeDoc.Load(GXMLFilePath);
			GSchemeElement = GSchemeDoc.DocumentElement;
		}

		/// <summary>
		/// Adds one menu item per scheme in file order, named tsmiScheme0, 1 and so on, tagged with
		/// its position, each opening its scheme on click. It appends, so callers clear the menu
		/// first when rebuilding.
		/// </summary>
		private void LoadingExistSchemes()
		{
			foreach (XmlNode childNode in GSchemeElement.ChildNodes)
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Name = "tsmiScheme" + tsbOpenScenario.DropDownItems.Count;
				toolStripMenuItem.Text = childNode.Attributes.GetNamedItem("name").Value;
				GScenarioNameList.Add(toolStripMenuItem.Text);
				toolStripMenuItem.Tag = tsbOpenScenario.DropDownItems.Count;
				toolStripMenuItem.Click += tsbOpenScenario_Click;
				tsbOpenScenario.DropDownItems.Add(toolStripMenuItem);
			}
		}

		/// <summary>
		/// Message 20 is dropped without reaching the base form; every other message is handled
		/// normally.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg != 20)
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Appends a rule with its number, the default type caption, the main-document location and
		/// highlight 0, plus default entries in all four parallel lists, and enables the rule
		/// actions. Word screen updating is off meanwhile and is restored in finally.
		/// </summary>
		private void btnAddRow_Click(object sender, EventArgs e)
		{
			try
			{
				dataGridViewFindAndReplace.EndEdit();
				WYGlobal.KutoolsApplication.ScreenUpdating = false;
				dataGridViewFindAndReplace.Rows.Add();
				foreach (DataGridViewRow row in dataGridViewFindAndReplace.Rows)
				{
					row.Selected = false;
				}
				// Only the new row stays selected.
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Selected = true;
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[0].Value = dataGridViewFindAndReplace.Rows.Count;
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[3].Value = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[4].Value = tsmiMainDocument.Text;
				TextAndImageCell textAndImageCell = (TextAndImageCell)dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[5];
				textAndImageCell.Tag = 0;
				textAndImageCell.Label = (Image)GColorList[0];
				GTypeArrList.Add(GetFindTypeArr());
				GLocationArrList.Add(GetFindLocationArr());
				GFindFormatArrList.Add(GetFindFormatArr());
				GReplaceFormatList.Add(GetFindFormatArr());
				btnDeleteRow.Enabled = true;
				btnSwapValues.Enabled = true;
				btnFind.Enabled = true;
				btnReplace.Enabled = true;
				tsbDeleteRow.Enabled = true;
				tsbSaveScenario.Enabled = true;
				tsbSaveAsScenario.Enabled = true;
				tsbCloseScenario.Enabled = true;
				// Special codes apply to Word searches only, so the button is enabled only for the
				// Word file type.
				if (cbbFileType.SelectedIndex == 0)
				{
					FindAndReplaceSpecial.Enabled = true;
				}
			}
			finally
			{
				WYGlobal.KutoolsApplication.ScreenRefresh();
				WYGlobal.KutoolsApplication.ScreenUpdating = true;
			}
		}

		private bool[] GetFindTypeArr()
		{
			bool[] findTypes = new bool[5];
			for (int i = 0; i < 5; i++)
			{
				findTypes[i] = false;
			}
			return findTypes;
		}

		/// <summary>
		/// Main document on, the six other locations off.
		/// </summary>
		private bool[] GetFindLocationArr()
		{
			bool[] locations = new bool[7];
			locations[0] = true;
			for (int i = 1; i < 7; i++)
			{
				locations[i] = false;
			}
			return locations;
		}

		/// <summary>
		/// Eight -1 slots, meaning no format; used for both find and replacement entries.
		/// </summary>
		private object[] GetFindFormatArr()
		{
			object[] formats = new object[8];
			for (int i = 0; i < 8; i++)
			{
				formats[i] = -1;
			}
			return formats;
		}

		/// <summary>
		/// After confirmation, deletes every selected row with its four list entries, renumbers the
		/// rest and selects a nearby row; deleting the last row disables the rule actions.
		/// </summary>
		private void btnDeleteRow_Click(object sender, EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_DeleteRows"), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
			{
				return;
			}
			// Example: if the last entry of SelectedRows is at index 3, index 2 is selected
			// afterwards. A value of -1, or one past the remaining rows, falls back to the first
			// row.
			int index = dataGridViewFindAndReplace.SelectedRows[dataGridViewFindAndReplace.SelectedRows.Count - 1].Index - 1;
			foreach (DataGridViewRow selectedRow in dataGridViewFindAndReplace.SelectedRows)
			{
				// ArrayList.Remove drops the first element equal to this array; arrays compare by
				// reference and each row has its own, so the row's entry is the one removed.
				bool[] value = (bool[])GTypeArrList[selectedRow.Index];
				GTypeArrList.Remove(value);
				bool[] value2 = (bool[])GLocationArrList[selectedRow.Index];
				GLocationArrList.Remove(value2);
				if (GFindFormatArrList.Count > 0)
				{
					object[] value3 = (object[])GFindFormatArrList[selectedRow.Index];
					GFindFormatArrList.Remove(value3);
				}
				if (GReplaceFormatList.Count > 0)
				{
					object[] value4 = (object[])GReplaceFormatList[selectedRow.Index];
					GReplaceFormatList.Remove(value4);
				}
				dataGridViewFindAndReplace.Rows.RemoveAt(selectedRow.Index);
			}
			if (GFlag == 1)
			{
				GEdited = true;
			}
			if (dataGridViewFindAndReplace.Rows.Count != 0)
			{
				foreach (DataGridViewRow row in dataGridViewFindAndReplace.Rows)
				{
					bool[] findTypes = (bool[])GTypeArrList[row.Index];
                    // Each pass sets tsmiMatchCase to the visited row's match-case flag, so after
                    // the loop it shows the last row's.
                    tsmiMatchCase.Checked = findTypes[0];
					row.Selected = false;
					row.Cells[0].Value = row.Index + 1;
				}
				if (index != -1 && dataGridViewFindAndReplace.Rows.Count > index)
				{
					dataGridViewFindAndReplace.Rows[index].Selected = true;
				}
				else
				{
					dataGridViewFindAndReplace.Rows[0].Selected = true;
				}
			}
			else
			{
				btnDeleteRow.Enabled = false;
				btnSwapValues.Enabled = false;
				btnFind.Enabled = false;
				btnReplace.Enabled = false;
				tsbDeleteRow.Enabled = false;
				FindAndReplaceSpecial.Enabled = false;
			}
			// Moving needs exactly one selected row and at least two rows.
			tsbMoveTop.Enabled = (dataGridViewFindAndReplace.Rows.Count > 1 && dataGridViewFindAndReplace.SelectedRows.Count == 1);
			tsbMoveBottom.Enabled = tsbMoveTop.Enabled;
			tsbMoveUp.Enabled = tsbMoveTop.Enabled;
			tsbMoveDown.Enabled = tsbMoveTop.Enabled;
		}

		/// <summary>
		/// Swaps find and replacement text on each selected row; types, locations and formats stay
		/// with the row. An empty replacement becomes an empty find, which stops any run until it
		/// is filled.
		/// </summary>
		private void btnSwapValues_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow selectedRow in dataGridViewFindAndReplace.SelectedRows)
			{
				object value = selectedRow.Cells[1].Value;
				selectedRow.Cells[1].Value = selectedRow.Cells[2].Value;
				selectedRow.Cells[2].Value = value;
			}
		}

		private void CheckBoxMenuLocation_ButtonClick(object sender, EventArgs e)
		{
			_ = (Button)sender;
		}

		private void CheckBoxMenuLocation_CheckBoxClick(object sender, EventArgs e)
		{
		}

		private void RadioButtonMenu_ButtonClick(object sender, EventArgs e)
		{
			_ = (RadioButton)sender;
		}

		private void FrmRadioButtonMenu_Deactivate(object sender, EventArgs e)
		{
		}

		private void CheckBoxList_ButtonClick(object sender, EventArgs e)
		{
		}

		private void CheckBoxList_CheckBoxClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs the replace pass for the chosen file type, then, when the report box is checked,
		/// builds a report in a hidden new document and saves it in the report folder. btnClose.Tag
		/// is cleared first and holds the report path only after a successful save, which
		/// FormClosed uses to offer the folder.
		/// </summary>
		private void btnReplace_Click(object sender, EventArgs e)
		{
			GTLVIndex = 0;
			btnClose.Tag = "";
            GReplaceOrFind = true;
			if (cbbFileType.SelectedIndex == 0)
			{
				ReplaceOfWordDocument();
			}
			else if (cbbFileType.SelectedIndex == 1)
			{
				ReplaceOfTxtOrHtml();
			}
			// The report is built from treeListView1, so it reflects the run just finished.
			if (chkExportReport.Checked)
			{
				Microsoft.Office.Interop.Word.Documents documents = WYGlobal.KutoolsApplication.Documents;
				Microsoft.Office.Interop.Word.Document document;
				object template = System.Type.Missing;
				object newTemplate = System.Type.Missing;
				object documentType = System.Type.Missing;
				// The report document is added with visible = false, so it is built out of view.
				object visible = false;
				document = documents.Add(ref template, ref newTemplate, ref documentType, ref visible);
				Microsoft.Office.Interop.Word.Table table;
				object autoFitBehavior;
				object defaultTableBehavior;
				object fileName;
				object saveChanges;
				try
				{
					Microsoft.Office.Interop.Word.Tables tables = document.Tables;
					Microsoft.Office.Interop.Word.Range content = document.Content;
					// The table has ItemsCount + 1 rows, the extra one for the headings.
					int treeListViewItemsCount = treeListView1.ItemsCount + 1;
					defaultTableBehavior = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
					autoFitBehavior = Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitFixed;
					table = tables.Add(content, treeListViewItemsCount, 2, ref defaultTableBehavior, ref autoFitBehavior);
					// Column 2 is centred and its cells centred vertically through the selection,
					// then row 1 is set bold as the heading.
					table.Columns[2].Select();
					document.Application.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
					document.Application.Selection.Cells.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
					table.Rows[1].Select();
					document.Application.Selection.Font.Bold = 1;
					ExportReport(table, treeListView1.Items);
					// The name is "Report " plus the current time as yyyy-MM-dd HHmmss; runs
					// within the same second reach an existing name, which GetFileName numbers.
					fileName = GetFileName(WYGlobal.g_KutoolsWordFindAndReplacePath + "\\Report " + $"{DateTime.Now:yyyy-MM-dd HHmmss}" + ".docx", 0);
					document.SaveAs(ref fileName);
					btnClose.Tag = document.FullName;
					// btnClose.Tag takes the path Word reports after SaveAs, before the document
					// is closed.
					saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdSaveChanges;
					((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges);
				}
				catch
				{
					// Any failure while building or saving the report closes only the hidden
					// report document, unsaved.
					saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
					((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges);
				}
			}
		}

		/// <summary>
		/// Same flow as btnReplace_Click with the find pass; here the report document is activated
		/// before its table is built.
		/// </summary>
		private void btnFind_Click(object sender, EventArgs e)
		{
			GTLVIndex = 0;
			btnClose.Tag = "";
            GReplaceOrFind = false;
			if (cbbFileType.SelectedIndex == 0)
			{
				FindOfWordDocument();
			}
			else if (cbbFileType.SelectedIndex == 1)
			{
				FindOfTxtOrHtml();
			}
			if (chkExportReport.Checked)
			{
				Microsoft.Office.Interop.Word.Documents documents = WYGlobal.KutoolsApplication.Documents;
				Microsoft.Office.Interop.Word.Document document;
				object template = System.Type.Missing;
				object newTemplate = System.Type.Missing;
				object documentType = System.Type.Missing;
				object visible = false;
				document = documents.Add(ref template, ref newTemplate, ref documentType, ref visible);
				Microsoft.Office.Interop.Word.Table table;
				object autoFitBehavior;
				object defaultTableBehavior;
				object fileName;
				object saveChanges;
				try
				{
					// Activating makes the hidden report the document the Selection calls below
					// act on.
					document.Activate();
					Microsoft.Office.Interop.Word.Tables tables = document.Tables;
					Microsoft.Office.Interop.Word.Range content = document.Content;
					int treeListViewItemsCount = treeListView1.ItemsCount + 1;
					defaultTableBehavior = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
					autoFitBehavior = Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitFixed;
					table = tables.Add(content, treeListViewItemsCount, 2, ref defaultTableBehavior, ref autoFitBehavior);
					table.Columns[2].Select();
					document.Application.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
					document.Application.Selection.Cells.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
					table.Rows[1].Select();
					document.Application.Selection.Font.Bold = 1;
					ExportReport(table, treeListView1.Items);
					fileName = GetFileName(WYGlobal.g_KutoolsWordFindAndReplacePath + "\\Report " + $"{DateTime.Now:yyyy-MM-dd HHmmss}" + ".docx", 0);
					document.SaveAs(ref fileName);
					btnClose.Tag = document.FullName;
					saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdSaveChanges;
					((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges);
				}
				catch
				{
					saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
					((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges);
				}
			}
		}

		/// <summary>
		/// Returns FilePath when no file has that name; otherwise appends " (n)" and tries again
		/// recursively.
		/// </summary>
		private string GetFileName(string FilePath, int Count)
		{
			string text = FilePath;
			if (System.IO.File.Exists(FilePath))
			{
				string text2 = Path.GetFileNameWithoutExtension(FilePath);
				if (text2.EndsWith(")"))
				{
					// Example: if "Report A.docx" exists, "Report A (1).docx" is tried; if that
					// exists too, its name ends in ")", so everything from the space before the
					// last "(" is cut, leaving "Report A", and "Report A (2).docx" is tried.
					text2 = text2.Substring(0, text2.LastIndexOf('(') - 1).Trim();
				}
				Count++;
				text = Path.GetDirectoryName(FilePath) + "\\" + text2 + " (" + Count + ")" + Path.GetExtension(FilePath);
				return GetFileName(text, Count);
			}
			return text;
		}

		/// <summary>
		/// Writes the headings from the first two column titles, then each file item at row Index +
		/// 2 with its path as a hyperlink and its total, followed by its rule items through
		/// ExportReport2. An item that throws is skipped.
		/// </summary>
		private void ExportReport(Microsoft.Office.Interop.Word.Table Tab, TreeListViewItemCollection TLVItems)
		{
			Tab.Cell(1, 1).Range.Text = ((ListView)treeListView1).Columns[0].Text;
			Tab.Cell(1, 2).Range.Text = ((ListView)treeListView1).Columns[1].Text;
			foreach (TreeListViewItem tLVItem in TLVItems)
			{
				try
				{
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.Text = tLVItem.Text;
					Microsoft.Office.Interop.Word.Hyperlinks hyperlinks = Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.Hyperlinks;
					Microsoft.Office.Interop.Word.Range anchor = Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range;
					object Text = tLVItem.Text.Trim();
					object SubAddress = "";
					object Missing = System.Type.Missing;
					object Missing2 = System.Type.Missing;
					object Missing3 = System.Type.Missing;
					// The trimmed path is the link address, so each report row links to its file.
					hyperlinks.Add(anchor, ref Text, ref SubAddress, ref Missing, ref Missing2, ref Missing3);
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 2).Range.Text = ((ListViewItem)tLVItem).SubItems[1].Text;
					ExportReport2(Tab, tLVItem.Items);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Writes each rule item at row Index + 2, right-aligned and centred vertically, with its
		/// count in column 2; an item that throws is skipped.
		/// </summary>
		private void ExportReport2(Microsoft.Office.Interop.Word.Table Tab, TreeListViewItemCollection TLVItems)
		{
			foreach (TreeListViewItem tLVItem in TLVItems)
			{
				try
				{
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.Text = tLVItem.Text;
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 2).Range.Text = ((ListViewItem)tLVItem).SubItems[1].Text;
				}
				catch
				{
				}
			}
		}
	

    /// <summary>
    /// Runs the rule on the main text from the first page, through FindRange or ReplaceRange by
    /// GReplaceOrFind, and stores the hits in slot 0.
    /// </summary>
    private int FindLocationOfMainDocument(Document Doc, int i)
    {
      Selection Sel = Doc.Application.Selection;
      Selection selection = Sel;
      object Unit = WdGoToItem.wdGoToPage;
      object Direction = WdGoToDirection.wdGoToFirst;
      object Missing = Type.Missing;
      object Name = Type.Missing;
      // Moves the selection to the first page, where the search starts.
      selection.GoTo(ref Unit, ref Direction, ref Missing, ref Name);
      int count = !this.GReplaceOrFind ? this.FindRange(Sel, i) : this.ReplaceRange(Sel, i);
      this.GCountArr[0] = count;
      return count;
    }

    /// <summary>
    /// Selects each header of each section and, when it has text, searches or replaces the rule
    /// there; headers with only whitespace are skipped. Writes slot 1.
    /// </summary>
    private int FindLocationOfHeader(Document Doc, int i)
    {
      int count = 0;
      foreach (Section section in Doc.Sections)
      {
        foreach (HeaderFooter header in section.Headers)
        {
          header.Range.Select();
          Selection selection = Doc.Application.Selection;
          if (!(selection.Text.Trim() == ""))
          {
            if (!this.GReplaceOrFind)
            {
              // The trailing space gives the search range a character beyond any hit at the very
              // end of the header. It is deleted again after the search.
              selection.InsertAfter(" ");
              Range padding = selection.Range;
              padding.SetRange(padding.End - 1, padding.End);
              count += this.FindRangeInOthers(selection, i);
              padding.Delete();
            }
            else
              count += this.ReplaceRangeOfHeaderFooter(selection, i);
          }
        }
      }
      // Selecting a header opens its pane, so the pane is closed and print layout restored: on the
      // active pane when the window is not split, on the window view otherwise.
      WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.Close();
      if (WYGlobal.KutoolsApplication.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
        WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
      else
        WYGlobal.KutoolsApplication.ActiveWindow.View.Type = WdViewType.wdPrintView;
      this.GCountArr[1] = count;
      return count;
    }

    /// <summary>
    /// Same pass as FindLocationOfHeader over footers, writing slot 2; here the trailing space is
    /// added and removed for replacing as well as for finding.
    /// </summary>
    private int FindLocationOfFooter(Document Doc, int i)
    {
      int count = 0;
      foreach (Section section in Doc.Sections)
      {
        foreach (HeaderFooter footer in section.Footers)
        {
          footer.Range.Select();
          Selection selection = Doc.Application.Selection;
          if (!(selection.Text.Trim() == ""))
          {
            selection.InsertAfter(" ");
            Range padding = selection.Range;
            padding.SetRange(padding.End - 1, padding.End);
            if (!this.GReplaceOrFind)
              count += this.FindRangeInOthers(selection, i);
            else
              count += this.ReplaceRangeOfHeaderFooter(selection, i);
            padding.Delete();
          }
        }
      }
      WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.Close();
      if (WYGlobal.KutoolsApplication.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
        WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
      else
        WYGlobal.KutoolsApplication.ActiveWindow.View.Type = WdViewType.wdPrintView;
      this.GCountArr[2] = count;
      return count;
    }

    /// <summary>
    /// Searches each bookmark's range when finding and writes the total to slot 3; when replacing
    /// nothing runs and the count is 0.
    /// </summary>
    private int FindLocationOfBookmarks(Document Doc, int i)
    {
      int count = 0;
      foreach (Bookmark bookmark in Doc.Bookmarks)
      {
        bookmark.Range.Select();
        Selection selection = Doc.Application.Selection;
        if (!this.GReplaceOrFind)
          count += this.FindRangeInOthers(selection, i);
      }
      this.GCountArr[3] = count;
      return count;
    }

    /// <summary>
    /// Searches or replaces the rule in each footnote and writes slot 3; with no footnotes it
    /// returns 0 without touching the slot.
    /// </summary>
    private int FindReplaceLocationOfFootnotes(Document Doc, int i)
    {
      int count = 0;
      if (Doc.Footnotes.Count == 0)
        return 0;
      foreach (Footnote footnote in Doc.Footnotes)
      {
        footnote.Range.Select();
        Selection selection = Doc.Application.Selection;
        if (!this.GReplaceOrFind)
        {
          // Widened by one character so a hit at the very end of the note ends before the area's
          // last character, where FindRangeInOthers stops.
          selection.SetRange(selection.Start, selection.End + 1);
          count += this.FindRangeInOthers(selection, i);
        }
        else
          count += this.ReplaceRangeOfOthers(selection, i);
      }
      this.GCountArr[3] = count;
      return count;
    }

    /// <summary>
    /// Same as the footnote pass for endnotes, writing slot 4; here the selection is widened by one
    /// character for replacing too.
    /// </summary>
    private int FindReplaceLocationOfEndnotes(Document Doc, int i)
    {
      int count = 0;
      if (Doc.Endnotes.Count == 0)
        return 0;
      foreach (Endnote endnote in Doc.Endnotes)
      {
        endnote.Range.Select();
        Selection selection = Doc.Application.Selection;
        selection.SetRange(selection.Start, selection.End + 1);
        if (!this.GReplaceOrFind)
          count += this.FindRangeInOthers(selection, i);
        else
          count += this.ReplaceRangeOfOthers(selection, i);
      }
      this.GCountArr[4] = count;
      return count;
    }

    /// <summary>
    /// Same as the footnote pass for comments, writing slot 5; afterwards the comment pane is
    /// closed and print layout restored like the header pass does.
    /// </summary>
    private int FindReplaceLocationOfComments(Document Doc, int i)
    {
      int count = 0;
      if (Doc.Comments.Count == 0)
        return 0;
      foreach (Comment comment in Doc.Comments)
      {
        comment.Range.Select();
        Selection selection = Doc.Application.Selection;
        if (!this.GReplaceOrFind)
        {
          selection.SetRange(selection.Start, selection.End + 1);
          count += this.FindRangeInOthers(selection, i);
        }
        else
          count += this.ReplaceRangeOfOthers(selection, i);
      }
      WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.Close();
      if (WYGlobal.KutoolsApplication.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
        WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
      else
        WYGlobal.KutoolsApplication.ActiveWindow.View.Type = WdViewType.wdPrintView;
      this.GCountArr[5] = count;
      return count;
    }

    /// <summary>
    /// Searches or replaces in each shape's text frame and writes slot 6.
    /// </summary>
    private int FindReplaceLocationOfTextBox(Document Doc, int i)
    {
      int count = 0;
      bool flag = false;
      try
      {
        // When control 222 on the "Control Toolbox" bar is disabled, XML markup display is set and
        // forms design toggled first; flag records this so finally undoes both.
        if (!Doc.Application.CommandBars["Control Toolbox"].FindControl(Type.Missing, 222, Type.Missing, Type.Missing, Type.Missing).Enabled)
        {
          Doc.ActiveWindow.View.ShowXMLMarkup = -1;
          Doc.ToggleFormsDesign();
          flag = true;
        }
        // Each shape's text is padded with a trailing space before it is searched, and the space
        // is deleted again afterwards. A shape without a text frame throws and is skipped.
        foreach (Shape shape in Doc.Shapes)
        {
          try
          {
            shape.TextFrame.TextRange.Select();
          }
          catch
          {
            continue;
          }
          Selection selection = Doc.Application.Selection;
          selection.InsertAfter(" ");
          Range padding = selection.Range;
          padding.SetRange(padding.End - 1, padding.End);
          if (!this.GReplaceOrFind)
            count += this.FindRangeOfTextBox(selection, i);
          else
            count += this.ReplaceRangeOfOthers(selection, i);
          padding.Delete();
        }
      }
      catch
      {
      }
      finally
      {
        // The count slot is written and the two settings are reversed even after a failure.
        this.GCountArr[6] = count;
        if (flag)
        {
          Doc.ActiveWindow.View.ShowXMLMarkup = 0;
          Doc.ToggleFormsDesign();
        }
      }
      return count;
    }

    /// <summary>
    /// True when every character, upper-cased, lies in A to Z (codes 65 to 90): "Colour" gives
    /// true, "colour 2" or "café" false, and "" true. The find helpers use it to skip sounds-like
    /// and all-word-forms rules whose text is anything else, returning 0 hits.
    /// </summary>
    private bool IsEnglish(string Str)
    {
      bool flag = true;
      string upper = Str.ToUpper();
      for (int index = 0; index < upper.Length; ++index)
      {
        int code = (int) upper[index];
        if (code < 65 || code > 90)
        {
          flag = false;
          break;
        }
      }
      return flag;
    }

    /// <summary>
    /// Counts and highlights the rule's hits in a text box's text, searched through a Range copied
    /// from the selection.
    /// </summary>
    private int FindRangeOfTextBox(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      int count = 0;
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      object[] gFindFormatArrList = this.GFindFormatArrList.Count <= 0 ? new object[8] : (object[]) this.GFindFormatArrList[i];
      range.Find.ClearFormatting();
      // Sounds like (slot 3) or all word forms (slot 4) with text other than plain letters returns
      // 0 without searching.
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return count;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return count;
      try
      {
        // With wildcards on, one plain search runs first; formatting is then cleared before the
        // counted loop.
        if (gTypeArrList[2])
          range.Find.Execute(cell.Value.ToString(), false, false, false, false, false, Type.Missing, WdFindWrap.wdFindStop, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        range.Find.ClearFormatting();
        // end is the range end before searching; after each hit the range runs from the hit's end
        // to this end.
        int end = range.End;
        range.Application.Selection.MoveLeft(WdUnits.wdCharacter, 1, Type.Missing);
        bool useFormat = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormatOfOthers(range, i);
          useFormat = true;
        }
        // The Find.Execute arguments are text, match case, whole word, wildcards, sounds like, all
        // word forms, forward, wrap, then format. `gTypeArrList` supplies the five match options
        // in that order, and `useFormat` turns format matching on only when a find format was set.
        while (range.Find.Execute(cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], Type.Missing, WdFindWrap.wdFindStop, useFormat, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          int hitEnd = range.End;
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          range.SetRange(range.End, end);
          ++count;
          // `hitEnd` holds the hit's end before SetRange. The loop stops when the resized range ends
          // one character short of it.
          if (range.End == hitEnd - 1)
            break;
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return count;
    }

    /// <summary>
    /// Searches a header, footer, note, comment or bookmark range, highlighting and counting each
    /// hit, until a hit ends on the area's last character, Find fails, or the area is used up.
    /// </summary>
    private int FindRangeInOthers(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      int count = 0;
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      object[] gFindFormatArrList = this.GFindFormatArrList.Count <= 0 ? new object[8] : (object[]) this.GFindFormatArrList[i];
      range.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return count;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return count;
      try
      {
        if (gTypeArrList[2])
          range.Find.Execute(cell.Value.ToString(), false, false, false, false, false, Type.Missing, WdFindWrap.wdFindStop, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        range.Find.ClearFormatting();
        int start = range.Start;
        // `areaEnd` is one past the area's end, so the loop stops when a hit ends on the area's last
        // character. That character is the trailing space or extra character the callers add.
        int areaEnd = range.End + 1;
        range.Application.Selection.MoveLeft(WdUnits.wdCharacter, 1, Type.Missing);
        bool useFormat = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormatOfOthers(range, i);
          useFormat = true;
        }
        // When the whole range is the find text, it is collapsed to its start before searching.
        if (range.Text == cell.Value.ToString())
          range.SetRange(start, start);
        while (range.Find.Execute(cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], Type.Missing, WdFindWrap.wdFindStop, useFormat, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          ++count;
          if (areaEnd - 1 == range.End)
            break;
          // After a hit before the area end, the search continues from the hit to areaEnd; a hit
          // past it collapses the range at the hit's end.
          if (areaEnd > range.End)
            range.SetRange(range.End, areaEnd);
          else
            range.SetRange(range.End, range.End);
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return count;
    }

    /// <summary>
    /// Finds in the main text by moving Word's selection from the start of the story. Each hit is
    /// highlighted, the selection stepped one character right, and the loop ends when Find fails or
    /// the selection reaches the last character of the content.
    /// </summary>
    private int FindRange(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Selection selection = Sel;
      int count = 0;
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      object[] gFindFormatArrList = this.GFindFormatArrList.Count <= 0 ? new object[8] : (object[]) this.GFindFormatArrList[i];
      // The selection goes to the start of the story, so the search always covers the whole main
      // text.
      selection.HomeKey(WdUnits.wdStory, Type.Missing);
      selection.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return count;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return count;
      try
      {
        if (gTypeArrList[2])
          selection.Find.Execute(cell.Value.ToString(), false, false, false, false, false, Type.Missing, WdFindWrap.wdFindStop, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        selection.HomeKey(WdUnits.wdStory, Type.Missing);
        selection.Find.ClearFormatting();
        bool useFormat = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormat(selection, i);
          useFormat = true;
        }
        while (selection.Find.Execute(cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], Type.Missing, WdFindWrap.wdFindStop, useFormat, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          selection.Range.HighlightColorIndex = wdColorIndex;
          selection.MoveRight(WdUnits.wdCharacter, 1, Type.Missing);
          selection = selection.Application.Selection;
          ++count;
          // Content.End − 1 is the position before the document's final character, so a hit ending
          // there ends the loop.
          if (selection.End == selection.Application.ActiveDocument.Content.End - 1)
            break;
        }
        selection.Application.ScreenRefresh();
      }
      catch
      {
      }
      return count;
    }

    /// <summary>
    /// Replaces in the main text one hit at a time through the selection, highlighting each
    /// replaced text and stepping one character right, until Find fails or the selection reaches
    /// the content's last character.
    /// </summary>
    private int ReplaceRange(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      System.Windows.Forms.DataGridViewCell replaceCell = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Selection selection = Sel;
      this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
      int count = 0;
      string replaceText = replaceCell.Value != null ? replaceCell.Value.ToString() : "";
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      selection.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return count;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return count;
      try
      {
        selection.Find.ClearFormatting();
        selection.Find.Replacement.ClearFormatting();
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
          this.FindFormat(selection, i);
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
          this.ReplacementFormat(selection, i);
        // Forward is true and Wrap false; the Format argument receives wdFindContinue, whose value
        // 1 reads as true, so any find or replacement format set above applies.
        while (selection.Find.Execute(cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], true, false, WdFindWrap.wdFindContinue, replaceText, WdReplace.wdReplaceOne, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          selection.Range.HighlightColorIndex = wdColorIndex;
          selection.MoveRight(WdUnits.wdCharacter, 1);
          ++count;
          if (WYGlobal.KutoolsApplication.ActiveDocument.Content.End - 1 == selection.End)
            break;
        }
        selection.Application.ScreenRefresh();
      }
      catch
      {
      }
      return count;
    }

    /// <summary>
    /// Replaces one hit at a time inside a note, comment or text box range and counts each. When
    /// the range text equals the find text ignoring case, a space is added after it first.
    /// </summary>
    private int ReplaceRangeOfOthers(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      System.Windows.Forms.DataGridViewCell replaceCell = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
      int count = 0;
      string replaceText = replaceCell.Value != null ? replaceCell.Value.ToString() : "";
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      range.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return count;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return count;
      try
      {
        // Example: a footnote reading "Note" with find text "note" gets a space appended before
        // searching.
        if (range.Text.ToLower() == cell.Value.ToString().ToLower())
          range.InsertAfter(" ");
        range.Find.ClearFormatting();
        // end holds the area end. Each hit narrows the range from the hit's end to end, and the
        // loop stops when the range is empty or Find fails. Example: area 100..160 and a hit
        // ending at 130 leave 130..160.
        int end = range.End;
        range.Application.Selection.MoveLeft(WdUnits.wdCharacter, 1, Type.Missing);
        range.Find.Replacement.ClearFormatting();
        bool useFormat = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormatOfOthers(range, i);
          useFormat = true;
        }
        // A replacement format also sets useFormat, so Execute matches formats when either format
        // is set.
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
        {
          this.ReplacementFormatOfOthers(range, i);
          useFormat = true;
        }
        while (range.Find.Execute(cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], true, WdFindWrap.wdFindStop, useFormat, replaceText, WdReplace.wdReplaceOne, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          ++count;
          if (end > range.End)
            range.SetRange(range.End, end);
          else
            range.SetRange(range.End, range.End);
          if (range.Start == range.End)
            break;
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return count;
    }

    /// <summary>
    /// Same steps as ReplaceRangeOfOthers for header and footer ranges, counting each replaced hit
    /// and narrowing the range after it.
    /// </summary>
    private int ReplaceRangeOfHeaderFooter(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      System.Windows.Forms.DataGridViewCell replaceCell = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
      int count = 0;
      string replaceText = replaceCell.Value != null ? replaceCell.Value.ToString() : "";
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      range.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return count;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return count;
      try
      {
        if (range.Text.ToLower() == cell.Value.ToString().ToLower())
          range.InsertAfter(" ");
        range.Find.ClearFormatting();
        int end = range.End;
        range.Application.Selection.MoveLeft(WdUnits.wdCharacter, 1, Type.Missing);
        range.Find.Replacement.ClearFormatting();
        bool useFormat = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormatOfOthers(range, i);
          useFormat = true;
        }
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
        {
          this.ReplacementFormatOfOthers(range, i);
          useFormat = true;
        }
        while (range.Find.Execute(cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], true, WdFindWrap.wdFindStop, useFormat, replaceText, WdReplace.wdReplaceOne, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          if (end > range.End)
            range.SetRange(range.End, end);
          else
            range.SetRange(range.End, range.End);
          ++count;
          if (range.Start == range.End)
            break;
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return count;
    }
  

        /// <summary>
        /// Replaces hits one by one in a text box range, highlighting each. Find and replacement
        /// formats are applied to the range's Find when the row has them. The loop ends when Find
        /// fails or the narrowed range is empty.
        /// </summary>
        private int ReplaceRangeOfTextBox(Selection Sel, int i)
        {
            Range range = Sel.Range;
            this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
            int count = 0;
            DataGridViewCell dataGridViewCell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
            DataGridViewCell dataGridViewCell2 = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
            TextAndImageCell textAndImageCell = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
            string text;
            if (dataGridViewCell2.Value == null)
            {
                text = "";
            }
            else
            {
                text = dataGridViewCell2.Value.ToString();
            }
            bool[] findTypes = (bool[])this.GTypeArrList[i];
            range.Find.ClearFormatting();
            if (!this.IsEnglish(dataGridViewCell.Value.ToString()) && findTypes[3])
            {
                return count;
            }
            if (!this.IsEnglish(dataGridViewCell.Value.ToString()) && findTypes[4])
            {
                return count;
            }
            try
            {
                range.Find.ClearFormatting();
                int start = range.Start;
                int end = range.End;
                Sel = range.Application.Selection;
                // Collapses the live selection one character to the left before searching.
                Sel.MoveLeft(WdUnits.wdCharacter, 1, Missing.Value);
                range.Find.Replacement.ClearFormatting();
                if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
                {
                    this.FindFormatOfOthers(range, i);
                }
                if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
                {
                    this.ReplacementFormatOfOthers(range, i);
                }
                // Arguments after the flags are Forward = true, Wrap = false (stop at the end),
                // Format = 1 (true), then the replacement text.
                while (range.Find.Execute(dataGridViewCell.Value.ToString(), findTypes[0], findTypes[1], findTypes[2], findTypes[3], findTypes[4], true, false, WdFindWrap.wdFindContinue, text, WdReplace.wdReplaceOne, Missing.Value, Missing.Value, Missing.Value, Missing.Value))
                {
                    WdColorIndex highlightColorIndex = this.xHightColor[int.Parse(textAndImageCell.Tag.ToString())];
                    range.HighlightColorIndex = highlightColorIndex;
                    // The next range runs from the end of the replaced match to the original end.
                    // Example: end 500 and a match ending at 120 give 120..500.
                    range.SetRange(range.End, end);
                    count++;
                    if (range.Start >= range.End)
                        break;
                }
                range.Application.ScreenRefresh();
            }
            catch
            {
            }
            return count;
        }

        /// <summary>
        /// Copies the row's find format onto Sel.Find.Font slot by slot, skipping -1 slots; values
        /// may be ints or strings, since ToString makes both comparable. Style codes 4 and 5 set
        /// only "not italic" or "not bold".
        /// </summary>
        private void FindFormat(Selection Sel, int i)
        {
            if (this.GFindFormatArrList.Count == 0)
            {
                return;
            }
            object[] format = (object[])this.GFindFormatArrList[i];
            if (format[0].ToString() != "-1")
            {
                Sel.Find.Font.Name = format[0].ToString();
            }
            if (format[1].ToString() != "-1")
            {
                switch (int.Parse(format[1].ToString()))
                {
                    case 0:
                        Sel.Find.Font.Italic = 0;
                        Sel.Find.Font.Bold = 0;
                        break;
                    case 1:
                        Sel.Find.Font.Italic = -1;
                        break;
                    case 2:
                        Sel.Find.Font.Bold = -1;
                        break;
                    case 3:
                        Sel.Find.Font.Italic = -1;
                        Sel.Find.Font.Bold = -1;
                        break;
                    case 4:
                        Sel.Find.Font.Italic = 0;
                        break;
                    case 5:
                        Sel.Find.Font.Bold = 0;
                        break;
                }
            }
            if (format[2].ToString() != "-1")
            {
                // The size was stored with float ToString and is parsed back with float.Parse,
                // both in the current culture.
                Sel.Find.Font.Size = float.Parse(format[2].ToString());
            }
            if (format[3].ToString() != "-1")
            {
                Sel.Find.Font.Underline = this.xUnderlineArr[int.Parse(format[3].ToString())];
            }
            if (format[4].ToString() != "-1")
            {
                // Colours are "R;G;B" byte triples: "255;128;0" becomes 255 + 128 × 256 = 33023
                // through GetWordColorByRGB.
                string[] underlineRgb = format[4].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(underlineRgb[0]), byte.Parse(underlineRgb[1]), byte.Parse(underlineRgb[2]));
            }
            if (format[5].ToString() != "-1")
            {
                string[] colorRgb = format[5].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Font.Color = this.GetWordColorByRGB(byte.Parse(colorRgb[0]), byte.Parse(colorRgb[1]), byte.Parse(colorRgb[2]));
            }
            if (format[6].ToString() != "-1")
            {
                // Any value other than -1 sets strikethrough on; an off state is never requested.
                Sel.Find.Font.StrikeThrough = -1;
            }
            if (format[7].ToString() != "-1")
            {
                Sel.Find.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Same mapping as FindFormat, applied to a Range's Find instead of the Selection's.
        /// </summary>
        private void FindFormatOfOthers(Range Rng, int i)
        {
            if (this.GFindFormatArrList.Count == 0)
            {
                return;
            }
            object[] format = (object[])this.GFindFormatArrList[i];
            if (format[0].ToString() != "-1")
            {
                Rng.Find.Font.Name = format[0].ToString();
            }
            if (format[1].ToString() != "-1")
            {
                switch (int.Parse(format[1].ToString()))
                {
                    case 0:
                        Rng.Find.Font.Italic = 0;
                        Rng.Find.Font.Bold = 0;
                        break;
                    case 1:
                        Rng.Find.Font.Italic = -1;
                        break;
                    case 2:
                        Rng.Find.Font.Bold = -1;
                        break;
                    case 3:
                        Rng.Find.Font.Italic = -1;
                        Rng.Find.Font.Bold = -1;
                        break;
                    case 4:
                        Rng.Find.Font.Italic = 0;
                        break;
                    case 5:
                        Rng.Find.Font.Bold = 0;
                        break;
                }
            }
            if (format[2].ToString() != "-1")
            {
                Rng.Find.Font.Size = float.Parse(format[2].ToString());
            }
            if (format[3].ToString() != "-1")
            {
                Rng.Find.Font.Underline = this.xUnderlineArr[int.Parse(format[3].ToString())];
            }
            if (format[4].ToString() != "-1")
            {
                string[] underlineRgb = format[4].ToString().Split(new char[]
                {
                    ';'
                });
                Rng.Find.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(underlineRgb[0]), byte.Parse(underlineRgb[1]), byte.Parse(underlineRgb[2]));
            }
            if (format[5].ToString() != "-1")
            {
                string[] colorRgb = format[5].ToString().Split(new char[]
                {
                    ';'
                });
                Rng.Find.Font.Color = this.GetWordColorByRGB(byte.Parse(colorRgb[0]), byte.Parse(colorRgb[1]), byte.Parse(colorRgb[2]));
            }
            if (format[6].ToString() != "-1")
            {
                Rng.Find.Font.StrikeThrough = -1;
            }
            if (format[7].ToString() != "-1")
            {
                Rng.Find.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Same mapping as FindFormat, written to Find.Replacement.Font from the row's replacement
        /// format. Replacement formatting is cleared first, so settings of an earlier rule don't
        /// carry over.
        /// </summary>
        private void ReplacementFormat(Selection Sel, int i)
        {
            if (this.GReplaceFormatList.Count == 0)
            {
                return;
            }
            object[] format = (object[])this.GReplaceFormatList[i];
            Sel.Find.Replacement.ClearFormatting();
            if (format[0].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Name = format[0].ToString();
            }
            if (format[1].ToString() != "-1")
            {
                switch (int.Parse(format[1].ToString()))
                {
                    case 0:
                        Sel.Find.Replacement.Font.Italic = 0;
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                    case 1:
                        Sel.Find.Replacement.Font.Italic = -1;
                        break;
                    case 2:
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 3:
                        Sel.Find.Replacement.Font.Italic = -1;
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 4:
                        Sel.Find.Replacement.Font.Italic = 0;
                        break;
                    case 5:
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                }
            }
            if (format[2].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Size = float.Parse(format[2].ToString());
            }
            if (format[3].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Underline = this.xUnderlineArr[int.Parse(format[3].ToString())];
            }
            if (format[4].ToString() != "-1")
            {
                string[] underlineRgb = format[4].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(underlineRgb[0]), byte.Parse(underlineRgb[1]), byte.Parse(underlineRgb[2]));
            }
            if (format[5].ToString() != "-1")
            {
                string[] colorRgb = format[5].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.Color = this.GetWordColorByRGB(byte.Parse(colorRgb[0]), byte.Parse(colorRgb[1]), byte.Parse(colorRgb[2]));
            }
            if (format[6].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.StrikeThrough = -1;
            }
            if (format[7].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Same mapping as ReplacementFormat, applied to a Range's Find.Replacement.
        /// </summary>
        private void ReplacementFormatOfOthers(Range Sel, int i)
        {
            if (this.GReplaceFormatList.Count == 0)
            {
                return;
            }
            object[] format = (object[])this.GReplaceFormatList[i];
            Sel.Find.Replacement.ClearFormatting();
            if (format[0].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Name = format[0].ToString();
            }
            if (format[1].ToString() != "-1")
            {
                switch (int.Parse(format[1].ToString()))
                {
                    case 0:
                        Sel.Find.Replacement.Font.Italic = 0;
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                    case 1:
                        Sel.Find.Replacement.Font.Italic = -1;
                        break;
                    case 2:
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 3:
                        Sel.Find.Replacement.Font.Italic = -1;
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 4:
                        Sel.Find.Replacement.Font.Italic = 0;
                        break;
                    case 5:
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                }
            }
            if (format[2].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Size = float.Parse(format[2].ToString());
            }
            if (format[3].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Underline = this.xUnderlineArr[int.Parse(format[3].ToString())];
            }
            if (format[4].ToString() != "-1")
            {
                string[] underlineRgb = format[4].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(underlineRgb[0]), byte.Parse(underlineRgb[1]), byte.Parse(underlineRgb[2]));
            }
            if (format[5].ToString() != "-1")
            {
                string[] colorRgb = format[5].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.Color = this.GetWordColorByRGB(byte.Parse(colorRgb[0]), byte.Parse(colorRgb[1]), byte.Parse(colorRgb[2]));
            }
            if (format[6].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.StrikeThrough = -1;
            }
            if (format[7].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Finds and highlights the row's replacement text (column 2) from the start of the story,
        /// stepping one character right after each hit, and returns the count. It reads the
        /// replacement value without a null check, so the row must have a replacement. The loop
        /// ends only when Find fails.
        /// </summary>
        private int ReplaceFindRange(Selection Sel, int i)
        {
            Selection range = Sel;
            int result = 0;
            DataGridViewCell dataGridViewCell = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
            TextAndImageCell textAndImageCell = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
            bool[] findTypes = (bool[])this.GTypeArrList[i];
            Sel = range;
            Sel.HomeKey(WdUnits.wdStory, Missing.Value);
            range.Find.ClearFormatting();
            while (range.Find.Execute(dataGridViewCell.Value.ToString(), findTypes[0], findTypes[1], findTypes[2], findTypes[3], findTypes[4], true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value))
            {
                WdColorIndex highlightColorIndex = this.xHightColor[int.Parse(textAndImageCell.Tag.ToString())];
                range.Range.HighlightColorIndex = highlightColorIndex;
                Sel = range;
                Sel.MoveRight(WdUnits.wdCharacter, 1, Missing.Value);
                range = range.Application.Selection;
                result++;
            }
            return result;
        }

        /// <summary>
        /// True when any row's find cell is null; the first such row ends the scan. With no rows it
        /// is false.
        /// </summary>
        private bool FindWhatColumnExistBlank(DataGridView DGView)
        {
            bool result = false;
            foreach (object obj in DGView.Rows)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
                if (dataGridViewRow.Cells[1].Value == null)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Recursive find walker: each checked file node whose file exists is opened in Word, every
        /// rule runs on its chosen locations, counts go to treeListView1, and the document is saved
        /// and closed unless it was already in use. Parentless checked nodes are open unsaved
        /// documents, handed to NewAndNoSaveDocOfFind. Children are walked after their node.
        /// </summary>
        private void GetCheckedNode(TreeNodeCollection Ns)
        {
            int num = 0;
            bool flag = false;
            bool failed = false;
            Document document = null;
            try
            {
                foreach (object obj in Ns)
                {
                    TreeNode treeNode = (TreeNode)obj;
                    object saveChanges;
                    object originalFormat;
                    object routeDocument;
                    try
                    {
                        if (treeNode.Checked && treeNode.ImageIndex != this.GFolderIcon)
                        {
                            if (treeNode.Parent != null)
                            {
                                // The path is the parent's ToolTipText plus "\" plus the node
                                // text; a missing file is skipped with no result row and no
                                // progress step.
                                if (File.Exists(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                                {
                                    num = 0;
                                    flag = false;
                                    failed = false;
                                    try
                                    {
                                        // Files not in use are opened with Visible = false. In-use
                                        // files are opened with defaults and flagged, so they are
                                        // left open and not closed.
                                        if (!IsFileInUse(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                                        {
                                            Documents documents = WYGlobal.KutoolsApplication.Documents;
                                            object fileName = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                            object visible = false;
                                            document = documents.Open(ref fileName, Visible: ref visible);
                                        }
                                        else
                                        {
                                            flag = true;
                                            Documents documents2 = WYGlobal.KutoolsApplication.Documents;
                                            object fileName = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                            document = documents2.Open(ref fileName);
                                        }
                                    }
                                    catch
                                    {
                                        // A file that fails to open gets a failed row with image 6
                                        // and advances GTLVIndex without AddItems, so later files
                                        // stay aligned with their items.
                                        TreeListViewItem treeListViewItem = new TreeListViewItem(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, 6);
                                        treeListViewItem.SubItems.Add("0");
                                        treeListViewItem.SubItems.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Process_2"));
                                        this.treeListView1.Items.Add(treeListViewItem);
                                        this.treeListView1.Refresh();
                                        this.GTLVIndex++;
                                        continue;
                                    }
                                    try
                                    {
                                        // The document is activated so the Selection-based
                                        // locators act on it, and AddItems creates its result item
                                        // before any count is written.
                                        document.Activate();
                                        this.AddItems(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                                        for (int i = 0; i < this.dataGridViewFindAndReplace.Rows.Count; i++)
                                        {
                                            this.GCountArr[0] = 0;
                                            this.GCountArr[1] = 0;
                                            this.GCountArr[2] = 0;
                                            this.GCountArr[3] = 0;
                                            this.GCountArr[4] = 0;
                                            this.GCountArr[5] = 0;
                                            this.GCountArr[6] = 0;
                                            bool[] locations = (bool[])this.GLocationArrList[i];
                                            if (locations[0])
                                            {
                                                num += this.FindLocationOfMainDocument(document, i);
                                            }
                                            if (locations[1])
                                            {
                                                num += this.FindLocationOfHeader(document, i);
                                            }
                                            if (locations[2])
                                            {
                                                num += this.FindLocationOfFooter(document, i);
                                            }
                                            if (locations[3])
                                            {
                                                num += this.FindReplaceLocationOfFootnotes(document, i);
                                            }
                                            if (locations[4])
                                            {
                                                num += this.FindReplaceLocationOfEndnotes(document, i);
                                            }
                                            if (locations[5])
                                            {
                                                num += this.FindReplaceLocationOfComments(document, i);
                                            }
                                            if (locations[6])
                                            {
                                                num += this.FindReplaceLocationOfTextBox(document, i);
                                            }
                                            this.treeListView1.Items[this.GTLVIndex].Items[i].SubItems.Add((this.GCountArr[0] + this.GCountArr[1] + this.GCountArr[2] + this.GCountArr[3] + this.GCountArr[4] + this.GCountArr[5] + this.GCountArr[6]).ToString());
                                            // Lets the count sub-item keep its own style instead
                                            // of the row's.
                                            this.treeListView1.Items[this.GTLVIndex].Items[i].UseItemStyleForSubItems = false;
                                        }
                                    }
                                    catch
                                    {
                                        failed = true;
                                    }
                                    // The file is saved even on a find pass, because highlighting
                                    // the hits changes it; in-use files stay open as they were.
                                    if (!flag)
                                    {
                                        saveChanges = WdSaveOptions.wdSaveChanges;
                                        originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
                                        routeDocument = false;
                                        ((_Document)document).Close(ref saveChanges, ref originalFormat, ref routeDocument);
                                        document = null;
                                    }
                                    // Sets the file's total and its done or failed status, then
                                    // advances the index and progress bar once per processed file.
                                    this.treeListView1.Items[this.GTLVIndex].SubItems[1].Text = num.ToString();
                                    this.treeListView1.Items[this.GTLVIndex].SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName(failed ? "Process_2" : "Process_1");
                                    this.GTLVIndex++;
                                    this.progressBar1.Value = this.progressBar1.Value + 1;
                                }
                            }
                            else
                            {
                                this.NewAndNoSaveDocOfFind(treeNode);
                            }
                        }
                        this.treeListView1.Refresh();
                        // Children are walked whether or not this node was processed.
                        if (treeNode.Nodes.Count > 0)
                        {
                            this.GetCheckedNode(treeNode.Nodes);
                        }
                    }
                    catch
                    {
                        // If a step throws, a document opened here and not yet closed is still
                        // saved and closed.
                        if (!flag && document != null)
                        {
                            saveChanges = WdSaveOptions.wdSaveChanges;
                            originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
                            routeDocument = false;
                            ((_Document)document).Close(ref saveChanges, ref originalFormat, ref routeDocument);
                        }
                    }
                }
            }
            finally
            {
                this.treeListView1.Refresh();
            }
        }

        /// <summary>
        /// Checks that every rule has find text and that some node is checked, then switches to the
        /// results tab, sets the progress maximum and runs GetCheckedNode; the settings are saved
        /// afterwards. Any exception just hides the progress bar.
        /// </summary>
        private void FindOfWordDocument()
        {
            try
            {
                this.GReplaceOrFind = false;
                if (this.FindWhatColumnExistBlank(this.dataGridViewFindAndReplace))
                {
                    LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!this.IsIncludeCheckedNode(this.tvFiles.Nodes))
                {
                    LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.tabControlFindAndReplace.SelectedTab = this.tabPageProcess;
                    this.panel1.Visible = false;
                    this.panel2.Visible = true;
                    this.treeListView1.Items.Clear();
                    // GNodeCount is zeroed because GetTVNodesCount adds to it. The maximum counts
                    // every node, folders and unchecked files included.
                    this.GNodeCount = 0;
                    this.progressBar1.Visible = true;
                    this.progressBar1.Maximum = this.GetTVNodesCount(this.tvFiles.Nodes);
                    this.progressBar1.Value = 0;
                    this.GetCheckedNode(this.tvFiles.Nodes);
                    this.progressBar1.Visible = false;
                    this.WriteToRegistry();
                }
            }
            catch
            {
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Replace counterpart of GetCheckedNode with the same per-file steps. GReplaceOrFind is
        /// true, so the locators call the Replace helpers; a file that fails to open gets a failed
        /// row with image 2.
        /// </summary>
        private void GetCheckedNodeOfReplace(TreeNodeCollection Ns)
        {
            Document document = null;
            bool flag = false;
            bool failed = false;
            int num;
            foreach (object obj in Ns)
            {
                TreeNode treeNode = (TreeNode)obj;
                object saveChanges;
                object originalFormat;
                object routeDocument;
                try
                {
                    if (treeNode.Checked && treeNode.ImageIndex != this.GFolderIcon)
                    {
                        if (treeNode.Parent != null)
                        {
                            if (File.Exists(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                            {
                                num = 0;
                                flag = false;
                                failed = false;
                                try
                                {
                                    if (!IsFileInUse(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                                    {
                                        Documents documents = WYGlobal.KutoolsApplication.Documents;
                                        object fileName = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                        object visible = false;
                                        document = documents.Open(ref fileName, Visible: ref visible);
                                    }
                                    else
                                    {
                                        flag = true;
                                        Documents documents2 = WYGlobal.KutoolsApplication.Documents;
                                        object fileName = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                        document = documents2.Open(ref fileName);
                                    }
                                }
                                catch
                                {
                                    TreeListViewItem treeListViewItem = new TreeListViewItem(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, 2);
                                    treeListViewItem.SubItems.Add("0");
                                    treeListViewItem.SubItems.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Process_2"));
                                    this.treeListView1.Items.Add(treeListViewItem);
                                    this.treeListView1.Refresh();
                                    this.GTLVIndex++;
                                    continue;
                                }
                                try
                                {
                                    document.Activate();
                                    this.AddItems(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                                    for (int i = 0; i < this.dataGridViewFindAndReplace.Rows.Count; i++)
                                    {
                                        this.GCountArr[0] = 0;
                                        this.GCountArr[1] = 0;
                                        this.GCountArr[2] = 0;
                                        this.GCountArr[3] = 0;
                                        this.GCountArr[4] = 0;
                                        this.GCountArr[5] = 0;
                                        this.GCountArr[6] = 0;
                                        bool[] locations = (bool[])this.GLocationArrList[i];
                                        if (locations[0])
                                        {
                                            num += this.FindLocationOfMainDocument(document, i);
                                        }
                                        if (locations[1])
                                        {
                                            num += this.FindLocationOfHeader(document, i);
                                        }
                                        if (locations[2])
                                        {
                                            num += this.FindLocationOfFooter(document, i);
                                        }
                                        if (locations[3])
                                        {
                                            num += this.FindReplaceLocationOfFootnotes(document, i);
                                        }
                                        if (locations[4])
                                        {
                                            num += this.FindReplaceLocationOfEndnotes(document, i);
                                        }
                                        if (locations[5])
                                        {
                                            num += this.FindReplaceLocationOfComments(document, i);
                                        }
                                        if (locations[6])
                                        {
                                            num += this.FindReplaceLocationOfTextBox(document, i);
                                        }
                                        this.treeListView1.Items[this.GTLVIndex].Items[i].SubItems.Add((this.GCountArr[0] + this.GCountArr[1] + this.GCountArr[2] + this.GCountArr[3] + this.GCountArr[4] + this.GCountArr[5] + this.GCountArr[6]).ToString());
                                    }
                                }
                                catch
                                {
                                    failed = true;
                                }
                                if (!flag)
                                {
                                    saveChanges = WdSaveOptions.wdSaveChanges;
                                    originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
                                    routeDocument = false;
                                    ((_Document)document).Close(ref saveChanges, ref originalFormat, ref routeDocument);
                                    document = null;
                                }
                                this.treeListView1.Items[this.GTLVIndex].SubItems[1].Text = num.ToString();
                                this.treeListView1.Items[this.GTLVIndex].SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName(failed ? "Process_2" : "Process_1");
                                this.GTLVIndex++;
                                this.progressBar1.Value = this.progressBar1.Value + 1;
                            }
                        }
                        else
                        {
                            this.NewAndNoSaveDocOfReplace(treeNode);
                        }
                    }
                    if (treeNode.Nodes.Count > 0)
                    {
                        this.GetCheckedNodeOfReplace(treeNode.Nodes);
                    }
                }
                catch
                {
                    if (!flag && document != null)
                    {
                        saveChanges = WdSaveOptions.wdSaveChanges;
                        originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;
                        routeDocument = false;
                        ((_Document)document).Close(ref saveChanges, ref originalFormat, ref routeDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Replace counterpart of FindOfWordDocument, with the same checks and setup before
        /// GetCheckedNodeOfReplace runs.
        /// </summary>
        private void ReplaceOfWordDocument()
        {
            try
            {
                this.GReplaceOrFind = true;
                if (this.FindWhatColumnExistBlank(this.dataGridViewFindAndReplace))
                {
                    LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!this.IsIncludeCheckedNode(this.tvFiles.Nodes))
                {
                    LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.tabControlFindAndReplace.SelectedTab = this.tabPageProcess;
                    this.panel1.Visible = false;
                    this.panel2.Visible = true;
                    this.treeListView1.Items.Clear();
                    this.GNodeCount = 0;
                    this.progressBar1.Visible = true;
                    this.progressBar1.Maximum = this.GetTVNodesCount(this.tvFiles.Nodes);
                    this.progressBar1.Value = 0;
                    // All seven count slots start at zero for the run.
                    for (int i = 0; i < 7; i++)
                    {
                        this.GCountArr[i] = 0;
                    }
                    this.GetCheckedNodeOfReplace(this.tvFiles.Nodes);
                    this.progressBar1.Visible = false;
                    this.WriteToRegistry();
                }
            }
            catch
            {
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Text-file find: the same checks and results-tab setup as the Word pass, then
        /// GetCheckedNodeOfTxtType.
        /// </summary>
        private void FindOfTxtOrHtml()
        {
            if (this.FindWhatColumnExistBlank(this.dataGridViewFindAndReplace))
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!this.IsIncludeCheckedNode(this.tvFiles.Nodes))
            {
                LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.tabControlFindAndReplace.SelectedTab = this.tabPageProcess;
                this.panel1.Visible = false;
                this.panel2.Visible = true;
                this.treeListView1.Items.Clear();
                this.progressBar1.Visible = true;
                this.progressBar1.Maximum = this.GetTVNodesCount(this.tvFiles.Nodes);
                this.progressBar1.Value = 0;
                this.GetCheckedNodeOfTxtType(this.tvFiles.Nodes);
                this.progressBar1.Visible = false;
                this.WriteToRegistry();
            }
        }
    

        /// <summary>
        /// Walks the checked file nodes recursively and counts matches of each grid row's find text
        /// in each file, without changing the file. Folders are skipped by their icon index, and a
        /// file's path is its parent node's ToolTipText joined to the node text.
        /// </summary>
        /// <summary>
        /// Reads a text file as UTF-8 (a byte order mark names another Unicode encoding), or with
        /// the system ANSI code page when it is not valid UTF-8. encoding is the one used, so the
        /// file can be written back in it.
        /// </summary>
        private static string ReadTextFile(string path, out Encoding encoding)
        {
            try
            {
                using (StreamReader reader = new StreamReader(path, new UTF8Encoding(false, true), true))
                {
                    string text = reader.ReadToEnd();
                    // CurrentEncoding is read after ReadToEnd, when byte-order-mark detection has
                    // happened; a UTF-8 file without a mark keeps the reader's encoding, which
                    // writes none back.
                    encoding = reader.CurrentEncoding;
                    return text;
                }
            }
            catch (DecoderFallbackException)
            {
                encoding = Encoding.Default;
                // The whole file is read again with the system ANSI code page, and that encoding
                // is handed back for writing.
                return File.ReadAllText(path, encoding);
            }
        }

        /// <summary>
        /// A file in use shows a message and returns from this call, so the remaining files at this
        /// level and below are not processed. Each processed file gets one result item and advances
        /// GTLVIndex and the progress bar.
        /// </summary>
        private void GetCheckedNodeOfTxtType(TreeNodeCollection Ns)
        {
            long Count;
            string filepath;
            long AllCount = 0L;
            foreach (TreeNode n in Ns)
            {
                if (n.Checked && n.ImageIndex != GFolderIcon && System.IO.File.Exists(n.Parent.ToolTipText + @"\" + n.Text))
                {
                    filepath = n.Parent.ToolTipText + @"\" + n.Text;
                    if (IsFileInUse(filepath))
                    {
                        LanguageXML.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("HintFileInUse"), filepath), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    AllCount = 0L;
                    AddItems(n.Parent.ToolTipText + @"\" + n.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                    for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                    {
                        Count = 0L;
                        DataGridViewCell dg_cell = dataGridViewFindAndReplace.Rows[i].Cells[1];
                        // The file is read again for every grid row, in its own encoding.
                        string str = ReadTextFile(filepath, out Encoding encoding);
                        // Match case is the row's own search type. The find text is escaped, so
                        // it is matched as written.
                        if (!((bool[])GTypeArrList[i])[0])
                        {
                            // Example: find "a.b" in "A.B a.b axb" counts 2 with IgnoreCase and 1
                            // without; "axb" never matches.
                            Count = Regex.Matches(str, Regex.Escape(dg_cell.Value.ToString()), RegexOptions.IgnoreCase).Count;
                        }
                        else
                        {
                            Count = Regex.Matches(str, Regex.Escape(dg_cell.Value.ToString())).Count;
                        }
                        AllCount += Count;
                        ((ListViewItem)treeListView1.Items[GTLVIndex].Items[i]).SubItems.Add(Count.ToString());
                    }
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[1].Text = AllCount.ToString();
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
                    ++GTLVIndex;
                    progressBar1.Value += 1;
                }
                if (n.Nodes.Count > 0)
                {
                    GetCheckedNodeOfTxtType(n.Nodes);
                }
            }
        }

        /// <summary>
        /// Text-file replace: the same checks and setup as FindOfTxtOrHtml, then
        /// GetCheckedNodeOfTxtTypeForReplace.
        /// </summary>
        private void ReplaceOfTxtOrHtml()
        {

            if (FindWhatColumnExistBlank(dataGridViewFindAndReplace))
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!IsIncludeCheckedNode(tvFiles.Nodes))
            {
                LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            tabControlFindAndReplace.SelectedTab = tabPageProcess;
            panel1.Visible = false;
            panel2.Visible = true;
            treeListView1.Items.Clear();
            progressBar1.Visible = true;
            progressBar1.Maximum = GetTVNodesCount(tvFiles.Nodes);
            progressBar1.Value = 0;
            GetCheckedNodeOfTxtTypeForReplace(tvFiles.Nodes);
            progressBar1.Visible = false;
            WriteToRegistry();
        }

        /// <summary>
        /// Replaces each rule's find text in every checked text or HTML file, rule by rule in grid
        /// order, so a later rule sees what an earlier one wrote: rules "a"→"b" then "b"→"c" turn
        /// "a" into "c". A file in use shows a message and ends this call.
        /// </summary>
        private void GetCheckedNodeOfTxtTypeForReplace(TreeNodeCollection Ns)
        {
            long Count;
            string filepath;
            long AllCount = 0L;
            string str2 = null;
            foreach (TreeNode n in Ns)
            {
                if (n.Checked && n.ImageIndex != GFolderIcon && System.IO.File.Exists(n.Parent.ToolTipText + @"\" + n.Text))
                {
                    filepath = n.Parent.ToolTipText + @"\" + n.Text;
                    if (IsFileInUse(filepath))
                    {
                        LanguageXML.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("HintFileInUse"), filepath), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    AllCount = 0L;
                    
                    AddItems(n.Parent.ToolTipText + @"\" + n.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                    for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                    {
                        Count = 0L;
                        DataGridViewCell cell = dataGridViewFindAndReplace.Rows[i].Cells[1];
                        DataGridViewCell cell2 = dataGridViewFindAndReplace.Rows[i].Cells[2];
                        if (cell2.Value == null)
                        {
                            str2 = "";
                        }
                        else
                        {
                            str2 = cell2.Value.ToString();
                        }
                        string str = ReadTextFile(filepath, out Encoding encoding);
                        if (!((bool[])GTypeArrList[i])[0])
                        {
                            // The count is taken on the same text before replacing, so it equals
                            // the number of replacements made.
                            Count = Regex.Matches(str, Regex.Escape(cell.Value.ToString()), RegexOptions.IgnoreCase).Count;
                            // "$" is doubled, so the replacement text is written as typed and not
                            // read as substitution tokens.
                            str = Regex.Replace(str, Regex.Escape(cell.Value.ToString()), str2.Replace("$", "$$"), RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            Count = Regex.Matches(str, Regex.Escape(cell.Value.ToString())).Count;
                            str = Regex.Replace(str, Regex.Escape(cell.Value.ToString()), str2.Replace("$", "$$"));
                        }
                        // The whole file is rewritten once per grid row, in the encoding it was
                        // read in.
                        File.WriteAllText(filepath, str, encoding);
                        AllCount += Count;
                        ((ListViewItem)treeListView1.Items[GTLVIndex].Items[i]).SubItems.Add(Count.ToString());
                    }
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[1].Text = AllCount.ToString();
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
                    ++GTLVIndex;
                    progressBar1.Value += 1;
                }
                if (n.Nodes.Count > 0)
                {
                    GetCheckedNodeOfTxtTypeForReplace(n.Nodes);
                }
            }
        }

        /// <summary>
        /// Adds the number of nodes at each level to GNodeCount and returns it; callers zero
        /// GNodeCount first. Example: one folder with three files gives 1 + 3 = 4.
        /// </summary>
        private int GetTVNodesCount(TreeNodeCollection Ns)
        {
            GNodeCount += Ns.Count;
            foreach (TreeNode n in Ns)
            {
                if (n.Nodes.Count > 0)
                {
                    GetTVNodesCount(n.Nodes);
                }
            }
            return GNodeCount;
        }

        /// <summary>
        /// True as soon as any node at any depth is checked, searching depth first.
        /// </summary>
        private bool IsIncludeCheckedNode(TreeNodeCollection Ns)
        {
            bool retb = false;
            foreach (TreeNode n in Ns)
            {
                if (n.Checked)
                {
                    retb = true;
                    return retb;
                }
                if (n.Nodes.Count > 0)
                {
                    retb = IsIncludeCheckedNode(n.Nodes);
                    if (retb)
                    {
                        return retb;
                    }
                }
            }
            return retb;
        }

        /// <summary>
        /// Adds one to GCheckedNodeCount per checked node at any depth and returns the total; like
        /// GetTVNodesCount it adds to the field rather than starting at zero.
        /// </summary>
        private int GetCheckedAllNodes(TreeNodeCollection Ns)
        {
            foreach (TreeNode n in Ns)
            {
                if (n.Checked)
                {
                    ++GCheckedNodeCount;
                }
                if (n.Nodes.Count > 0)
                {
                    GetCheckedAllNodes(n.Nodes);
                }
            }
            return GCheckedNodeCount;
        }

        /// <summary>
        /// file is in use
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>true:is,false:not</returns>
        public static bool IsFileInUse(string fileName)
        {
            bool inUse = true;
            FileStream fs = null;
            try
            {
                // Opening with FileShare.None fails while any other handle is open, and also for a
                // missing or unreadable file, so those count as in use too.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                inUse = false;
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用  
        }

        private void listViewFilePath_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        }

        /// <summary>
        /// Adds a result item for a file with one child per rule in grid order; the walkers later
        /// add each rule's count to child i by rule index. Word files use image 0.
        /// </summary>
        private void AddItems(string fileName, string count, string status)
        {
            treeListView1.Items.Sortable = false;
            ///tlvi indicator image
            TreeListViewItem tlvi;
            if (cbbFileType.SelectedIndex == 0)
            {
                tlvi = new TreeListViewItem(fileName, 0);
            }
            else
            {
                if (System.IO.Path.GetExtension(fileName) == ".txt")
                {
                    tlvi = new TreeListViewItem(fileName, 8);//txt
                }
                else
                {
                    tlvi = new TreeListViewItem(fileName, 7);//htm&html
                }
            }
            tlvi.Expand();
            tlvi.SubItems.Add(count);
            tlvi.SubItems.Add(status);
            tlvi.Items.Sortable = false;
            foreach (DataGridViewRow dgvr in dataGridViewFindAndReplace.Rows)
            {
                TreeListViewItem tlvis = null;
                if (!GReplaceOrFind)
                {
                    // A rule row is labelled with its find text when finding, or "find ->
                    // replacement" when replacing.
                    tlvis = new TreeListViewItem(dgvr.Cells[1].Value.ToString(), 1);
                }
                else
                {
                    if (dgvr.Cells[2].Value == null)
                    {
                        tlvis = new TreeListViewItem(dgvr.Cells[1].Value.ToString() + " -> ", 1);
                    }
                    else
                    {
                        tlvis = new TreeListViewItem(dgvr.Cells[1].Value.ToString() + " -> " + dgvr.Cells[2].Value.ToString(), 1);
                    }
                }
                tlvis.Items.Sortable = false;
                tlvi.Items.Add(tlvis);
            }
            treeListView1.Items.Add(tlvi);
            treeListView1.Items.Sortable = false;
            treeListView1.Refresh();
        }

        /// <summary>
        /// The first tab shows the rule buttons (panel1); the other shows the close panel with the
        /// progress bar hidden.
        /// </summary>
        private void tabControlFindAndReplace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlFindAndReplace.SelectedIndex == 0)
            {
                panel1.Visible = true;
                panel2.Visible = false;
            }
            else
            {
                panel1.Visible = false;
                panel2.Visible = true;
                progressBar1.Visible = false;
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A click on a rule cell other than the number starts editing, remembers the cell and the
        /// point just under the row, and opens the menu for columns 3 to 7 with its checks loaded
        /// from that row's arrays. Clicks on headers or the number column end editing.
        /// </summary>
        private void dataGridViewFindAndReplace_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                dataGridViewFindAndReplace.BeginEdit(true);
                xDataGridViewCell = dataGridViewFindAndReplace.Rows[e.RowIndex].Cells[e.ColumnIndex] as TextAndImageCell;
                int height = dataGridViewFindAndReplace.Rows[e.RowIndex].Height;
                // Example: a click 40 pixels right and 10 down inside a 22-pixel row, with the
                // mouse at screen (500, 300), opens the menu at (460, 312).
                xPointX = Control.MousePosition.X - e.X;
                xPointY = Control.MousePosition.Y + (height - e.Y);
                if (e.ColumnIndex == 3)
                {
                    GFindTypeArr = (bool[])GTypeArrList[xDataGridViewCell.RowIndex];
                    cmsSearchType.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                    tsmiMatchCase.Checked = GFindTypeArr[0];
                    if (cbbFileType.SelectedIndex == 0) //doc
                    {
                        tsmiFindWholeWordsOnly.Checked = GFindTypeArr[1];
                        tsmiUseWildcrds.Checked = GFindTypeArr[2];
                        tsmiSoundsLike.Checked = GFindTypeArr[3];
                        tsmiFindAllWordForms.Checked = GFindTypeArr[4];
                        tsmiMatchCase.Enabled = true;
                        tsmiFindWholeWordsOnly.Enabled = true;
                        // Wildcards, sounds like and all word forms exclude match case and whole
                        // words, so those two items are disabled while any of the three is set.
                        if (GFindTypeArr[2] || GFindTypeArr[3] || GFindTypeArr[4])
                        {
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                        }
                    }
                    else if (cbbFileType.SelectedIndex == 1) //txt or htm or html
                    {
                        //MatchCase only
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    GLocationArr = (bool[])GLocationArrList[xDataGridViewCell.RowIndex];
                    cmsSearchLocations.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                    tsmiMainDocument.Checked = GLocationArr[0];
                    tsmiHeader.Checked = GLocationArr[1];
                    tsmiFooter.Checked = GLocationArr[2];
                    tsmiFootnotes.Checked = GLocationArr[3];
                    tsmiEndnotes.Checked = GLocationArr[4];
                    tsmiComments.Checked = GLocationArr[5];
                    tsmiTextBoxesInMainDocument.Checked = GLocationArr[6];
                }
                else if (e.ColumnIndex == 5)
                {
                    cmsReadingHighlight.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                }
                else if (e.ColumnIndex == 6) //Find Format
                {
                    // With no format entries the format array from the last click is kept;
                    // btnAddRow_Click always adds one, so each row normally has its own.
                    if (GFindFormatArrList.Count > 0)
                    {
                        GFindFormatArr = (object[])GFindFormatArrList[xDataGridViewCell.RowIndex];
                    }
                    cmsFormat.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                }
                else if (e.ColumnIndex == 7) //Replace Format
                {
                    if (GReplaceFormatList.Count > 0)
                    {
                        GReplaceFormatArr = (object[])GReplaceFormatList[xDataGridViewCell.RowIndex];
                    }
                    cmsFormat.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                }
                return;
            }
            dataGridViewFindAndReplace.EndEdit();
        }

        /// <summary>
        /// Turns the type menu's checks into the row's flags (GFindTypeArr, the row's own array)
        /// and its caption. Match case and whole words combine; wildcards, sounds like and all word
        /// forms each clear every other option. With nothing ticked, the caption is the default
        /// text and all five flags are off.
        /// </summary>
        private void csmSearchTypeItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi;
            string tempStr = null;
            mi = (ToolStripMenuItem)sender;
            if (cbbFileType.SelectedIndex == 0)
            {
                if (!tsmiMatchCase.Checked
                    && !tsmiFindWholeWordsOnly.Checked
                    && !tsmiUseWildcrds.Checked
                    && !tsmiSoundsLike.Checked
                    && !tsmiFindAllWordForms.Checked) //non
                {
                    tsmiMatchCase.Enabled = true;
                    tsmiFindWholeWordsOnly.Enabled = true;
                    tempStr = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                    xDataGridViewCell.Value = tempStr;
                    GFindTypeArr[0] = false;
                    GFindTypeArr[1] = false;
                    GFindTypeArr[2] = false;
                    GFindTypeArr[3] = false;
                    GFindTypeArr[4] = false;
                    return;
                }
                // Tags 0 and 1 are match case and whole words; 2 to 4 are the exclusive options.
                if (int.Parse(mi.Tag.ToString()) < 2) //MatchCase and FindWholeWordsOnly
                {
                    tempStr = "";
                    if (mi.Tag.ToString() == "0")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = true;
                            if (tsmiFindWholeWordsOnly.Checked)
                            {
                                GFindTypeArr[1] = true;
                                tempStr = mi.Text + "|" + tsmiFindWholeWordsOnly.Text;
                            }
                            else
                            {
                                GFindTypeArr[1] = false;
                                tempStr = mi.Text;
                            }
                        }
                        else
                        {
                            GFindTypeArr[0] = false;
                            if (tsmiFindWholeWordsOnly.Checked)
                            {
                                GFindTypeArr[1] = true;
                                tempStr = tsmiFindWholeWordsOnly.Text;
                            }
                        }
                    }
                    else if (mi.Tag.ToString() == "1")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[1] = true;
                            if (tsmiMatchCase.Checked)
                            {
                                GFindTypeArr[0] = true;
                                tempStr = mi.Text + "|" + tsmiMatchCase.Text;
                            }
                            else
                            {
                                GFindTypeArr[0] = false;
                                tempStr = mi.Text;
                            }
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = false;
                            tempStr = tsmiMatchCase.Text;
                        }
                    }
                }
                else  //UseWildcard,Sounds and FindAllWordForms
                {
                    tempStr = null;
                    if (mi.Tag.ToString() == "2")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = false;
                            GFindTypeArr[1] = false;
                            GFindTypeArr[2] = true;
                            GFindTypeArr[3] = false;
                            GFindTypeArr[4] = false;
                            tempStr = mi.Text;
                            tsmiMatchCase.Checked = false;
                            tsmiFindWholeWordsOnly.Checked = false;
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                            tsmiSoundsLike.Checked = false;
                            tsmiFindAllWordForms.Checked = false;
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = true;
                            tsmiMatchCase.Enabled = true;
                            tsmiFindWholeWordsOnly.Enabled = true;
                        }
                    }
                    else if (mi.Tag.ToString() == "3")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = false;
                            GFindTypeArr[1] = false;
                            GFindTypeArr[2] = false;
                            GFindTypeArr[3] = true;
                            GFindTypeArr[4] = false;
                            tempStr = mi.Text;
                            tsmiMatchCase.Checked = false;
                            tsmiFindWholeWordsOnly.Checked = false;
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                            tsmiUseWildcrds.Checked = false;
                            tsmiFindAllWordForms.Checked = false;
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = true;
                            tsmiMatchCase.Enabled = true;
                            tsmiFindWholeWordsOnly.Enabled = true;
                        }
                    }
                    else if (mi.Tag.ToString() == "4")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = false;
                            GFindTypeArr[1] = false;
                            GFindTypeArr[2] = false;
                            GFindTypeArr[3] = false;
                            GFindTypeArr[4] = true;
                            tempStr = mi.Text;
                            tsmiMatchCase.Checked = false;
                            tsmiFindWholeWordsOnly.Checked = false;
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                            tsmiUseWildcrds.Checked = false;
                            tsmiSoundsLike.Checked = false;
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = true;
                            tsmiMatchCase.Enabled = true;
                            tsmiFindWholeWordsOnly.Enabled = true;
                        }
                    }
                }
                // A caption different from the cell's current one marks the scheme edited.
                if (!xDataGridViewCell.Value.Equals(tempStr))
                {
                    GEdited = true;
                }
                xDataGridViewCell.Value = tempStr;
                return;
            }
            // For text files only match case exists; its caption replaces the default when it is
            // ticked.
            if (cbbFileType.SelectedIndex == 1) //txt or html or htm
            {
                tempStr = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                if (tsmiMatchCase.Checked)
                {
                    GFindTypeArr[0] = true;
                    tempStr = tsmiMatchCase.Text;
                }
                else
                {
                    GFindTypeArr[0] = false;
                }
                xDataGridViewCell.Value = tempStr;
            }
        }

        /// <summary>
        /// Rebuilds the row's location flags and caption from every location item, in menu order,
        /// joining ticked texts with "|". Example: Header and Comments ticked give flags false,
        /// true, false, false, false, true, false and caption "Header|Comments".
        /// </summary>
        private void csmSearchLocationItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Word screen updating is off while the menu is handled and is turned back on in
                // finally.
                WYGlobal.KutoolsApplication.ScreenUpdating = false;
                int i = 0;
                string tstr = null;
                bool isExist;
                ToolStripMenuItem[] checkCountMenuItemArr;
                ToolStripMenuItem mi;
                checkCountMenuItemArr = new ToolStripMenuItem[cmsSearchLocations.Items.Count];
                mi = (ToolStripMenuItem)sender;
                i = 0;
                isExist = false;
                foreach (ToolStripMenuItem mit in cmsSearchLocations.Items)
                {
                    GLocationArr[i] = mit.Checked;
                    if (mit.Checked)
                    {
                        isExist = true;
                        if (tstr == null)
                        {
                            tstr = mit.Text;
                        }
                        else
                        {
                            tstr = tstr + "|" + mit.Text;
                        }
                        checkCountMenuItemArr[i] = mit;
                    }
                    else
                    {
                        checkCountMenuItemArr[i] = null;
                    }
                    i++;
                }
                // With no location ticked, the main document is ticked again, so a rule always
                // searches somewhere.
                if (!isExist)
                {
                    tsmiMainDocument.Checked = true;
                    GLocationArr[0] = tsmiMainDocument.Checked;
                    tstr = tsmiMainDocument.Text;
                }
                if (!xDataGridViewCell.Value.Equals(tstr))
                {
                    GEdited = true;
                }
                xDataGridViewCell.Value = tstr;
                // The menu reopens at the saved point so further locations can be toggled without
                // clicking the cell again.
                cmsSearchLocations.Show(xPointX, xPointY);
            }
            finally
            {
                WYGlobal.KutoolsApplication.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// The item's Tag, 0 to 15, is the highlight index: it picks the image from GColorList and
        /// is kept in the cell's Tag for xHightColor at run time. Example: Tag 6 shows the Red
        /// image and highlights with wdRed.
        /// </summary>
        private void tsmiHighlight_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmi = (ToolStripMenuItem)sender;
            int findAndReplaceHighLightColor = 0;

            if (tmi.Tag.ToString() == "0")
            {
                xDataGridViewCell.Label = (Image)GColorList[0];
                findAndReplaceHighLightColor = 0;
            }
            else if (tmi.Tag.ToString() == "1")
            {
                xDataGridViewCell.Label = (Image)GColorList[1];
                findAndReplaceHighLightColor = 1;
            }
            else if (tmi.Tag.ToString() == "2")
            {
                xDataGridViewCell.Label = (Image)GColorList[2];
                findAndReplaceHighLightColor = 2;
            }
            else if (tmi.Tag.ToString() == "3")
            {
                xDataGridViewCell.Label = (Image)GColorList[3];
                findAndReplaceHighLightColor = 3;
            }
            else if (tmi.Tag.ToString() == "4")
            {
                xDataGridViewCell.Label = (Image)GColorList[4];
                findAndReplaceHighLightColor = 4;
            }
            else if (tmi.Tag.ToString() == "5")
            {
                xDataGridViewCell.Label = (Image)GColorList[5];
                findAndReplaceHighLightColor = 5;
            }
            else if (tmi.Tag.ToString() == "6")
            {
                xDataGridViewCell.Label = (Image)GColorList[6];
                findAndReplaceHighLightColor = 6;
            }
            else if (tmi.Tag.ToString() == "7")
            {
                xDataGridViewCell.Label = (Image)GColorList[7];
                findAndReplaceHighLightColor = 7;
            }
            else if (tmi.Tag.ToString() == "8")
            {
                xDataGridViewCell.Label = (Image)GColorList[8];
                findAndReplaceHighLightColor = 8;
            }
            else if (tmi.Tag.ToString() == "9")
            {
                xDataGridViewCell.Label = (Image)GColorList[9];
                findAndReplaceHighLightColor = 9;
            }
            else if (tmi.Tag.ToString() == "10")
            {
                xDataGridViewCell.Label = (Image)GColorList[10];
                findAndReplaceHighLightColor = 10;
            }
            else if (tmi.Tag.ToString() == "11")
            {
                xDataGridViewCell.Label = (Image)GColorList[11];
                findAndReplaceHighLightColor = 11;
            }
            else if (tmi.Tag.ToString() == "12")
            {
                xDataGridViewCell.Label = (Image)GColorList[12];
                findAndReplaceHighLightColor = 12;
            }
            else if (tmi.Tag.ToString() == "13")
            {
                xDataGridViewCell.Label = (Image)GColorList[13];
                findAndReplaceHighLightColor = 13;
            }
            else if (tmi.Tag.ToString() == "14")
            {
                xDataGridViewCell.Label = (Image)GColorList[14];
                findAndReplaceHighLightColor = 14;
            }
            else if (tmi.Tag.ToString() == "15")
            {
                xDataGridViewCell.Label = (Image)GColorList[15];
                findAndReplaceHighLightColor = 15;
            }
            // A different index marks the scheme edited; picking the current colour again does
            // not.
            if (xDataGridViewCell.Tag.ToString() != findAndReplaceHighLightColor.ToString())
            {
                GEdited = true;
            }
            xDataGridViewCell.Tag = findAndReplaceHighLightColor;
            dataGridViewFindAndReplace.Refresh();
        }

        /// <summary>
        /// Saves the search-type checks, the first three location checks and the file type. The
        /// menu checks hold whatever the last opened row's menu showed.
        /// </summary>
        private void WriteToRegistry()
        {
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiMatchCaseChecked", tsmiMatchCase.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiFindWholeWordsOnlyChecked", tsmiFindWholeWordsOnly.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiUseWildcardChecked", tsmiUseWildcrds.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiSoundsLikeChecked", tsmiSoundsLike.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiFindAllWordFormsChecked", tsmiFindAllWordForms.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiMainDocumentChecked", tsmiMainDocument.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiHeaderChecked", tsmiHeader.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiFooterChecked", tsmiFooter.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "cbbFileTypeIndex", cbbFileType.SelectedIndex);
        }

        /// <summary>
        /// Restores the same menu checks, with the main document on by default.
        /// </summary>
        private void ReadFromRegistry()
        {
            tsmiMatchCase.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiMatchCaseChecked", false);
            tsmiFindWholeWordsOnly.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiFindWholeWordsOnlyChecked", false);
            tsmiUseWildcrds.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiUseWildcardChecked", false);
            tsmiSoundsLike.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiSoundsLikeChecked", false);
            tsmiFindAllWordForms.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiFindAllWordFormsChecked", false);
            tsmiMainDocument.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiMainDocumentChecked", true);
            tsmiHeader.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiHeaderChecked", false);
            tsmiFooter.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiFooterChecked", false);

        }

        /// <summary>
        /// Read whenever the window handle is created; both flags are added to the base styles.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;

                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED 
                createParams.Style |= 0x02000000; // WS_CLIPCHILDREN 
                return createParams;
            }
        }

        /// <summary>
        /// Fills the file types in the order the rest of the code expects (0 Word, 1 text and
        /// HTML), restores the saved choice, then loads the sixteen highlight images in xHightColor
        /// order at the DPI-scaled icon size.
        /// </summary>
        private void frmBatchDocFindAndReplace_Load(object sender, EventArgs e)
        {
            string[] strArr = new string[] { "*.doc*", "*.txt;*.htm;*.html" };
            foreach (string fileTypeStr in strArr)
            {
                cbbFileType.Items.Add(fileTypeStr);
            }

            // Setting the index raises SelectedIndexChanged, which empties tvFiles; Shown runs
            // after Load, so the open documents it adds are kept.
            cbbFileType.SelectedIndex = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "cbbFileTypeIndex", 0);
            int iconSize = DpiAwareness.GetIconSize(24, CurrentPPI);
            // Image 0 depends on the language: None24 when the default LCID is 2052, None_E24
            // otherwise.
            if (LanguageXML.g_LanguageXML.m_DefaultLanguageLCID == 2052)
            {
                GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.None24, iconSize));
            }
            else
            {
                GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.None_E24, iconSize));
            }
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Yellow24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Lime24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Aque24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Magenta24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Blue24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Red24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Navy24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Teal24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Green24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Purple24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.DarkRed24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Olive24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Gray24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Silver24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Black24, iconSize));
        }

        /// <summary>
        /// Switches the menus to what the file type supports and rewrites each row's type caption
        /// from its match-case flag; for Word it also clears the other four flags. The file list is
        /// always emptied, because its files were chosen for the previous type.
        /// </summary>
        private void cbbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbFileType.SelectedIndex == 0) //doc
            {
                tsmiFindWholeWordsOnly.Enabled = true;
                tsmiUseWildcrds.Enabled = true;
                tsmiSoundsLike.Enabled = true;
                tsmiFindAllWordForms.Enabled = true;
                cmsSearchLocations.Enabled = true;
                cmsReadingHighlight.Enabled = true;
                tsmFont.Enabled = true;
                tsmClearFormat.Enabled = true;
                if (dataGridViewFindAndReplace.Rows.Count > 0)
                {
                    FindAndReplaceSpecial.Enabled = true;
                }
                for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                {
                    DataGridViewCell dg_cell = dataGridViewFindAndReplace.Rows[i].Cells[3];
                    bool[] btmpArr = (bool[])GTypeArrList[i];
                    // Only match case survives: a row with match case and whole words keeps match
                    // case alone.
                    btmpArr[1] = false;
                    btmpArr[2] = false;
                    btmpArr[3] = false;
                    btmpArr[4] = false;
                    tsmiMatchCase.Checked = btmpArr[0];
                    if (tsmiMatchCase.Checked)
                    {
                        dg_cell.Value = tsmiMatchCase.Text;
                    }
                    else
                    {
                        dg_cell.Value = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                    }
                }
            }
            else  //txt html htm
            {
                tsmiMatchCase.Enabled = true;
                tsmiFindWholeWordsOnly.Enabled = false;
                tsmiUseWildcrds.Enabled = false;
                tsmiSoundsLike.Enabled = false;
                tsmiFindAllWordForms.Enabled = false;
                cmsSearchLocations.Enabled = false;
                cmsReadingHighlight.Enabled = false;
                FindAndReplaceSpecial.Enabled = false;
                tsmFont.Enabled = false;
                tsmClearFormat.Enabled = false;

                for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                {
                    DataGridViewCell dg_cell = dataGridViewFindAndReplace.Rows[i].Cells[3];
                    bool[] btmpArr = (bool[])GTypeArrList[i];
                    tsmiMatchCase.Checked = btmpArr[0];
                    if (tsmiMatchCase.Checked)
                    {
                        dg_cell.Value = tsmiMatchCase.Text;
                    }
                    else
                    {
                        dg_cell.Value = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                    }
                }
            }
            // The emptied list hides "check all" and shows the files hint in its place.
            tvFiles.Nodes.Clear();
            chkAll.Visible = false;
            lblFiles.Visible = true;
        }
    

        private static string imagePath = "E:\\WordKutools\\ActiveX\\CSharp\\WordKutools2\\Icon\\";
    
    }
}
