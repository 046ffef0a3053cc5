using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace GardaLia.Tests
{
    [TestFixture]
    public class AlertTests : FormTest
    {
        [Test]
        public void UseWindowsNotificationsFlipsTheSavedAlertStyle()
        {
            Start();
            ToolStripMenuItem menuItem = Field<ToolStripMenuItem>(Main, "useWindowsNotificationsToolStripMenuItem");
            // Two clicks flip the style there and back, so the test ends with the setting it
            // started with.
            for (int click = 0; click < 2; click++)
            {
                bool custom = !Settings.Instance().UseCustomAlertWindow;
                int alerts = Application.OpenForms.OfType<NotifyWindow>().Count();
                Click("useWindowsNotificationsToolStripMenuItem");
                Assert.AreEqual(custom, Settings.Instance().UseCustomAlertWindow);
                Assert.AreEqual(!custom, menuItem.Checked);
                // Switching to custom alerts shows exactly one new NotifyWindow, and switching
                // back shows none.
                Assert.AreEqual(custom ? alerts + 1 : alerts, Application.OpenForms.OfType<NotifyWindow>().Count());
            }
        }
    }
}
