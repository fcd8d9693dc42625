using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using Daldevel.Private.Forms;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// Asks the update service for the latest version and tells the user of a newer one.
    /// </summary>
    public static class UpdateManager
    {
        /// <summary>
        /// Key of the update service's address in the appSettings of the program's .config.
        /// </summary>
        public const string UpdateServiceSetting = "UpdateServiceUrl";

        private static Version fLatestVersion;
        private static bool fCheckFailed;

        /// <summary>
        /// Runs on a worker thread at start, so it only records the answer.
        /// </summary>
        public static void CheckForUpdate()
        {
            try
            {
                using (WebClient lClient = new WebClient())
                {
                    fLatestVersion = new Version(lClient.DownloadString(ConfigurationManager.AppSettings[UpdateServiceSetting]).Trim());
                    fCheckFailed = false;
                }
            }
            catch (WebException)
            {
                fLatestVersion = null;
                fCheckFailed = true;
            }
        }

        /// <summary>
        /// Tells of a newer version; a check asked from the menu also tells when there is none or
        /// when the service could not be reached.
        /// </summary>
        public static void AfterCheckForUpdate(bool aStartup)
        {
            if (fCheckFailed)
            {
                if (!aStartup)
                    MessageBox.Show("Unable to connect to the internet, please verify your connection!", FrmBase.DefaultFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (NewVersionAvailable)
                MessageBox.Show(string.Format("A new version of {0} is available: {1}.", FrmBase.DefaultFormTitle, fLatestVersion), FrmBase.DefaultFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (!aStartup)
                MessageBox.Show(string.Format("You have the latest version of {0}.", FrmBase.DefaultFormTitle), FrmBase.DefaultFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The version of the running program.
        /// </summary>
        public static Version CurrentVersion
        {
            get { return typeof(UpdateManager).Assembly.GetName().Version; }
        }

        public static bool NewVersionAvailable
        {
            get { return fLatestVersion != null && fLatestVersion > CurrentVersion; }
        }
    }
}
