using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TxtCsvSerchCOM.Tests
{
    /// <summary>
    /// Runs Form1 as Program does, in a fresh working folder, on the tests' one STA thread.
    /// A timer closes every MessageBox (and any other form that Dialog does not take).
    /// </summary>
    sealed class Driver : IDisposable
    {
        public static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        public readonly string Dir;
        public Form1 Form;
        public Func<Form, bool> Dialog = f => false;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        // Mono's WindowsFormsSynchronizationContext posts every completion to the thread that
        // first made it, so every test runs on this one STA thread.
        static readonly string[] Workers = { "backgroundWorker1", "backgroundWorker2", "backgroundWorker3", "backgroundWorker4" };
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly Thread ui = StartUi();

        static Thread StartUi()
        {
            var thread = new Thread(() => { foreach (var work in queue.GetConsumingEnumerable()) work(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>Runs body with a new Driver on the STA thread and rethrows its failure.</summary>
        public static void Run(Action<Driver> body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    try { using (var d = new Driver()) body(d); }
                    catch (Exception ex) { error = ex; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        Driver()
        {
            Dir = Path.Combine(Path.GetTempPath(), "txr" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (!(f is Form1) && !Dialog(f))
                        f.BeginInvoke((Action)f.Close);
            };
            timer.Start();
            Start();
        }

        public void Start()
        {
            Form?.Dispose();
            Form = new Form1();
            Form.Show();
            Pump(() => Form.Visible);
        }

        public void Pump(Func<bool> until)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!until())
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (DateTime.Now > end) throw new TimeoutException("Form1 did not finish: " + Get<Label>("labelComent").Text);
            }
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public T Get<T>(string name) =>
            (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);

        public object Call(string name, params object[] args) =>
            typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);

        public string File(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            System.IO.File.WriteAllText(path, text, Sjis);
            return path;
        }

        public void Drop(string path) =>
            Call("Form1_DragDrop", Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

        bool Busy => Workers.Any(n => Get<BackgroundWorker>(n).IsBusy);

        /// <summary>ファイル操作 > ファイル読込, until labelComent shows the row count.</summary>
        public void Read()
        {
            Get<ToolStripMenuItem>("ファイル読込ToolStripMenuItem").PerformClick();
            Pump(() => !Busy && Get<Label>("labelComent").Text.StartsWith("読込みデータ行数"));
        }

        /// <summary>Drops a file of the given text and reads it.</summary>
        public void Load(string text, string name = "in.csv")
        {
            Drop(File(name, text));
            Read();
        }

        /// <summary>One of the 検索出力 items, until backgroundWorker1 is done; readfile.txt without its
        /// closing line breaks (the last one is Environment.NewLine), or null.</summary>
        public string Search(string item)
        {
            string output = Path.Combine(Dir, "readfile.txt");
            System.IO.File.Delete(output);
            Get<ToolStripMenuItem>(item).PerformClick();
            Pump(() => !Busy && !Get<PictureBox>("PictureBox1").Visible);
            return System.IO.File.Exists(output) ? System.IO.File.ReadAllText(output, Sjis).TrimEnd('\r', '\n') : null;
        }

        public ListBox List(int i) => (ListBox)Get<Panel>("panel1").Controls["chkListB" + i];
        public TextBox Box(int i) => (TextBox)Get<Panel>("panel2").Controls["TextBox" + i];
        public static string[] Items(ListBox l) => l.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        public void Dispose()
        {
            timer.Stop();
            Form?.Dispose();
        }
    }
}
