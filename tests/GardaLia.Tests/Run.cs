using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace GardaLia.Tests
{
    /// <summary>
    /// Runs the stand-in document service for the whole run and checks files every second; like Program,
    /// keeps the Windows Forms SynchronizationContext off the UI thread.
    /// </summary>
    [SetUpFixture]
    public class Run
    {
        public static readonly string Store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DocumentStore");
        private static Process _documentServices;

        [SetUp]
        public static void OpenServices()
        {
            // This must be set before any control is made on this thread, just as Program does.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // With a one-second check, tests that wait 10 to 30 seconds get many ticks.
            Constants.FileTimerCheckInSeconds = 1;
            string standIn = Path.Combine(Path.GetDirectoryName(typeof(Run).Assembly.Location), "../../../../stubs/DocumentServices/bin/Debug/DocumentServices.exe");
            _documentServices = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", standIn, Store)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading these two lines blocks until both hosts are open, so no upload is tried
            // before the service listens. The order follows the configuration's endpoints.
            StringAssert.StartsWith("Serving Canada", _documentServices.StandardOutput.ReadLine());
            StringAssert.StartsWith("Serving National", _documentServices.StandardOutput.ReadLine());
        }

        /// <summary>
        /// UnreachableServiceIsLoggedAndTheCopyStays also calls CloseServices and OpenServices to
        /// stop the service mid-run and restart it.
        /// </summary>
        [TearDown]
        public static void CloseServices()
        {
            _documentServices.Kill();
            _documentServices.WaitForExit();
        }
    }

    /// <summary>
    /// Starts frmMain as Program does and reaches into it as the user would.
    /// </summary>
    public abstract class FormTest
    {
        protected frmMain Main;

        protected void Start()
        {
            Main = new frmMain();
        }

        [TearDown]
        public void Stop()
        {
            if (Main != null) Main.Dispose();
            Main = null;
        }

        protected static T Field<T>(object owner, string name)
        {
            // If the field is renamed or missing, GetField returns null and this line throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        protected void Click(string menuItem)
        {
            Field<ToolStripMenuItem>(Main, menuItem).PerformClick();
        }

        protected List<string> Log
        {
            get { return Field<ListBox>(Main, "lbLog").Items.Cast<string>().ToList(); }
        }

        protected static bool PumpUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                // The test thread is the UI thread, so timers and form events run only while
                // messages are pumped here.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more so that one met on the last pass still counts.
            return done();
        }

        /// <summary>
        /// Answers the next form shown that matches, as soon as it is up.
        /// </summary>
        protected static void Answer(Func<Form, bool> matches, Action<Form> answer)
        {
            // A Windows Forms timer also fires inside a modal dialog's loop. It is disposed at the
            // first match, so it answers only once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && matches(f));
                if (form == null) return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Whether frmMain's check has recorded the file.
        /// </summary>
        protected bool Seen(string file)
        {
            return Field<Dictionary<string, string>>(Main, "fileUpdates").ContainsKey(file);
        }

        /// <summary>
        /// Writes a document in the temporary directory, waits until frmMain has seen it, then changes it.
        /// </summary>
        protected string SeenThenChanged(string name, string text)
        {
            string file = Path.Combine(Constants.TemporaryDirectory, name);
            File.WriteAllText(file, "first");
            Assert.IsTrue(PumpUntil(() => Seen(file), 10));
            File.WriteAllText(file, text);
            // Moving the write time 5 seconds ahead makes sure it differs from the time frmMain
            // saw for the first write.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddSeconds(5));
            return file;
        }

        protected static string Stored(string service, string type, Guid id)
        {
            return Path.Combine(Run.Store, service, type, id.ToString());
        }
    }
}
