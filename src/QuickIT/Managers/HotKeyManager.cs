/*
 * Builds a table of keyboard shortcuts, each tied to a delegate that calls into Core, and
 * registers the entries marked for the global hook with Windows against the main form's handle.
 * Each entry's position in the list is its hot key ID, so RegisterHotKeys, ProcessHotKey and
 * UnregisterHotKeys all depend on the list order staying the same between those calls.
 * RegisterHotKeys fills the list by running InitHotKeys before registering. ProcessHotKey takes an
 * ID back and runs the matching entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Daldevel.QuickIT.Managers;
using Daldevel.QuickIT.Business;
using Daldevel.Private;

namespace Daldevel.QuickIT.Managers
{
	public class HotKeyManager
	{
        /// <summary>
        /// The index of an entry in this list is the ID handed to Windows at registration and
        /// received back by ProcessHotKey.
        /// </summary>
        private List<HotKey> fHotKeyList = new List<HotKey>();

        public HotKeyManager()
        {

        }

        /// <summary>
        /// Sets the global hook flag to true, so entries added through this overload are registered
        /// with Windows by RegisterHotKeys.
        /// </summary>
        private HotKey AddHotKey(string aGroup, string aHelp, Keys aShortcutKey, bool aShortcutAlt, bool aShortcutControl, bool aShortcutShift, bool aShortcutWindow, HotKeyExecute aExecute)
        {
            return this.AddHotKey(aGroup, aHelp, aShortcutKey, aShortcutAlt, aShortcutControl, aShortcutShift, aShortcutWindow, aExecute, true);
        }

        private HotKey AddHotKey(string aGroup, string aHelp, Keys aShortcutKey, bool aShortcutAlt, bool aShortcutControl, bool aShortcutShift, bool aShortcutWindow, HotKeyExecute aExecute, bool aUseGlobalHook)
        {
            HotKey viAction = new HotKey(aGroup, aHelp, aShortcutKey, aShortcutAlt, aShortcutControl, aShortcutShift, aShortcutWindow, aExecute, aUseGlobalHook);

            fHotKeyList.Add(viAction);

            return viAction;
        }

        private void InitHotKeys()
        {
            // Alt+Escape hides the application. The group and help text are left empty.
            this.AddHotKey("", "", Keys.Escape, true, false, false, false, delegate { Core.HideApplication(); });

            this.AddHotKey("Translate", "Open the translation window", Keys.T, false, false, false, true, delegate { Core.WebSearchManager.ShowTranslate(); });
            this.AddHotKey("Search", "Open the google search window", Keys.G, false, false, false, true,delegate { Core.WebSearchManager.ShowGoogleSearch(); });
            this.AddHotKey("Translate", "Open the Wikipedia search window", Keys.W, false, false, false, true,delegate { Core.WebSearchManager.ShowWikipediaSearch(); });

            // F1 has no modifiers and is passed false for the hook, so RegisterHotKeys skips it
            // and it is not registered with Windows.
            this.AddHotKey("Views", "Show help", Keys.F1,false, false, false, false, delegate { Core.ShowHelp(); }, false);
            this.AddHotKey("Views", "Show shortcut view", Keys.F2,false, false, false, true,delegate { Core.ShowShortcuts(); });
            this.AddHotKey("Views", "Show the favorites view", Keys.F3,false, false, false, true, delegate { Core.ShowFavorites(); });
            // The two Tab entries are added only when the option is set. Because IDs are list
            // positions, they shift the IDs of F4 and every later entry by two.
            if (Core.Options.ReplaceAltTab)
            {
                this.AddHotKey("Special keys", "Show running process view", Keys.Tab, true, false, false, false, delegate { Core.ShowAltTabProcess(); });
                this.AddHotKey("Special keys", "Show running process view", Keys.Tab, true, false, true, false, delegate { Core.ShowAltShiftTabProcess(); });
            }
            this.AddHotKey("Views", "Show running process view", Keys.F4, false, false,false, true , delegate { Core.ShowProcess(); });
            this.AddHotKey("Views", "Show start program view", Keys.F5,false, false, false, true, delegate { Core.ShowStart(); });
            this.AddHotKey("Views", "Show documents view", Keys.F6, false, false, false, true, delegate { Core.ShowMyDocuments(); });
            this.AddHotKey("Views", "Show musics view", Keys.F7,false, false, false, true, delegate { Core.ShowMyMusics(); });
            this.AddHotKey("Views", "Show pictures view", Keys.F8,false, false, false, true, delegate { Core.ShowMyPictures(); });
            this.AddHotKey("Views", "Show desktop view", Keys.F9,false, false, false, true, delegate { Core.ShowDesktop(); });
            this.AddHotKey("Views", "Show administrative tools view", Keys.F10,false, false, false, true, delegate { Core.ShowAdminTools(); });
            this.AddHotKey("Views", "Show Control Panel", Keys.F11,false, false, false, true,delegate { Core.ShowControlPanel(); });

            // The console entries have no delegate and are kept off the global hook, so
            // RegisterHotKeys never registers them.
            this.AddHotKey("Console", "Open the QuickIt console", Keys.None,false, true, false, true, null,false);
            this.AddHotKey("Console", "Hide the QuickIt console", Keys.Escape,false, false, false, false, null,false);
		}

        public void ProcessHotKey(int aHotKeyID)
        {
            // Negative or out-of-range IDs are ignored. With 19 entries, valid IDs are 0 to 18, so
            // 19 does nothing.
            if ((aHotKeyID > -1) && (fHotKeyList.Count > aHotKeyID))
            {
                fHotKeyList[aHotKeyID].PerformExecute();		
            }
        }

		public void RegisterHotKeys()
		{
			this.InitHotKeys();

            for (int i = 0; i < fHotKeyList.Count; i++)
			{
				HotKey viAction = fHotKeyList[i];
				
                // Entries without the hook flag keep their index but are not registered, which
                // leaves gaps in the set of registered IDs.
                if (fHotKeyList[i].UseGlobalHook)
                    WinAPI.RegisterHotKey(Core.FrmMain.Handle, i , this.GetKeyModifierFromHotKey(viAction), (int)viAction.ShortcutKey);
			}
		}

		/// <summary>
		/// Builds the Win32 modifier bit mask: Alt 1, Control 2, Shift 4, Windows 8. For example,
		/// Alt+Shift+Tab gives 1+4=5, and Windows+T gives 8.
		/// </summary>
		private int GetKeyModifierFromHotKey(HotKey aHotKey)
		{
			int viModifiers = 0;

			if (aHotKey.ShortcutWindow)
			{
				viModifiers = viModifiers + 8;
			}
			if (aHotKey.ShortcutAlt)
			{
				viModifiers = viModifiers + 1;
			}
			if (aHotKey.ShortcutControl)
			{
				viModifiers = viModifiers + 2;
			}
			if (aHotKey.ShortcutShift)
			{
				viModifiers = viModifiers + 4;
			}

			return viModifiers;
		}

		public void UnregisterHotKeys()
		{
            // Uses the same index and hook test as RegisterHotKeys, so each ID registered there is
            // released here.
            for (int i = 0; i < fHotKeyList.Count; i++)
			{
                if (fHotKeyList[i].UseGlobalHook)
				    WinAPI.UnregisterHotKey(Core.FrmMain.Handle, i);
			}
        }

        public HotKey[] HotKeys
        {
            // Returns a new array on each call, so resizing or reordering it does not change the
            // list or the IDs.
            get { return fHotKeyList.ToArray(); }
        }
    }
}
