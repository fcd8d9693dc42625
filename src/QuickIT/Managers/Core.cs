/*
 * Holds the application's shared state in static fields: the options, loaded on first use and
 * saved to a file under the user's application-data folder, the main window, created on first use,
 * the current view and the window flags. Setting ExplorerView, directly or through the Show
 * methods, has that view's manager load its data, refills the current page when it is stale, then
 * updates the window's control states. Each view that lists files maps to one manager created with
 * the class, and Refresh marks them all as needing data again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Forms;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Helpers;
using Daldevel.Utils;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The hub of the application: its options, its main window, the page shown and the managers
    /// behind the pages.
    /// </summary>
    public static class Core
    {
        #region Fields

        private static Option fOptions;
        private static FrmMain fFrmMain;
        /// <summary>
        /// Starts at None, which maps to no manager, until a page is shown.
        /// </summary>
        private static ExplorerView fExplorerView = ExplorerView.None;
        /// <summary>
        /// Kept even while the window does not exist, so RestoreApplication can pick the right
        /// window state later.
        /// </summary>
        private static bool fFullScreen;
        private static bool fStartMinimised;

        private static readonly ShortcutManager fShortcutManager = new ShortcutManager();
        private static readonly FavoriteManager fFavoriteManager = new FavoriteManager();
        private static readonly ProcessManager fProcessManager = new ProcessManager();
        private static readonly StartManager fStartManager = new StartManager();
        private static readonly MyDocumentManager fMyDocumentManager = new MyDocumentManager();
        private static readonly MyMusicManager fMyMusicManager = new MyMusicManager();
        private static readonly MyPictureManager fMyPictureManager = new MyPictureManager();
        private static readonly DesktopManager fDesktopManager = new DesktopManager();
        private static readonly AdminToolManager fAdminToolManager = new AdminToolManager();
        private static readonly ControlPanelManager fControlPanelManager = new ControlPanelManager();
        private static readonly HotKeyManager fHotKeyManager = new HotKeyManager();
        private static readonly ImageManager fImageManager = new ImageManager();
        private static readonly LoadDataManager fLoadDataManager = new LoadDataManager();
        private static readonly WebSearchManager fWebSearchManager = new WebSearchManager();

        #endregion

        #region Options

        /// <summary>
        /// The options file, under the user's application-data folder.
        /// </summary>
        public static string OptionsFileName
        {
            // The ApplicationData folder, then a QuickIT folder, then Options.xml; the path is
            // built again on each call.
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuickIT"), "Options.xml"); }
        }

        /// <summary>
        /// Reads the options file; without one the options keep their defaults.
        /// </summary>
        public static void LoadOptions()
        {
            fOptions = (Option)SerializationUtils.LoadObjectFromFile(OptionsFileName, typeof(Option), true);
        }

        public static void SaveOptions()
        {
            // The QuickIT folder may not exist before the first save; CreateDirectory does nothing
            // when it already does.
            Directory.CreateDirectory(Path.GetDirectoryName(OptionsFileName));
            // Reading Options here loads the file first when nothing is loaded yet.
            SerializationUtils.SaveObjectToFile(OptionsFileName, Options);
        }

        public static Option Options
        {
            get
            {
                // The first reader of Options triggers the file read.
                if (fOptions == null)
                    LoadOptions();

                return fOptions;
            }
        }

        #endregion

        #region Main window

        /// <summary>
        /// Created the first time it is asked. While it is being built, the calls it makes here
        /// leave it alone.
        /// </summary>
        public static FrmMain FrmMain
        {
            get
            {
                if (fFrmMain == null)
                    fFrmMain = new FrmMain();

                return fFrmMain;
            }
        }

        /// <summary>
        /// Shows the page of the view, loading its data first when the page is not up to date.
        /// </summary>
        public static ExplorerView ExplorerView
        {
            get { return fExplorerView; }
            set
            {
                // The field is set before loading, since LoadCurrentPage picks the manager from
                // it, and SetControlStates runs last so pages such as the Control panel compare
                // their view against the new value.
                fExplorerView = value;
                LoadCurrentPage();
                FrmMain.SetControlStates();
            }
        }

        /// <summary>
        /// Full screen maximizes the window and hides its menu and navigation bar.
        /// </summary>
        public static bool FullScreen
        {
            get { return fFullScreen; }
            set
            {
                fFullScreen = value;

                // Uses the field rather than FrmMain, so setting the flag before the window exists
                // does not create it.
                if (fFrmMain != null)
                {
                    // Leaving full screen sets Normal, even if the window was maximized before.
                    fFrmMain.WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal;
                    fFrmMain.SetControlStates();
                }
            }
        }

        /// <summary>
        /// Set by the /Silent switch: the program starts hidden in the tray.
        /// </summary>
        public static bool StartMinimised
        {
            get { return fStartMinimised; }
            set { fStartMinimised = value; }
        }

        public static void HideApplication()
        {
            // Shows the balloon tip by default.
            HideApplication(true);
        }

        /// <summary>
        /// Hides the window to the tray when the options say so, else minimizes it. The tray's
        /// balloon tip may tell how to come back.
        /// </summary>
        public static void HideApplication(bool aShowBalloonTip)
        {
            if (Options.MinimizeToTray)
            {
                FrmMain.Hide();

                if (aShowBalloonTip)
                    FrmMain.ShowBalloonTip();
            }
            else
            {
                FrmMain.WindowState = FormWindowState.Minimized;
            }
        }

        public static void RestoreApplication()
        {
            // Show undoes the Hide done by HideApplication when the window went to the tray.
            FrmMain.Show();

            // Only a minimized window changes state: it comes back maximized in full screen, else
            // normal; a window already normal or maximized keeps its state.
            if (FrmMain.WindowState == FormWindowState.Minimized)
                FrmMain.WindowState = fFullScreen ? FormWindowState.Maximized : FormWindowState.Normal;

            // Activating the form is followed by a forced foreground call on its handle.
            FrmMain.Activate();
            BusinessHelper.ForceForegroundWindow(FrmMain.Handle);
        }

        /// <summary>
        /// Reloads the current page; with aReloadData every manager reads its data again, and
        /// the other pages reload when shown.
        /// </summary>
        public static void Refresh(bool aReloadData)
        {
            if (aReloadData)
            {
                // Every view is tried; views without a manager, such as None or Help, map to null
                // and are skipped.
                foreach (ExplorerView lView in Enum.GetValues(typeof(ExplorerView)))
                {
                    FolderManager lManager = GetFolderManager(lView);

                    if (lManager != null)
                        lManager.DataLoaded = false;
                }
            }

            LoadCurrentPage();
            FrmMain.SetControlStates();
        }

        public static void ShowWaitProgress(string aMessage)
        {
            // Sets both the form's wait cursor and the current cursor; HideWaitProgress resets the
            // same two.
            FrmMain.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void HideWaitProgress()
        {
            FrmMain.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Show pages

        public static void ShowShortcuts()
        {
            // Each Show method restores the window first, through ShowView, then switches the
            // page.
            ShowView(ExplorerView.Shortcuts);
        }

        public static void ShowFavorites()
        {
            ShowView(ExplorerView.Favorites);
        }

        public static void ShowProcess()
        {
            ShowView(ExplorerView.Process);
        }

        public static void ShowStart()
        {
            ShowView(ExplorerView.Start);
        }

        public static void ShowMyDocuments()
        {
            ShowView(ExplorerView.MyDocuments);
        }

        public static void ShowMyMusics()
        {
            ShowView(ExplorerView.MyMusics);
        }

        public static void ShowMyPictures()
        {
            ShowView(ExplorerView.MyPictures);
        }

        public static void ShowDesktop()
        {
            ShowView(ExplorerView.Desktop);
        }

        public static void ShowAdminTools()
        {
            ShowView(ExplorerView.AdministrativeTools);
        }

        public static void ShowControlPanel()
        {
            ShowView(ExplorerView.ControlPanel);
        }

        public static void ShowHelp()
        {
            ShowView(ExplorerView.Help);
        }

        /// <summary>
        /// The first press shows the open windows in Alt-Tab mode; each next press moves to the
        /// next window.
        /// </summary>
        public static void ShowAltTabProcess()
        {
            // Only the first press switches to the Process page; later presses stay on it.
            if (!FrmMain.freProcess.AltTabMode)
                ShowView(ExplorerView.Process);

            // The process page handles each press, then the window's control states follow the new
            // selection.
            FrmMain.freProcess.StartAltTabKeyPressed();
            FrmMain.SetControlStates();
        }

        /// <summary>
        /// Like Alt-Tab, moving to the previous window.
        /// </summary>
        public static void ShowAltShiftTabProcess()
        {
            // In Alt-Tab mode the selection moves as Tab with the second argument set; otherwise
            // the first press starts the mode just as Alt-Tab does.
            if (FrmMain.freProcess.AltTabMode)
                FrmMain.freProcess.MoveSelection(Keys.Tab, true);
            else
                ShowAltTabProcess();
        }

        private static void ShowView(ExplorerView aView)
        {
            // The window is restored before the view changes, so the page is loaded and shown in a
            // visible window.
            RestoreApplication();
            ExplorerView = aView;
        }

        /// <summary>
        /// The manager takes in its data, then the page shows it if it is not shown yet.
        /// </summary>
        private static void LoadCurrentPage()
        {
            // Asking FrmMain here creates the main window if it does not exist yet.
            FreBasePage lPage = FrmMain.CurrentPage;
            FolderManager lManager = GetFolderManager(fExplorerView);

            // With no current page nothing loads, not even the manager's data.
            if (lPage == null)
                return;

            // Help and None have no manager, so only the page's own flag decides for them.
            if (lManager != null)
                lManager.LoadData();

            // The page is refilled when it asks for it or its manager is not marked up to date.
            // For example, returning to Desktop when the page needs no refresh and its manager is
            // still marked up to date skips the refill.
            if (lPage.UIRefreshNeeded || (lManager != null && !lManager.UIIsUptoDate))
            {
                lPage.LoadDataInControls();

                // Marking the manager up to date after the fill stops the next visit from
                // refilling again.
                if (lManager != null)
                    lManager.UIIsUptoDate = true;
            }
        }

        private static FolderManager GetFolderManager(ExplorerView aView)
        {
            // Views missing from the switch, including None and Help, have no manager and return
            // null; every caller checks for it.
            switch (aView)
            {
                case ExplorerView.Shortcuts:
                    return fShortcutManager;
                case ExplorerView.Favorites:
                    return fFavoriteManager;
                case ExplorerView.Process:
                    return fProcessManager;
                case ExplorerView.Start:
                    return fStartManager;
                case ExplorerView.MyDocuments:
                    return fMyDocumentManager;
                case ExplorerView.MyMusics:
                    return fMyMusicManager;
                case ExplorerView.MyPictures:
                    return fMyPictureManager;
                case ExplorerView.Desktop:
                    return fDesktopManager;
                case ExplorerView.AdministrativeTools:
                    return fAdminToolManager;
                case ExplorerView.ControlPanel:
                    return fControlPanelManager;
                default:
                    return null;
            }
        }

        #endregion

        #region Managers

        /// <summary>
        /// The managers are static readonly fields created with the class, so each accessor hands
        /// out the same instance for the whole run.
        /// </summary>
        public static ShortcutManager ShortcutManager
        {
            get { return fShortcutManager; }
        }

        public static FavoriteManager FavoriteManager
        {
            get { return fFavoriteManager; }
        }

        public static ProcessManager ProcessManager
        {
            get { return fProcessManager; }
        }

        public static StartManager StartManager
        {
            get { return fStartManager; }
        }

        public static MyDocumentManager MyDocumentManager
        {
            get { return fMyDocumentManager; }
        }

        public static MyMusicManager MyMusicManager
        {
            get { return fMyMusicManager; }
        }

        public static MyPictureManager MyPictureManager
        {
            get { return fMyPictureManager; }
        }

        public static DesktopManager DesktopManager
        {
            get { return fDesktopManager; }
        }

        public static AdminToolManager AdminToolManager
        {
            get { return fAdminToolManager; }
        }

        public static ControlPanelManager ControlPanelManager
        {
            get { return fControlPanelManager; }
        }

        public static HotKeyManager HotKeyManager
        {
            get { return fHotKeyManager; }
        }

        public static ImageManager ImageManager
        {
            get { return fImageManager; }
        }

        public static LoadDataManager LoadDataManager
        {
            get { return fLoadDataManager; }
        }

        public static WebSearchManager WebSearchManager
        {
            get { return fWebSearchManager; }
        }

        #endregion
    }
}
