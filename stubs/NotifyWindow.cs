// Stand-in for NotifyWindow, the popup alert control that GardaLia's custom alerts use: the original is
// outside code that isn't here. Compiled into GardaLia.exe. Notify() shows a borderless, top-most window
// with the title and the message at the bottom right of the screen, without taking the focus, and closes
// it after WaitTime milliseconds.
using System.Drawing;
using System.Windows.Forms;

namespace GardaLia
{
    public class NotifyWindow : Form
    {
        /// <summary>
        /// How long the window stays open, in milliseconds
        /// </summary>
        public int WaitTime;

        public NotifyWindow(string title, string text)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            Controls.Add(new Label() { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) });
            Controls.Add(new Label() { Text = title, Dock = DockStyle.Top, Height = 24, Padding = new Padding(8, 8, 8, 0), Font = new Font(Font, FontStyle.Bold) });
        }

        public void SetDimensions(int width, int height)
        {
            Size = new Size(width, height);
        }

        public void Notify()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Timer closeTimer = new Timer() { Interval = WaitTime };
            closeTimer.Tick += (sender, e) => { closeTimer.Dispose(); Close(); };
            closeTimer.Start();
            Show();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
