/*
 * Word COM add-in entry class: on connection it stores the Word application in
 * WYGlobal.KutoolsApplication and creates the shared LanguageXML, then serves the ribbon XML,
 * labels, tips and images and dispatches ribbon clicks. Button_OnAction and CallActions both pass
 * a control id through the same four handler switches; no id appears in more than one switch, so
 * one id runs at most one action. The print actions read WYGlobal.KutoolsApplication, so
 * OnConnection must run before any click or call reaches them. Label and tip callbacks read
 * LanguageXML.g_LanguageXML, which RefreshLanguages reloads for a new locale.
 */
using System;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Office.Core;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
namespace WordKutools2
{
	/// <summary>
	/// The ProgId and Guid are the COM identity under which this class is registered and created;
	/// changing either makes it a different COM class to the host.
	/// </summary>
	[ProgId("WordKutools2.Connect")]
	[Guid("D0D33B35-43CD-41E9-B7AA-3492A197F6AF")]
	[ComVisible(true)]
	public class Connect : IDTExtensibility2, WYIConnect, IRibbonExtensibility
	{
        /// <summary>
        /// Host application object exactly as received in OnConnection; the actions use the typed
        /// Word application kept in WYGlobal.KutoolsApplication instead.
        /// </summary>
        private object applicationObject;
        /// <summary>
        /// Add-in instance object from OnConnection, stored as received.
        /// </summary>
        private object addInInstance;

        /// <summary>
        /// COM creates the class through this public parameterless constructor, so it has to stay.
        /// </summary>
        public Connect()
		{
		}

			    public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
			    {
				// The Word application is published globally before the fields are set; the add-in
				// instance goes in the fourth argument with null for the COMAddIn parameter, and
				// OnConnectionKutools reads neither.
				this.OnConnectionKutools(application, connectMode, null, addInInst);
				this.applicationObject = application;
				this.addInInstance = addInInst;
			    }

			    public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
			    {
			        // Not used (但不可以刪除這個方法)
			    }

			    public void OnAddInsUpdate(ref Array custom)
			    {
				    // Not used (但不可以刪除這個方法)
			    }

			    public void OnStartupComplete(ref Array custom)
			    {
				// Not used (但不可以刪除這個方法)
			    }

			    public void OnBeginShutdown(ref Array custom)
			    {
				// Not used (但不可以刪除這個方法)
			    }

			    #region 自定义按钮方法

		#region 输入和阅读方法

		/// <summary>
		/// Shows a fixed message, the active document's ListParagraphs count, then one modal box
		/// per paragraph, so a long document means many boxes in a row.
		/// </summary>
		public void InputAndReading()
		{
			MessageBox.Show("aaa");
			MessageBox.Show(WYGlobal.KutoolsApplication.ActiveDocument.ListParagraphs.Count.ToString());
			foreach (Paragraph paragraph in WYGlobal.KutoolsApplication.ActiveDocument.Paragraphs)
			{
				// Appending an empty string turns the returned style object into text, giving an
				// empty string when it is null.
				MessageBox.Show(paragraph.get_Style() + "");
			}
		}

		/// <summary>
		/// Builds a sample table in memory and, if the user confirms a file name, writes it as an
		/// Excel XML spreadsheet (SpreadsheetML) with one data sheet followed by two empty sheets.
		/// </summary>
		public void CreateExcel()
		{
			//define your dataset.. this is just an example.  
			DataSet dataSetExample = new DataSet();
			dataSetExample.Tables.Add("myTable");
			dataSetExample.Tables["myTable"].Columns.Add("ID");
			dataSetExample.Tables["myTable"].Columns.Add("Name");
			dataSetExample.Tables["myTable"].Columns.Add("PassWord");
			// Row i holds i in every column, so the ten rows hold 0 through 9.
			for (int i = 0; i < 10; i++)
			{
				DataRow dr = dataSetExample.Tables["myTable"].NewRow();
				dr["ID"] = i;
				dr["Name"] = i;
				dr["PassWord"] = i;
				dataSetExample.Tables["myTable"].Rows.Add(dr);
			}
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.CheckPathExists = true;
			saveFileDialog1.Filter = "Excel XML Spreadsheets (*.xml) | *.xml";
			saveFileDialog1.OverwritePrompt = true;

			saveFileDialog1.Title = "Save Excel Formatted Report";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				int iColumn = 0;
				// Row count plus one: the ten sample rows give ExpandedRowCount 11, while
				// columnCount gives ExpandedColumnCount 3.
				int iRow = dataSetExample.Tables[0].Rows.Count + 1;
				int columnCount = dataSetExample.Tables[0].Columns.Count;

				iColumn = 0;
				string fileName = saveFileDialog1.FileName;
				// Any existing file is removed before writing; OverwritePrompt has already made
				// the user confirm replacing it.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				StreamWriter objStreamWriter;
				// UTF-8 agrees with the XML declaration written next, which names no encoding and
				// so defaults to UTF-8.
				objStreamWriter = new StreamWriter(fileName, false, Encoding.UTF8);

				StreamWriter x = objStreamWriter;
				//Write a header for the xml document.  
				x.WriteLine("<?xml version=\"1.0\"?>");
				//Create an information tag.   
				x.WriteLine("<?mso-application progid=\"Excel.Sheet\"?>");
				// The mso-application instruction above lets the shell open the file with Excel;
				// the namespaces declared here bind the ss, o and x prefixes used by the
				// attributes below.
				x.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"");
				x.WriteLine(" xmlns:o=\"urn:schemas-microsoft-com:office:office\"");
				x.WriteLine(" xmlns:x=\"urn:schemas-microsoft-com:office:excel\"");
				x.WriteLine(" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"");
				x.WriteLine(" xmlns:html=\"http://www.w3.org/TR/REC-html40\">");
				x.WriteLine(" <DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
				x.WriteLine(" <Author>Automated Report Generator Example</Author>");
				x.WriteLine(" <Created>{0}T{1}Z</Created>", DateTime.Now.ToString("yyyy-MM-dd"),
				DateTime.Now.ToString("HH:mm:ss"));
				x.WriteLine(" <Company>Your Company Here</Company>");
				x.WriteLine(" <Version>11.6408</Version>");
				x.WriteLine(" </DocumentProperties>");
				x.WriteLine(" <ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">");
				x.WriteLine(" <WindowHeight>8955</WindowHeight>");
				x.WriteLine(" <WindowWidth>11355</WindowWidth>");
				x.WriteLine(" <WindowTopX>480</WindowTopX>");
				x.WriteLine(" <WindowTopY>15</WindowTopY>");
				x.WriteLine(" <ProtectStructure>False</ProtectStructure>");
				x.WriteLine(" <ProtectWindows>False</ProtectWindows>");
				x.WriteLine(" </ExcelWorkbook>");

				//SET COLUMN FORMAT, STYLES  
				x.WriteLine(" <Styles>");
				x.WriteLine(" <Style ss:ID=\"Default\" ss:Name=\"Normal\">");
				x.WriteLine("  <Alignment ss:Vertical=\"Bottom\"/>");
				x.WriteLine("  <Borders/>");
				x.WriteLine("  <Font/>");
				x.WriteLine("  <Interior/>");
				x.WriteLine("  <Protection/>");
				x.WriteLine(" </Style>");
				// Style s21 adds wrap text, and every data cell written below refers to it by
				// ss:StyleID.
				x.WriteLine(" <Style ss:ID=\"s21\">");
				x.WriteLine("  <Alignment ss:Vertical=\"Bottom\" ss:WrapText=\"1\"/>");
				x.WriteLine(" </Style>");
				x.WriteLine(" </Styles>");

				//SecondTable MyReport  
				x.WriteLine(" <Worksheet ss:Name=\"MyReport\">");
				// The declared counts must cover the rows and columns actually written, or Excel
				// refuses to load the table.
				x.WriteLine(" <Table ss:ExpandedColumnCount=\"{0}\" ss:ExpandedRowCount=\"{1}\" x:FullColumns=\"1\"",
				columnCount.ToString(), iRow.ToString());
				x.WriteLine("  x:FullRows=\"1\">");
				foreach (DataRow drReport in dataSetExample.Tables[0].Rows)
				{
					x.WriteLine("<Row>");
					// Cells are written by column index in the order the columns were added, ID,
					// Name, PassWord, each value's ToString typed as String.
					for (iColumn = 0; iColumn != columnCount; iColumn++)
					{
						//Write the cell.  
						x.Write("<Cell ss:StyleID=\"s21\"><Data ss:Type=\"String\">");
						x.Write(drReport[iColumn].ToString());
						x.WriteLine("</Data></Cell>");
					}
					x.WriteLine("</Row>");
				}

				x.WriteLine(" </Table>");
				x.WriteLine(" <WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
				x.WriteLine("  <Selected/>");
				x.WriteLine("  <Panes>");
				x.WriteLine("  <Pane>");
				x.WriteLine("   <Number>3</Number>");
				x.WriteLine("   <ActiveRow>1</ActiveRow>");
				x.WriteLine("  </Pane>");
				x.WriteLine("  </Panes>");
				x.WriteLine("  <ProtectObjects>False</ProtectObjects>");
				x.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
				x.WriteLine(" </WorksheetOptions>");
				x.WriteLine(" </Worksheet>");

				//Additional Worksheets as needed  
				x.WriteLine(" <Worksheet ss:Name=\"Sheet2\">");
				x.WriteLine(" <WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
				x.WriteLine("  <ProtectObjects>False</ProtectObjects>");
				x.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
				x.WriteLine(" </WorksheetOptions>");
				x.WriteLine(" </Worksheet>");
				x.WriteLine(" <Worksheet ss:Name=\"Sheet3\">");
				x.WriteLine(" <WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
				x.WriteLine("  <ProtectObjects>False</ProtectObjects>");
				x.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
				x.WriteLine(" </WorksheetOptions>");
				x.WriteLine(" </Worksheet>");

				//Close the workbook  
				x.WriteLine("</Workbook>");


				x = null;
				// Close flushes the writer's buffer to the file; without it the end of the
				// workbook could be missing.
				objStreamWriter.Close();
				MessageBox.Show("Report Created", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}



		#endregion

        #region 打印方法

		#region 打印当前页面


		/// <summary>
		/// Prints the current page of every open document, not only the active one, as one job per
		/// document.
		/// </summary>
		public void PrintCurrentPage()
		{
			foreach (Document document in WYGlobal.KutoolsApplication.Documents)
			{
				// 後台打印
				object background = true;
				// 追加到文件
				object append = Missing.Value;
				// 打印范围
				object range = WdPrintOutRange.wdPrintCurrentPage;
				// 输出文件名
				object outputFileName = Missing.Value;
				// 起始页
				object from = Missing.Value;
				// 结束页
				object to = Missing.Value;
				// 打印内容
				object item = WdPrintOutItem.wdPrintDocumentWithMarkup;
				// 份数
				object copies = 1;
				// 页码
				object pages = "";
				// 单双面打印
				object pageType = WdPrintOutPages.wdPrintAllPages;
				// 打印到文件
				object printToFile = false;
				// 逐份打印
				object collate = true;
				object activePrinterMacGX = Missing.Value;
				// 手动双面打印
				object manualDuplexPrint = Missing.Value;
				// 缩放比例
				object printZoomColumn = 0;
				object printZoomRow = 0;
				object printZoomPaperWidth = 0;
				object printZoomPaperHeight = 0;
				// Missing.Value leaves an optional COM argument at Word's default; with Background
				// true each call returns while Word spools, so the loop queues all jobs without
				// waiting.
				document.PrintOut(ref background, ref append, ref range, ref outputFileName, ref from, ref to, ref item, ref copies,
					ref pages, ref pageType, ref printToFile, ref collate, ref activePrinterMacGX,
					ref manualDuplexPrint, ref printZoomColumn, ref printZoomRow, ref printZoomPaperWidth, ref printZoomPaperHeight);
			}


		}

		#endregion


		#region 按逆序打印文档


		public void PrintDocumentByReverse()
		{

		}
		#endregion


		#region 打印所选页面


		/// <summary>
		/// Copies the selection to the clipboard, replacing what was there, pastes it into a new
		/// hidden document, prints that document whole, then closes it unsaved.
		/// </summary>
		public void PrintSelection()
		{
			// ReSharper disable once NotAccessedVariable
			Document document = WYGlobal.KutoolsApplication.ActiveDocument;
			WYGlobal.KutoolsApplication.Selection.Copy();
			Documents docs = WYGlobal.KutoolsApplication.Documents;
			object template = Missing.Value;
			object newTemplate = Missing.Value;
			object documentType = Missing.Value;
			// With visible false the temporary document never shows in a window.
			object visible = false;
			_Document newDocument = docs.Add(ref template, ref newTemplate, ref documentType, ref visible);
			// The paste fills the new, empty document, so its content is exactly the copied
			// selection.
			newDocument.Content.Paste();
			// The temporary document is closed right after printing, so it prints in the foreground.
			object background = false;
			object append = Missing.Value;
			// Because the temporary document holds only the selection, printing all of it prints
			// exactly the selection.
			object range = WdPrintOutRange.wdPrintAllDocument;
			object outputFileName = Missing.Value;
			object from = Missing.Value;
			object to = Missing.Value;
			object item = WdPrintOutItem.wdPrintDocumentWithMarkup;
			object copies = 1;
			object pages = "";
			object pageType = WdPrintOutPages.wdPrintAllPages;
			object printToFile = false;
			object collate = true;
			object activePrinterMacGX = Missing.Value;
			object manualDuplexPrint = Missing.Value;
			object printZoomColumn = 0;
			object printZoomRow = 0;
			object printZoomPaperWidth = 0;
			object printZoomPaperHeight = 0;
			newDocument.PrintOut(ref background, ref append, ref range, ref outputFileName, ref from, ref to, ref item,
				ref copies, ref pages, ref pageType, ref printToFile, ref collate,
				ref activePrinterMacGX, ref manualDuplexPrint, ref printZoomColumn,
				ref printZoomRow, ref printZoomPaperWidth, ref printZoomPaperHeight);
			// Closing with wdDoNotSaveChanges discards the temporary document without a save
			// prompt.
			object doNotSaveChanges = WdSaveOptions.wdDoNotSaveChanges;
			object originalFormat = Missing.Value;
			object routeDocument = Missing.Value;
			newDocument.Close(ref doNotSaveChanges, ref originalFormat, ref routeDocument);

		}





		#endregion


		#region 所有打开的文档的首页


		/// <summary>
		/// Prints page 1 of each open document: range wdPrintRangeOfPages with Pages "1" selects it
		/// while From and To stay missing. With three documents open, three one-page background
		/// jobs are queued.
		/// </summary>
		public void PrintAllOpenDocsFirstPage()
		{
			foreach (Document document in WYGlobal.KutoolsApplication.Documents)
			{
				// 後台打印
				object background = true;
				// 追加到文件
				object append = Missing.Value;
				// 打印范围
				object range = WdPrintOutRange.wdPrintRangeOfPages;
				// 输出文件名
				object outputFileName = Missing.Value;
				// 起始页
				object from = Missing.Value;
				// 结束页
				object to = Missing.Value;
				// 打印内容
				object item = WdPrintOutItem.wdPrintDocumentWithMarkup;
				// 份数
				object copies = 1;
				// 页码
				object pages = "1";
				// 单双面打印
				object pageType = WdPrintOutPages.wdPrintAllPages;
				// 打印到文件
				object printToFile = false;
				// 逐份打印
				object collate = true;
				object activePrinterMacGX = Missing.Value;
				// 手动双面打印
				object manualDuplexPrint = Missing.Value;
				// 缩放比例
				object printZoomColumn = 0;
				object printZoomRow = 0;
				object printZoomPaperWidth = 0;
				object printZoomPaperHeight = 0;

				document.PrintOut(ref background, ref append, ref range, ref outputFileName, ref from, ref to, ref item, ref copies,
					ref pages, ref pageType, ref printToFile, ref collate, ref activePrinterMacGX,
					ref manualDuplexPrint, ref printZoomColumn, ref printZoomRow, ref printZoomPaperWidth, ref printZoomPaperHeight);
			}

		}
		#endregion

        #endregion

        #region Ribbon事件处理

        /// <summary>
        /// Opens the modal dialog for each form-based ribbon id; an exception while creating or
        /// showing a dialog is swallowed here, whereas the other handlers let theirs reach the
        /// caller. Ids not listed do nothing.
        /// </summary>
        private void KTW_Forms_Button_OnAction(string id)
		{
			try
			{

				switch (id)
				{
				
				case "btnBatchDocFindAndReplace":
					frmBatchDocFindAndReplace frmBatchDocFindAndReplace = new frmBatchDocFindAndReplace();
					// ShowInTaskbar is cleared for this form and the QR-code form only.
					frmBatchDocFindAndReplace.ShowInTaskbar = false;
					frmBatchDocFindAndReplace.ShowDialog();
					break;
				case "btnInsertBarCode":
					frmInsertBarCode frmInsertBarCode = new frmInsertBarCode();
					frmInsertBarCode.ShowDialog();
					break;
				case "btnGenerateQRCode":
					frmGenerateQRCode frmGenerateQRCode = new frmGenerateQRCode();
					frmGenerateQRCode.ShowInTaskbar = false;
					frmGenerateQRCode.ShowDialog();
					break;
				case "btnPrintDocumentInfo":
					Form1 Form1 = new Form1();
					Form1.ShowDialog();
					break;
				case "btnPrintSpecifiedPages":
					frmPrintSpecifiedPages frmPrintSpecifiedPages = new frmPrintSpecifiedPages();
					frmPrintSpecifiedPages.ShowDialog();
					break;
				}

			}
			catch (Exception)
			{
				// ignored
			}
		}


		/// <summary>
		/// Maps the three print ids to their methods; unknown ids do nothing, and exceptions from
		/// Word while printing are not caught here.
		/// </summary>
		private void KTW_Print_Button_OnAction(string id)
		{
			switch (id)
			{
				case "btnPrintCurrentPage":
					PrintCurrentPage();
					break;
				case "btnPrintSelection":
					PrintSelection();
					break;
				case "btnPrintAllOpenDocsFirstPage":
					PrintAllOpenDocsFirstPage();
					break;
			}
		}
		
		private void KTW_Insert_Button_OnAction(string id)
		{

		}



		/// <summary>
		/// The single case routes btnInputAndReading to CreateExcel.
		/// </summary>
		private void KTW_Button_OnAction(string id)
		{
			switch (id)
			{
				case "btnInputAndReading":
					CreateExcel();
					break;
			}
		}

        #endregion

        #endregion

        #region KutoolsForWord重写方法





		/// <summary>
		/// Returns the same embedded ribbon XML whatever RibbonID Office passes in.
		/// </summary>
		public string GetCustomUI(string RibbonID)
		{
            return Properties.XMLResources.RibbonXML;
        }



        /// <summary>
        /// Casts the host to Word's Application, which throws for any other host, and creates the
        /// shared LanguageXML before WYGlobalsIni runs; AddInInst and KutoolsConnect are not read.
        /// </summary>
        public void OnConnectionKutools(object application, ext_ConnectMode connectMode, COMAddIn AddInInst, object KutoolsConnect)
		{
			WYGlobal.KutoolsApplication = (Microsoft.Office.Interop.Word.Application)application;
            LanguageXML.g_LanguageXML = new LanguageXML();
			WYGlobal.WYGlobalsIni();
		}

		public void LoadUI(IRibbonUI ribbonUI)
		{
		}

		/// <summary>
		/// Every handler sees every id; since their switch cases do not overlap, one click runs at
		/// most one action.
		/// </summary>
		public void Button_OnAction(IRibbonControl ribbonControl)
		{
			KTW_Forms_Button_OnAction(ribbonControl.Id);
			KTW_Print_Button_OnAction(ribbonControl.Id);
			KTW_Insert_Button_OnAction(ribbonControl.Id);
			KTW_Button_OnAction(ribbonControl.Id);
		}

		public string Controls_GetLabel(IRibbonControl ribbonControl)
		{
			// The control id itself is the lookup key, so btnPrintSelection's label is stored
			// under "btnPrintSelection".
			return LanguageXML.g_LanguageXML.GetLanguageByName(ribbonControl.Id);
		}

		/// <summary>
		/// Looks up the image resource named exactly like the control id and returns null when
		/// there is none; a resource that is not a Bitmap makes the cast throw.
		/// </summary>
		public Bitmap Controls_GetImage(IRibbonControl ribbonControl)
		{
			Bitmap image = null;
			object resourceIcon = Properties.Resources_Images.ResourceManager.GetObject(ribbonControl.Id);
			if (resourceIcon != null)
			{
				image = (Bitmap)resourceIcon;
			}
			return image;
		}

        /// <summary>
        /// Tip keys are the id plus a suffix, e.g. "btnPrintSelection_Supertip"; screentips use
        /// "_Screentip" the same way.
        /// </summary>
        public string Controls_GetSupertip(IRibbonControl ribbonControl)
        {
            return LanguageXML.g_LanguageXML.GetLanguageByName(ribbonControl.Id + "_Supertip");
        }

        public string Controls_GetScreentip(IRibbonControl ribbonControl)
        {
            return LanguageXML.g_LanguageXML.GetLanguageByName(ribbonControl.Id + "_Screentip");
        }

        public void RefreshLanguages(int LCid)
        {
            // Reloads the shared instance that every label and tip callback reads, passing the
            // locale id on unchanged.
            LanguageXML.g_LanguageXML.ReLoadFromFile(LCid);
        }

		/// <summary>
		/// Runs a named action through the same four handlers as Button_OnAction; ActionID is not
		/// read, and the result is true even when no handler knows the name.
		/// </summary>
		public bool CallActions(string ActionName, int ActionID)
		{
			KTW_Forms_Button_OnAction(ActionName);
			KTW_Print_Button_OnAction(ActionName);
			KTW_Insert_Button_OnAction(ActionName);
			KTW_Button_OnAction(ActionName);
			return true;
		}
        #endregion







    }
}
