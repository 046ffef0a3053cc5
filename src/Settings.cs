/*
 * Wraps the persisted user settings behind one shared instance. Each setter writes the value,
 * saves it to the user settings store and then reloads, so later reads return the stored value.
 * The directory list is kept as one pipe-separated string, and FoldersToMonitor puts the temporary
 * directory in front of it.
 */
using GardaLia.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GardaLia
{
    public class Settings
    {
        private static Settings _instance;

        /// <summary>
        /// The first call creates the instance and later calls return that same object.
        /// </summary>
        public static Settings Instance()
        {
            if (_instance == null)
            {
                _instance = new Settings();
            }

            return _instance;
        }

        public bool UseCustomAlertWindow
        {
            get
            {
                return Properties.Settings.Default.UseCustomAlertWindow;
            }
            set
            {
                Properties.Settings.Default.UseCustomAlertWindow = value;
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
            }
        }

        public int WaitBeforeSaving
        {
            get
            {
                return Properties.Settings.Default.WaitBeforeSaving;
            }
            set
            {
                Properties.Settings.Default.WaitBeforeSaving = value;
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
            }
        }

        public string[] CustomMonitoringDirectories
        {
            get
            {
                // For example, "a|b" gives two entries, and an empty stored string gives one empty
                // entry. A path that itself contains '|' is split into pieces.
                return Properties.Settings.Default.CustomMonitoringDirectories.Split('|');
            }
            set
            {
                // Joining with '|' reverses the getter's split, so an empty array reads back as a
                // single empty entry.
                Properties.Settings.Default.CustomMonitoringDirectories = string.Join("|", value);
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
            }
        }

        public List<string> FoldersToMonitor
        {
            get
            {
                // A new list is built on each read, with no duplicate removal: the temporary
                // directory comes first, then the custom entries in stored order.
                List<string> folders = new List<string>();
                folders.Add(Constants.TemporaryDirectory);
                folders.AddRange(CustomMonitoringDirectories);
                return folders;
            }
        }
    }
}
