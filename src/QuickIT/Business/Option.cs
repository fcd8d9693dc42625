/*
 * Holds the application's user settings in one object whose public read/write properties suit
 * XmlSerializer. Plain values and the layout-info objects are backed by fields. The preview colour
 * is serialized as a string, and members marked XmlIgnore stay out of the XML. Each explorer page
 * has its own set of layout objects (an outer splitter, an inner splitter and list views), which
 * the page reads and writes in its LoadOptions and SaveOptions. Two properties keep no state here:
 * RunAtStartup reads and writes the current user's Run registry key on each access, and Shortcuts
 * passes straight through to the shortcut manager's link array.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using Daldevel.Private.Business.Options;
using Microsoft.Win32;

namespace Daldevel.QuickIT.Business
{
	public class Option
	{
        /// <summary>
        /// Relative to HKEY_CURRENT_USER, which the user may write without admin rights; entries
        /// here are launched when this user logs on.
        /// </summary>
        private const string REG_WINDOW_RUN = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// Name of the value under the Run key. IsRunAtStartup reports only whether this value
        /// exists, and SetRunAtStartup creates or deletes it.
        /// </summary>
        private const string REG_QUICKIT_NAME = "Quickit";

        /// <summary>
        /// These three flags have no initializer, so they start false, unlike the flags further
        /// down that default to true.
        /// </summary>
        private bool fCheckForUpdateAtStartup;
		private bool fFullScreen;
        private bool fShowSplashscreen;
        /// <summary>
        /// The layout objects are created up front, so each page has something to load from and
        /// save into even when no settings were read. The constructor then changes some of their
        /// defaults.
        /// </summary>
        private SplitContainerInfo fFreDesktopContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreDesktopContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreDesktopInfoListView = new ListViewInfo();
        private ListViewInfo fFreDesktopListView = new ListViewInfo();
        private SplitContainerInfo fFreFavoritesContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreFavoritesContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreFavoritesListView = new ListViewInfo();
        private SplitContainerInfo fFreMyDocumentsContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreMyDocumentsContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreMyDocumentInfoListView = new ListViewInfo();
        private ListViewInfo fFreMyDocumentsListView = new ListViewInfo();
        private SplitContainerInfo fFreMyMusicsContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreMyMusicsContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreMyMusicsInfoListView = new ListViewInfo();
        private ListViewInfo fFreMyMusicsListView = new ListViewInfo();
        private SplitContainerInfo fFreMyPicturesContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreMyPicturesContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreMyPicturesInfoListView = new ListViewInfo();
        private ListViewInfo fFreMyPicturesListView = new ListViewInfo();
        private SplitContainerInfo fFreProcessContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreProcessContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreProcessInfoListView = new ListViewInfo();
        private ListViewInfo fFreProcessListView = new ListViewInfo();
        private SplitContainerInfo fFreShortcutsContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreShortcutsContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreShortcutsListView = new ListViewInfo();
        private ListViewInfo fFreShortcutInfoListView = new ListViewInfo();
        private SplitContainerInfo fFreStartsContainer1 = new SplitContainerInfo();
        private CustomSplitContainerInfo fFreStartsContainer2 = new CustomSplitContainerInfo();
        private ListViewInfo fFreStartsInfoListView = new ListViewInfo();
        private ListViewInfo fFreStartsListView = new ListViewInfo();
		private FormInfo fFrmMainInfo = new FormInfo();
		/// <summary>
		/// These defaults hold only for a freshly built object; when settings are read back, values
		/// present in the XML replace them.
		/// </summary>
		private bool fMinimizeToTray = true;
		private Color fProcessPreviewBackColor = Color.White;
		private PictureBoxSizeMode fProcessPreviewPictureBoxSizeMode = PictureBoxSizeMode.Zoom;
		private string fRegistrationName = "";
		private string fRegistrationSerial = "";
		private bool fReplaceAltTab = true;
        private bool fShowNavBar = true;
        private bool fShowProcessPrintScreen = true;
        private bool fShowTips = true;
		/// <summary>
		/// Sets page defaults that differ from the layout types' own. The inner splitter of every
		/// page except Desktop starts with its second panel collapsed. Every info list view,
		/// Desktop's included, starts in Details view. Favorites has no info list view, so it gets
		/// no view setting.
		/// </summary>
		public Option()
		{
			fFreShortcutsContainer2.Panel2Collapsed = true;
			fFreFavoritesContainer2.Panel2Collapsed = true;
			fFreProcessContainer2.Panel2Collapsed = true;
			fFreMyDocumentsContainer2.Panel2Collapsed = true;
			fFreMyMusicsContainer2.Panel2Collapsed = true;
			fFreMyPicturesContainer2.Panel2Collapsed = true;
			fFreStartsContainer2.Panel2Collapsed = true;

			fFreDesktopInfoListView.View = View.Details;
			fFreMyDocumentInfoListView.View = View.Details;
			fFreMyMusicsInfoListView.View = View.Details;
			fFreMyPicturesInfoListView.View = View.Details;
			fFreProcessInfoListView.View = View.Details;
			fFreShortcutInfoListView.View = View.Details;
			fFreStartsInfoListView.View = View.Details;
		}

        #region properties

        /// <summary>
        /// Reports whether the Run key holds the Quickit value at all; the command line stored in
        /// it is not checked. The key is opened read-only and closed before the result is returned.
        /// </summary>
        private bool IsRunAtStartup()
        {
            RegistryKey lRunKey = Registry.CurrentUser.OpenSubKey(REG_WINDOW_RUN);
            object keyVal = lRunKey.GetValue(REG_QUICKIT_NAME);
            lRunKey.Close();
            return keyVal != null;
        }

        /// <summary>
        /// Writes or removes the autostart entry. Enabling stores the running executable's path, a
        /// space and /Silent, so a launch at logon gets that switch. Enabling again overwrites the
        /// same value.
        /// </summary>
        private void SetRunAtStartup(bool aValue)
        {
            if (aValue)
            {
                // The key must be opened writable (second argument true) for SetValue and
                // DeleteValue to succeed.
                RegistryKey lRunKey = Registry.CurrentUser.OpenSubKey(REG_WINDOW_RUN, true);
                lRunKey.SetValue(REG_QUICKIT_NAME, string.Format("{0} {1}", Application.ExecutablePath, "/Silent"), RegistryValueKind.String);
                lRunKey.Close();
            }
            else
            {
                RegistryKey lRunKey = Registry.CurrentUser.OpenSubKey(REG_WINDOW_RUN, true);
                // Passing false makes a missing value be ignored rather than raise an exception,
                // so disabling when the entry is already absent does not throw.
                lRunKey.DeleteValue(REG_QUICKIT_NAME, false);
                lRunKey.Close();
            }
        }


        /// <summary>
        /// Each property below exposes its field with a public get and set, which XmlSerializer
        /// needs in order to write a member and read it back. Setting a layout property replaces
        /// the object that the page reads from; it does not copy values into the existing one.
        /// </summary>
        public bool CheckForUpdateAtStartup
		{
			get { return fCheckForUpdateAtStartup; }
			set { fCheckForUpdateAtStartup = value;}
		}

        public SplitContainerInfo FreDesktopContainer1
		{
			get {return fFreDesktopContainer1;}
			set {fFreDesktopContainer1 = value;}
		}

        public CustomSplitContainerInfo FreDesktopContainer2
		{
			get {return fFreDesktopContainer2;}
			set {fFreDesktopContainer2 = value;}
		}

        public ListViewInfo FreDesktopListView
		{
			get {return fFreDesktopListView;}
			set {fFreDesktopListView = value;}
		}

        public ListViewInfo FreDesktopInfoListView
		{
			get {return fFreDesktopInfoListView;}
			set {fFreDesktopInfoListView = value;}
		}

        public SplitContainerInfo FreFavoritesContainer1
		{
			get {return fFreFavoritesContainer1;}
			set {fFreFavoritesContainer1 = value;}
		}

        public CustomSplitContainerInfo FreFavoritesContainer2
		{
			get {return fFreFavoritesContainer2;}
			set {fFreFavoritesContainer2 = value;}
		}

        public ListViewInfo FreFavoritesListView
		{
			get {return fFreFavoritesListView;}
			set {fFreFavoritesListView = value;}
		}

        public SplitContainerInfo FreMyDocumentsContainer1
		{
			get {return fFreMyDocumentsContainer1;}
			set {fFreMyDocumentsContainer1 = value;}
		}

        public CustomSplitContainerInfo FreMyDocumentsContainer2
		{
			get {return fFreMyDocumentsContainer2;}
			set {fFreMyDocumentsContainer2 = value;}
		}

        public ListViewInfo FreMyDocumentsInfoListView
		{
			get {return fFreMyDocumentInfoListView;}
			set {fFreMyDocumentInfoListView = value;}
		}

        public ListViewInfo FreMyDocumentsListView
		{
			get {return fFreMyDocumentsListView;}
			set {fFreMyDocumentsListView = value;}
		}

        public SplitContainerInfo FreMyMusicsContainer1
		{
			get {return fFreMyMusicsContainer1;}
			set {fFreMyMusicsContainer1 = value;}
		}

        public CustomSplitContainerInfo FreMyMusicsContainer2
		{
			get {return fFreMyMusicsContainer2;}
			set {fFreMyMusicsContainer2 = value;}
		}

        public ListViewInfo FreMyMusicsInfoListView
		{
			get {return fFreMyMusicsInfoListView;}
			set {fFreMyMusicsInfoListView = value;}
		}

        public ListViewInfo FreMyMusicsListView
		{
			get {return fFreMyMusicsListView;}
			set {fFreMyMusicsListView = value;}
		}

        public SplitContainerInfo FreMyPicturesContainer1
		{
			get {return fFreMyPicturesContainer1;}
			set {fFreMyPicturesContainer1 = value;}
		}

        public CustomSplitContainerInfo FreMyPicturesContainer2
		{
			get {return fFreMyPicturesContainer2;}
			set {fFreMyPicturesContainer2 = value;}
		}

        public ListViewInfo FreMyPicturesInfoListView
		{
			get {return fFreMyPicturesInfoListView;}
			set {fFreMyPicturesInfoListView = value;}
		}

        public ListViewInfo FreMyPicturesListView
		{
			get {return fFreMyPicturesListView;}
			set {fFreMyPicturesListView = value;}
		}

        public SplitContainerInfo FreProcessContainer1
		{
			get {return fFreProcessContainer1;}
			set {fFreProcessContainer1 = value;}
		}

        public CustomSplitContainerInfo FreProcessContainer2
		{
			get {return fFreProcessContainer2;}
			set {fFreProcessContainer2 = value;}
		}

        public ListViewInfo FreProcessInfoListView
		{
			get {return fFreProcessInfoListView;}
			set {fFreProcessInfoListView = value;}
		}

        public ListViewInfo FreProcessListView
		{
			get {return fFreProcessListView;}
			set {fFreProcessListView = value;}
		}

        public SplitContainerInfo FreShortcutsContainer1
		{
			get {return fFreShortcutsContainer1;}
			set {fFreShortcutsContainer1 = value;}
		}

        public CustomSplitContainerInfo FreShortcutsContainer2
		{
			get {return fFreShortcutsContainer2;}
			set {fFreShortcutsContainer2 = value;}	
		}

        public ListViewInfo FreShortcutInfoListView
		{
			get {return fFreShortcutInfoListView;}
			set {fFreShortcutInfoListView = value;}
		}


        public ListViewInfo FreShortcutsListView
		{
			get {return fFreShortcutsListView;}
			set {fFreShortcutsListView = value;}
		}

        public SplitContainerInfo FreStartsContainer1
		{
			get {return fFreStartsContainer1;}
			set {fFreStartsContainer1 = value;}
		}

        public CustomSplitContainerInfo FreStartsContainer2
		{
			get {return fFreStartsContainer2;}
			set {fFreStartsContainer2 = value;}
		}

        public ListViewInfo FreStartsInfoListView
		{
			get {return fFreStartsInfoListView;}
			set {fFreStartsInfoListView = value;}
		}

        public ListViewInfo FreStartsListView
		{
			get {return fFreStartsListView;}
			set {fFreStartsListView = value;}
		}

		public FormInfo FrmMainInfo
		{
			get {return fFrmMainInfo;}
			set {fFrmMainInfo = value;}
		}

		public bool FullScreen
		{
			get {return fFullScreen;}
			set {fFullScreen = value;}
		}

		public bool MinimizeToTray
		{
			get {return fMinimizeToTray;}
			set {fMinimizeToTray = value;}
		}

		/// <summary>
		/// Kept out of the XML; the colour is saved through ProcessPreviewBackColorString instead.
		/// </summary>
		[XmlIgnore]
		public Color ProcessPreviewBackColor
		{
			get {return fProcessPreviewBackColor;}
			set {fProcessPreviewBackColor = value;}
		}

		public PictureBoxSizeMode ProcessPreviewPictureBoxSizeMode
		{
			get {return fProcessPreviewPictureBoxSizeMode;}
			set {fProcessPreviewPictureBoxSizeMode = value;}
		}

		// Used for serialization
		public string ProcessPreviewBackColorString
		{
			// Named colours are written by name, so White gives "White". Other colours are written
			// as their signed 32-bit ARGB value. An opaque colour has alpha 255, which makes the
			// number negative: ARGB (255, 49, 97, 156) is written as -13540964.
			get
			{
				// Construct the color from the system colors
				if (fProcessPreviewBackColor.IsNamedColor)
					return fProcessPreviewBackColor.Name;

				// Construct the color from ARGB values
				return fProcessPreviewBackColor.ToArgb().ToString();
			}
			// A number is tried first, so "-13540964" goes back through Color.FromArgb to the same
			// colour. Any other text, such as "White", is looked up with Color.FromName.
			set
			{
				int color;

				if (int.TryParse(value, out color))
					fProcessPreviewBackColor = Color.FromArgb(color);
				else
					fProcessPreviewBackColor = Color.FromName(value);
			}
		}

		public string RegistrationName
		{
			get {return fRegistrationName;}
			set {fRegistrationName = value;}
		}

		public string RegistrationSerial
		{
			get {return fRegistrationSerial;}
			set {fRegistrationSerial = value;}
		}

		public bool ReplaceAltTab
		{
			get {return fReplaceAltTab;}
			set {fReplaceAltTab = value;}
		}

		/// <summary>
		/// Not stored in the XML. Each get reads the registry and each set writes it at once, so
		/// the value reflects the entry even if it was changed outside the program.
		/// </summary>
		[XmlIgnore]
		public bool RunAtStartup
		{
            get { return IsRunAtStartup(); }
            set { SetRunAtStartup(value); }
		}

        public bool ShowNavBar
		{
            get { return fShowNavBar; }
            set { fShowNavBar = value; }
		}

        public bool ShowProcessPrintScreen
		{
			get {return fShowProcessPrintScreen;}
			set {fShowProcessPrintScreen = value;}
		}

        public bool ShowSplashscreen
        {
            get { return fShowSplashscreen; }
            set { fShowSplashscreen = value; }
        }

        public bool ShowTips
		{
			get {return fShowTips;}
			set {fShowTips = value;}
		}

        /// <summary>
        /// XmlArrayItem lets the serializer write and read array elements of type ShortcutFile.
        /// Reading settings back assigns the deserialized array to the shortcut manager, replacing
        /// its links. Managers.Core.ShortcutManager must therefore be reachable whenever an Option
        /// is serialized or deserialized.
        /// </summary>
        [XmlArrayItem(typeof(ShortcutFile))]
        public FileLink[] Shortcuts
		{
			get { return Managers.Core.ShortcutManager.FileLinks; }
			set { Managers.Core.ShortcutManager.FileLinks = value; }
		}

        #endregion properties
    }
}
