/*
 * Serializable tree node that groups shortcuts: each category has a name, an expanded flag, nested
 * sub-categories and its own shortcut files.
 */
using System;


namespace Daldevel.QuickIT.Business
{
    [Serializable]
    public class ShortcutCategory
    {
        /// <summary>
        /// Both arrays start empty rather than null, so a new category can be walked without null
        /// checks. The setters store whatever array is passed, including null.
        /// </summary>
        private ShortcutCategory[] fCategories = new ShortcutCategory[0];
        private ShortcutFile[] fShortcutFiles = new ShortcutFile[0];
        private bool fExpanded = false;
        private string fName = "";
        public bool Expanded
        {
            get
            {
                return fExpanded;

            }
            set
            {
                fExpanded = value;
            }
        }

        public ShortcutCategory[] Categories
        {
            get
            {
                return fCategories;
            }
            set
            {
                fCategories = value;
            }
        }

        public ShortcutFile[] ShortcutFiles
        {
            get
            {
                return fShortcutFiles;
            }
            set
            {
                fShortcutFiles = value;
            }
        }

        public string Name
        {
            get
            {
                return fName;
            }
            set
            {
                fName = value;
            }
        }
        

    }
}
