using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LanraFen.Tests
{
    // Starts the program once, as LanraFen.exe does (Program.Main on an STA thread), and runs test
    // code on its UI thread.
    internal static class Ui
    {
        private static readonly object startLock = new object();
        private static Thread thread;

        public static MainForm Form
        {
            get { Start(); return MainForm.Instance; }
        }

        private static void Start()
        {
            lock (startLock)
            {
                if (thread != null) return;
                foreach (string dir in new[] { "LanraFenAndNeCopy_Settings", "LanraFenAndNeCopy_SendTo", "LanraFenAndNeCopy_ErrLog", "LanraFenAndNeCopy_Help" })
                    if (Directory.Exists(Path.Combine(Program.AppDirectory, dir))) Directory.Delete(Path.Combine(Program.AppDirectory, dir), true);
                thread = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                SpinWait.SpinUntil(() => MainForm.Instance != null && MainForm.Instance.IsHandleCreated && MainForm.Instance.MainFormHotKeyManager != null, 30000);
            }
        }

        // Runs the action on the UI thread and rethrows what it throws.
        public static void Run(Action action)
        {
            Exception exception = null;
            Form.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { exception = e; }
            }));
            if (exception != null) throw new Exception(exception.Message, exception);
        }

        // On the UI thread: processes messages until the condition holds or the time runs out.
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            PumpUntil(() => false, milliseconds);
        }

        // On the UI thread: answers the next modal form (a dialog or a message box) that appears
        // while the code that opens it waits. Dispose stops waiting for one.
        public static Answered Answer(Action<Form> answer)
        {
            return new Answered(answer);
        }

        internal sealed class Answered : IDisposable
        {
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Form Seen { get; private set; }

            public Answered(Action<Form> answer)
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (form == null) return;
                    Dispose();
                    Seen = form;
                    answer(form);
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Stop();
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static void SetStatic(Type type, string name, object value)
        {
            type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static LauncherLabel Button(int index)
        {
            return Form.LauncherLabelArray[index];
        }

        // The button's context menu item, after the menu's Opening has chosen the items to show.
        public static ToolStripItem MenuItem(LauncherLabel label, string text)
        {
            ContextMenuStrip menu = Field<ContextMenuStrip>(label, "contextMenuStrip1");
            Call(label, "contextMenuStrip1_Opening", menu, new System.ComponentModel.CancelEventArgs());
            return menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        public static DragEventArgs FileDrop(params string[] paths)
        {
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
        }

        public static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "LanraFen.Tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, name);
            return path;
        }

        // The state most tests start from: no drag, the page labels and page 0 shown, nothing focused.
        public static void Reset()
        {
            Form.IsMoving = false;
            AppSettings.Instance.IsInvisible = true;
            AppSettings.Instance.IsQuote = true;
            if (!Field<PageLabel>(Form, "pageLabelFirst").Visible) Form.DoKeyDown(new KeyEventArgs(Keys.ControlKey));
            Form.SelectPage(0, true);
        }
    }
}
