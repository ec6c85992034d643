using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Weighing;

namespace Weighing.Tests
{
    /// <summary>
    /// A Main window started as after a successful login, on a copy of the shipped database and
    /// ini, with scale 1 on a socat pseudo-terminal pair whose other end the test writes to.
    /// </summary>
    public sealed class MainHarness : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "weighing-" + Guid.NewGuid().ToString("N"));
        public readonly Main Main;
        public string Scale => Path.Combine(Folder, "scale1");
        public string ScaleFeed => Path.Combine(Folder, "scale1-feed");
        private readonly Process socat;
        private readonly List<Process> lines = new List<Process>();

        public MainHarness(bool start = true)
        {
            Directory.CreateDirectory(Folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The program runs in bin/Debug, from where it reads ..\..\report and ..\..\ICO.
            Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "bin", "Debug"));
            File.Copy(Path.Combine(bin, "Database", "Data.DB3"), Path.Combine(Folder, "Data.DB3"));
            File.Copy(Path.Combine(bin, "Weighing.ini"), Path.Combine(Folder, "Weighing.ini"));
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Scale} pty,raw,echo=0,link={ScaleFeed}") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Scale) && File.Exists(ScaleFeed)); i++) Thread.Sleep(100);
            Sql("UPDATE CommPort SET ComName=@name WHERE PortName='1#'", "@name", Scale);
            // The pictures and videos go to the shipped folders beside the program, emptied for each test.
            foreach (string media in new[] { "picture", "video" })
                foreach (string file in Directory.GetFiles(media, "*", SearchOption.AllDirectories)) File.Delete(file);
            Main = new Main { DatabasePath = Path.Combine(Folder, "Data.DB3"), IniFilePsth = Path.Combine(Folder, "Weighing.ini") };
            if (start) Start();
        }

        /// <summary>
        /// Shows the window without its Load handler (the login) and starts it as after a
        /// successful login.
        /// </summary>
        public void Start()
        {
            Main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Main, "Main_Load");
            Main.Show();
            Main.Start();
        }

        /// <summary>
        /// Another socat pseudo-terminal pair in the folder, for a device: returns the program's
        /// end (to set as a port's ComName) and the device's end.
        /// </summary>
        public string[] Line(string name)
        {
            string port = Path.Combine(Folder, name), device = Path.Combine(Folder, name + "-device");
            lines.Add(Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={port} pty,raw,echo=0,link={device}") { UseShellExecute = false }));
            for (int i = 0; i < 50 && !(File.Exists(port) && File.Exists(device)); i++) Thread.Sleep(100);
            return new[] { port, device };
        }

        public object Sql(string sql, params object[] parameters)
        {
            using (var connection = new SQLiteConnection("data source=" + Path.Combine(Folder, "Data.DB3")))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < parameters.Length; i += 2) command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Pumps the window's messages (its timer and invokes) until the condition holds.</summary>
        public bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Writes scale frames of a weight to the scale's line until the window shows it.</summary>
        public bool Weigh(long weight) =>
            Feed(() => weight, () => float.TryParse(Main.Weighbridge1.Btn_Data.Text, out float shown) && shown == weight && Main.StableSignal1, 20000);

        /// <summary>Writes a scale frame of the next weight to the scale's line, again and again until the condition holds.</summary>
        public bool Feed(Func<long> next, Func<bool> condition, int milliseconds)
        {
            using (var feed = new FileStream(ScaleFeed, FileMode.Open, FileAccess.Write))
                return Until(() =>
                {
                    byte[] frame = ScaleSender.Program.Frame(next());
                    feed.Write(frame, 0, frame.Length);
                    feed.Flush();
                    return condition();
                }, milliseconds);
        }

        private Exception failure;
        private readonly System.Collections.Generic.List<System.Windows.Forms.Timer> watchers = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Runs while the window's code shows a modal form: each time a form of that type is open,
        /// the action gets it (a message box: its text) and the form is closed.
        /// </summary>
        public void WhenShown(string formType, Action<Form> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != formType || !form.Visible) continue;
                    timer.Stop();
                    // A failed check is kept and thrown by Invoke once the window's code has
                    // returned: thrown here it would break out of the modal loop.
                    try { action(form); }
                    catch (Exception ex) { failure = failure ?? ex; }
                    finally { form.Close(); timer.Start(); }
                    return;
                }
            };
            timer.Start();
            watchers.Add(timer);
        }

        public void Invoke(string method, params object[] arguments)
        {
            typeof(Main).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(Main, arguments);
            Exception failed = failure;
            failure = null;
            if (failed != null) throw new Exception("in a form that " + method + " showed: " + failed.Message, failed);
        }

        public void Dispose()
        {
            // The watchers end with the test, so that one test's actions never meet the next one's forms.
            foreach (var timer in watchers) timer.Dispose();
            Main.Close();
            Main.Dispose();
            if (!socat.HasExited) socat.Kill();
            foreach (Process line in lines) if (!line.HasExited) line.Kill();
        }
    }
}
