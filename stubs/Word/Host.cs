/*
 * Stand-in for Microsoft Word (see Model.cs): the host part. Word.exe opens the files it is
 * given, loads the add-ins of WordKutools.dll beside it by their [ProgId], connects them
 * (OnConnection, GetCustomUI, the XML's onLoad) and shows one window: a ribbon row with a button
 * per ribbon-XML button (label, image and tips through the XML's callbacks), the active
 * document's text, and Open and Save. The text shows the document's selection in the main story,
 * and where the user clicks or selects in it becomes the document's selection. A click calls the
 * XML's onAction callback by its name, through reflection, as Office does by IDispatch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Core;

namespace WordStandIn
{
    /// <summary>
    /// Opens each file named on the command line as a document, or adds a blank one when none
    /// opened, then loads the add-ins from WordKutools.dll beside the executable and shows one
    /// window. AddInHost creates and connects each add-in and builds RibbonButtons from its ribbon
    /// XML. WordWindow turns these into buttons whose clicks reach the add-in's callbacks by name
    /// through LoadedAddIn.Call. The window redraws the active document's main story every second,
    /// after each action and on a document change, and copies the user's selection back into the
    /// document's selection.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            ApplicationImpl app = new ApplicationImpl();
            foreach (string file in args)
            {
                object name = file;
                object missing = System.Type.Missing;
                app.Documents.Open(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            if (app.DocumentList.Count == 0)
            {
                object missing = System.Type.Missing;
                app.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            }
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            AddInHost host = AddInHost.Start(app, Path.Combine(dir, "WordKutools.dll"));
            // Closing the window does not call the add-ins' OnBeginShutdown or OnDisconnection in
            // this stub, unlike Word, which calls both when it shuts down.
            System.Windows.Forms.Application.Run(new WordWindow(host));
        }
    }

    /// <summary>A ribbon button of a connected add-in.</summary>
    public class RibbonButton
    {
        internal readonly LoadedAddIn AddIn;
        public readonly string Id;
        public readonly string Group;
        private readonly XElement m_Element;
        private readonly RibbonControlImpl m_Control;

        internal RibbonButton(LoadedAddIn addIn, XElement element, string group)
        {
            AddIn = addIn;
            m_Element = element;
            Group = group;
            Id = (string)element.Attribute("id");
            m_Control = new RibbonControlImpl { Id = Id };
        }

        private object Callback(string attribute)
        {
            string name = (string)m_Element.Attribute(attribute);
            return name == null ? null : AddIn.Call(name, m_Control);
        }

        public string Label { get { return (Callback("getLabel") as string) ?? (string)m_Element.Attribute("label") ?? Id; } }
        public string Supertip { get { return (Callback("getSupertip") as string) ?? (string)m_Element.Attribute("supertip") ?? ""; } }
        public string Screentip { get { return (Callback("getScreentip") as string) ?? (string)m_Element.Attribute("screentip") ?? ""; } }
        /// <summary>
        /// Only an answer that is a System.Drawing.Image shows a picture here; Office also accepts
        /// an IPictureDisp from getImage, which gives no image in this stub.
        /// </summary>
        public Image Image { get { return Callback("getImage") as Image; } }

        /// <summary>What Office does when the button is clicked.</summary>
        public void Click()
        {
            Callback("onAction");
        }
    }

    /// <summary>A connected add-in: its object and its ribbon.</summary>
    public class LoadedAddIn
    {
        public readonly object Instance;
        public readonly List<RibbonButton> Buttons = new List<RibbonButton>();

        internal LoadedAddIn(object instance)
        {
            Instance = instance;
        }

        /// <summary>Calls a callback of the add-in by its name, as Office does through IDispatch.</summary>
        public object Call(string name, object argument)
        {
            MethodInfo m = Instance.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
            if (m == null) throw new MissingMethodException(Instance.GetType().FullName, name);
            try
            {
                return m.Invoke(Instance, m.GetParameters().Length == 0 ? new object[0] : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>Loads and connects the add-ins of an assembly the way Word does.</summary>
    public class AddInHost
    {
        public readonly ApplicationImpl App;
        public readonly List<LoadedAddIn> AddIns = new List<LoadedAddIn>();

        private AddInHost(ApplicationImpl app) { App = app; }

        public static AddInHost Start(ApplicationImpl app, string assemblyPath)
        {
            AddInHost host = new AddInHost(app);
            Assembly asm = Assembly.LoadFrom(assemblyPath);
            foreach (Type t in asm.GetExportedTypes().OrderBy(x => x.FullName))
            {
                ProgIdAttribute progId = t.GetCustomAttribute<ProgIdAttribute>();
                // Add-ins are found by scanning the assembly's exported types for a ProgId and
                // IDTExtensibility2, unlike Word, which finds COM add-ins through their registry
                // entries.
                if (progId == null || t.IsAbstract || !typeof(IDTExtensibility2).IsAssignableFrom(t)) continue;
                host.Connect(t, progId.Value);
            }
            return host;
        }

        private void Connect(Type t, string progId)
        {
            IDTExtensibility2 addIn = (IDTExtensibility2)Activator.CreateInstance(t);
            Array custom = new object[0];
            addIn.OnConnection(App, ext_ConnectMode.ext_cm_Startup, new ComAddInImpl { ProgId = progId }, ref custom);
            string xml = addIn is IRibbonExtensibility ? ((IRibbonExtensibility)addIn).GetCustomUI("Microsoft.Word.Document") : null;
            LoadedAddIn loaded = new LoadedAddIn(addIn);
            if (!string.IsNullOrEmpty(xml))
            {
                XDocument ui = XDocument.Parse(xml);
                string onLoad = (string)ui.Root.Attribute("onLoad");
                if (onLoad != null) loaded.Call(onLoad, new RibbonUIImpl());
                // Only button elements become controls in this stub; Office also shows other
                // control kinds, such as toggleButton and menu, and places groups on their tabs,
                // which are ignored here.
                foreach (XElement b in ui.Descendants().Where(e => e.Name.LocalName == "button"))
                {
                    XElement group = b.Ancestors().FirstOrDefault(e => e.Name.LocalName == "group");
                    loaded.Buttons.Add(new RibbonButton(loaded, b, group == null ? "" : GroupLabel(loaded, group)));
                }
            }
            addIn.OnStartupComplete(ref custom);
            AddIns.Add(loaded);
        }

        /// <summary>A group's label: its getLabel callback's answer, as for buttons, else its label or id.</summary>
        private static string GroupLabel(LoadedAddIn loaded, XElement group)
        {
            string getLabel = (string)group.Attribute("getLabel");
            string id = (string)group.Attribute("id");
            return (getLabel == null ? null : loaded.Call(getLabel, new RibbonControlImpl { Id = id }) as string) ?? (string)group.Attribute("label") ?? id;
        }

        public RibbonButton Button(string id)
        {
            return AddIns.SelectMany(a => a.Buttons).First(b => b.Id == id);
        }
    }

    /// <summary>The one window of the stand-in.</summary>
    public class WordWindow : Form
    {
        private readonly AddInHost m_Host;
        private readonly TextBox m_Text = new TextBox();
        private readonly ToolTip m_Tips = new ToolTip();
        private readonly Timer m_Timer = new Timer { Interval = 1000 };
        /// <summary>The display offset of each character of the shown story, and of its end.</summary>
        private List<int> m_Starts = new List<int> { 0 };
        private Story m_Story;
        private int m_SelStart = -1, m_SelEnd = -1;

        public WordWindow(AddInHost host)
        {
            m_Host = host;
            Text = "Word";
            Size = new Size(1100, 700);
            m_Text.Multiline = true;
            m_Text.ReadOnly = true;
            m_Text.ScrollBars = ScrollBars.Both;
            m_Text.WordWrap = false;
            m_Text.Dock = DockStyle.Fill;
            m_Text.Font = new System.Drawing.Font(FontFamily.GenericMonospace, 10);
            FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = true, Name = "ribbon" };
            ribbon.Controls.Add(FileGroup());
            foreach (LoadedAddIn addIn in host.AddIns)
            {
                // Groups of one add-in that share a label merge into one box here, while Office
                // shows each group element separately.
                foreach (IGrouping<string, RibbonButton> g in addIn.Buttons.GroupBy(b => b.Group))
                {
                    FlowLayoutPanel panel = Row();
                    foreach (RibbonButton b in g) panel.Controls.Add(MakeButton(b));
                    ribbon.Controls.Add(Group(g.Key, panel));
                }
            }
            m_Text.HideSelection = false;
            m_Text.MouseUp += (s, e) => ViewSelected();
            m_Text.KeyUp += (s, e) => ViewSelected();
            Controls.Add(m_Text);
            Controls.Add(ribbon);
            host.App.ActiveDocumentChanged += (s, e) => RefreshDocument();
            m_Timer.Tick += (s, e) => RefreshDocument();
            m_Timer.Start();
            RefreshDocument();
        }

        private static FlowLayoutPanel Row()
        {
            return new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Location = new Point(3, 18) };
        }

        private static GroupBox Group(string text, FlowLayoutPanel row)
        {
            GroupBox box = new GroupBox { Text = text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            box.Controls.Add(row);
            return box;
        }

        private GroupBox FileGroup()
        {
            FlowLayoutPanel panel = Row();
            Button open = new Button { Text = "打开", Name = "btnOpen", AutoSize = true };
            open.Click += (s, e) => Run(OpenDocument);
            Button save = new Button { Text = "保存", Name = "btnSave", AutoSize = true };
            save.Click += (s, e) => Run(SaveDocument);
            panel.Controls.Add(open);
            panel.Controls.Add(save);
            return Group("文件", panel);
        }

        private Button MakeButton(RibbonButton b)
        {
            // Label, image and tips are read once, when the window is built, and getEnabled and
            // getVisible are never read, unlike Office, which asks the callbacks again after the
            // ribbon is invalidated and hides or disables buttons by their answers.
            Button button = new Button { Name = b.Id, Text = b.Label, AutoSize = true, TextImageRelation = TextImageRelation.ImageAboveText, MinimumSize = new Size(72, 56) };
            Image image = b.Image;
            if (image != null) button.Image = new Bitmap(image, new Size(32, 32));
            string tip = (b.Screentip + Environment.NewLine + b.Supertip).Trim();
            if (tip.Length > 0) m_Tips.SetToolTip(button, tip);
            button.Click += (s, e) => Run(b.Click);
            return button;
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, "Word", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshDocument();
        }

        private void OpenDocument()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Word 文档 (*.docx)|*.docx|文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                object name = dlg.FileName;
                object missing = System.Type.Missing;
                m_Host.App.Documents.Open(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
        }

        private void SaveDocument()
        {
            DocumentImpl doc = m_Host.App.ActiveDoc;
            if (doc == null) return;
            if (Path.IsPathRooted(doc.FullName))
            {
                doc.Save();
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Word 文档 (*.docx)|*.docx", FileName = doc.Name + ".docx" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                object name = dlg.FileName;
                object missing = System.Type.Missing;
                doc.SaveAs(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
        }

        private void RefreshDocument()
        {
            DocumentImpl doc = m_Host.App.ActiveDoc;
            string title = doc == null ? "Word" : doc.Name + " - Word";
            List<int> starts = new List<int>();
            string text = doc == null ? "" : DisplayText(doc.Main, starts);
            if (Text != title) Text = title;
            bool changed = m_Text.Text != text || m_Story != (doc == null ? null : doc.Main);
            if (m_Text.Text != text) m_Text.Text = text;
            m_Starts = doc == null ? new List<int> { 0 } : starts;
            m_Story = doc == null ? null : doc.Main;
            if (doc == null || doc.Window.Sel.Story != doc.Main) return;
            int start = doc.Window.Sel.Start, end = doc.Window.Sel.End;
            if (!changed && start == m_SelStart && end == m_SelEnd) return;
            m_SelStart = start;
            m_SelEnd = end;
            int from = m_Starts[Math.Min(start, m_Starts.Count - 1)], to = m_Starts[Math.Min(end, m_Starts.Count - 1)];
            m_Text.Select(from, to - from);
        }

        /// <summary>The user's cursor or selection in the text becomes the document's selection in its main story.</summary>
        private void ViewSelected()
        {
            DocumentImpl doc = m_Host.App.ActiveDoc;
            if (doc == null || m_Story != doc.Main) return;
            int at = m_Starts.BinarySearch(m_Text.SelectionStart), to = m_Starts.BinarySearch(m_Text.SelectionStart + m_Text.SelectionLength);
            m_SelStart = at >= 0 ? at : ~at - 1;
            m_SelEnd = Math.Max(m_SelStart, Math.Min(to >= 0 ? to : ~to, doc.Main.Length));
            doc.Window.Sel.SetRange(doc.Main, m_SelStart, m_SelEnd);
        }

        /// <summary>The story as the window shows it: cells apart by " | ", breaks as lines.
        /// starts receives the display offset of each character and of the end.</summary>
        public static string DisplayText(Story s, List<int> starts)
        {
            StringBuilder sb = new StringBuilder();
            lock (s.Sync)
            {
                for (int i = 0; i < s.Length; i++)
                {
                    starts.Add(sb.Length);
                    char c = s.Text[i];
                    CharProps p = s.Props[i];
                    if (p.CellEnd) sb.Append(" | ");
                    else if (p.RowEnd) sb.Append("\r\n");
                    else if (c == '\r') sb.Append("\r\n");
                    else if (c == '\f') sb.Append(p.SectionBreak ? "\r\n======== 分节符 ========\r\n" : "\r\n-------- 分页符 --------\r\n");
                    else if (c == '\u0001') sb.Append("[图片]");
                    else if (c == '\u0002') sb.Append("[注]");
                    else sb.Append(c);
                }
                starts.Add(sb.Length);
            }
            return sb.ToString();
        }
    }

    /// <summary>The window of Office's file dialog: a path to type or keep.</summary>
    public class PathDialog : Form
    {
        private readonly TextBox m_Path = new TextBox { Name = "txtPath", Width = 420, Location = new Point(12, 12) };

        public PathDialog(string title, string initial)
        {
            Text = title;
            Name = "PathDialog";
            ClientSize = new Size(444, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            m_Path.Text = initial;
            Button ok = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(276, 44) };
            Button cancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(357, 44) };
            Controls.AddRange(new Control[] { m_Path, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string PathText { get { return m_Path.Text; } }
    }
}
