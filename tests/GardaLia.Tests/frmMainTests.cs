using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace GardaLia.Tests
{
    [TestFixture]
    public class frmMainTests : FormTest
    {
        [Test]
        public void StartMakesTheTemporaryDirectoryAndClearsFilesOlderThanADay()
        {
            // The directory is removed first so the test proves that Start creates it.
            if (Directory.Exists(Constants.TemporaryDirectory)) Directory.Delete(Constants.TemporaryDirectory, true);
            Start();
            Assert.IsTrue(Directory.Exists(Constants.TemporaryDirectory));
            Main.Dispose();

            string old = Path.Combine(Constants.TemporaryDirectory, "old.txt"), recent = Path.Combine(Constants.TemporaryDirectory, "recent.txt");
            File.WriteAllText(old, "old");
            // The file is two days old, past the one-day limit, while the recent file must
            // survive.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-2));
            File.WriteAllText(recent, "recent");
            Start();
            Assert.IsFalse(File.Exists(old));
            Assert.IsTrue(File.Exists(recent));
            System.Windows.Forms.Timer checkFilesTimer = Field<System.Windows.Forms.Timer>(Main, "checkFilesTimer");
            Assert.IsTrue(checkFilesTimer.Enabled);
            Assert.AreEqual(Constants.FileTimerCheckInSeconds * 1000, checkFilesTimer.Interval);
            // The log shows the newest line first, so the first line ever written comes last.
            Assert.That(Log.Last(), Is.StringEnding("Starting Up..."));
            Assert.That(Log, Has.Some.StringEnding("Version: " + Constants.Version));
            Assert.That(Log, Has.Some.StringEnding("Starting Watcher(s)..."));
        }

        [Test]
        public void ViewLogShowsTheNewestFiftyLinesNewestFirst()
        {
            Start();
            Assert.IsFalse(Main.Visible);
            for (int line = 1; line <= 60; line++) Main.WriteToLog("line " + line);
            Click("viewLogToolStripMenuItem");
            Assert.IsTrue(Main.Visible);
            Assert.AreEqual(50, Log.Count);
            Assert.That(Log.First(), Is.StringEnding("\tline 60"));
            Assert.That(Log.Last(), Is.StringEnding("\tline 11"));
        }

        [Test]
        public void ClosingTheWindowWithoutExitOnlyHidesIt()
        {
            Start();
            Click("viewLogToolStripMenuItem");
            // Closing only hides the form: it is not disposed and allowshowdisplay goes back to
            // false.
            Main.Close();
            Application.DoEvents();
            Assert.IsFalse(Main.IsDisposed);
            Assert.IsFalse(Field<bool>(Main, "allowshowdisplay"));
        }

        [Test]
        public void ExitClosesTheProgramOnlyWhenAnsweredOk()
        {
            Start();
            // The message box is matched by its type name. Setting DialogResult closes the modal
            // box with that answer.
            Answer(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = DialogResult.Cancel);
            Click("exitToolStripMenuItem");
            Assert.IsFalse(Main.IsDisposed);

            Answer(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = DialogResult.OK);
            Click("exitToolStripMenuItem");
            Assert.IsTrue(Main.IsDisposed);
        }
    }
}
