using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WordStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordKutools.Tests
{
    /// <summary>
    /// Drives the dialogs a job opens: while the action runs, each form that appears is handed to
    /// the next handler (set its controls, click its buttons, answer a message box).
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        private static Control s_Poster;

        /// <summary>Runs an action later from the message loop, as a user's next click would.</summary>
        public static void Later(Action action)
        {
            s_Poster.BeginInvoke(action);
        }

        /// <summary>Runs the action once the form is back on screen (a refused OK hides it a while).</summary>
        public static void WhenShown(Form f, Action action)
        {
            Later(() => { if (f.Visible) action(); else WhenShown(f, action); });
        }

        private static readonly HashSet<Action<Form>> s_ProgressHandlers = new HashSet<Action<Form>>();

        /// <summary>A handler for the progress window; without one, progress windows are left to close themselves.</summary>
        public static Action<Form> Progress(Action<Form> handler)
        {
            s_ProgressHandlers.Add(handler);
            return handler;
        }

        public static void Run(Action action, params Action<Form>[] handlers)
        {
            if (s_Poster == null || s_Poster.IsDisposed)
            {
                s_Poster = new Control();
                s_Poster.CreateControl();
            }
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> unexpected = new List<string>();
            List<Exception> failures = new List<Exception>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(f) || !f.Visible || !f.IsHandleCreated) continue;
                    seen.Add(f);
                    // Mono shows a common dialog in the same window each time: once closed, it is new again.
                    if (f.GetType().DeclaringType == typeof(CommonDialog)) f.VisibleChanged += (o, a) => { if (!f.Visible) seen.Remove(f); };
                    if (f is FrmProgressWaitBar && (queue.Count == 0 || !s_ProgressHandlers.Contains(queue.Peek()))) continue;
                    if (queue.Count == 0)
                    {
                        unexpected.Add(Describe(f));
                        Later(() => Close(f));
                        continue;
                    }
                    Action<Form> handler = queue.Dequeue();
                    Action run = () =>
                    {
                        try { handler(f); }
                        catch (Exception ex) { failures.Add(ex); Close(f); }
                    };
                    Later(run);
                }
            };
            timer.Start();
            // Word's UI thread posts BackgroundWorker events to its own message loop, as here; the
            // test runner's context would run them on another thread.
            System.Threading.SynchronizationContext runner = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                action();
                DateTime until = DateTime.Now.AddSeconds(20);
                while (queue.Count > 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(runner);
                timer.Stop();
                timer.Dispose();
            }
            if (failures.Count > 0) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failures[0]).Throw();
            Assert.True(unexpected.Count == 0, "unexpected window: " + string.Join("; ", unexpected));
            Assert.True(queue.Count == 0, queue.Count + " expected window(s) did not appear");
        }

        /// <summary>Waits, pumping messages, until a job that goes on in the background is done.</summary>
        public static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "the background job did not finish");
        }

        /// <summary>Sets what the handler sets on the form, then clicks the named button.</summary>
        public static Action<Form> Dialog(Action<Form> set, string button = "btnOK")
        {
            return f =>
            {
                set(f);
                Find<Button>(f, button).PerformClick();
            };
        }

        /// <summary>Picks a folder in the folder browser (Mono's FolderBrowserDialog window).</summary>
        public static Action<Form> Folder(string path)
        {
            return f =>
            {
                ((FolderBrowserDialog)Owner(f)).SelectedPath = path;
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>The common dialog (file, font...) that owns one of Mono's dialog windows.</summary>
        private static object Owner(Form f)
        {
            Type type = f.GetType();
            while (type.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic) == null) type = type.BaseType;
            return type.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>Picks the font in Mono's font dialog.</summary>
        public static Action<Form> Font(System.Drawing.Font font)
        {
            return f =>
            {
                ((FontDialog)Owner(f)).Font = font;
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Types a path into Mono's open or save file dialog and confirms it.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                object owner = Owner(f);
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            };
        }

        /// <summary>Types an answer into Visual Basic's InputBox and confirms it.</summary>
        public static Action<Form> Input(string text)
        {
            return f =>
            {
                f.Controls.OfType<TextBox>().First().Text = text;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
        }

        /// <summary>Answers a message box with the given button, keeping its text in Messages.</summary>
        public static Action<Form> Answer(DialogResult result = DialogResult.OK, string contains = null)
        {
            return f =>
            {
                string text = MessageText(f);
                Messages.Add(text);
                if (contains != null) Assert.Contains(contains, text);
                f.DialogResult = result;
            };
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        public static string MessageText(Form f)
        {
            if (!IsMessageBox(f)) Assert.Fail("expected a message box, got " + f.GetType().Name + " '" + f.Text + "'");
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? f.Text : (string)field.GetValue(f);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            if (found.Length == 0) Assert.Fail("no control " + name + " in " + (parent is Form && IsMessageBox((Form)parent) ? "message box: " + MessageText((Form)parent) : parent.Name));
            return (T)found[0];
        }

        private static string Describe(Form f)
        {
            return IsMessageBox(f) ? "message box: " + MessageText(f) : f.GetType().Name + " '" + f.Text + "'";
        }

        private static void Close(Form f)
        {
            f.DialogResult = DialogResult.Cancel;
            f.Close();
        }
    }

    public static class Files
    {
        public static string NewFolder()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wk-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Picture(string path, int width, int height)
        {
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(width, height))
            {
                b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }

    /// <summary>The stand-in Word with the add-ins connected as Word.exe connects them.</summary>
    public sealed class StandInWord : IDisposable
    {
        public readonly ApplicationImpl App = new ApplicationImpl();
        public readonly AddInHost Host;

        public StandInWord()
        {
            Host = AddInHost.Start(App, typeof(WordKutools.Connect).Assembly.Location);
        }

        /// <summary>A new, active document holding the given paragraphs.</summary>
        public DocumentImpl NewDocument(params string[] paragraphs)
        {
            object missing = Type.Missing;
            DocumentImpl doc = (DocumentImpl)App.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            if (paragraphs.Length > 0) doc.Content.Text = string.Join("\r", paragraphs);
            return doc;
        }

        public WordKutools.Connect Connect { get { return (WordKutools.Connect)Host.AddIns.First(a => a.Instance is WordKutools.Connect).Instance; } }

        public void Click(string buttonId)
        {
            Host.Button(buttonId).Click();
        }

        /// <summary>A document saved as a .docx in a new folder, opened as Word opens it.</summary>
        public DocumentImpl SavedDocument(string name, params string[] paragraphs)
        {
            DocumentImpl doc = NewDocument(paragraphs);
            object path = System.IO.Path.Combine(Files.NewFolder(), name);
            object missing = Type.Missing;
            doc.SaveAs(ref path, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            return doc;
        }

        public void Dispose()
        {
            foreach (DocumentImpl d in App.DocumentList.ToList())
            {
                object no = false, missing = Type.Missing;
                d.Close(ref no, ref missing, ref missing);
            }
        }
    }
}
