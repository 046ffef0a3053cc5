using System;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace GardaLia.Tests
{
    [TestFixture]
    public class UploadTests : FormTest
    {
        [Test]
        public void ChangedDocumentsReachTheCanadaOrTheNationalService()
        {
            // Covers four naming cases: CANADA, NATIONAL with a suffix, a numbered name, and a
            // name with one extension.
            Guid canada = Guid.NewGuid(), national = Guid.NewGuid(), numbered = Guid.NewGuid(), oneExtension = Guid.NewGuid();
            Start();
            string canadaFile = SeenThenChanged("Report_" + canada + ".CANADA.docx", "to Canada");
            string nationalFile = SeenThenChanged("Sheet_" + national + ".NATIONAL 2.xlsx", "to the nation");
            // According to these asserts, a name without CANADA goes to National. Its type is the
            // second dot-separated part ("Unc1"), or the extension when the name has only one.
            SeenThenChanged("DraroLor.Unc1.001001mp4_" + numbered + ".mp4", "numbered");
            SeenThenChanged("Notes_" + oneExtension + ".txt", "one extension");

            Assert.IsTrue(PumpUntil(() => File.Exists(Stored("Canada", "CANADA", canada)) && File.Exists(Stored("National", "NATIONAL", national)), 20));
            Assert.IsTrue(PumpUntil(() => File.Exists(Stored("National", "Unc1", numbered)) && File.Exists(Stored("National", "txt", oneExtension)), 10));
            Assert.AreEqual("to Canada", File.ReadAllText(Stored("Canada", "CANADA", canada)));
            Assert.AreEqual("to the nation", File.ReadAllText(Stored("National", "NATIONAL", national)));
            // The .ftractemp copies are removed after a successful upload, but a failed upload
            // keeps its copy.
            Assert.IsTrue(PumpUntil(() => !File.Exists(canadaFile + ".ftractemp") && !File.Exists(nationalFile + ".ftractemp"), 5));
            Assert.That(Log, Has.Some.StringEnding(string.Format("Saved \"{0}\" Successfully!", nationalFile)));
        }

        [Test]
        public void NameWithoutGuidIsSkipped()
        {
            Start();
            string file = SeenThenChanged("Report_draft.CANADA.docx", "no guid");
            string skipped = string.Format("Skipping \"{0}\" - NOT VALID DRAROLOR FILE!", file);
            Assert.IsTrue(PumpUntil(() => Log.Any(line => line.EndsWith(skipped)), 10));
            Assert.IsFalse(File.Exists(file + ".ftractemp"));
        }

        [Test]
        public void UnreachableServiceIsLoggedAndTheCopyStays()
        {
            Guid id = Guid.NewGuid();
            Start();
            // This stops the service that the whole run shares, and finally starts it again for
            // the later tests.
            Run.CloseServices();
            try
            {
                string file = SeenThenChanged("Report_" + id + ".CANADA.docx", "offline");
                string retry = string.Format("Retry Upload of \"{0}\".  Error: ", file);
                // The test waits up to 30 seconds for exactly five retry lines to appear in the
                // log.
                Assert.IsTrue(PumpUntil(() => Log.Count(line => line.Contains(retry)) == 5, 30));
                Assert.IsTrue(File.Exists(file + ".ftractemp"));
                Assert.IsFalse(File.Exists(Stored("Canada", "CANADA", id)));
            }
            finally
            {
                Run.OpenServices();
            }
        }
    }
}
