using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace GardaLia.Tests
{
    [TestFixture]
    public class DialogTests : FormTest
    {
        /// <summary>
        /// The answer is armed before the click because the dialog is modal. Click returns only
        /// after the dialog's own message loop has run the timer and closed the dialog.
        /// </summary>
        private void AnswerDelay(string value, DialogResult result)
        {
            Answer(form => form is frmQuestion, form =>
            {
                Field<TextBox>(form, "txtValue").Text = value;
                Field<Button>(form, result == DialogResult.OK ? "btnOK" : "btnCancel").PerformClick();
            });
            Click("fileUploadDelayToolStripMenuItem");
        }

        [Test]
        public void DelayOfThreeIsSavedAndTheNextUploadWaitsForIt()
        {
            Guid id = Guid.NewGuid();
            Start();
            try
            {
                AnswerDelay("3", DialogResult.OK);
                Assert.AreEqual(3, Settings.Instance().WaitBeforeSaving);

                // The NATIONAL part of the name sends the document to the National service, which
                // stores it under NATIONAL.
                SeenThenChanged("Report_" + id + ".NATIONAL.docx", "later");
                Stopwatch waited = Stopwatch.StartNew();
                Assert.IsTrue(PumpUntil(() => File.Exists(Stored("National", "NATIONAL", id)), 20));
                // The elapsed time covers the check tick plus the 3-second wait, so it cannot be
                // under 3 seconds.
                Assert.That(waited.Elapsed.TotalSeconds, Is.GreaterThanOrEqualTo(3));
                Assert.That(Log, Has.Some.StringEnding("Waiting 3 seconds..."));
            }
            finally
            {
                // Settings outlive the test, so the delay is put back to 0 even when an assert
                // fails.
                Settings.Instance().WaitBeforeSaving = 0;
            }
        }

        [Test]
        public void DelayThatIsNotAWholeNumberOfZeroOrMoreChangesNothing()
        {
            Start();
            string shown = null;
            Answer(form => form is frmQuestion, form =>
            {
                shown = Field<TextBox>(form, "txtValue").Text;
                // AcceptButton is OK, so this only records the value the dialog offers when the
                // delay is 0.
                form.AcceptButton.PerformClick();
            });
            Click("fileUploadDelayToolStripMenuItem");
            Assert.AreEqual("0", shown);

            // A negative answer, a non-number and a cancelled answer must each leave the delay at
            // 0.
            AnswerDelay("-1", DialogResult.OK);
            AnswerDelay("two", DialogResult.OK);
            AnswerDelay("4", DialogResult.Cancel);
            Assert.AreEqual(0, Settings.Instance().WaitBeforeSaving);
        }

        private void AnswerDirectories(Func<string[], string[]> change, DialogResult result)
        {
            Answer(form => form is frmMonitoringDirectories, form =>
            {
                TextBox directories = Field<TextBox>(form, "txtDirectories");
                directories.Lines = change(directories.Lines);
                Field<Button>(form, result == DialogResult.OK ? "btnOK" : "btnCancel").PerformClick();
            });
            Click("monitoringDirectoriesToolStripMenuItem");
        }

        [Test]
        public void AddedDirectoryIsSavedAndCheckedAtTheNextTick()
        {
            string[] before = Settings.Instance().CustomMonitoringDirectories;
            // One directory is given as a full path and the other through %LOCALAPPDATA%, which
            // must be expanded before it can be checked.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Documents");
            string file = Path.Combine(folder, "Report_" + Guid.NewGuid() + ".CANADA.docx");
            string placed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Placed", "Report_" + Guid.NewGuid() + ".CANADA.docx");
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(Path.GetDirectoryName(placed));
            File.WriteAllText(file, "watched");
            File.WriteAllText(placed, "watched");
            Start();
            try
            {
                AnswerDirectories(lines => lines.Concat(new[] { folder, "%LOCALAPPDATA%/Placed" }).ToArray(), DialogResult.OK);
                string[] saved = Settings.Instance().CustomMonitoringDirectories;
                CollectionAssert.Contains(saved, folder);
                CollectionAssert.Contains(Settings.Instance().FoldersToMonitor, folder);
                // Both files already exist, so they are seen only once the added directories are
                // checked. The file in Placed shows that the variable was expanded.
                Assert.IsTrue(PumpUntil(() => Seen(file) && Seen(placed), 10));

                // Cancel must not save the changed text.
                AnswerDirectories(lines => new[] { "elsewhere" }, DialogResult.Cancel);
                CollectionAssert.AreEqual(saved, Settings.Instance().CustomMonitoringDirectories);
            }
            finally
            {
                Settings.Instance().CustomMonitoringDirectories = before;
            }
        }
    }
}
