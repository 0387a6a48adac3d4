/*
 * Looks up UI strings by name, choosing the language from a saved registry value or from Word's UI
 * language. A built-in XML resource supplies the fallback language node. An optional per-language
 * XML file under the Public Documents folder, named after the table entry for the LCID, supplies
 * the current node. GetLanguageByName searches the current node, then the fallback node, then the
 * project's string resources. Forms call the shared g_LanguageXML instance, and the
 * SetFormLanguage helpers push strings into each control's Text by control name.
 */
namespace WordKutools
{
    using System;
    using System.IO;
    using Microsoft.Win32;
    using System.Xml;
    using Microsoft.Office.Core;
    using System.Windows.Forms;

    /// <summary>
    /// Pairs a display name with its Windows locale ID; the name also forms the custom language
    /// file name.
    /// </summary>
    struct LanguageRecord //语言ID记录结构体
    {
        public string Name;
        public int LCID;

        public LanguageRecord(string Name, int LCID)
        {
            this.Name = Name;
            this.LCID = LCID;
        }
    }

    class LanguageXML
    {
        /// <summary>
        /// LCID 0 ('Match Word') means follow Word's UI language, and ReLoadFromFile resolves it
        /// before the name lookup. An LCID not in this table is treated as English.
        /// </summary>
        public static LanguageRecord[] g_LanguageRecord = new LanguageRecord[]  //常用语种列表
        {
            new LanguageRecord("Match Word", 0),//需要语言编号的，但不对应MSO的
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
            new LanguageRecord("Traditional Chinese", 1028),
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
            new LanguageRecord("Vietnamese",1066)
        };

        /// <summary>
        /// Shared instance used by the forms and the language helpers; calls through it throw until
        /// it is assigned.
        /// </summary>
        public static LanguageXML g_LanguageXML;
        XmlDocument m_XMLDocFile;//文件中加载进来XML文档
        XmlDocument m_XMLDocResource;//默认资源文件的XML文档
        XmlNode m_LanguageDefault;//默认的语言XML结点
        public int m_DefaultLanguageLCID;//选中的语言ID
        private string m_CustomLanguageFilePath;
        private XmlNode m_LanguageCurrent;//加载的语言XML结点

        public LanguageXML()//构造函数
        {
            // Any failure here is swallowed and leaves later fields null. A null fallback node
            // makes GetLanguageFromXMLData throw, and GetLanguageByName catches that before
            // falling back to string resources.
            try
            {
                //先创建文件实例和资源实例
                m_XMLDocFile = new XmlDocument();
                m_XMLDocResource = new XmlDocument();
                //载入资源文件，选定默认语言包
                m_XMLDocResource.LoadXml(global::WordKutools.Properties.Resources.Language);
                // The fallback node is the first child of the resource document's root, so the
                // first language block in the resource is the default.
                m_LanguageDefault = m_XMLDocResource.DocumentElement.FirstChild;
                
                m_DefaultLanguageLCID = LoadLCIDFromRegistry();
                ReLoadFromFile(m_DefaultLanguageLCID);
            }
            catch { }
        }

        public void Load()
        {
        }

        //重新加载语言文件
        public void ReLoadFromFile(int LCID)
        {
            //如果LCID为0代表主体语言，设为与word一致的语言
            if (LCID == 0)
                LCID = GlobalAddin.GXLWordApplication.LanguageSettings.get_LanguageID(MsoAppLanguageID.msoLanguageIDUI);

            string strpublic = Environment.GetEnvironmentVariable("Public");
            // For example, LCID 1036 gives '...\Languages\French (France).xml' under the Public
            // folder, and an unlisted LCID gives English.xml.
            m_CustomLanguageFilePath = strpublic + "\\Documents\\ZallaRix\\WordKutools\\Languages\\" + GetLanguageNameByLCID(LCID) + ".xml";
            // If the file is missing or fails to load, m_LanguageCurrent is null, and lookups use
            // the default node.
            m_LanguageCurrent = null;
            if (File.Exists(m_CustomLanguageFilePath))
            {
                try
                {
                    // The same XmlDocument is reused on every reload, and only the first child of
                    // its root becomes the current language node.
                    m_XMLDocFile.Load(m_CustomLanguageFilePath);
                    m_LanguageCurrent = m_XMLDocFile.DocumentElement.FirstChild;
                }
                catch { }
            }
        }

        public static string GetLanguageNameByLCID(int lcid)
        {
            foreach (LanguageRecord record in g_LanguageRecord)
            {
                if (record.LCID == lcid)
                    return record.Name;
            }
            return "English";//找不到则用英语
        }

        public bool CustomLanguageFileExists()
        {
            // Checks the path built by the last ReLoadFromFile; before any reload the path is null
            // and the result is false.
            return File.Exists(m_CustomLanguageFilePath);
        }

        public static int LoadLCIDFromRegistry()
        {
            int LCID = 0;
            // A missing key, or a value that is not a 32-bit integer, leaves LCID at 0, which
            // later means Word's UI language.
            RegistryKey RK = Registry.CurrentUser.OpenSubKey("Software\\ZallaRix\\Kutools for Word", false);//open for read only
            if (RK != null)
            {
                try
                {
                    LCID = (int)RK.GetValue("LCIDDec");//使用十进制，兼容以前的EXCEL插件
                }
                catch (System.Exception)
                {
                }
                RK.Close();
            }
            return LCID;
        }

        public static void SaveLCIDToRegistry(int LCID)
        {
            // OpenSubKey does not create the key, so when the key is missing nothing is saved.
            RegistryKey RK = Registry.CurrentUser.OpenSubKey("Software\\ZallaRix\\Kutools for Word", true);
            try
            {
                if (RK != null)
                {
                    RK.SetValue("LCIDDec", LCID);//使用十进制，兼容以前的EXCEL插件
                }
            }
            catch (System.Exception)
            {
            }
            RK?.Close();
        }

        //直接选择某个XML
        private XmlNode PickupDefine(int ID,int SubID)
        {
            string strID, strSubID;
            XmlNode TmpFirst = null;
            XmlNode TmpTarget = null;

            strID = ID.ToString();
            strSubID = SubID.ToString();

            // Prefers a node matching both id and idsub, otherwise the first node with a matching
            // id, otherwise null; a child lacking these attributes throws.
            foreach (XmlNode Node in m_XMLDocResource.DocumentElement.ChildNodes)
            {
                if (Node.Attributes["id"].Value == strID)
                {
                    if (TmpFirst == null) TmpFirst = Node;
                    if (Node.Attributes["idsub"].Value == strSubID)
                    {
                        TmpTarget = Node;
                        break;
                    }
                }
            }
            if (TmpTarget == null) TmpTarget = TmpFirst;
            return TmpTarget;
        }

        private XmlNode PickupDefaultByLCID(int LCID)
        {
            int Language, Country;
            SplitLCID(LCID, out Language, out Country);
            return PickupDefine(Language, Country);//应该直接转换
        }

        public void PickupCurrent(int LanguageID)
        {
            // Replaces any node loaded from a custom file with a node from the built-in resource;
            // a null result leaves lookups with only the fallback node.
            m_LanguageCurrent = PickupDefaultByLCID(LanguageID);
        }

        private void SplitLCID(int LCID,out int Language,out int Country)
        {
            // The low 10 bits are the language part and the rest is the sub-part: 2052 gives 4 and
            // 2, and 1033 gives 9 and 1, which PickupDefine compares with id and idsub.
            Language = LCID & 1023;
            Country = LCID >> 10 ;
        }

        private string GetLanguageFromXMLData(string name)
        {
            string TmpValue = "";

            {
                // Only element children count, and the first with a matching name wins; an empty
                // InnerText counts as not found, so the fallback node is tried next.
                if (TmpValue == "" && m_LanguageCurrent != null)
                {
                    foreach (XmlNode myNode in m_LanguageCurrent.ChildNodes)
                    {
                        if (myNode.NodeType == XmlNodeType.Element && myNode.Attributes["name"].Value == name)
                        {
                            TmpValue = myNode.InnerText;
                            break;
                        }
                    }
                }
                if (TmpValue == "")
                {
                    foreach (XmlNode myNode in m_LanguageDefault.ChildNodes)
                    {
                        if (myNode.NodeType == XmlNodeType.Element && myNode.Attributes["name"].Value == name)
                        {
                            TmpValue = myNode.InnerText;
                            break;
                        }
                    }
                }
            }
            return TmpValue;
        }

        public string GetLanguageByName(string Name)
        {
            string Result = "";

            try
            {
                Result = GetLanguageFromXMLData(Name);
            }
            catch (System.Exception)
            { }
            // The last fallback is a string resource with the same name; that lookup can return
            // null, so callers may receive null.
            if (Result == "" || Result == null)
                Result = global::WordKutools.Properties.Resources.ResourceManager.GetString(Name);
            return Result;
        }

        //递归设置指定控件的语言属性
        public void RecursiveSetControlCulture(Control TheControl)
        {
            // Unlike SetFormLanguage, an empty or null lookup keeps the control's existing Text,
            // and every child is visited whatever its type.
            string newText = this.GetLanguageByName(TheControl.Name);
            if (newText !="" && newText != null)//如果读取失败的话，就用原先的Text字段
                TheControl.Text = newText;
            
            foreach (Control childControl in TheControl.Controls)
            {
                RecursiveSetControlCulture(childControl);
            }
        }

        //递归设置控件的语言属性，如果有特殊需求用RecursiveSetControlCulture
        private void SetControlLanguage(Control Ctr)
        {
            foreach (var item in Ctr.Controls)
            {
                // Type names are compared exactly, so subclasses of these three types are not
                // skipped, and children of skipped controls are never visited. Text is set even
                // when the lookup gives an empty string or null.
                if (item.GetType().ToString() != "System.Windows.Forms.TextBox"
                    && !item.GetType().ToString().Equals("System.Windows.Forms.RichTextBox")
                    && !item.GetType().ToString().Equals("System.Windows.Forms.NumericUpDown")
                    )
                {
                    ((Control)item).Text = g_LanguageXML.GetLanguageByName(((Control)item).Name);
                    if (((Control)item).Controls.Count > 0)
                    {
                        SetControlLanguage(((Control)item));
                    }
                }
            }
        }

        public void SetFormLanguage(Form Frm)
        {
            // Works through g_LanguageXML rather than this instance. The form title is looked up
            // by the form's Name, then top-level controls follow the same skip rule as
            // SetControlLanguage.
            Frm.Text = g_LanguageXML.GetLanguageByName(Frm.Name);  //设置窗体标题
            foreach (var item in Frm.Controls)
            {
                //textBox不取属性值，也不必解决textbox无法读取chach里Name问题
                if (!item.GetType().ToString().Equals("System.Windows.Forms.TextBox") //item typeof TextBox
                    && !item.GetType().ToString().Equals("System.Windows.Forms.RichTextBox")
                    && !item.GetType().ToString().Equals("System.Windows.Forms.NumericUpDown")
                    )
                {
                    ((Control)item).Text = g_LanguageXML.GetLanguageByName(((Control)item).Name);
                    if (((Control)item).Controls.Count > 0)
                    {
                        SetControlLanguage(((Control)item));
                    }
                }
            }
        }
    }
}
