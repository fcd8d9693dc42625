using System;

namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// A file of the Shortcuts page with the hot key that opens it.
    /// </summary>
    [Serializable]
    public class ShortcutFile : FileLink
    {
        private HotKey fHotKey = new HotKey();

        public ShortcutFile()
        {
        }

        public ShortcutFile(string aCategory) : base(aCategory)
        {
        }

        public HotKey HotKey
        {
            get { return this.fHotKey; }
            set { this.fHotKey = value; }
        }
    }
}
