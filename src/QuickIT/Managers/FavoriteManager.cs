using System;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The current user's Favorites folder.
    /// </summary>
    public class FavoriteManager : FolderManager
    {
        protected override string[] GetFolders()
        {
            return new string[] { Environment.GetFolderPath(Environment.SpecialFolder.Favorites) };
        }
    }
}
