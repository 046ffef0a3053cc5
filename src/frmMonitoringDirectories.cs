using System;
using System.Windows.Forms;

namespace GardaLia
{
    /// <summary>
    /// Shows and changes the custom directories being monitored, one directory a line
    /// </summary>
    public partial class frmMonitoringDirectories : Form
    {
        /// <summary>
        /// Monitoring Directories Form Constructor
        /// </summary>
        public frmMonitoringDirectories()
        {
            InitializeComponent();
            txtDirectories.Lines = Settings.Instance().CustomMonitoringDirectories;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves the lines exactly as typed, with no check made here. Cancel never reaches this
            // method, so the setting stays as it was.
            Settings.Instance().CustomMonitoringDirectories = txtDirectories.Lines;
        }
    }
}
