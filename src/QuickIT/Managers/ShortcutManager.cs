/*
 * Manager for shortcut files whose data needs no loading: DataLoaded is always true, LoadData does
 * nothing, and new links are ShortcutFile objects tied to a category.
 */
using System;
using Daldevel.QuickIT.Business;

namespace Daldevel.QuickIT.Managers
{
    public class ShortcutManager : FolderManager
    {

        protected override FileLink CreateFileLinks(string aFile, string aCategory)
        {

            // The cast throws if the base creates another FileLink type.
            return (ShortcutFile)base.CreateFileLinks(aFile, aCategory);


        }

        public override void LoadData()
        {
        }

        public override FileLink CreateEmptyFileLink(String aCategory)
        {
            return new ShortcutFile(aCategory);
        }

        public override bool DataLoaded
        {
            get
            {
                return true;
            }
            set
            {

            }
        }
    }
}
