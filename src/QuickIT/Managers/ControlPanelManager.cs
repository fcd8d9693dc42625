/*
 * Builds the list of Control Panel entries. It finds applet libraries in the system folder and
 * under Common Program Files, turns each applet they expose into a ControlPanelItem, and appends
 * six fixed system entries, all while a wait indicator is shown.
 */
using System;
using System.Collections.Generic;
using Daldevel.QuickIT.Business;
using Daldevel.Private.Helpers;
using Daldevel.QuickIT.Helpers;
using AppletEngine;
using System.IO;


namespace Daldevel.QuickIT.Managers
{
    public class ControlPanelManager : FolderManager
    {

        private List<AppletLibrary> fLibrairies = new List<AppletLibrary>();
        private List<FileLink> fFileLinks = new List<FileLink>();
        public override void LoadData()
        {
            // The guard tests libraries only, so loading is skipped once any library was found; if
            // none was found, each call scans again.
            if (fLibrairies.Count > 0)
                return;

            Core.ShowWaitProgress("Loading");
            try
            {
                // DoEvents calls let the UI repaint during the scan and item creation, which run
                // on the calling thread.
                System.Windows.Forms.Application.DoEvents();
                // The system folder is searched at its top level only; Common Program Files is
                // searched through every subdirectory.
                FileInfo[] applets = AppletEngine.ControlPanelHelper.FindAppletLibraries(Environment.GetFolderPath(Environment.SpecialFolder.System), System.IO.SearchOption.TopDirectoryOnly);
                fLibrairies.AddRange(AppletEngine.ControlPanelHelper.CreateApplets(applets));

                applets = AppletEngine.ControlPanelHelper.FindAppletLibraries(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), System.IO.SearchOption.AllDirectories);
                fLibrairies.AddRange(AppletEngine.ControlPanelHelper.CreateApplets(applets));


                foreach (AppletLibrary library in fLibrairies)
                {
                    foreach (Applet applet in library.Applets)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        ControlPanelItem cp = new ControlPanelItem(applet);
                        fFileLinks.Add(cp);
                    }

                }
                System.Windows.Forms.Application.DoEvents();
                fFileLinks.Add(new SystemControlPanelItem("Fonts", Properties.Resources.Fonts, "Fonts"));
                fFileLinks.Add(new SystemControlPanelItem("Administrative Tools", Properties.Resources.AdministrativeToolsIco, "Admintools"));
                fFileLinks.Add(new SystemControlPanelItem("Printers", Properties.Resources.Printers, "Printers"));
                fFileLinks.Add(new SystemControlPanelItem("Folder options", Properties.Resources.FolderOption, "folders"));
                fFileLinks.Add(new SystemControlPanelItem("Network Connections", Properties.Resources.Networking, "netconnections"));
                fFileLinks.Add(new SystemControlPanelItem("Scheduled Task", Properties.Resources.ScheduledTasks, "scheduletasks"));
            }
            finally
            {
                // The wait indicator is hidden even when loading throws.
                Core.HideWaitProgress();
            }
        }

        public override FileLink[] FileLinks
        {
            get
            {
                // Callers get a fresh array copy, and the setter ignores its value.
                return fFileLinks.ToArray();
            }
            set
            {
            }
        }
    }
}
