using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// A key with its modifiers and, for the application's own hot keys, the group and help text
    /// shown on the Help page and the action it runs. Only the keys are saved.
    /// </summary>
    [Serializable]
    public class HotKey
    {
        private Keys fShortcutKey = Keys.None;
        private bool fShortcutAlt;
        private bool fShortcutControl;
        private bool fShortcutShift;
        private bool fShortcutWindow;
        private string fGroup = "";
        private string fHelp = "";
        private HotKeyExecute fExecute;
        private bool fUseGlobalHook;

        public HotKey()
        {
        }

        public HotKey(string aGroup, string aHelp, Keys aShortcutKey, bool aShortcutAlt, bool aShortcutControl, bool aShortcutShift, bool aShortcutWindow, HotKeyExecute aExecute, bool aUseGlobalHook)
        {
            this.fGroup = aGroup;
            this.fHelp = aHelp;
            this.fShortcutKey = aShortcutKey;
            this.fShortcutAlt = aShortcutAlt;
            this.fShortcutControl = aShortcutControl;
            this.fShortcutShift = aShortcutShift;
            this.fShortcutWindow = aShortcutWindow;
            this.fExecute = aExecute;
            this.fUseGlobalHook = aUseGlobalHook;
        }

        /// <summary>
        /// A hot key without an action does nothing.
        /// </summary>
        public void PerformExecute()
        {
            if (this.fExecute != null)
                this.fExecute();
        }

        /// <summary>
        /// The key with the Control, Alt and Shift modifiers; Windows has no Keys modifier.
        /// </summary>
        public Keys ToKeys()
        {
            Keys lKeys = this.fShortcutKey;

            if (this.fShortcutControl)
                lKeys |= Keys.Control;
            if (this.fShortcutAlt)
                lKeys |= Keys.Alt;
            if (this.fShortcutShift)
                lKeys |= Keys.Shift;

            return lKeys;
        }

        public Keys ShortcutKey
        {
            get { return this.fShortcutKey; }
            set { this.fShortcutKey = value; }
        }

        public bool ShortcutAlt
        {
            get { return this.fShortcutAlt; }
            set { this.fShortcutAlt = value; }
        }

        public bool ShortcutControl
        {
            get { return this.fShortcutControl; }
            set { this.fShortcutControl = value; }
        }

        public bool ShortcutShift
        {
            get { return this.fShortcutShift; }
            set { this.fShortcutShift = value; }
        }

        public bool ShortcutWindow
        {
            get { return this.fShortcutWindow; }
            set { this.fShortcutWindow = value; }
        }

        [XmlIgnore]
        public string Group
        {
            get { return this.fGroup; }
        }

        [XmlIgnore]
        public string Help
        {
            get { return this.fHelp; }
        }

        [XmlIgnore]
        public bool UseGlobalHook
        {
            get { return this.fUseGlobalHook; }
        }

        /// <summary>
        /// The keys as the user reads them, such as "Ctrl+Alt+K"; "" when there is none.
        /// </summary>
        [XmlIgnore]
        public string Text
        {
            get
            {
                List<string> lParts = new List<string>();

                if (this.fShortcutControl)
                    lParts.Add("Ctrl");
                if (this.fShortcutAlt)
                    lParts.Add("Alt");
                if (this.fShortcutShift)
                    lParts.Add("Shift");
                if (this.fShortcutWindow)
                    lParts.Add("Win");
                if (this.fShortcutKey != Keys.None)
                    lParts.Add(this.fShortcutKey.ToString());

                return string.Join("+", lParts.ToArray());
            }
        }
    }
}
