using System;

namespace GardaLia
{
    /// <summary>
    /// This class is to store global Constants.
    /// 
    /// I placed them all here in order to make it easier to change any global options.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Where do you want to save our sheets and stuff locally??  Change it here and call it done!
        /// </summary>
        public static string TemporaryDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ExampleCo";

        /// <summary>
        /// How often should we check for any changes within the other files?? Time in seconds.
        /// 
        /// Probably shouldn't be less than 1!
        /// </summary>
        public static int FileTimerCheckInSeconds = 5;

        /// <summary>
        /// Application Version
        /// </summary>
        public static string Version = "07.11.2019.02";        
    }
}
