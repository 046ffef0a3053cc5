using System;
using System.Linq;
using System.ServiceModel;
using GardaLia.DocumentServices;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading;

namespace GardaLia
{
    /// <summary>
    /// Main Form
    /// </summary>
    public partial class frmMain : Form
    {
        #region Variables
        private List<FileSystemWatcher> _watchers;
        Dictionary<string, string> fileUpdates = new Dictionary<string, string>();
        List<string> filesBeingSaved = new List<string>();
        #endregion

        #region Constructors
        /// <summary>
        /// Main Form Constructor
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            WriteToLog("Starting Up...");

            try
            {
                WriteToLog("Version: " + Constants.Version);
                this.Text = "DraroLor Document Editor v" + Constants.Version;
                notifyIcon1.Text = "DraroLor Document Editor v" + Constants.Version;               
            }
            catch (Exception e)
            { WriteToLog("Version Error: " + e.Message); }

            
            //Create the Temporary Directory if required
            if (!Directory.Exists(Constants.TemporaryDirectory))
            {
                Directory.CreateDirectory(Constants.TemporaryDirectory);
            }

            //Delete Previously Created Temporary Files in this folder
            WriteToLog("Clearing Old Files...");
            foreach (string file in Directory.GetFiles(Constants.TemporaryDirectory))
            {
                try
                {
                    // Only files whose last write is at least 24 hours old are removed. Files that
                    // cannot be deleted are logged and left in place.
                    if (File.GetLastWriteTime(file) <= DateTime.Now.AddDays(-1))
                    {
                        File.Delete(file);
                    }
                }
                catch(Exception ex)
                {
                    WriteToLog(string.Format("Cannot Delete '{0}'.  Error: {1}", file, ex.Message));
                }
            }

            //Create and Start Watchers
            WriteToLog("Starting Watcher(s)...");
            CreateAndStartFileSystemWatchers();

            //Start Timer
            checkFilesTimer.Interval = Constants.FileTimerCheckInSeconds * 1000;
            // The interval in seconds is converted to milliseconds, so 5 becomes 5000.
            checkFilesTimer.Start();

            ShowCustomBalloonTip(3000, "Starting", "DraroLor Document Editor Ready", ToolTipIcon.Info);
            // A checked item means Windows balloon tips, which is the inverse of
            // UseCustomAlertWindow. The item's CheckOnClick and the toggle below keep the two in
            // step.
            useWindowsNotificationsToolStripMenuItem.Checked = !Settings.Instance().UseCustomAlertWindow;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clear and add all FileSystemWatchers using the list of monitored folders from Settings!
        /// </summary>
        public void CreateAndStartFileSystemWatchers()
        {
            _watchers = new List<FileSystemWatcher>();

            foreach (string folder in Settings.Instance().FoldersToMonitor)
            {
                // Empty entries in the folder list are ignored.
                if (folder.Length > 0)
                {

                    //Replace values!
                    string finalFolder = ReplaceFolderValues(folder.ToUpper());

                    //Create a new watcher if it exists!
                    if (Directory.Exists(finalFolder))
                    {
                        FileSystemWatcher fsw = new FileSystemWatcher(finalFolder);
                        fsw.NotifyFilter = NotifyFilters.LastWrite;
                        fsw.Changed += new FileSystemEventHandler(_fsw_Changed);
                        fsw.EnableRaisingEvents = true;
                        // Only files directly in the folder raise events, matching the
                        // non-recursive GetFiles in CheckForFileChanges.
                        fsw.IncludeSubdirectories = false;
                        _watchers.Add(fsw);
                        WriteToLog("Watching: " + finalFolder);
                    }
                    else
                    {
                        WriteToLog("NOT Watching: " + finalFolder + " - INVALID PATH");
                    }
                }
            }
        }

        /// <summary>
        /// Replace the %APPDATA% and %LOCALAPPDATA% values in a monitored folder with their paths
        /// </summary>
        private static string ReplaceFolderValues(string folder)
        {
            // String.Replace is case-sensitive, so only the upper-case tokens are expanded.
            // CreateAndStartFileSystemWatchers upper-cases the whole path before calling this.
            return folder.Replace("%APPDATA%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).Replace("%LOCALAPPDATA%", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Write a line to the main log window! - Generally used for debugging only
        /// </summary>
        /// <param name="text"></param>
        public void WriteToLog(string text)
        {
            // Watcher events arrive on pool threads, and the ListBox may only be touched on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(WriteToLog), new object[] { text });
                return;
            }

            //Write to the listbox!
            lbLog.Items.Insert(0, DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt:") + "\t" + text);

            try
            {
                //Only allow a certain amount of lines in listbox (50)
                while (lbLog.Items.Count > 50)
                {
                    lbLog.Items.RemoveAt(lbLog.Items.Count - 1);
                }
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        private bool contextCloseRequest;
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Close is only allowed through our Contex Menu
            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                // Only the Exit menu item or a Windows shutdown actually closes the form. Any
                // other close request minimizes and hides it to the tray instead.
                e.Cancel = !contextCloseRequest;
                this.WindowState = FormWindowState.Minimized;
                allowshowdisplay = false;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Please make sure all DraroLor document changes are saved before closing.", "Are you sure?", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                contextCloseRequest = true;
                Close();
            }
        }

        /// <summary>
        /// File Change Event - A file was changed within the folder we're watching...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fsw_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            WriteToLog(string.Format("File System Watcher Triggered on {0}", e.FullPath));
            CheckForFileChanges();
        }

        /// <summary>
        /// Timer is Triggered - check for file changes using timer - almost like a watchdog...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkFilesTimer_Tick(object sender, EventArgs e)
        {
            CheckForFileChanges();
        }

        private volatile bool checkingForChanges;
        private void CheckForFileChanges()
        {
            //The timer (UI thread) and the watchers (pool threads) both check: only one at a time
            lock (fileUpdates)
            {
                // The lock only guards this flag. A check that arrives while another is running
                // returns at once and is dropped, not queued, so the timer tick is what picks up
                // anything it missed.
                if (checkingForChanges) return;

                checkingForChanges = true;
            }

            //Go Through each Folder being monitored and see which file has a timestamp change.
            //Compare and if changed, try to save it...
            foreach (string folder in Settings.Instance().FoldersToMonitor)
            {
                string finalFolder = ReplaceFolderValues(folder);
                if (Directory.Exists(finalFolder))
                {
                    DirectoryInfo di = new DirectoryInfo(finalFolder);

                    //Get All visible files with an extension, skipping temporary copies...
                    var files = di.GetFiles().Where(
                        file => !file.Attributes.HasFlag(FileAttributes.Hidden) && 
                        !file.FullName.EndsWith("ftractemp") && 
                        !file.FullName.Contains("~") && 
                        Path.GetExtension(file.FullName) != ""
                        );

                    foreach (FileInfo file in files)
                    {
                        // The first time a file is seen, only its timestamp is recorded and
                        // nothing is uploaded. A save happens only when a later check sees a
                        // different UTC write time.
                        if (fileUpdates.ContainsKey(file.FullName) == false)
                        {
                            //Add The File.
                            fileUpdates.Add(file.FullName, File.GetLastWriteTimeUtc(file.FullName).ToString());
                        }
                        else
                        {
                            //Check to see if it changed?
                            if (fileUpdates[file.FullName] != File.GetLastWriteTimeUtc(file.FullName).ToString())
                            {
                                // The new timestamp is stored before saving, so a failed upload is
                                // not attempted again by the next check unless the file is written
                                // again.
                                fileUpdates[file.FullName] = File.GetLastWriteTimeUtc(file.FullName).ToString();
                                SaveFile(file.FullName);
                            }
                        }
                    }
                }
            }

            checkingForChanges = false;
        }

        private void SaveFile(string file)
        {
            //See if the file is currently being saved... :-)
            if (filesBeingSaved.Contains(file)) return;

            //Do a simple check to see if this is a valid file first - and bypass processing if invalid
            string savefilename = Path.GetFileName(file);
            // A valid name needs an "_" and a later "." with a GUID between them. For example,
            // "DraroLor.Unc1.001001mp4_f08f373f-1b99-4fe2-b095-5471b60094b2.mp4" yields the GUID
            // "f08f373f-1b99-4fe2-b095-5471b60094b2".
            int firstIndexof_ = savefilename.IndexOf("_");
            int firstIndexofPeriod = savefilename.IndexOf(".", firstIndexof_ + 1);

            Guid documentID = Guid.Empty;
            if (firstIndexof_ == -1 || firstIndexofPeriod == -1 || !Guid.TryParse(savefilename.Substring(firstIndexof_ + 1, firstIndexofPeriod - firstIndexof_ - 1), out documentID))
            {
                WriteToLog(string.Format("Skipping \"{0}\" - NOT VALID DRAROLOR FILE!", file));
                return;
            }

            // While a file is listed here, further changes to it are skipped. It is removed before
            // the retry below so the recursive call is not blocked.
            filesBeingSaved.Add(file);
            WriteToLog(string.Format("Saving \"{0}\"...", file));
            notifyIcon1.Visible = false;
            notifyIcon1.Visible = true;
            bool shouldRetryFailedSave = false;

            if (Settings.Instance().WaitBeforeSaving > 0)
            {
                WriteToLog(string.Format("Waiting {0} seconds...", Settings.Instance().WaitBeforeSaving));
                // This blocks the calling thread. From the timer tick that is the UI thread, so
                // the window does not respond during the wait.
                Thread.Sleep(Settings.Instance().WaitBeforeSaving * 1000);
            }

            //Load the file (and create an in memory copy of it - kind of )
            try
            {
                #region Copy File to Temp Folder...so users can continue modifying the file without issues..
                // The copy ends in "ftractemp", which the file filter in CheckForFileChanges
                // excludes, so writing it does not trigger another save. It is deleted only after
                // a successful upload.
                string tempfile = file + ".ftractemp";
                // FileShare.ReadWrite lets the copy be read while another program still has the
                // file open for writing.
                using (FileStream fromFile = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream toFile = new FileStream(tempfile, FileMode.Create))
                {
                    byte[] buffer = new byte[64 * 1024];
                    int read;
                    while ((read = fromFile.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        toFile.Write(buffer, 0, read);
                    }
                }
                #endregion

                #region Save to Server

                //Get Rid Of Drarolor UNC and any other subsequent pre-extension Number!
                //Example:: "DraroLor.Unc1.001001mp4_f08f373f-1b99-4fe2-b095-5471b60094b2.mp4"
                int indexPeriodAfterType = savefilename.IndexOf(".") + 1;

                int indexTypeEnd = -1;
                // With no further ".", the type runs to the first space or to the end of the name.
                if (savefilename.IndexOf(".", indexPeriodAfterType) == -1)
                {
                    indexTypeEnd = savefilename.IndexOf(" ", indexPeriodAfterType);
                    if (indexTypeEnd == -1) indexTypeEnd = savefilename.Length;
                }
                else if (savefilename.IndexOf(" ", indexPeriodAfterType) == -1)
                {
                    indexTypeEnd = savefilename.IndexOf(".", indexPeriodAfterType);
                }
                else
                {
                    indexTypeEnd = savefilename.IndexOf(".", indexPeriodAfterType) > savefilename.IndexOf(" ", indexPeriodAfterType) ? savefilename.IndexOf(" ", indexPeriodAfterType) : savefilename.IndexOf(".", indexPeriodAfterType);
                }

                string drarolorType = savefilename.Substring(indexPeriodAfterType, indexTypeEnd - indexPeriodAfterType);

                #region UploadAttempts
                // There are up to 5 attempts, one second apart. Success sets the counter to 10 to
                // end the loop, while exhausting the attempts leaves it at 6. The check after the
                // loop relies on that difference.
                int uploadAttempt = 1;

                while (uploadAttempt <= 5)
                {
                    try
                    {
                        // The match is case-sensitive. Only types starting with "CANADA" use the
                        // "Canada" endpoint, and every other type goes to "National".
                        if (drarolorType.StartsWith("CANADA"))
                        {
                            using (DocumentServicesClient client = new DocumentServicesClient("Canada"))
                            {
                                client.SaveDocument(documentID, drarolorType, File.ReadAllBytes(tempfile));
                                client.Close();
                            }
                        }
                        else
                        {
                            #region NationalWideSave
                            using (DocumentServicesClient client = new DocumentServicesClient("National"))
                            {
                                client.SaveDocument(documentID, drarolorType, File.ReadAllBytes(tempfile));
                                client.Close();
                            }
                            #endregion
                        }
                        
                        uploadAttempt = 10;
                    }
                    catch (Exception ex)
                    {
                        uploadAttempt++;
                        WriteToLog(string.Format("Retry Upload of \"{0}\".  Error: {1}", file, ex.Message));
                        Thread.Sleep(1000);

                    }
                }
                #endregion

                // 10 is the value set on success. Any other value means all attempts failed, and
                // the temp copy is kept.
                if (uploadAttempt == 10)
                {
                    //Success - Temp File is no longer needed..
                    File.Delete(tempfile);
                    WriteToLog(string.Format("Saved \"{0}\" Successfully!", file));
                    notifyIcon1.Visible = false;
                    notifyIcon1.Visible = true;
                    ShowCustomBalloonTip(3000, "DraroLor Document Editor", string.Format("Saved \"{0}\" File Successfully!", Path.GetFileName(file)), ToolTipIcon.Info);
                }
                else
                {
                    ShowCustomBalloonTip(3000, "DraroLor Document Editor", string.Format("Error Saving: \"{0}\"", Path.GetFileName(file)), ToolTipIcon.Error);
                }

                #endregion
            }

            catch (Exception ex)
            {
                WriteToLog("Error Uploading: " + ex.Message);
                ShowCustomBalloonTip(3000, "DraroLor Document Editor", string.Format("Error Saving: \"{0}\"", Path.GetFileName(file)), ToolTipIcon.Error);
                //Check for an error about the remote name.  When an internet connection is down, we get this..
                if (ex.Message.Contains("The remote name could not be resolved"))
                {
                    // The message box is owned by a TopMost form so it appears above other windows
                    // even though the main form is usually hidden.
                    using (Form frmError = new Form() { TopMost = true })
                    {
                        shouldRetryFailedSave = MessageBox.Show(frmError, "Please check your internet connection and click 'Retry' to try again or 'Cancel' to ignore changes.", "Document Upload Failed", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry;
                        frmError.Close();
                    }
                }
            }

            filesBeingSaved.Remove(file);
            // Each Retry click runs a full save again, with no limit on how many times.
            if (shouldRetryFailedSave) SaveFile(file);
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            // A minimized form drops out of the taskbar and is reached only through the tray icon.
            this.ShowInTaskbar = (this.WindowState != FormWindowState.Minimized);
        }

        private void viewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This must be set before Show, or SetVisibleCore keeps the form hidden.
            allowshowdisplay = true;
            this.Show();
            WindowState = FormWindowState.Normal;
            BringToFront();
        }

        //When Form is hidden, this disables it from showing up..
        private bool allowshowdisplay = false;
        protected override void SetVisibleCore(bool value)
        {
            // While allowshowdisplay is false the form can never become visible, so at start-up
            // only the tray icon shows.
            base.SetVisibleCore(allowshowdisplay ? value : allowshowdisplay);
        }

        /// <summary>
        /// Show Custom Alert or NotifyIcon to user - alerts user that a file has been uploaded..
        /// </summary>
        /// <param name="waitTime">How long to display alert</param>
        /// <param name="title">Title of Alert</param>
        /// <param name="message">Message of Alert</param>
        /// <param name="toolTipType">Warning/Error/None</param>
        private void ShowCustomBalloonTip(int waitTime, string title, string message, ToolTipIcon toolTipType)
        {
            // This may be called from a save running on a watcher thread, so it is marshalled to
            // the UI thread first.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int, string, string, ToolTipIcon>(ShowCustomBalloonTip), new object[] { waitTime, title, message, toolTipType });
                return;
            }

            if (Settings.Instance().UseCustomAlertWindow)
            {
                NotifyWindow win = new NotifyWindow(title, message);
                win.WaitTime = waitTime;
                win.SetDimensions(250, 100);
                win.Notify();
            }
            else
            {
                notifyIcon1.ShowBalloonTip(waitTime, title, message, toolTipType);
            }

        }

        private void useWindowsNotificationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Instance().UseCustomAlertWindow = !Settings.Instance().UseCustomAlertWindow;
            ShowCustomBalloonTip(2000, "Alert Window Type Changed", "The alert window type has been changed", ToolTipIcon.Info);
        }

        private void fileUploadDelayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmQuestion frm = new frmQuestion("Enter File Upload Delay (seconds):",Settings.Instance().WaitBeforeSaving.ToString()))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int waitSeconds = 0;
                    // Negative or non-numeric input is ignored and the old delay stays in effect.
                    // Zero turns the wait off.
                    if(int.TryParse(frm.Value,out waitSeconds) && waitSeconds >= 0)
                    {
                        Settings.Instance().WaitBeforeSaving = waitSeconds;
                    }
                }
            }
        }

        private void monitoringDirectoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmMonitoringDirectories monitoring = new frmMonitoringDirectories())
            {
                monitoring.ShowDialog();
            }
        }
        #endregion
    }

}
