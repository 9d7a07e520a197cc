using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Streamer.Tests
{
    /// <summary>
    /// Starts the unit's stand-in behind a pseudo-terminal (socat), points the WMI stand-in at it
    /// and runs Form1 on a UI thread of its own, as Program.Main does.
    /// </summary>
    public class UnitSession : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "unit-" + Path.GetRandomFileName());
        public string Port { get { return Path.Combine(Folder, "port"); } }
        public string FlashFile { get { return Path.Combine(Folder, "flash.txt"); } }
        public string LogFile { get { return Path.Combine(Folder, "unit.log"); } }
        public Form1 Form;
        private Process socat;
        private Thread ui;

        public UnitSession(params string[] flash) : this(true, flash)
        {
        }

        public UnitSession(bool startForm, params string[] flash)
        {
            Directory.CreateDirectory(Folder);
            if (flash.Length > 0)
                File.WriteAllLines(FlashFile, flash);
            string unit = Path.Combine(Root, "stubs/Unit/bin/Debug/net48/Unit.exe");
            socat = Process.Start(new ProcessStartInfo("/bin/sh", string.Format(
                "-c 'exec socat PTY,link={0},raw,echo=0 EXEC:\"mono {1} {2}\" 2>{3}'", Port, unit, FlashFile, LogFile))
            { UseShellExecute = false });
            WaitFor(() => File.Exists(Port));
            Environment.SetEnvironmentVariable("FTDI_PORTS", Port);
            if (!startForm)
                return;
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert(shown.WaitOne(20000), "Form1 was not shown");
            // The queries of Form1_Shown end with "t"; its reply is parsed once the queue is empty.
            WaitFor(() => Sent().Contains("t") && Get<StreamerIO>("streamer").txList.Count == 0);
            Thread.Sleep(300);
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new TimeoutException(message);
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert(watch.ElapsedMilliseconds < ms, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The commands the unit received, one a line, from line <paramref name="from"/> on.
        /// </summary>
        public List<string> Sent(int from = 0)
        {
            using (FileStream fs = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs))
                return sr.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).Skip(from).ToList();
        }

        /// <summary>
        /// The number of commands received so far, once what earlier steps queued has gone out.
        /// </summary>
        public int Mark()
        {
            WaitFor(() => Get<StreamerIO>("streamer").txList.Count == 0);
            Thread.Sleep(500);
            return Sent().Count;
        }

        /// <summary>
        /// Waits until the unit has received <paramref name="count"/> commands after the mark.
        /// </summary>
        public List<string> SentAfter(int mark, int count)
        {
            try
            {
                WaitFor(() => Sent(mark).Count >= count);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("the unit received: " + string.Join(" / ", Sent(mark)));
            }
            Thread.Sleep(200);
            return Sent(mark);
        }

        /// <summary>
        /// Waits for a window other than <paramref name="besides"/> to show: a dialog or message box.
        /// </summary>
        public static Form WaitForWindow(params Form[] besides)
        {
            Form window = null;
            WaitFor(() => (window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !besides.Contains(f))) != null);
            return window;
        }

        /// <summary>
        /// Closes a message box and returns its text, which Mono keeps in a field of its form.
        /// </summary>
        public static string CloseMessageBox(Form box)
        {
            return (string)box.Invoke(new Func<string>(() =>
            {
                box.Close();
                return string.Join("|", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
            }));
        }

        /// <summary>
        /// Runs a menu handler that opens a file dialog, and answers the dialog with <paramref name="path"/>.
        /// </summary>
        public void AnswerFileDialog(string method, string path)
        {
            Form.BeginInvoke(new Action(() => Call(method, null, EventArgs.Empty)));
            Form dialog = WaitForWindow(Form);
            Ui(() =>
            {
                ComboBox name = Descendants(dialog).OfType<ComboBox>().First(c => c.Enabled && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            WaitFor(() => !dialog.Visible);
        }

        static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(Form, args);
        }

        /// <summary>
        /// Runs on the UI thread and returns its result.
        /// </summary>
        public T Ui<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void Ui(Action a)
        {
            Form.Invoke(a);
        }

        public void Close()
        {
            if (Form != null && ui.IsAlive)
            {
                Form.BeginInvoke(new Action(() => Form.Close()));
                ui.Join(10000);
            }
        }

        public void Dispose()
        {
            Close();
            if (!socat.HasExited)
                socat.Kill();
            socat.WaitForExit(5000);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
