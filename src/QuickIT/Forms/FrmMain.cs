/*
 * Drives the main borderless window of a launcher. It stacks eleven page frames in the right pane
 * of a split container, with a nav bar of gradient-label buttons on the left, plus a
 * hidden-capable menu strip, a toolbar, a status strip and a tray icon. Nearly every button, menu
 * item and shortcut only sets Core.ExplorerView or calls a Core or manager method, and CurrentPage
 * maps that view back to a frame. DoInitializeComponent builds the controls, registers the pages
 * in fPages and loads options; Load preloads page data, and Shown starts background loading and
 * the optional update check. The Closed handler saves state and unregisters hot keys before ending
 * the process.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Daldevel.Private;
using Daldevel.Private.Controls;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Helpers;
using Daldevel.Utils;
using Daldevel.QuickIT.Properties;
using Daldevel.QuickIT.Interfaces;

#endregion

namespace Daldevel.QuickIT.Forms
{
    public class FrmMain : FrmNoBorder
    {
        /// <summary>
        /// Starts true, so a close from any other path skips the quit prompt; only the Close button
        /// and the Exit menu items clear it before calling Close.
        /// </summary>
        private bool fForceClose = true;
        /// <summary>
        /// Ensures the tray balloon tip appears at most once per run.
        /// </summary>
        private bool fBalloonTooltipShown = false;
        /// <summary>
        /// Nesting depth for LockWindowUpdate and UnlockWindowUpdate; the window is locked while
        /// this is above zero.
        /// </summary>
        private int fLockWindowUpdate = 0;

        /// <summary>
        /// Every page frame, filled in DoInitializeComponent; the search, preload, options and
        /// control-state loops all walk this list, so a new page must be added here to take part.
        /// </summary>
        private List<FreBasePage> fPages = new List<FreBasePage>();
        /// <summary>
        /// Backing field for ShowNavBar; set it through the property so the layout is refreshed.
        /// </summary>
        private bool fShowNavBar;
        /// <summary>
        /// Created on the first Load only and kept for the life of the form.
        /// </summary>
        private ApplicationPopupHook fApplicationPopupHook;

        #region Windows Form Designer generated code

        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private NotifyIcon fTrayIcon;
        private StatusStrip statusStrip;
        private ToolStripMenuItem mnuAbout;
        private GradientLabel butClose;
        private GradientLabel butMinimize;
        private GradientLabel butShortcut;
        private GradientLabel butFavorites;
        private FreSearch freSearch;
        private ToolStripStatusLabel lblTips;
        private FreFavorites freFavorites;
        private GradientLabel butProcess;
        private FreShortcuts freShortcuts;
        private FreStarts freStarts;
        private GradientLabel butStart;
        private GradientLabel butMyDocuments;
        private GradientLabel butMyMusics;
        private GradientLabel butMyPictures;
        private FreMyMusics freMyMusics;
        private FreMyDocuments freMyDocuments;
        private FreMyPictures freMyPictures;
        public FreProcess freProcess;
        private ToolStripStatusLabel lblVersion;
        private GradientLabel butFullScreen;
        private SplitContainer cntFullScreen;
        private GradientLabel butHelp;
        private FreHelp freHelp;
        private ToolStrip toolStrip;
        private ToolStripButton butRefresh;
        private Panel panel1;
        private Panel panel2;
        private ToolStripMenuItem mnuOptions;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuCheckForUpdate;
        private ToolStripSeparator toolStripSeparator2;
        private BackgroundWorker bwCheckVersion;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem mnuGoogleSearch;
        private ToolStripMenuItem mnuWikipediaSearch;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuTranslate;
        private ToolStripMenuItem mnuIcons;
        private ToolStripMenuItem mnuList;
        private ToolStripMenuItem mnuDetails;
        private ToolStripMenuItem mnuTiles;
        private Label lblCount;
        private GradientLabel butDesktop;
        private GradientLabel butAdminTools;
        private FreDesktop freDesktop;
        private FreAdminTools freAdminTools;
        private ToolStripButton butGoogle;
        private ToolStripButton butWikipedia;
        private ToolStripButton butTranslate;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuHotkeys;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuTips;
        private GradientLabel butHideNavBar;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuNavBar;
        private ToolStripSeparator toolStripSeparator8;
        private GradientLabel butControlPanel;
        private FreControlPanel freControlPanel;
        private ToolStripMenuItem mnuShortcuts;
        private ToolStripMenuItem mnuFavorites;
        private ToolStripMenuItem mnuProcess;
        private ToolStripMenuItem mnuStart;
        private ToolStripMenuItem mnuMyDocuments;
        private ToolStripMenuItem mnuMyMusics;
        private ToolStripMenuItem mnuMyPictures;
        private ToolStripMenuItem mnuDesktop;
        private ToolStripMenuItem mnuControlPanel;
        private ToolStripMenuItem mnuAdministrativeTools;
        private ContextMenuStrip menuTrayicon;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuTrayOpen;
        private ToolStripMenuItem mnuTrayShortcuts;
        private ToolStripMenuItem mnuTrayFavorites;
        private ToolStripMenuItem mnuTrayProcess;
        private ToolStripMenuItem mnuTrayStart;
        private ToolStripMenuItem mnuTrayDocuments;
        private ToolStripMenuItem mnuTrayPictures;
        private ToolStripMenuItem mnuTrayMusics;
        private ToolStripMenuItem mnuTrayAdministrativeTools;
        private ToolStripMenuItem mnuTrayDesktop;
        private ToolStripMenuItem mnuTrayControlPanel;
        private ToolStripStatusLabel lblRegistration;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem menuTExit;
        private ToolStripMenuItem mnuRefresh;
        private ToolStripSeparator toolStripSeparator11;
        private ToolTip toolTip;
        private ToolStripMenuItem mnuClearFilter;
        private ToolStripSeparator toolStripSeparator12;

        /// <summary>
        /// components owns the tray icon, the tray context menu and the tooltip, so disposing the
        /// form releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The View menu's F2 to F11 keys share click handlers with the nav buttons, while the tray
        /// menu's Window+F keys are display strings only. Panel2 stacks every frame docked Fill,
        /// and Panel1 is fixed at 110 pixels. butHideNavBar's location is replaced in
        /// DoInitializeComponent. KeyPreview lets FrmMain_KeyDown see keys before child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.menuStrip = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuOptions = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuView = new ToolStripMenuItem();
            this.mnuClearFilter = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.mnuIcons = new ToolStripMenuItem();
            this.mnuList = new ToolStripMenuItem();
            this.mnuDetails = new ToolStripMenuItem();
            this.mnuTiles = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.mnuNavBar = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.mnuShortcuts = new ToolStripMenuItem();
            this.mnuFavorites = new ToolStripMenuItem();
            this.mnuProcess = new ToolStripMenuItem();
            this.mnuStart = new ToolStripMenuItem();
            this.mnuMyDocuments = new ToolStripMenuItem();
            this.mnuMyMusics = new ToolStripMenuItem();
            this.mnuMyPictures = new ToolStripMenuItem();
            this.mnuDesktop = new ToolStripMenuItem();
            this.mnuAdministrativeTools = new ToolStripMenuItem();
            this.mnuControlPanel = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.mnuRefresh = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.mnuGoogleSearch = new ToolStripMenuItem();
            this.mnuWikipediaSearch = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.mnuTranslate = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.mnuHotkeys = new ToolStripMenuItem();
            this.mnuTips = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.mnuCheckForUpdate = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.mnuAbout = new ToolStripMenuItem();
            this.freShortcuts = new FreShortcuts();
            this.freFavorites = new FreFavorites();
            this.fTrayIcon = new NotifyIcon(this.components);
            this.menuTrayicon = new ContextMenuStrip(this.components);
            this.mnuTrayOpen = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.mnuTrayShortcuts = new ToolStripMenuItem();
            this.mnuTrayFavorites = new ToolStripMenuItem();
            this.mnuTrayProcess = new ToolStripMenuItem();
            this.mnuTrayStart = new ToolStripMenuItem();
            this.mnuTrayDocuments = new ToolStripMenuItem();
            this.mnuTrayPictures = new ToolStripMenuItem();
            this.mnuTrayMusics = new ToolStripMenuItem();
            this.mnuTrayAdministrativeTools = new ToolStripMenuItem();
            this.mnuTrayDesktop = new ToolStripMenuItem();
            this.mnuTrayControlPanel = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.menuTExit = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.lblTips = new ToolStripStatusLabel();
            this.lblRegistration = new ToolStripStatusLabel();
            this.lblVersion = new ToolStripStatusLabel();
            this.butClose = new GradientLabel();
            this.butMinimize = new GradientLabel();
            this.butShortcut = new GradientLabel();
            this.butFavorites = new GradientLabel();
            this.freSearch = new FreSearch();
            this.butProcess = new GradientLabel();
            this.freProcess = new FreProcess();
            this.freMyMusics = new FreMyMusics();
            this.freMyDocuments = new FreMyDocuments();
            this.freMyPictures = new FreMyPictures();
            this.freStarts = new FreStarts();
            this.butStart = new GradientLabel();
            this.butMyDocuments = new GradientLabel();
            this.butMyMusics = new GradientLabel();
            this.butMyPictures = new GradientLabel();
            this.butFullScreen = new GradientLabel();
            this.cntFullScreen = new SplitContainer();
            this.butHideNavBar = new GradientLabel();
            this.butControlPanel = new GradientLabel();
            this.butDesktop = new GradientLabel();
            this.butAdminTools = new GradientLabel();
            this.lblCount = new Label();
            this.butHelp = new GradientLabel();
            this.freDesktop = new FreDesktop();
            this.freAdminTools = new FreAdminTools();
            this.freControlPanel = new FreControlPanel();
            this.freHelp = new FreHelp();
            this.toolStrip = new ToolStrip();
            this.butRefresh = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.butGoogle = new ToolStripButton();
            this.butWikipedia = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.butTranslate = new ToolStripButton();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.bwCheckVersion = new BackgroundWorker();
            this.toolTip = new ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.menuTrayicon.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.cntFullScreen.Panel1.SuspendLayout();
            this.cntFullScreen.Panel2.SuspendLayout();
            this.cntFullScreen.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = Color.Transparent;
            this.menuStrip.Dock = DockStyle.None;
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.mnuFile,
                this.mnuView,
                this.toolsToolStripMenuItem,
                this.mnuHelp});
            this.menuStrip.Location = new Point(-11, 2);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = ToolStripRenderMode.System;
            this.menuStrip.Size = new Size(168, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.Visible = false;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.mnuOptions,
                this.toolStripSeparator1,
                this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new Size(134, 22);
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new EventHandler(this.mnuOptions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(131, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new Size(134, 22);
            this.mnuExit.Text = "Exit...";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new ToolStripItem[] {
                this.mnuClearFilter,
                this.toolStripSeparator12,
                this.mnuIcons,
                this.mnuList,
                this.mnuDetails,
                this.mnuTiles,
                this.toolStripSeparator7,
                this.mnuNavBar,
                this.toolStripSeparator8,
                this.mnuShortcuts,
                this.mnuFavorites,
                this.mnuProcess,
                this.mnuStart,
                this.mnuMyDocuments,
                this.mnuMyMusics,
                this.mnuMyPictures,
                this.mnuDesktop,
                this.mnuAdministrativeTools,
                this.mnuControlPanel});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new Size(41, 20);
            this.mnuView.Text = "View";
            this.mnuView.DropDownOpening += new EventHandler(this.mnuView_DropDownOpening);
            // 
            // mnuClearFilter
            // 
            this.mnuClearFilter.Name = "mnuClearFilter";
            this.mnuClearFilter.ShortcutKeys = Keys.Control | Keys.Shift | Keys.C;
            this.mnuClearFilter.Size = new Size(204, 22);
            this.mnuClearFilter.Text = "Clear filter";
            this.mnuClearFilter.Click += new EventHandler(this.mnuClearFilter_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(201, 6);
            // 
            // mnuIcons
            // 
            this.mnuIcons.Name = "mnuIcons";
            this.mnuIcons.Size = new Size(204, 22);
            this.mnuIcons.Text = "Icons";
            this.mnuIcons.Click += new EventHandler(this.mnuIcons_Click);
            // 
            // mnuList
            // 
            this.mnuList.Name = "mnuList";
            this.mnuList.Size = new Size(204, 22);
            this.mnuList.Text = "List";
            this.mnuList.Click += new EventHandler(this.mnuList_Click);
            // 
            // mnuDetails
            // 
            this.mnuDetails.Name = "mnuDetails";
            this.mnuDetails.Size = new Size(204, 22);
            this.mnuDetails.Text = "Details";
            this.mnuDetails.Visible = false;
            this.mnuDetails.Click += new EventHandler(this.mnuDetails_Click);
            // 
            // mnuTiles
            // 
            this.mnuTiles.Name = "mnuTiles";
            this.mnuTiles.Size = new Size(204, 22);
            this.mnuTiles.Text = "Tiles";
            this.mnuTiles.Visible = false;
            this.mnuTiles.Click += new EventHandler(this.mnuTiles_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(201, 6);
            // 
            // mnuNavBar
            // 
            this.mnuNavBar.Name = "mnuNavBar";
            this.mnuNavBar.Size = new Size(204, 22);
            this.mnuNavBar.Text = "Navigation bar";
            this.mnuNavBar.Click += new EventHandler(this.butNavBar_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(201, 6);
            // 
            // mnuShortcuts
            // 
            this.mnuShortcuts.Image = Resources.Shortcuts;
            this.mnuShortcuts.ImageTransparentColor = Color.Fuchsia;
            this.mnuShortcuts.Name = "mnuShortcuts";
            this.mnuShortcuts.ShortcutKeys = Keys.F2;
            this.mnuShortcuts.Size = new Size(204, 22);
            this.mnuShortcuts.Text = "Shortcuts";
            this.mnuShortcuts.Click += new EventHandler(this.butShortcut_Click);
            // 
            // mnuFavorites
            // 
            this.mnuFavorites.Image = Resources.Favorites;
            this.mnuFavorites.ImageTransparentColor = Color.Fuchsia;
            this.mnuFavorites.Name = "mnuFavorites";
            this.mnuFavorites.ShortcutKeys = Keys.F3;
            this.mnuFavorites.Size = new Size(204, 22);
            this.mnuFavorites.Text = "Favorites";
            this.mnuFavorites.Click += new EventHandler(this.butFavorites_Click);
            // 
            // mnuProcess
            // 
            this.mnuProcess.Image = Resources.Process;
            this.mnuProcess.ImageTransparentColor = Color.Fuchsia;
            this.mnuProcess.Name = "mnuProcess";
            this.mnuProcess.ShortcutKeys = Keys.F4;
            this.mnuProcess.Size = new Size(204, 22);
            this.mnuProcess.Text = "Process";
            this.mnuProcess.Click += new EventHandler(this.butProcess_Click);
            // 
            // mnuStart
            // 
            this.mnuStart.Image = Resources.Start;
            this.mnuStart.ImageTransparentColor = Color.Fuchsia;
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.ShortcutKeys = Keys.F5;
            this.mnuStart.Size = new Size(204, 22);
            this.mnuStart.Text = "Start";
            this.mnuStart.Click += new EventHandler(this.butStart_Click);
            // 
            // mnuMyDocuments
            // 
            this.mnuMyDocuments.Image = Resources.MyDocuments;
            this.mnuMyDocuments.ImageTransparentColor = Color.Fuchsia;
            this.mnuMyDocuments.Name = "mnuMyDocuments";
            this.mnuMyDocuments.ShortcutKeys = Keys.F6;
            this.mnuMyDocuments.Size = new Size(204, 22);
            this.mnuMyDocuments.Text = "My documents";
            this.mnuMyDocuments.Click += new EventHandler(this.butMyDocuments_Click);
            // 
            // mnuMyMusics
            // 
            this.mnuMyMusics.Image = Resources.MyMusics;
            this.mnuMyMusics.ImageTransparentColor = Color.Fuchsia;
            this.mnuMyMusics.Name = "mnuMyMusics";
            this.mnuMyMusics.ShortcutKeys = Keys.F7;
            this.mnuMyMusics.Size = new Size(204, 22);
            this.mnuMyMusics.Text = "My musics";
            this.mnuMyMusics.Click += new EventHandler(this.butMyMusics_Click);
            // 
            // mnuMyPictures
            // 
            this.mnuMyPictures.Image = Resources.MyPictures;
            this.mnuMyPictures.ImageTransparentColor = Color.Fuchsia;
            this.mnuMyPictures.Name = "mnuMyPictures";
            this.mnuMyPictures.ShortcutKeys = Keys.F8;
            this.mnuMyPictures.Size = new Size(204, 22);
            this.mnuMyPictures.Text = "My pictures";
            this.mnuMyPictures.Click += new EventHandler(this.butMyPictures_Click);
            // 
            // mnuDesktop
            // 
            this.mnuDesktop.Image = Resources.Desktop;
            this.mnuDesktop.ImageTransparentColor = Color.Fuchsia;
            this.mnuDesktop.Name = "mnuDesktop";
            this.mnuDesktop.ShortcutKeys = Keys.F9;
            this.mnuDesktop.Size = new Size(204, 22);
            this.mnuDesktop.Text = "Desktop";
            this.mnuDesktop.Click += new EventHandler(this.butDesktop_Click);
            // 
            // mnuAdministrativeTools
            // 
            this.mnuAdministrativeTools.Image = Resources.AdministrativeTools;
            this.mnuAdministrativeTools.ImageTransparentColor = Color.Fuchsia;
            this.mnuAdministrativeTools.Name = "mnuAdministrativeTools";
            this.mnuAdministrativeTools.ShortcutKeys = Keys.F10;
            this.mnuAdministrativeTools.Size = new Size(204, 22);
            this.mnuAdministrativeTools.Text = "Administrative tools";
            this.mnuAdministrativeTools.Click += new EventHandler(this.butAdminTools_Click);
            // 
            // mnuControlPanel
            // 
            this.mnuControlPanel.Image = Resources.ControlPanel;
            this.mnuControlPanel.ImageTransparentColor = Color.Fuchsia;
            this.mnuControlPanel.Name = "mnuControlPanel";
            this.mnuControlPanel.ShortcutKeys = Keys.F11;
            this.mnuControlPanel.Size = new Size(204, 22);
            this.mnuControlPanel.Text = "Control panel";
            this.mnuControlPanel.Click += new EventHandler(this.butControlPanel_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.mnuRefresh,
                this.toolStripSeparator11,
                this.mnuGoogleSearch,
                this.mnuWikipediaSearch,
                this.toolStripSeparator3,
                this.mnuTranslate});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = Resources.Refresh;
            this.mnuRefresh.ImageTransparentColor = Color.Fuchsia;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = Keys.Control | Keys.F5;
            this.mnuRefresh.Size = new Size(234, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new EventHandler(this.butRefresh_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(231, 6);
            // 
            // mnuGoogleSearch
            // 
            this.mnuGoogleSearch.Image = Resources.Google;
            this.mnuGoogleSearch.Name = "mnuGoogleSearch";
            this.mnuGoogleSearch.ShortcutKeyDisplayString = "Window + G";
            this.mnuGoogleSearch.Size = new Size(234, 22);
            this.mnuGoogleSearch.Text = "Google search...";
            this.mnuGoogleSearch.Click += new EventHandler(this.mnuGoogleSearch_Click);
            // 
            // mnuWikipediaSearch
            // 
            this.mnuWikipediaSearch.Image = Resources.Wikipedia;
            this.mnuWikipediaSearch.ImageTransparentColor = Color.Fuchsia;
            this.mnuWikipediaSearch.Name = "mnuWikipediaSearch";
            this.mnuWikipediaSearch.ShortcutKeyDisplayString = "Window + W";
            this.mnuWikipediaSearch.Size = new Size(234, 22);
            this.mnuWikipediaSearch.Text = "Wikipedia search";
            this.mnuWikipediaSearch.Click += new EventHandler(this.mnuWikipediaSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(231, 6);
            // 
            // mnuTranslate
            // 
            this.mnuTranslate.Image = Resources.Translate;
            this.mnuTranslate.Name = "mnuTranslate";
            this.mnuTranslate.ShortcutKeyDisplayString = "Window + T";
            this.mnuTranslate.Size = new Size(234, 22);
            this.mnuTranslate.Text = "Translate...";
            this.mnuTranslate.Click += new EventHandler(this.mnuTranslate_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[] {
                this.mnuHotkeys,
                this.mnuTips,
                this.toolStripSeparator6,
                this.mnuCheckForUpdate,
                this.toolStripSeparator2,
                this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new Size(40, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuHotkeys
            // 
            this.mnuHotkeys.Name = "mnuHotkeys";
            this.mnuHotkeys.ShortcutKeys = Keys.F1;
            this.mnuHotkeys.Size = new Size(204, 22);
            this.mnuHotkeys.Text = "Hot keys";
            this.mnuHotkeys.Click += new EventHandler(this.mnuHotkeys_Click);
            // 
            // mnuTips
            // 
            this.mnuTips.Name = "mnuTips";
            this.mnuTips.Size = new Size(204, 22);
            this.mnuTips.Text = "Tips of the day...";
            this.mnuTips.Click += new EventHandler(this.mnuTips_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(201, 6);
            // 
            // mnuCheckForUpdate
            // 
            this.mnuCheckForUpdate.Name = "mnuCheckForUpdate";
            this.mnuCheckForUpdate.Size = new Size(204, 22);
            this.mnuCheckForUpdate.Text = "Check for new version...";
            this.mnuCheckForUpdate.Click += new EventHandler(this.mnuCheckForUpdate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(201, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new Size(204, 22);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new EventHandler(this.mnuAbout_Click);
            // 
            // freShortcuts
            // 
            this.freShortcuts.Category = null;
            this.freShortcuts.CurrentView = View.LargeIcon;
            this.freShortcuts.Dock = DockStyle.Fill;
            this.freShortcuts.IncludeSubCategories = false;
            this.freShortcuts.Location = new Point(0, 0);
            this.freShortcuts.Name = "freShortcuts";
            this.freShortcuts.SearchValue = null;
            this.freShortcuts.Size = new Size(371, 345);
            this.freShortcuts.TabIndex = 10;
            this.freShortcuts.UIRefreshNeeded = true;
            // 
            // freFavorites
            // 
            this.freFavorites.Category = null;
            this.freFavorites.CurrentView = View.LargeIcon;
            this.freFavorites.Dock = DockStyle.Fill;
            this.freFavorites.IncludeSubCategories = false;
            this.freFavorites.Location = new Point(0, 0);
            this.freFavorites.Name = "freFavorites";
            this.freFavorites.SearchValue = null;
            this.freFavorites.Size = new Size(371, 345);
            this.freFavorites.TabIndex = 1;
            this.freFavorites.UIRefreshNeeded = true;
            // 
            // fTrayIcon
            // 
            this.fTrayIcon.ContextMenuStrip = this.menuTrayicon;
            this.fTrayIcon.Text = "TrayIcon";
            this.fTrayIcon.Visible = true;
            this.fTrayIcon.MouseDoubleClick += new MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // menuTrayicon
            // 
            this.menuTrayicon.Items.AddRange(new ToolStripItem[] {
                this.mnuTrayOpen,
                this.toolStripSeparator10,
                this.mnuTrayShortcuts,
                this.mnuTrayFavorites,
                this.mnuTrayProcess,
                this.mnuTrayStart,
                this.mnuTrayDocuments,
                this.mnuTrayPictures,
                this.mnuTrayMusics,
                this.mnuTrayAdministrativeTools,
                this.mnuTrayDesktop,
                this.mnuTrayControlPanel,
                this.toolStripSeparator9,
                this.menuTExit});
            this.menuTrayicon.Name = "menuTrayicon";
            this.menuTrayicon.RenderMode = ToolStripRenderMode.System;
            this.menuTrayicon.Size = new Size(253, 280);
            // 
            // mnuTrayOpen
            // 
            this.mnuTrayOpen.Name = "mnuTrayOpen";
            this.mnuTrayOpen.ShortcutKeyDisplayString = "Control + Window";
            this.mnuTrayOpen.Size = new Size(252, 22);
            this.mnuTrayOpen.Text = "Restore";
            this.mnuTrayOpen.Click += new EventHandler(this.mnuTrayOpen_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(249, 6);
            // 
            // mnuTrayShortcuts
            // 
            this.mnuTrayShortcuts.Image = Resources.Shortcuts;
            this.mnuTrayShortcuts.Name = "mnuTrayShortcuts";
            this.mnuTrayShortcuts.ShortcutKeyDisplayString = "Window + F2";
            this.mnuTrayShortcuts.Size = new Size(252, 22);
            this.mnuTrayShortcuts.Text = "Shortcuts";
            this.mnuTrayShortcuts.Click += new EventHandler(this.mnuTrayShortcuts_Click);
            // 
            // mnuTrayFavorites
            // 
            this.mnuTrayFavorites.Image = Resources.Favorites;
            this.mnuTrayFavorites.Name = "mnuTrayFavorites";
            this.mnuTrayFavorites.ShortcutKeyDisplayString = "Window + F3";
            this.mnuTrayFavorites.Size = new Size(252, 22);
            this.mnuTrayFavorites.Tag = "";
            this.mnuTrayFavorites.Text = "Favorites";
            this.mnuTrayFavorites.Click += new EventHandler(this.mnuTrayFavorites_Click);
            // 
            // mnuTrayProcess
            // 
            this.mnuTrayProcess.Image = Resources.Process;
            this.mnuTrayProcess.Name = "mnuTrayProcess";
            this.mnuTrayProcess.ShortcutKeyDisplayString = "Window + F4";
            this.mnuTrayProcess.Size = new Size(252, 22);
            this.mnuTrayProcess.Tag = "";
            this.mnuTrayProcess.Text = "Process";
            this.mnuTrayProcess.Click += new EventHandler(this.mnuTrayProcess_Click);
            // 
            // mnuTrayStart
            // 
            this.mnuTrayStart.Image = Resources.Start;
            this.mnuTrayStart.Name = "mnuTrayStart";
            this.mnuTrayStart.ShortcutKeyDisplayString = "Window + F5";
            this.mnuTrayStart.Size = new Size(252, 22);
            this.mnuTrayStart.Text = "Start";
            this.mnuTrayStart.Click += new EventHandler(this.mnuTrayStart_Click);
            // 
            // mnuTrayDocuments
            // 
            this.mnuTrayDocuments.Image = Resources.MyDocuments;
            this.mnuTrayDocuments.Name = "mnuTrayDocuments";
            this.mnuTrayDocuments.ShortcutKeyDisplayString = "Window + F6";
            this.mnuTrayDocuments.Size = new Size(252, 22);
            this.mnuTrayDocuments.Text = "Documents";
            this.mnuTrayDocuments.Click += new EventHandler(this.mnuTrayDocuments_Click);
            // 
            // mnuTrayPictures
            // 
            this.mnuTrayPictures.Image = Resources.MyPictures;
            this.mnuTrayPictures.Name = "mnuTrayPictures";
            this.mnuTrayPictures.ShortcutKeyDisplayString = "Window + F7";
            this.mnuTrayPictures.Size = new Size(252, 22);
            this.mnuTrayPictures.Text = "Pictures";
            this.mnuTrayPictures.Click += new EventHandler(this.mnuTrayPictures_Click);
            // 
            // mnuTrayMusics
            // 
            this.mnuTrayMusics.Image = Resources.MyMusics;
            this.mnuTrayMusics.Name = "mnuTrayMusics";
            this.mnuTrayMusics.ShortcutKeyDisplayString = "Window + F8";
            this.mnuTrayMusics.Size = new Size(252, 22);
            this.mnuTrayMusics.Text = "Musics";
            this.mnuTrayMusics.Click += new EventHandler(this.mnuTrayMusics_Click);
            // 
            // mnuTrayAdministrativeTools
            // 
            this.mnuTrayAdministrativeTools.Image = Resources.AdministrativeTools;
            this.mnuTrayAdministrativeTools.Name = "mnuTrayAdministrativeTools";
            this.mnuTrayAdministrativeTools.ShortcutKeyDisplayString = "Window + F9";
            this.mnuTrayAdministrativeTools.Size = new Size(252, 22);
            this.mnuTrayAdministrativeTools.Text = "Administrative Tools";
            this.mnuTrayAdministrativeTools.Click += new EventHandler(this.mnuTrayAdministrativeTools_Click);
            // 
            // mnuTrayDesktop
            // 
            this.mnuTrayDesktop.Image = Resources.Desktop;
            this.mnuTrayDesktop.Name = "mnuTrayDesktop";
            this.mnuTrayDesktop.ShortcutKeyDisplayString = "Window + F10";
            this.mnuTrayDesktop.Size = new Size(252, 22);
            this.mnuTrayDesktop.Text = "Desktop";
            this.mnuTrayDesktop.Click += new EventHandler(this.mnuTrayDesktop_Click);
            // 
            // mnuTrayControlPanel
            // 
            this.mnuTrayControlPanel.Image = Resources.ControlPanel;
            this.mnuTrayControlPanel.Name = "mnuTrayControlPanel";
            this.mnuTrayControlPanel.ShortcutKeyDisplayString = "Window + F11";
            this.mnuTrayControlPanel.Size = new Size(252, 22);
            this.mnuTrayControlPanel.Text = "Control Panel";
            this.mnuTrayControlPanel.Click += new EventHandler(this.mnuTrayControlPanel_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(249, 6);
            // 
            // menuTExit
            // 
            this.menuTExit.Name = "menuTExit";
            this.menuTExit.Size = new Size(252, 22);
            this.menuTExit.Text = "Exit...";
            this.menuTExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.statusStrip.AutoSize = false;
            this.statusStrip.BackColor = Color.Transparent;
            this.statusStrip.Dock = DockStyle.None;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.lblTips,
                this.lblRegistration,
                this.lblVersion});
            this.statusStrip.Location = new Point(6, 377);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(490, 19);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip";
            // 
            // lblTips
            // 
            this.lblTips.ForeColor = Color.Navy;
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(243, 14);
            this.lblTips.Text = "Press Ctrl + Window to open and escape to close";
            // 
            // lblRegistration
            // 
            this.lblRegistration.ActiveLinkColor = Color.Tomato;
            this.lblRegistration.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblRegistration.ForeColor = Color.FromArgb(224, 224, 224);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new Size(158, 14);
            this.lblRegistration.Spring = true;
            // 
            // lblVersion
            // 
            this.lblVersion.ForeColor = Color.FromArgb(49, 97, 156);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(43, 14);
            this.lblVersion.Text = "1.0.0.0";
            this.lblVersion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // butClose
            // 
            this.butClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.butClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.butClose.IsClickable = true;
            this.butClose.Location = new Point(474, 8);
            this.butClose.Name = "butClose";
            this.butClose.Size = new Size(19, 16);
            this.butClose.TabIndex = 4;
            this.butClose.Text = "X";
            this.butClose.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.butClose, "Close");
            this.butClose.Click += new EventHandler(this.butClose_Click);
            // 
            // butMinimize
            // 
            this.butMinimize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.butMinimize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.butMinimize.IsClickable = true;
            this.butMinimize.Location = new Point(451, 8);
            this.butMinimize.Name = "butMinimize";
            this.butMinimize.Size = new Size(19, 16);
            this.butMinimize.TabIndex = 5;
            this.butMinimize.Text = "...";
            this.butMinimize.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.butMinimize, "Minimize");
            this.butMinimize.Click += new EventHandler(this.butMinimize_Click);
            // 
            // butShortcut
            // 
            this.butShortcut.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butShortcut.Image = Resources.Shortcuts;
            this.butShortcut.ImageAlign = ContentAlignment.MiddleLeft;
            this.butShortcut.IsClickable = true;
            this.butShortcut.Location = new Point(0, 0);
            this.butShortcut.Name = "butShortcut";
            this.butShortcut.Size = new Size(110, 20);
            this.butShortcut.TabIndex = 6;
            this.butShortcut.Text = "Shortcuts";
            this.butShortcut.TextAlign = ContentAlignment.MiddleCenter;
            this.butShortcut.Click += new EventHandler(this.butShortcut_Click);
            // 
            // butFavorites
            // 
            this.butFavorites.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butFavorites.Image = Resources.Favorites;
            this.butFavorites.IsClickable = true;
            this.butFavorites.Location = new Point(0, 21);
            this.butFavorites.Name = "butFavorites";
            this.butFavorites.Size = new Size(110, 20);
            this.butFavorites.TabIndex = 7;
            this.butFavorites.Text = "Favorites";
            this.butFavorites.TextAlign = ContentAlignment.MiddleCenter;
            this.butFavorites.Click += new EventHandler(this.butFavorites_Click);
            // 
            // freSearch
            // 
            this.freSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.freSearch.BackColor = Color.Transparent;
            this.freSearch.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.freSearch.IncludeSubFolders = false;
            this.freSearch.Location = new Point(193, 3);
            this.freSearch.Name = "freSearch";
            this.freSearch.Size = new Size(240, 24);
            this.freSearch.TabIndex = 8;
            this.freSearch.Value = "";
            this.freSearch.ValueChanged += new EventHandler(this.freSearch_ValueChanged);
            // 
            // butProcess
            // 
            this.butProcess.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butProcess.Image = Resources.Process;
            this.butProcess.IsClickable = true;
            this.butProcess.Location = new Point(0, 42);
            this.butProcess.Name = "butProcess";
            this.butProcess.Size = new Size(110, 20);
            this.butProcess.TabIndex = 9;
            this.butProcess.Text = "Process";
            this.butProcess.TextAlign = ContentAlignment.MiddleCenter;
            this.butProcess.Click += new EventHandler(this.butProcess_Click);
            // 
            // freProcess
            // 
            this.freProcess.CurrentRunningProcess = null;
            this.freProcess.CurrentView = View.LargeIcon;
            this.freProcess.Dock = DockStyle.Fill;
            this.freProcess.IncludeSubCategories = false;
            this.freProcess.Location = new Point(0, 0);
            this.freProcess.Name = "freProcess";
            this.freProcess.SearchValue = null;
            this.freProcess.Size = new Size(371, 345);
            this.freProcess.TabIndex = 20;
            this.freProcess.UIRefreshNeeded = true;
            // 
            // freMyMusics
            // 
            this.freMyMusics.Category = null;
            this.freMyMusics.CurrentView = View.LargeIcon;
            this.freMyMusics.Dock = DockStyle.Fill;
            this.freMyMusics.IncludeSubCategories = false;
            this.freMyMusics.Location = new Point(0, 0);
            this.freMyMusics.Name = "freMyMusics";
            this.freMyMusics.SearchValue = null;
            this.freMyMusics.Size = new Size(371, 345);
            this.freMyMusics.TabIndex = 20;
            this.freMyMusics.UIRefreshNeeded = true;
            // 
            // freMyDocuments
            // 
            this.freMyDocuments.Category = null;
            this.freMyDocuments.CurrentView = View.LargeIcon;
            this.freMyDocuments.Dock = DockStyle.Fill;
            this.freMyDocuments.IncludeSubCategories = false;
            this.freMyDocuments.Location = new Point(0, 0);
            this.freMyDocuments.Name = "freMyDocuments";
            this.freMyDocuments.SearchValue = null;
            this.freMyDocuments.Size = new Size(371, 345);
            this.freMyDocuments.TabIndex = 22;
            this.freMyDocuments.UIRefreshNeeded = true;
            // 
            // freMyPictures
            // 
            this.freMyPictures.Category = null;
            this.freMyPictures.CurrentView = View.LargeIcon;
            this.freMyPictures.Dock = DockStyle.Fill;
            this.freMyPictures.IncludeSubCategories = false;
            this.freMyPictures.Location = new Point(0, 0);
            this.freMyPictures.Name = "freMyPictures";
            this.freMyPictures.SearchValue = null;
            this.freMyPictures.Size = new Size(371, 345);
            this.freMyPictures.TabIndex = 21;
            this.freMyPictures.UIRefreshNeeded = true;
            // 
            // freStarts
            // 
            this.freStarts.Category = null;
            this.freStarts.CurrentView = View.LargeIcon;
            this.freStarts.Dock = DockStyle.Fill;
            this.freStarts.IncludeSubCategories = false;
            this.freStarts.Location = new Point(0, 0);
            this.freStarts.Name = "freStarts";
            this.freStarts.SearchValue = null;
            this.freStarts.Size = new Size(371, 345);
            this.freStarts.TabIndex = 15;
            this.freStarts.UIRefreshNeeded = true;
            // 
            // butStart
            // 
            this.butStart.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butStart.Image = Resources.Start;
            this.butStart.IsClickable = true;
            this.butStart.Location = new Point(0, 63);
            this.butStart.Name = "butStart";
            this.butStart.Size = new Size(110, 20);
            this.butStart.TabIndex = 15;
            this.butStart.Text = "Start";
            this.butStart.TextAlign = ContentAlignment.MiddleCenter;
            this.butStart.Click += new EventHandler(this.butStart_Click);
            // 
            // butMyDocuments
            // 
            this.butMyDocuments.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butMyDocuments.Image = Resources.MyDocuments;
            this.butMyDocuments.IsClickable = true;
            this.butMyDocuments.Location = new Point(0, 84);
            this.butMyDocuments.Name = "butMyDocuments";
            this.butMyDocuments.Size = new Size(110, 20);
            this.butMyDocuments.TabIndex = 16;
            this.butMyDocuments.Text = "Documents";
            this.butMyDocuments.TextAlign = ContentAlignment.MiddleCenter;
            this.butMyDocuments.Click += new EventHandler(this.butMyDocuments_Click);
            // 
            // butMyMusics
            // 
            this.butMyMusics.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butMyMusics.Image = Resources.MyMusics;
            this.butMyMusics.IsClickable = true;
            this.butMyMusics.Location = new Point(0, 105);
            this.butMyMusics.Name = "butMyMusics";
            this.butMyMusics.Size = new Size(110, 20);
            this.butMyMusics.TabIndex = 17;
            this.butMyMusics.Text = "Musics";
            this.butMyMusics.TextAlign = ContentAlignment.MiddleCenter;
            this.butMyMusics.Click += new EventHandler(this.butMyMusics_Click);
            // 
            // butMyPictures
            // 
            this.butMyPictures.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butMyPictures.Image = Resources.MyPictures;
            this.butMyPictures.IsClickable = true;
            this.butMyPictures.Location = new Point(0, 126);
            this.butMyPictures.Name = "butMyPictures";
            this.butMyPictures.Size = new Size(110, 20);
            this.butMyPictures.TabIndex = 18;
            this.butMyPictures.Text = "Pictures";
            this.butMyPictures.TextAlign = ContentAlignment.MiddleCenter;
            this.butMyPictures.Click += new EventHandler(this.butMyPictures_Click);
            // 
            // butFullScreen
            // 
            this.butFullScreen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.butFullScreen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.butFullScreen.Image = Resources.Expand;
            this.butFullScreen.IsClickable = true;
            this.butFullScreen.Location = new Point(428, 8);
            this.butFullScreen.Name = "butFullScreen";
            this.butFullScreen.Size = new Size(19, 16);
            this.butFullScreen.TabIndex = 20;
            this.butFullScreen.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.butFullScreen, "Fullscreen");
            this.butFullScreen.Click += new EventHandler(this.butFullScreen_Click);
            // 
            // cntFullScreen
            // 
            this.cntFullScreen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cntFullScreen.BackColor = Color.Transparent;
            this.cntFullScreen.FixedPanel = FixedPanel.Panel1;
            this.cntFullScreen.IsSplitterFixed = true;
            this.cntFullScreen.Location = new Point(7, 31);
            this.cntFullScreen.Name = "cntFullScreen";
            // 
            // cntFullScreen.Panel1
            // 
            this.cntFullScreen.Panel1.Controls.Add(this.butHideNavBar);
            this.cntFullScreen.Panel1.Controls.Add(this.butControlPanel);
            this.cntFullScreen.Panel1.Controls.Add(this.butDesktop);
            this.cntFullScreen.Panel1.Controls.Add(this.butAdminTools);
            this.cntFullScreen.Panel1.Controls.Add(this.lblCount);
            this.cntFullScreen.Panel1.Controls.Add(this.butHelp);
            this.cntFullScreen.Panel1.Controls.Add(this.butMyPictures);
            this.cntFullScreen.Panel1.Controls.Add(this.butMyMusics);
            this.cntFullScreen.Panel1.Controls.Add(this.butMyDocuments);
            this.cntFullScreen.Panel1.Controls.Add(this.butStart);
            this.cntFullScreen.Panel1.Controls.Add(this.butProcess);
            this.cntFullScreen.Panel1.Controls.Add(this.butFavorites);
            this.cntFullScreen.Panel1.Controls.Add(this.butShortcut);
            this.cntFullScreen.Panel1MinSize = 110;
            // 
            // cntFullScreen.Panel2
            // 
            this.cntFullScreen.Panel2.Controls.Add(this.freDesktop);
            this.cntFullScreen.Panel2.Controls.Add(this.freAdminTools);
            this.cntFullScreen.Panel2.Controls.Add(this.freProcess);
            this.cntFullScreen.Panel2.Controls.Add(this.freControlPanel);
            this.cntFullScreen.Panel2.Controls.Add(this.freMyMusics);
            this.cntFullScreen.Panel2.Controls.Add(this.freMyDocuments);
            this.cntFullScreen.Panel2.Controls.Add(this.freMyPictures);
            this.cntFullScreen.Panel2.Controls.Add(this.freStarts);
            this.cntFullScreen.Panel2.Controls.Add(this.freShortcuts);
            this.cntFullScreen.Panel2.Controls.Add(this.freFavorites);
            this.cntFullScreen.Panel2.Controls.Add(this.freHelp);
            this.cntFullScreen.Size = new Size(485, 345);
            this.cntFullScreen.SplitterDistance = 110;
            this.cntFullScreen.TabIndex = 21;
            // 
            // butHideNavBar
            // 
            this.butHideNavBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.butHideNavBar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.butHideNavBar.Image = Resources.Expand;
            this.butHideNavBar.IsClickable = true;
            this.butHideNavBar.Location = new Point(6, 9634);
            this.butHideNavBar.Name = "butHideNavBar";
            this.butHideNavBar.Size = new Size(19, 16);
            this.butHideNavBar.TabIndex = 24;
            this.butHideNavBar.TextAlign = ContentAlignment.MiddleCenter;
            this.butHideNavBar.Click += new EventHandler(this.butHideNavBar_Click);
            // 
            // butControlPanel
            // 
            this.butControlPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butControlPanel.Image = Resources.ControlPanel;
            this.butControlPanel.IsClickable = true;
            this.butControlPanel.Location = new Point(0, 192);
            this.butControlPanel.Name = "butControlPanel";
            this.butControlPanel.Size = new Size(110, 20);
            this.butControlPanel.TabIndex = 25;
            this.butControlPanel.Text = "Control Panel";
            this.butControlPanel.TextAlign = ContentAlignment.MiddleCenter;
            this.butControlPanel.Click += new EventHandler(this.butControlPanel_Click);
            // 
            // butDesktop
            // 
            this.butDesktop.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butDesktop.Image = Resources.Desktop;
            this.butDesktop.IsClickable = true;
            this.butDesktop.Location = new Point(0, 170);
            this.butDesktop.Name = "butDesktop";
            this.butDesktop.Size = new Size(110, 20);
            this.butDesktop.TabIndex = 22;
            this.butDesktop.Text = "Desktop";
            this.butDesktop.TextAlign = ContentAlignment.MiddleCenter;
            this.butDesktop.Click += new EventHandler(this.butDesktop_Click);
            // 
            // butAdminTools
            // 
            this.butAdminTools.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butAdminTools.Image = Resources.AdministrativeTools;
            this.butAdminTools.IsClickable = true;
            this.butAdminTools.Location = new Point(0, 148);
            this.butAdminTools.Name = "butAdminTools";
            this.butAdminTools.Size = new Size(110, 20);
            this.butAdminTools.TabIndex = 21;
            this.butAdminTools.Text = "Admin. tools";
            this.butAdminTools.TextAlign = ContentAlignment.MiddleCenter;
            this.butAdminTools.Click += new EventHandler(this.butAdminTools_Click);
            // 
            // lblCount
            // 
            this.lblCount.ForeColor = Color.Blue;
            this.lblCount.Location = new Point(-2, 235);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(110, 21);
            this.lblCount.TabIndex = 20;
            this.lblCount.Text = "1 files";
            this.lblCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // butHelp
            // 
            this.butHelp.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.butHelp.Image = ((Image)(resources.GetObject("butHelp.Image")));
            this.butHelp.IsClickable = true;
            this.butHelp.Location = new Point(0, 214);
            this.butHelp.Name = "butHelp";
            this.butHelp.Size = new Size(110, 20);
            this.butHelp.TabIndex = 19;
            this.butHelp.Text = "Help";
            this.butHelp.TextAlign = ContentAlignment.MiddleCenter;
            this.butHelp.Click += new EventHandler(this.butHelp_Click);
            // 
            // freDesktop
            // 
            this.freDesktop.Category = null;
            this.freDesktop.CurrentView = View.LargeIcon;
            this.freDesktop.Dock = DockStyle.Fill;
            this.freDesktop.IncludeSubCategories = false;
            this.freDesktop.Location = new Point(0, 0);
            this.freDesktop.Name = "freDesktop";
            this.freDesktop.SearchValue = null;
            this.freDesktop.Size = new Size(371, 345);
            this.freDesktop.TabIndex = 24;
            this.freDesktop.UIRefreshNeeded = true;
            // 
            // freAdminTools
            // 
            this.freAdminTools.Category = null;
            this.freAdminTools.CurrentView = View.LargeIcon;
            this.freAdminTools.Dock = DockStyle.Fill;
            this.freAdminTools.IncludeSubCategories = false;
            this.freAdminTools.Location = new Point(0, 0);
            this.freAdminTools.Name = "freAdminTools";
            this.freAdminTools.SearchValue = null;
            this.freAdminTools.Size = new Size(371, 345);
            this.freAdminTools.TabIndex = 23;
            this.freAdminTools.UIRefreshNeeded = true;
            // 
            // freControlPanel
            // 
            this.freControlPanel.Category = null;
            this.freControlPanel.CurrentView = View.LargeIcon;
            this.freControlPanel.Dock = DockStyle.Fill;
            this.freControlPanel.IncludeSubCategories = false;
            this.freControlPanel.Location = new Point(0, 0);
            this.freControlPanel.Name = "freControlPanel";
            this.freControlPanel.SearchValue = null;
            this.freControlPanel.Size = new Size(371, 345);
            this.freControlPanel.TabIndex = 26;
            this.freControlPanel.UIRefreshNeeded = true;
            // 
            // freHelp
            // 
            this.freHelp.CurrentView = View.SmallIcon;
            this.freHelp.Dock = DockStyle.Fill;
            this.freHelp.Location = new Point(0, 0);
            this.freHelp.Name = "freHelp";
            this.freHelp.Size = new Size(371, 345);
            this.freHelp.TabIndex = 20;
            this.freHelp.UIRefreshNeeded = true;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = Color.Transparent;
            this.toolStrip.Dock = DockStyle.Fill;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.butRefresh,
                this.toolStripSeparator5,
                this.butGoogle,
                this.butWikipedia,
                this.toolStripSeparator4,
                this.butTranslate});
            this.toolStrip.Location = new Point(148, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(32, 29);
            this.toolStrip.TabIndex = 22;
            this.toolStrip.Text = "toolStrip1";
            // 
            // butRefresh
            // 
            this.butRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butRefresh.Image = Resources.Refresh;
            this.butRefresh.ImageTransparentColor = Color.Magenta;
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new Size(23, 20);
            this.butRefresh.Text = "Refresh";
            this.butRefresh.Click += new EventHandler(this.butRefresh_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 29);
            // 
            // butGoogle
            // 
            this.butGoogle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butGoogle.Image = Resources.Google;
            this.butGoogle.ImageTransparentColor = Color.Magenta;
            this.butGoogle.Name = "butGoogle";
            this.butGoogle.Size = new Size(23, 20);
            this.butGoogle.Text = "Google search";
            this.butGoogle.Click += new EventHandler(this.mnuGoogleSearch_Click);
            // 
            // butWikipedia
            // 
            this.butWikipedia.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butWikipedia.Image = Resources.Wikipedia;
            this.butWikipedia.ImageTransparentColor = Color.Magenta;
            this.butWikipedia.Name = "butWikipedia";
            this.butWikipedia.Size = new Size(23, 20);
            this.butWikipedia.Text = "Wikipedia search";
            this.butWikipedia.Click += new EventHandler(this.mnuWikipediaSearch_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 29);
            // 
            // butTranslate
            // 
            this.butTranslate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butTranslate.Image = Resources.Translate;
            this.butTranslate.ImageTransparentColor = Color.Magenta;
            this.butTranslate.Name = "butTranslate";
            this.butTranslate.Size = new Size(23, 20);
            this.butTranslate.Text = "Translate";
            this.butTranslate.Click += new EventHandler(this.mnuTranslate_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.toolStrip);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(10, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(180, 29);
            this.panel1.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.menuStrip);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(148, 29);
            this.panel2.TabIndex = 23;
            // 
            // bwCheckVersion
            // 
            this.bwCheckVersion.DoWork += new DoWorkEventHandler(this.bwCheckVersion_DoWork);
            this.bwCheckVersion.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwCheckVersion_RunWorkerCompleted);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(500, 400);
            this.ControlBox = false;
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butMinimize);
            this.Controls.Add(this.butFullScreen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.freSearch);
            this.Controls.Add(this.cntFullScreen);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 400);
            this.Name = "FrmMain";
            this.Padding = new Padding(4, 8, 4, 4);
            this.ShowIcon = false;
            this.TopMost = true;
            this.TransparencyKey = Color.FromArgb(100, 100, 100);
            this.Closed += new EventHandler(this.FrmMain_Closed);
            this.Shown += new EventHandler(this.FrmMain_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FrmMain_KeyDown);
            this.Deactivate += new EventHandler(this.FrmMain_Deactivate);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.menuTrayicon.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.cntFullScreen.Panel1.ResumeLayout(false);
            this.cntFullScreen.Panel2.ResumeLayout(false);
            this.cntFullScreen.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// Nav buttons and View menu items only set Core.ExplorerView; CurrentPage derives the
        /// visible frame from that value.
        /// </summary>
        private void butAdminTools_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.AdministrativeTools;
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes FrmMain_FormClosing ask the user before quitting.
            fForceClose = false;
            Close();
        }

        private void butDesktop_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Desktop;
        }

        private void butFavorites_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Favorites;
        }

        private void butFullScreen_Click(object sender, EventArgs e)
        {
            // SetControlStates reads Core.FullScreen to collapse the nav pane, hide the menu and
            // swap this button's image.
            Core.FullScreen = !Core.FullScreen;
        }

        private void butHelp_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Help;
        }

        private void butMinimize_Click(object sender, EventArgs e)
        {
            // Calls HideApplication with no argument, whereas Shown and Deactivate pass false.
            Core.HideApplication();
        }

        private void butMyDocuments_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.MyDocuments;
        }

        private void butMyMusics_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.MyMusics;
        }

        private void butMyPictures_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.MyPictures;
        }

        private void butProcess_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Process;
        }

        private void butRefresh_Click(object sender, EventArgs e)
        {
            // The toolbar button, the Tools menu (Ctrl+F5) and F5 in FrmMain_KeyDown all end in
            // this same Core.Refresh(true).
            Core.Refresh(true);
        }

        private void butShortcut_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Shortcuts;
        }

        private void butStart_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Start;
        }

        /// <summary>
        /// Runs on the worker thread; saving and reporting are left to RunWorkerCompleted, which
        /// returns to the UI thread.
        /// </summary>
        private void bwCheckVersion_DoWork(object sender, DoWorkEventArgs e)
        {
            UpdateManager.CheckForUpdate();
        }

        private void bwCheckVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Core.SaveOptions();
            // Passes true, where the manual menu check passes false.
            UpdateManager.AfterCheckForUpdate(true);
        }

        /// <summary>
        /// Pushes the filter to every searchable page, not only the visible one, so switching pages
        /// keeps the same filter. Pages that do not implement ISearchable are skipped.
        /// </summary>
        private void freSearch_ValueChanged(object sender, EventArgs e)
        {
            foreach (FreBasePage page in fPages)
            {
                ISearchable searchable = page as ISearchable;
                if (searchable != null)
                {
                    searchable.SearchValue = freSearch.Value;
                    searchable.IncludeSubCategories = freSearch.IncludeSubFolders;
                }
            }
        }

        /// <summary>
        /// A close started after fForceClose is cleared prompts only for user or Application.Exit
        /// closes; other reasons such as a Windows shutdown pass straight through.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fForceClose)
            {
                return;
            }

            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.UserClosing)
            {
                // Answering No cancels the close; fForceClose stays false, so the next close asks
                // again.
                e.Cancel = MessageBox.Show(string.Format("Do you want to quit {0}?", "QuickIT .NET"), "QuickIT .NET", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
            }
        }

        /// <summary>
        /// Teardown order matters: the tray icon is hidden and options are saved, including each
        /// page's, before the process is killed, since Kill ends it at once.
        /// </summary>
        private void FrmMain_Closed(object sender, EventArgs e)
        {
            fTrayIcon.Visible = false;
            Core.ExplorerView = ExplorerView.Help;
            Core.LoadDataManager.Clear();
            SaveOptions();
            Core.HotKeyManager.UnregisterHotKeys();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
            Application.Exit();
        }

        /// <summary>
        /// Every page preloads before the first view is chosen, and the designer's placeholder
        /// version text is replaced with the product version.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            if (fApplicationPopupHook == null)
            {
                fApplicationPopupHook = new ApplicationPopupHook();
            }

            foreach (FreBasePage page in fPages)
            {
                page.PreloadData();
            }

            Core.ExplorerView = ExplorerView.Shortcuts;
            lblVersion.Text = string.Format("Version {0}", Application.ProductVersion);
        }

        /// <summary>
        /// Background loading starts after any initial hide, and the update check runs on
        /// bwCheckVersion so the UI is not blocked.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            if (Core.StartMinimised)
            {
                Core.HideApplication(false);
            }

            Core.LoadDataManager.Start();

            if (Core.Options.CheckForUpdateAtStartup)
            {
                bwCheckVersion.RunWorkerAsync();
            }

            if (!Core.StartMinimised)
            {
                // Only when not starting minimised is the window forced to the foreground and the
                // tips dialog offered.
                BusinessHelper.ForceForegroundWindow(Handle);
                if (Core.Options.ShowTips)
                {
                    using (FrmTips dlg = new FrmTips())
                    {
                        // Sets the tip index to -1 here, while the Tips menu item leaves the
                        // dialog's default.
                        dlg.CurrentTipIndex = -1;
                        dlg.ShowDialog();
                    }
                }
            }

            // The designer makes the form TopMost so it opens above other windows; it is cleared
            // after the first show so it does not stay on top.
            TopMost = false;
        }

        /// <summary>
        /// Called from DoInitializeComponent after the pages are registered. The ShowNavBar
        /// assignment runs SetControlStates over fPages, so an empty list would skip page setup.
        /// </summary>
        private void LoadOptions()
        {
            Core.Options.FrmMainInfo.LoadToForm(this);

            foreach (FreBasePage page in fPages)
            {
                page.LoadOptions();
            }

            Core.FullScreen = Core.Options.FullScreen;
            ShowNavBar = Core.Options.ShowNavBar;
        }

        /// <summary>
        /// Mirrors LoadOptions: form geometry, the full-screen and nav-bar flags, then each page,
        /// and finally Core.SaveOptions persists them all.
        /// </summary>
        private void SaveOptions()
        {
            Core.Options.FrmMainInfo.SaveFromForm(this);
            Core.Options.FullScreen = Core.FullScreen;
            Core.Options.ShowNavBar = ShowNavBar;

            foreach (FreBasePage page in fPages)
            {
                page.SaveOptions();
            }

            Core.SaveOptions();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            using (FrmAbout dlg = new FrmAbout())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike the startup check, this runs synchronously on the UI thread.
        /// </summary>
        private void mnuCheckForUpdate_Click(object sender, EventArgs e)
        {
            UpdateManager.CheckForUpdate();
            Core.SaveOptions();
            UpdateManager.AfterCheckForUpdate(false);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            fForceClose = false;
            Close();
        }

        private void mnuGoogleSearch_Click(object sender, EventArgs e)
        {
            Core.WebSearchManager.ShowGoogleSearch();
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            using (FrmOption dlg = new FrmOption())
            {
                dlg.ShowDialog();
            }
        }

        private void mnuHotkeys_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.Help;
        }

        private void mnuTranslate_Click(object sender, EventArgs e)
        {
            Core.WebSearchManager.ShowTranslate();
        }

        private void mnuWikipediaSearch_Click(object sender, EventArgs e)
        {
            Core.WebSearchManager.ShowWikipediaSearch();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Core.RestoreApplication();
        }

        /// <summary>
        /// Shows the current page's title in the nav pane; Help and None map to no page, so the
        /// label is blanked.
        /// </summary>
        private void TitleChanged(object aSender, EventArgs e)
        {
            if (CurrentPage == null)
            {
                lblCount.Text = "";
                return;
            }

            lblCount.Text = CurrentPage.Title;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Order matters: pages must be in fPages before TitleChanged is hooked and LoadOptions
        /// runs. Drag handlers on the strips, panels and form let the borderless window be moved
        /// from its chrome. The hide button is then placed 20 pixels above the split container's
        /// bottom, e.g. height 345 puts it at y 325.
        /// </summary>
        protected override void DoInitializeComponent()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            this.TrayIcon.Icon = WinFormsUtils.GetApplicationIcon();
            this.TrayIcon.Text = "QuickIT .NET";
            menuStrip.Renderer = new NoBorderRenderer();
            // The menu uses the window's small font, as the strip's width was laid out for it.
            menuStrip.Font = Font;
            toolStrip.Renderer = new NoBorderRenderer();
            menuStrip.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            statusStrip.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            MouseDown += new MouseEventHandler(FormMove_MouseDown);
            lblVersion.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            lblTips.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            panel1.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            panel2.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            cntFullScreen.Panel1.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            toolStrip.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            freSearch.MouseDown += new MouseEventHandler(FormMove_MouseDown);
            fPages.Add(freShortcuts);
            fPages.Add(freFavorites);
            fPages.Add(freProcess);
            fPages.Add(freStarts);
            fPages.Add(freMyDocuments);
            fPages.Add(freMyMusics);
            fPages.Add(freMyPictures);
            fPages.Add(freHelp);
            fPages.Add(freDesktop);
            fPages.Add(freAdminTools);
            fPages.Add(freControlPanel);
            
            foreach (FreBasePage page in fPages)
            {
                page.TitleChanged += new EventHandler(TitleChanged);
            }
            
            LoadOptions();

            butHideNavBar.Location = new Point(6, cntFullScreen.Height - 20);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Does nothing; all setup lives in the DoInitializeComponent override.
        /// </summary>
        public FrmMain()
        {
            
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Escape is consumed. Enter, Ctrl+Enter and Ctrl+Tab still fall through to the base method
        /// after acting.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Escape)
            {
                // Close the form if the user presses the key.
                Core.HideApplication();
                return true;
            }

            // ModifierKeys must equal Control exactly, so Ctrl+Shift+Enter fails this test and
            // reaches the plain Execute branch below.
            if (Control.ModifierKeys == Keys.Control
                && (keyData & Keys.KeyCode) == Keys.Return) 
            {
                if (CurrentPage != null)
                {
                    CurrentPage.ExecuteKeepOpen();
                }
            }
            else if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                if (CurrentPage != null)
                {
                    CurrentPage.Execute();
                }
            }
            else if (Control.ModifierKeys == Keys.Control
                && (keyData & Keys.KeyCode) == Keys.Tab)
            {
                freSearch.IncludeSubFolders = !freSearch.IncludeSubFolders;
            }

            // Call the base method for default processing.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// WM_COPYDATA is handled here and never passed to the base.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // By handling the Windows Message Loop, we can intercept Windows keyboard keys.

            if (m.Msg == (int)WinAPI.WM.COPYDATA)
            {
                WinAPI.COPYDATASTRUCT data = (WinAPI.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(WinAPI.COPYDATASTRUCT));
                // An empty payload is ignored. Otherwise the bytes are read as UTF-8, and only the
                // exact text "BringToFront" restores the window.
                if (data.cbData > 0)
                {
                    byte[] buffer = new byte[data.cbData];
                    Marshal.Copy(data.lpData, buffer, 0, data.cbData);
                    string text = Encoding.UTF8.GetString(buffer);
                    if (text == "BringToFront")
                    {
                        Core.RestoreApplication();
                    }
                }
            }
            else
            {
                // Other messages get default handling first; a WM_HOTKEY id is then handed to
                // HotKeyManager.
                base.WndProc(ref m);

                if (m.Msg == (int)WinAPI.WM.HOTKEY)
                {
                    Core.HotKeyManager.ProcessHotKey(m.WParam.ToInt32());
                }
            }
        }

        #endregion

        #region Control Stuff

        /// <summary>
        /// The menu and panel2 hide in full-screen or in the process page's alt-tab mode. The nav
        /// pane shows only when ShowNavBar is on and neither mode is active. Ends by refreshing
        /// lblCount.
        /// </summary>
        public void SetControlStates()
        {
            foreach (FreBasePage page in fPages)
            {
                page.SetControlStates();
            }

            menuStrip.Visible = !Core.FullScreen && !freProcess.AltTabMode;
            panel2.Visible = !Core.FullScreen && !freProcess.AltTabMode;
            cntFullScreen.Panel1Collapsed = !ShowNavBar || Core.FullScreen || freProcess.AltTabMode;

            // The image is replaced only when it differs from the wanted resource.
            if (Core.FullScreen && butFullScreen.Image != Resources.Compress)
            {
                butFullScreen.Image = Resources.Compress;
            }
            else if (!Core.FullScreen && butFullScreen.Image != Resources.Expand)
            {
                butFullScreen.Image = Resources.Expand;
            }

            TitleChanged(null, null);
        }
        
        /// <summary>
        /// Help and None both yield null, so the Enter keys, view-style menu items and focus
        /// shortcuts do nothing on the Help page.
        /// </summary>
        public FreBasePage CurrentPage
        {
            get
            {
                switch (Core.ExplorerView)
                {
                    case ExplorerView.None:
                        return null;
                    case ExplorerView.Favorites:
                        return freFavorites;
                    case ExplorerView.MyDocuments:
                        return freMyDocuments;
                    case ExplorerView.MyMusics:
                        return freMyMusics;
                    case ExplorerView.MyPictures:
                        return freMyPictures;
                    case ExplorerView.Process:
                        return freProcess;
                    case ExplorerView.Shortcuts:
                        return freShortcuts;
                    case ExplorerView.Start:
                        return freStarts;
                    case ExplorerView.Desktop:
                        return freDesktop;
                    case ExplorerView.AdministrativeTools:
                        return freAdminTools;
                    case ExplorerView.ControlPanel:
                        return freControlPanel;
                    default:
                        return null;
                }
            }
        }

        #endregion

        #region TrayIcon

        /// <summary>
        /// DoInitializeComponent sets the tray icon's image and text through this property.
        /// </summary>
        public NotifyIcon TrayIcon
        {
            get { return fTrayIcon; }
        }

        #endregion

        #region Mnu Action

        /// <summary>
        /// The view style applies only to the current page; with no page nothing changes.
        /// </summary>
        private void mnuIcons_Click(object sender, EventArgs e)
        {
            FreBasePage page = CurrentPage;

            if (page != null)
            {
                page.CurrentView = View.LargeIcon;
            }
        }

        private void mnuList_Click(object sender, EventArgs e)
        {
            FreBasePage page = CurrentPage;

            if (page != null)
            {
                page.CurrentView = View.List;
            }
        }

        private void mnuDetails_Click(object sender, EventArgs e)
        {
            FreBasePage page = CurrentPage;

            if (page != null)
            {
                page.CurrentView = View.Details;
            }
        }

        private void mnuTiles_Click(object sender, EventArgs e)
        {
            FreBasePage page = CurrentPage;

            if (page != null)
            {
                page.CurrentView = View.Tile;
            }
        }

        /// <summary>
        /// Syncs the check marks each time the menu opens; Details and Tiles are hidden by the
        /// designer but still kept in sync.
        /// </summary>
        private void mnuView_DropDownOpening(object sender, EventArgs e)
        {
            FreBasePage page = CurrentPage;

            mnuIcons.Checked = ((page != null) && (page.CurrentView == View.LargeIcon));
            mnuList.Checked = ((page != null) && (page.CurrentView == View.List));
            mnuDetails.Checked = ((page != null) && (page.CurrentView == View.Details));
            mnuTiles.Checked = ((page != null) && (page.CurrentView == View.Tile));
            mnuNavBar.Checked = ShowNavBar;
        }

        private void mnuTips_Click(object sender, EventArgs e)
        {
            using (FrmTips dlg = new FrmTips())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The nav pane's own button can only hide it; the View menu item toggles it back.
        /// </summary>
        private void butHideNavBar_Click(object sender, EventArgs e)
        {
            ShowNavBar = false;
        }

        private void butNavBar_Click(object sender, EventArgs e)
        {
            ShowNavBar = !ShowNavBar;
        }

        private void butControlPanel_Click(object sender, EventArgs e)
        {
            Core.ExplorerView = ExplorerView.ControlPanel;
        }

        #endregion

        /// <summary>
        /// Requires the ShowTips option and shows with a 2000 ms timeout; after one display it
        /// stays off for the rest of the run.
        /// </summary>
        public void ShowBalloonTip()
        {
            if (Core.Options.ShowTips && fBalloonTooltipShown == false)
            {
                fTrayIcon.ShowBalloonTip(2000, "QuickIT .NET", "Use Control + Window to reopen QuickIT .NET", ToolTipIcon.Info);
                fBalloonTooltipShown = true;
            }
        }

        public bool ShowNavBar
        {
            get { return fShowNavBar; }
            // SetControlStates runs on every assignment, even when the value is unchanged.
            set
            {
                fShowNavBar = value;
                SetControlStates();
            }
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // With Ctrl+Shift held: Up focuses search, Left the page's category control, and Right
            // or Down its navigation control. Each step is skipped when that control is absent.
            if (e.Shift && e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        freSearch.Focus();
                        freSearch.Select();
                        e.Handled = true;
                        break;
                    case Keys.Left:
                        if ((CurrentPage != null) && (CurrentPage.CategoryControl != null))
                        {
                            CurrentPage.CategoryControl.Focus();
                            CurrentPage.CategoryControl.Select();
                            e.Handled = true;
                        }
                        break;
                    case Keys.Right:
                    case Keys.Down:
                        if ((CurrentPage != null) && (CurrentPage.NavigationControl != null))
                        {
                            CurrentPage.NavigationControl.Focus();
                            CurrentPage.NavigationControl.Select();
                            e.Handled = true;
                        }
                        break;
                }
            }

            // F5 refreshes whatever modifiers are held, alongside the Ctrl+F5 menu shortcut.
            if (e.KeyCode == Keys.F5)
            {
                Core.Refresh(true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tray items go through Core's Show methods rather than setting ExplorerView directly as
        /// the nav buttons do.
        /// </summary>
        private void mnuTrayShortcuts_Click(object sender, EventArgs e)
        {
            Core.ShowShortcuts();
        }

        private void mnuTrayFavorites_Click(object sender, EventArgs e)
        {
            Core.ShowFavorites();
        }

        private void mnuTrayProcess_Click(object sender, EventArgs e)
        {
            Core.ShowProcess();
        }

        private void mnuTrayStart_Click(object sender, EventArgs e)
        {
            Core.ShowStart();
        }

        private void mnuTrayDocuments_Click(object sender, EventArgs e)
        {
            Core.ShowMyDocuments();
        }

        private void mnuTrayPictures_Click(object sender, EventArgs e)
        {
            Core.ShowMyPictures();
        }

        private void mnuTrayMusics_Click(object sender, EventArgs e)
        {
            Core.ShowMyMusics();
        }

        private void mnuTrayAdministrativeTools_Click(object sender, EventArgs e)
        {
            Core.ShowAdminTools();
        }

        private void mnuTrayDesktop_Click(object sender, EventArgs e)
        {
            Core.ShowDesktop();
        }

        private void mnuTrayControlPanel_Click(object sender, EventArgs e)
        {
            Core.ShowControlPanel();
        }

        private void mnuTrayOpen_Click(object sender, EventArgs e)
        {
            Core.RestoreApplication();
        }

        private void mnuClearFilter_Click(object sender, EventArgs e)
        {
            freSearch.Value = "";
        }

        /// <summary>
        /// While the process page is in alt-tab mode, losing focus hides the window.
        /// </summary>
        private void FrmMain_Deactivate(object sender, EventArgs e)
        {
            if (freProcess.AltTabMode)
            {
                Core.HideApplication(false);
            }
        }

        #region Lock Window

        /// <summary>
        /// Only the outermost call locks the window. For example, Lock, Lock leaves the counter at
        /// 2; one Unlock leaves it at 1 and still locked; a second Unlock reaches 0 and unlocks.
        /// </summary>
        public void LockWindowUpdate()
        {
            if (fLockWindowUpdate == 0)
            {
                WinAPI.LockWindowUpdate(Handle);
            }
            fLockWindowUpdate++;
        }

        public void UnlockWindowUpdate()
        {
            // The counter never goes below zero; an unmatched call still releases the lock.
            if (fLockWindowUpdate > 0)
            {
                fLockWindowUpdate--;
            }
            if (fLockWindowUpdate == 0)
            {
                WinAPI.LockWindowUpdate(IntPtr.Zero);
            }
        }
        #endregion
    }
}
