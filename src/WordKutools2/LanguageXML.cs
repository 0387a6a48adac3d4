/*
 * Looks up localized UI strings for forms and message boxes. Construction loads a built-in XML
 * language table from resources and keeps its first language node as the fallback. It then reads
 * the saved LCID from the current user's registry and loads a matching custom language file from
 * the Public documents folder when one is present. Lookups search the custom or picked language
 * node first, then the fallback node, then a zh-CN resource table. The form helpers walk control
 * trees and assign translated Text by control Name, reading through the static g_LanguageXML
 * instance.
 */
using Microsoft.Office.Core;
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Microsoft.Win32;
using System.Resources;

namespace WordKutools2
{
    /// <summary>
    /// Pairs a display name with a Windows LCID; ReLoadFromFile also uses the name as the custom
    /// language file name.
    /// </summary>
    internal struct LanguageRecord
    {
        public string Name;
        public int LCID;
        public LanguageRecord(string Name, int LCID)
        {
            this.Name = Name;
            this.LCID = LCID;
        }
    }

    // ファイルを取り扱うClass 
    class LanguageXML
    {
        #region "メンバー変数"

        // global val
        public static LanguageXML g_LanguageXML;
        /// <summary>
        /// Known languages by Windows locale ID. The 0 entry means following the Office UI
        /// language, because ReLoadFromFile replaces LCID 0 with it. GetLanguageNameByLCID returns
        /// the first matching name, so 1036 gives French (France).
        /// </summary>
        public static LanguageRecord[] g_LanguageRecord =
        {
            new LanguageRecord("Match Word",  0),
            new LanguageRecord("English",1033),
            new LanguageRecord("French (France)",1036),
            new LanguageRecord("German",1031),
            new LanguageRecord("Dutch",1043),
            new LanguageRecord("Italian",1040),
            new LanguageRecord("Spanish (Spain)",1034),
            new LanguageRecord("Portuguese (Portugal)",2070),
            new LanguageRecord("Hebrew",1037),
            new LanguageRecord("Arabic",1025),
            new LanguageRecord("Simplified Chinese",2052),
            new LanguageRecord("Traditional Chinese",1028),
            new LanguageRecord("Japanese",1041),
            new LanguageRecord("Korean",1042),
            new LanguageRecord("Bulgarian",1026),
            new LanguageRecord("Catalan",1027),
            new LanguageRecord("Croatian",1050),
            new LanguageRecord("Czech",1029),
            new LanguageRecord("Danish",1030),
            new LanguageRecord("Estonian",1061),
            new LanguageRecord("Spanish (Mexico)",2058),
            new LanguageRecord("Finnish",1035),
            new LanguageRecord("French (Canada)",3084),
            new LanguageRecord("Greek",1032),
            new LanguageRecord("Hungarian",1038),
            new LanguageRecord("Hindi",1081),
            new LanguageRecord("Indonesian",1057),
            new LanguageRecord("Irish",2108),
            new LanguageRecord("Kazakh",1087),
            new LanguageRecord("Latvian",1062),
            new LanguageRecord("Lithuanian",1063),
            new LanguageRecord("Malay",1086),
            new LanguageRecord("Norwegian",1044),
            new LanguageRecord("Polish",1045),
            new LanguageRecord("Portuguese (Brazil)",1046),
            new LanguageRecord("Romanian",1048),
            new LanguageRecord("Russian",1049),
            new LanguageRecord("Serbian (Latin)",2074),
            new LanguageRecord("Slovak",1051),
            new LanguageRecord("Slovenian",1060),
            new LanguageRecord("Swedish",1053),
            new LanguageRecord("Thai",1054),
            new LanguageRecord("Turkish",1055),
            new LanguageRecord("Ukrainian",1058),
            new LanguageRecord("Vietnamese",1066),
        };

        // XMLファイル
        private System.Xml.XmlDocument m_XMLDocFile;
        /// <summary>
        /// The resource document holds every built-in language as a child of its root, while
        /// m_XMLDocFile holds a custom file loaded from disk.
        /// </summary>
        private System.Xml.XmlDocument m_XMLDocResource;


        // カレントのノード
        private System.Xml.XmlNode m_LanguageDefault;
        /// <summary>
        /// m_LanguageDefault is the first language node of the resource document and is the last
        /// XML fallback. m_LanguageCurrent is searched first and stays null until a custom file
        /// loads or PickupCurrent runs.
        /// </summary>
        private System.Xml.XmlNode m_LanguageCurrent;

        // デフォルトのLCID
        public int m_DefaultLanguageLCID;
        /// <summary>
        /// Set on every ReLoadFromFile call whether or not the file exists, and checked later by
        /// CustomLanguageFileExists.
        /// </summary>
        string m_CustomLanguageFilePath;

        #endregion


        #region "Constructors"

        /// <summary>
        /// Construct
        /// </summary>
        public LanguageXML()
        {
            // The resource must load before the saved LCID is applied, because m_LanguageDefault
            // is needed as the fallback. Any exception is swallowed, so the remaining steps do not
            // run and their fields keep their default values.
            try
            {
                // XMLファイルデータの初期化
                m_XMLDocFile = new XmlDocument();
                m_XMLDocResource = new XmlDocument();

                // リソース中の文字を読み込む
                m_XMLDocResource.LoadXml(WordKutools2.Properties.XMLResources.Language);
                // 標準の言語ノードを保存
                m_LanguageDefault = m_XMLDocResource.DocumentElement.FirstChild;

                // 設定されているデフォルトの言語を取得
                m_DefaultLanguageLCID = LoadLCIDFromRegistry();

                // 言語データをロード
                ReLoadFromFile(m_DefaultLanguageLCID);
            }
            catch
            {
            }
        }
        #endregion

        #region "Methods"
        // オブジェクトをロード
        public void Load()
        {
        }

        // このFrmからLCIDのファイルをロードする
        public void ReLoadFromFile(int LCID)
        {

            if (LCID == 0)
            {
                // 0 (Match Word, also the value returned when the registry holds nothing) resolves
                // to Office's current UI language ID, for example 1041 on a Japanese UI.
                LCID = WYGlobal.KutoolsApplication.LanguageSettings.get_LanguageID(MsoAppLanguageID.msoLanguageIDUI);
            }
            // With LCID 1041 the file name is Japanese.xml under the Languages folder inside the
            // Public documents directory. An LCID missing from the table maps to English.xml.
            string publicDir = Environment.GetEnvironmentVariable("Public");

            // CustomLanguageのファイルパスを構築
            m_CustomLanguageFilePath = publicDir + "\\Documents\\ZallaRix\\WordKutools\\Languages\\" + GetLanguageNameByLCID(LCID) + ".xml";

            // もし存在していれば
            if ( System.IO.File.Exists(m_CustomLanguageFilePath) )
            {
                // Only the first child of the loaded root is used as the language node. When the
                // file is absent or fails to load, m_LanguageCurrent keeps whatever it held
                // before.
                try
                {
                    // CustomLanguageをロードする
                    m_XMLDocFile.Load(m_CustomLanguageFilePath);
                    // カレントの言語ノードを保存
                    m_LanguageCurrent = m_XMLDocFile.DocumentElement.FirstChild;
                }
                catch
                {
                }
            }
        }

        // LCIDから言語名を取得する
        public static string GetLanguageNameByLCID ( int lcid )
        {
            // Linear scan in table order. An unmatched LCID falls back to English rather than
            // null, so a file path can always be built.
            foreach (LanguageRecord rec in g_LanguageRecord)
            {
                if (rec.LCID == lcid )
                {
                    return rec.Name;
                }
            }
            return "English";
        }

        /// <summary>
        ///  Customファイルが存在するかを返す
        /// </summary>
        public bool CustomLanguageFileExists()
        {
            // Uses the path from the latest ReLoadFromFile call. Before any such call the path is
            // null, and File.Exists returns false.
            return System.IO.File.Exists(m_CustomLanguageFilePath);
        }

        /// <summary>
        /// レジストリからLCIDを読み込み
        /// </summary>
        public static int LoadLCIDFromRegistry()
        {
            // Returns 0 when the key or value is missing or the value is not a DWORD, since the
            // failed unboxing is caught. Callers treat 0 as following the UI language.
            int LCID = 0;
            RegistryKey theKey;
            theKey = Registry.CurrentUser.OpenSubKey(@"Software\ZallaRix\Kutools for Word", false);
            if (theKey != null)
            {
                try
                {
                    LCID = (int)theKey.GetValue("LCIDDec");
                }
                catch (Exception exp)
                {
                }
                theKey.Close();
            }
            return LCID;
        }

        /// <summary>
        /// レジストリにLCIDをセット
        /// </summary>
        public static void SaveLCIDToRegistry(int LCID)
        {
            RegistryKey theKey;
            // Opens the existing key for writing without creating it, so nothing is saved when the
            // key is absent. The int is stored as a DWORD, which LoadLCIDFromRegistry unboxes.
            theKey = Registry.CurrentUser.OpenSubKey(@"Software\ZallaRix\Kutools for Word", true);
            try
            {
                if (theKey != null)
                {
                    theKey.SetValue("LCIDDec", LCID);
                }
            }
            catch (Exception exp)
            {
            }
            theKey?.Close();
        }
        /// <summary>
        ///  リソースデータから検索
        /// </summary>
        private System.Xml.XmlNode PickupDefine(int ID, int SubID)
        {
            // Scans the root's children for a matching id attribute, keeping the first id match as
            // a fallback and stopping at the first node whose idsub also matches. For ID 4 and
            // SubID 2, a node with id 4 and idsub 2 wins. Without one, the first node with id 4 is
            // returned, and null is returned if no id matches.
            string strID, strSubID;
            System.Xml.XmlNode result = null;
            System.Xml.XmlNode result2 = null;
            strID = ID.ToString();
            strSubID = SubID.ToString();
            foreach (System.Xml.XmlNode node in m_XMLDocResource.DocumentElement.ChildNodes)
            {
                if (node.Attributes["id"].Value == strID)
                {
                    if (result == null)
                    {
                        result = node;
                    }

                    if (node.Attributes["idsub"].Value == strSubID)
                    {
                        result2 = node;
                        break;
                    }
                }
            }

            if (result2 == null)
            {
                result2 = result;
            }

            return result2;
        }

        /// <summary>
        /// リソース中から検索
        /// </summary>
        private System.Xml.XmlNode PickupDefaultByLCID(int LCID)
        {

            // Finds the built-in resource language by splitting the LCID into its primary and sub
            // parts.
            int ID, SubID;
            SplitLCID(LCID, out ID, out SubID);
            return PickupDefine(ID, SubID);
        }
        /// <summary>
        /// LCIDからカレントの言語ノードを設定
        /// </summary>
        public void PickupCurrent(int LanguageID)
        {
            // Replaces the current node with a built-in one, overriding any loaded custom file. A
            // null result leaves only the default fallback in use.
            m_LanguageCurrent = PickupDefaultByLCID(LanguageID);
        }


        /// <summary>
        /// LCIDからLanguageIDとCountryIDを返す
        /// </summary>
        private void SplitLCID(int LCID, out int Language, out int Country)
        {
            // The low 10 bits are the primary language and the remaining bits are shifted down.
            // 2052 (0x804) gives Language 4 and Country 2, and 1033 (0x409) gives 9 and 1.
            Language = LCID & 0x3FF;
            Country = LCID >> 10;
        }
        #region "GetLanguageMethods"

        private string GetLanguageFromXMLData(string name)
        {
            string result = "";

            // まずUserの設定
            if (result == "" && m_LanguageCurrent != null)
            {
                // Only element children count, matched by their name attribute, and the first
                // match's inner text wins.
                foreach (System.Xml.XmlNode node in m_LanguageCurrent.ChildNodes)
                {
                    if (node.NodeType == System.Xml.XmlNodeType.Element && node.Attributes["name"].Value == name)
                    {
                        result = node.InnerText;
                        break;
                    }
                }
            }


            // An empty result, whether from a missing entry or an empty element, falls through to
            // the default language node.
            if (result == "")
            {
                foreach (System.Xml.XmlNode node2 in m_LanguageDefault.ChildNodes)
                {
                    if (node2.NodeType == XmlNodeType.Element && node2.Attributes["name"].Value == name)
                    {
                        result = node2.InnerText;
                        break;
                    }
                }
            }

            return result;
        }

        // 名前からStringを取り出す
        public string GetLanguageByName(string Name)
        {
            string result = "";


            // XML exceptions, such as a node without a name attribute, are swallowed so the
            // resource lookup still runs.
            try
            {
                result = GetLanguageFromXMLData(Name);
            }
            catch (Exception exp)
            {
            }

            if (result == "" || result == null)
            {
                // The last fallback is the zh-CN resource table, whose ResourceManager returns
                // null for unknown names.
                result = WordKutools2.Properties.Resources_zh_CN.ResourceManager.GetString(Name);
            }
            return result;
        }

        // コントロール限定
        public void RecursiveSetControlCulture(Control TheControl)
        {
            // A control keeps its designer text when no translation is found. Children are visited
            // depth-first even if the parent had no translation.
            string name = GetLanguageByName(TheControl.Name);
            if (name != "" && name != null)
            {
                TheControl.Text = name;
            }


            foreach (Control subControl in TheControl.Controls)
            {
                RecursiveSetControlCulture(subControl);
            }
        }


        // 文字の入れ替え
        private void SetControlLanguage(Control Ctr)
        {
            foreach (Control c in Ctr.Controls)
            {
                // Compares the exact runtime type name, so these three input types keep their text
                // while subclasses of them are not skipped. Results are assigned without the empty
                // check used in RecursiveSetControlCulture, and lookups go through g_LanguageXML
                // rather than this instance.
                if (c.GetType().ToString() != "System.Windows.Forms.TextBox" &&
                    !c.GetType().ToString().Equals("System.Windows.Forms.RichTextBox") &&
                    !c.GetType().ToString().Equals("System.Windows.Forms.NumericUpDown"))
                {
                    c.Text = g_LanguageXML.GetLanguageByName(c.Name);
                    if (c.Controls.Count > 0)
                    {
                        SetControlLanguage(c);
                    }
                }
            }
        }

        /// <summary>
        /// Translates the form caption by Form.Name, then the top-level controls with the same
        /// exclusions, and hands nested containers to SetControlLanguage.
        /// </summary>
        public void SetFormLanguage(Form Frm)
        {
            // フォーム
            Frm.Text = g_LanguageXML.GetLanguageByName(Frm.Name);
            // コントロール
            foreach (Control c in Frm.Controls)
            {
                if (!c.GetType().ToString().Equals("System.Windows.Forms.TextBox")
                        && !c.GetType().ToString().Equals("System.Windows.Forms.RichTextBox")
                        && !c.GetType().ToString().Equals("System.Windows.Forms.NumericUpDown"))
                {
                    c.Text = g_LanguageXML.GetLanguageByName(c.Name);
                    if (c.Controls.Count > 0)
                    {
                        SetControlLanguage(c);
                    }
                }
            }
        }

        public static DialogResult MsgBoxShow(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            // When screen updating is off, it is turned on and the screen refreshed so the box
            // appears over a current view, then turned off again after the box closes. If updating
            // was already on, nothing changes.
            bool bOrg = WYGlobal.KutoolsApplication.ScreenUpdating;
            if (!bOrg)
            {
                WYGlobal.KutoolsApplication.ScreenUpdating = true;
                WYGlobal.KutoolsApplication.ScreenRefresh();
            }
            var tt = MessageBox.Show(text, caption, buttons, icon);
            if (!bOrg)
            {
                WYGlobal.KutoolsApplication.ScreenUpdating = false;
            }
            return tt;
        }
        public static DialogResult MsgBoxIdShow(string text_id, string caption_id, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information )
        {
            // Both the text and the caption are resource names, translated before display.
            return MsgBoxShow(g_LanguageXML.GetLanguageByName(text_id), g_LanguageXML.GetLanguageByName(caption_id),buttons,icon);
        }

        public static DialogResult MsgBoxIdShow_Normal(string text_id, string caption_id, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            // Same lookups as MsgBoxIdShow, but shows the box directly without touching screen
            // updating.
            return MessageBox.Show(g_LanguageXML.GetLanguageByName(text_id), g_LanguageXML.GetLanguageByName(caption_id), buttons, icon);
        }

        public static DialogResult MsgBoxIdShow_Num(int num, string text_id, string caption_id, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            // The number precedes the translated text with one space, so 3 and a text translating
            // to "items changed" gives "3 items changed". The caption is translated but carries no
            // number.
            return MessageBox.Show(num.ToString() + " "+g_LanguageXML.GetLanguageByName(text_id), g_LanguageXML.GetLanguageByName(caption_id), buttons, icon);
        }
        #endregion
        #endregion
    }
}
