using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace WordKutools2
{
	public partial class frmBatchDocFindAndReplace : Form
	{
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
			// Design widths are given at GDefaultPixelsPerInch and scaled by CurrentPPI /
			// GDefaultPixelsPerInch. At 1.5 times that density, 45 becomes about 67. The fixed
			// widths must be set before the shared width is computed below.
			item.Width = PrimaryScreen.MulDiv(45, CurrentPPI, GDefaultPixelsPerInch);
			item4.Width = PrimaryScreen.MulDiv(65, CurrentPPI, GDefaultPixelsPerInch);
			item5.Width = PrimaryScreen.MulDiv(80, CurrentPPI, GDefaultPixelsPerInch);
			item6.Width = PrimaryScreen.MulDiv(95, CurrentPPI, GDefaultPixelsPerInch);
			item2.Width = PrimaryScreen.MulDiv(75, CurrentPPI, GDefaultPixelsPerInch);
			// Three text columns share what the five fixed columns and a 3-unit margin leave over.
			// Example at scale 1 with a grid 800 wide: 800 - 45 - 65 - 80 - 95 - 75 - 3 = 437, and
			// 437 / 3 = 145 each. Integer division drops the remainder, so up to 2 pixels stay
			// unused.
			int num = (dataGridViewFindAndReplace.Width - item.Width - item4.Width - item5.Width - item6.Width - item2.Width - PrimaryScreen.MulDiv(3, CurrentPPI, GDefaultPixelsPerInch)) / 3;
			ite.Width = num;
			textAndImageColumn.Width = num;
			item3.Width = num;
			// This right-aligns the hint label inside the first column's header and centres it
			// vertically, plus 3. It depends on item.Width being final.
			lblHint.Left = item.Width - lblHint.Width;
			lblHint.Top = (dataGridViewFindAndReplace.ColumnHeadersHeight - lblHint.Height) / 2 + 3;
		}

		private void AddCurOpenDoc()
		{
			try
			{
				tvFiles.BeginUpdate();
				int imageIndex;
				// This walks every document open in Word. Any exception ends the walk, but
				// EndUpdate below still runs because the catch swallows it.
				foreach (Microsoft.Office.Interop.Word.Document document in WYGlobal.KutoolsApplication.Documents)
				{
					TreeNode treeNode = null;
					new ArrayList();
					// A document with a path is grouped under a folder node. An unsaved document,
					// whose path is empty, becomes a top-level node of its own.
					if (document.Path.Trim() != "")
					{
						string directoryName = Path.GetDirectoryName(document.FullName);
						string text = directoryName;
						// The folder node text is "last folder (full folder)", for example "Docs
						// (C:\Work\Docs)". Matching is on this exact text, so two documents from
						// one folder share a node.
						directoryName = directoryName.Substring(directoryName.LastIndexOf("\\") + 1) + " (" + text + ")";
						foreach (TreeNode node in tvFiles.Nodes)
						{
							if (node.Text == directoryName)
							{
								treeNode = node;
								break;
							}
						}
						if (treeNode == null)
						{
							treeNode = new TreeNode(directoryName);
							tvFiles.Nodes.Add(treeNode);
							treeNode.ImageIndex = GFolderIcon;
							treeNode.SelectedImageIndex = GFolderIcon;
							treeNode.ToolTipText = text;
							treeNode.Tag = "1";
						}
						string fileName = Path.GetFileName(document.Name);
						TreeNode treeNode2 = treeNode.Nodes.Add(fileName);
						imageIndex = GWordIcon;
						// Extension checks are case-sensitive, so ".TXT" keeps the Word icon.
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
						// Each added file and its folder start checked.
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
			tvFiles.EndUpdate();
		}

		private void CreateXMLFile()
		{
			GXMLFilePath = WYGlobal.g_KutoolsWordAppDataPath + "\\FindReplaceScheme.xml";
			GSchemeDoc = new XmlDocument();
			// The file is loaded only if it exists. A missing file or one with no root gets a new
			// "FindReplaceScheme" root, which is written to disk only when a scheme is saved.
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

		private void SaveScheme(string Name)
		{
			XmlElement xmlElement = GSchemeDoc.CreateElement("Scheme");
			// New schemes are prepended, so the file lists the newest first. The menu item
			// inserted at position 0 below keeps the menu in the same order as the child nodes.
			GSchemeElement.PrependChild(xmlElement);
			Guid guid = Guid.NewGuid();
			string value = guid.ToString();
			xmlElement.SetAttribute("id", value);
			xmlElement.SetAttribute("name", Name);
			foreach (DataGridViewRow row in dataGridViewFindAndReplace.Rows)
			{
				XmlElement xmlElement2 = GSchemeDoc.CreateElement("condition");
				xmlElement.AppendChild(xmlElement2);
				// Cells 0, 1, 3 and 4 are read with ToString and no null check, so a row must have
				// values in those cells before it is saved. Only the replace cell may be empty,
				// and then it is written as "".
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
				// The highlight choice is kept in the cell's Tag, which btnAddRow sets to a colour
				// index, not in its Value.
				xmlElement2.SetAttribute("highlight", textAndImageCell.Tag.ToString());
				XmlElement xmlElement3 = GSchemeDoc.CreateElement("findformat");
				xmlElement2.AppendChild(xmlElement3);
				if (row.Cells[6].Value != null)
				{
					xmlElement3.SetAttribute("findvalue", row.Cells[6].Value.ToString());
					xmlElement3.SetAttribute("findtag", row.Cells[6].Tag.ToString());
					// The format lists are indexed by row.Index. They must stay parallel to the
					// grid rows, one entry per row in the same order, which btnAddRow and
					// btnDeleteRow maintain.
					if (GFindFormatArrList.Count > 0)
					{
						object[] array = (object[])GFindFormatArrList[row.Index];
						xmlElement3.SetAttribute("findfontname", array[0].ToString());
						xmlElement3.SetAttribute("findfontstyle", array[1].ToString());
						xmlElement3.SetAttribute("findfontsize", array[2].ToString());
						xmlElement3.SetAttribute("findfontunderline", array[3].ToString());
						xmlElement3.SetAttribute("findfontunderlinecolor", array[4].ToString());
						xmlElement3.SetAttribute("findfontcolor", array[5].ToString());
						xmlElement3.SetAttribute("findfontstrikethrough", array[6].ToString());
						xmlElement3.SetAttribute("findfontdoublestrikethrough", array[7].ToString());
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
						object[] array2 = (object[])GReplaceFormatList[row.Index];
						xmlElement4.SetAttribute("replacefontname", array2[0].ToString());
						xmlElement4.SetAttribute("replacefontstyle", array2[1].ToString());
						xmlElement4.SetAttribute("replacefontsize", array2[2].ToString());
						xmlElement4.SetAttribute("replacefontunderline", array2[3].ToString());
						xmlElement4.SetAttribute("replacefontunderlinecolor", array2[4].ToString());
						xmlElement4.SetAttribute("replacefontcolor", array2[5].ToString());
						xmlElement4.SetAttribute("replacefontstrikethrough", array2[6].ToString());
						xmlElement4.SetAttribute("replacefontdoublestrikethrough", array2[7].ToString());
					}
				}
			}
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
			tsbOpenScenario.DropDownItems.Insert(0, toolStripMenuItem);
			toolStripMenuItem.Text = Name;
			// The Tag is the item count after the insert. LoadingExistSchemes instead stores the
			// count before each add, which is the item's position.
			toolStripMenuItem.Tag = tsbOpenScenario.DropDownItems.Count;
			foreach (ToolStripMenuItem dropDownItem in tsbOpenScenario.DropDownItems)
			{
				// The insert at 0 shifts every item, so all names are renumbered to match their
				// new positions.
				dropDownItem.Name = "tsmiScheme" + tsbOpenScenario.DropDownItems.IndexOf(dropDownItem);
			}
			foreach (ToolStripMenuItem dropDownItem2 in tsbOpenScenario.DropDownItems)
			{
				dropDownItem2.Checked = false;
			}
			toolStripMenuItem.Checked = true;
			toolStripMenuItem.Click += tsbOpenScenario_Click;
			GOpenScenario = xmlElement;
			// The file is saved and then reloaded, and GSchemeElement is taken from the reloaded
			// document.
			GSchemeDoc.Save(GXMLFilePath);
			GSchemeDoc.Load(GXMLFilePath);
			GSchemeElement = GSchemeDoc.DocumentElement;
		}

		private void LoadingExistSchemes()
		{
			// There is one menu item per child of the root, in file order. Every child must carry
			// a "name" attribute, or the read below throws.
			foreach (XmlNode childNode in GSchemeElement.ChildNodes)
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Name = "tsmiScheme" + tsbOpenScenario.DropDownItems.Count;
				toolStripMenuItem.Text = childNode.Attributes.GetNamedItem("name").Value;
				GScenarioNameList.Add(toolStripMenuItem.Text);
				// Before the add, the count equals the position this item will take.
				toolStripMenuItem.Tag = tsbOpenScenario.DropDownItems.Count;
				toolStripMenuItem.Click += tsbOpenScenario_Click;
				tsbOpenScenario.DropDownItems.Add(toolStripMenuItem);
			}
		}

		protected override void WndProc(ref Message m)
		{
			// Message 20 is swallowed. base.WndProc never sees it, so its default handling does
			// not run. Every other message passes through unchanged.
			if (m.Msg != 20)
			{
				base.WndProc(ref m);
			}
		}

		private void btnAddRow_Click(object sender, EventArgs e)
		{
			try
			{
				dataGridViewFindAndReplace.EndEdit();
				// Word screen updating is turned off for the edit. The finally block always
				// refreshes the screen and turns it back on, even if a step throws.
				WYGlobal.KutoolsApplication.ScreenUpdating = false;
				dataGridViewFindAndReplace.Rows.Add();
				foreach (DataGridViewRow row in dataGridViewFindAndReplace.Rows)
				{
					row.Selected = false;
				}
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Selected = true;
				// The new row's number equals the row count, so numbering stays 1-based and
				// contiguous.
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[0].Value = dataGridViewFindAndReplace.Rows.Count;
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[3].Value = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
				// The location defaults to the main document, which matches GetFindLocationArr,
				// where only index 0 starts true.
				dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[4].Value = tsmiMainDocument.Text;
				TextAndImageCell textAndImageCell = (TextAndImageCell)dataGridViewFindAndReplace.Rows[dataGridViewFindAndReplace.Rows.Count - 1].Cells[5];
				textAndImageCell.Tag = 0;
				textAndImageCell.Label = (Image)GColorList[0];
				// One entry is appended to each parallel list, so they keep the same length and
				// index as the grid rows.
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
				// The special options are enabled only for file type 0.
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
			// There are five find-type flags, all false by default.
			bool[] array = new bool[5];
			for (int i = 0; i < 5; i++)
			{
				array[i] = false;
			}
			return array;
		}

		private bool[] GetFindLocationArr()
		{
			bool[] array = new bool[7];
			array[0] = true;
			for (int i = 1; i < 7; i++)
			{
				array[i] = false;
			}
			return array;
		}

		private object[] GetFindFormatArr()
		{
			// There are eight format slots, matching the font attributes SaveScheme writes: name,
			// style, size, underline, underline colour, colour, strikethrough, double
			// strikethrough. -1 marks a slot as not set.
			object[] array = new object[8];
			for (int i = 0; i < 8; i++)
			{
				array[i] = -1;
			}
			return array;
		}

		private void btnDeleteRow_Click(object sender, EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_DeleteRows"), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
			{
				return;
			}
			// The row to reselect, one above the last selected row, is computed before any row is
			// removed, because indexes shift afterwards. -1 means the first row was selected, and
			// the code then falls back to row 0.
			int index = dataGridViewFindAndReplace.SelectedRows[dataGridViewFindAndReplace.SelectedRows.Count - 1].Index - 1;
			foreach (DataGridViewRow selectedRow in dataGridViewFindAndReplace.SelectedRows)
			{
				// The parallel lists are trimmed while selectedRow.Index still matches them, which
				// is before the grid row itself is removed.
				bool[] value = (bool[])GTypeArrList[selectedRow.Index];
				// Remove drops the first entry that equals the array taken at that index.
				GTypeArrList.Remove(value);
				bool[] value2 = (bool[])GLocationArrList[selectedRow.Index];
				GLocationArrList.Remove(value2);
				// Count guards skip trimming when a format list is empty, so an empty list stays
				// empty.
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
					bool[] array = (bool[])GTypeArrList[row.Index];
                    // Match case ends up reflecting the last row in the grid, because each pass
                    // overwrites it.
                    tsmiMatchCase.Checked = array[0];
					row.Selected = false;
					// The first column holds a 1-based row number, renumbered after deletions.
					// Example: removing row 2 of 3 turns 1,3 into 1,2.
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
			// The move buttons need at least two rows and exactly one selected row.
			tsbMoveTop.Enabled = (dataGridViewFindAndReplace.Rows.Count > 1 && dataGridViewFindAndReplace.SelectedRows.Count == 1);
			tsbMoveBottom.Enabled = tsbMoveTop.Enabled;
			tsbMoveUp.Enabled = tsbMoveTop.Enabled;
			tsbMoveDown.Enabled = tsbMoveTop.Enabled;
		}

		private void btnSwapValues_Click(object sender, EventArgs e)
		{
			// This swaps the find and replace texts of each selected row. An empty replace cell
			// becomes an empty find cell.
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

		private void btnReplace_Click(object sender, EventArgs e)
		{
			// The result index and the report path are reset before each run. btnClose.Tag stays
			// "" unless a report is saved.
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
			if (chkExportReport.Checked)
			{
				Microsoft.Office.Interop.Word.Documents documents = WYGlobal.KutoolsApplication.Documents;
				Microsoft.Office.Interop.Word.Document document;
				object template = System.Type.Missing;
				object newTemplate = System.Type.Missing;
				object documentType = System.Type.Missing;
				// The report document is added with visible = false, so it is built out of view.
				// The same variable is reused afterwards for the table behaviour argument.
				object visible = false;
				document = documents.Add(ref template, ref newTemplate, ref documentType, ref visible);
				Microsoft.Office.Interop.Word.Table table;
				object autoFitBehavior;
				object defaultTableBehavior;
				object hideReadOnly, compatibility, lockComments, encryptionPassword, password, writePassword, Length, Start, lineEnding, revocationHandler;
				object saveChanges;
				try
				{
					Microsoft.Office.Interop.Word.Tables tables = document.Tables;
					Microsoft.Office.Interop.Word.Range missing = document.Content;
					// There is one table row per top-level result plus a header row, in two
					// columns.
					int treeListViewItemsCount = treeListView1.ItemsCount + 1;
					int num = 2;
					visible = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
					autoFitBehavior = Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitFixed;
					table = tables.Add(missing, treeListViewItemsCount, num, ref visible, ref autoFitBehavior);
					// The second column is centred and the header row is bolded through the Word
					// selection, so these select calls change the user's selection in Word.
					table.Columns[2].Select();
					document.Application.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
					document.Application.Selection.Cells.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
					table.Rows[1].Select();
					document.Application.Selection.Font.Bold = 1;
					ExportReport(table, treeListView1.Items);
					Microsoft.Office.Interop.Word.Document document2 = document;
					// A timestamp down to the second names the report. GetFileName adds " (n)" if
					// that name is already taken.
					autoFitBehavior = GetFileName(WYGlobal.g_KutoolsWordFindAndReplacePath + "\\Report " + $"{DateTime.Now:yyyy-MM-dd HHmmss}" + ".docx", 0);
					visible = System.Type.Missing;
					defaultTableBehavior = System.Type.Missing;
					template = System.Type.Missing;
					newTemplate = System.Type.Missing;
					documentType = System.Type.Missing;
					hideReadOnly = System.Type.Missing;
					compatibility = System.Type.Missing;
					lockComments = System.Type.Missing;
					encryptionPassword = System.Type.Missing;
					password = System.Type.Missing;
					writePassword = System.Type.Missing;
					Length = System.Type.Missing;
					Start = System.Type.Missing;
					lineEnding = System.Type.Missing;
					revocationHandler = System.Type.Missing;
					document2.SaveAs(ref autoFitBehavior, ref visible, ref defaultTableBehavior, ref template, ref newTemplate, ref documentType, ref hideReadOnly, ref compatibility, ref lockComments, ref encryptionPassword, ref password, ref writePassword, ref Length, ref Start, ref lineEnding, ref revocationHandler);
					// The saved path is recorded before the document is closed, because FullName
					// is read from the open document.
					btnClose.Tag = document.FullName;
					Microsoft.Office.Interop.Word.Document document3 = document;
					saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdSaveChanges;
					Start = System.Type.Missing;
					Length = System.Type.Missing;
					((Microsoft.Office.Interop.Word._Document)document3).Close(ref saveChanges, ref Start, ref Length);
				}
				catch
				{
					// Any failure while building or saving the report quits the whole Word
					// application, not only the hidden report document.
					Microsoft.Office.Interop.Word.Application application = document.Application;
					Length = System.Type.Missing;
					Start = System.Type.Missing;
					saveChanges = System.Type.Missing;
					((Microsoft.Office.Interop.Word._Application)application).Quit(ref Length, ref Start, ref saveChanges);
				}
			}
		}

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
				object hideReadOnly, compatibility, lockComments, encryptionPassword, password, writePassword, Length, Start, lineEnding, revocationHandler;
				object saveChanges;
				try
				{
					// Only the find path activates the report document before building the table.
					document.Activate();
					Microsoft.Office.Interop.Word.Tables tables = document.Tables;
					Microsoft.Office.Interop.Word.Range missing = document.Content;
					int treeListViewItemsCount = treeListView1.ItemsCount + 1;
					int num = 2;
					visible = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
					autoFitBehavior = Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitFixed;
					table = tables.Add(missing, treeListViewItemsCount, num, ref visible, ref autoFitBehavior);
					table.Columns[2].Select();
					document.Application.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
					document.Application.Selection.Cells.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
					table.Rows[1].Select();
					document.Application.Selection.Font.Bold = 1;
					ExportReport(table, treeListView1.Items);
					Microsoft.Office.Interop.Word.Document document2 = document;
					autoFitBehavior = GetFileName(WYGlobal.g_KutoolsWordFindAndReplacePath + "\\Report " + $"{DateTime.Now:yyyy-MM-dd HHmmss}" + ".docx", 0);
					visible = System.Type.Missing;
					defaultTableBehavior = System.Type.Missing;
					template = System.Type.Missing;
					newTemplate = System.Type.Missing;
					documentType = System.Type.Missing;
					hideReadOnly = System.Type.Missing;
					compatibility = System.Type.Missing;
					lockComments = System.Type.Missing;
					encryptionPassword = System.Type.Missing;
					password = System.Type.Missing;
					writePassword = System.Type.Missing;
					Length = System.Type.Missing;
					Start = System.Type.Missing;
					lineEnding = System.Type.Missing;
					revocationHandler = System.Type.Missing;
					document2.SaveAs(ref autoFitBehavior, ref visible, ref defaultTableBehavior, ref template, ref newTemplate, ref documentType, ref hideReadOnly, ref compatibility, ref lockComments, ref encryptionPassword, ref password, ref writePassword, ref Length, ref Start, ref lineEnding, ref revocationHandler);
					btnClose.Tag = document.FullName;
					Microsoft.Office.Interop.Word.Document document3 = document;
					saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdSaveChanges;
					Start = System.Type.Missing;
					Length = System.Type.Missing;
					((Microsoft.Office.Interop.Word._Document)document3).Close(ref saveChanges, ref Start, ref Length);
				}
				catch
				{
					Microsoft.Office.Interop.Word.Application application = document.Application;
					Length = System.Type.Missing;
					Start = System.Type.Missing;
					saveChanges = System.Type.Missing;
					((Microsoft.Office.Interop.Word._Application)application).Quit(ref Length, ref Start, ref saveChanges);
				}
			}
		}

		/// <summary>
		/// The method recurses until it finds a name that does not exist. Example: if "Report
		/// A.docx" exists it tries "Report A (1).docx". If that exists too, the trailing " (1)" is
		/// stripped, space included, and it tries "Report A (2).docx". Count carries the last
		/// number tried.
		/// </summary>
		private string GetFileName(string FilePath, int Count)
		{
			string text = FilePath;
			if (System.IO.File.Exists(FilePath))
			{
				string text2 = Path.GetFileNameWithoutExtension(FilePath);
				if (text2.EndsWith(")"))
				{
					// The cut starts one character before the last "(" so the separating space
					// goes as well.
					text2 = text2.Substring(0, text2.LastIndexOf('(') - 1).Trim();
				}
				Count++;
				text = Path.GetDirectoryName(FilePath) + "\\" + text2 + " (" + Count + ")" + Path.GetExtension(FilePath);
				return GetFileName(text, Count);
			}
			return text;
		}

		private void ExportReport(Microsoft.Office.Interop.Word.Table Tab, TreeListViewItemCollection TLVItems)
		{
			// Header texts come from the first two list columns.
			Tab.Cell(1, 1).Range.Text = ((ListView)treeListView1).Columns[0].Text;
			Tab.Cell(1, 2).Range.Text = ((ListView)treeListView1).Columns[1].Text;
			foreach (TreeListViewItem tLVItem in TLVItems)
			{
				try
				{
					// Word table cells are 1-based and row 1 is the header, so list index i is
					// written to table row i + 2.
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.Text = tLVItem.Text;
					Microsoft.Office.Interop.Word.Hyperlinks hyperlinks = Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.Hyperlinks;
					Microsoft.Office.Interop.Word.Range anchor = Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range;
					object Text = tLVItem.Text.Trim();
					object SubAddress = "";
					object Missing = System.Type.Missing;
					object Missing2 = System.Type.Missing;
					object Missing3 = System.Type.Missing;
					// The hyperlink address is the item text, trimmed, which is the matched file's
					// path or name. There is no sub-address.
					hyperlinks.Add(anchor, ref Text, ref SubAddress, ref Missing, ref Missing2, ref Missing3);
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 2).Range.Text = ((ListViewItem)tLVItem).SubItems[1].Text;
					// Child items are written with their own Index + 2. A failure on one item is
					// caught, so only that row is skipped and the export goes on.
					ExportReport2(Tab, tLVItem.Items);
				}
				catch
				{
				}
			}
		}

		private void ExportReport2(Microsoft.Office.Interop.Word.Table Tab, TreeListViewItemCollection TLVItems)
		{
			foreach (TreeListViewItem tLVItem in TLVItems)
			{
				try
				{
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.Text = tLVItem.Text;
					// Child rows are right-aligned in the first column so they stand apart from
					// their parent rows.
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 1).VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
					Tab.Cell(((ListViewItem)tLVItem).Index + 2, 2).Range.Text = ((ListViewItem)tLVItem).SubItems[1].Text;
				}
				catch
				{
				}
			}
		}
	}
}
