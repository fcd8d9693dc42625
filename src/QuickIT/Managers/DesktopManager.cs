using System;
using Daldevel.QuickIT.Helpers;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The desktop of all users and the current user's desktop folder.
    /// </summary>
    public class DesktopManager : FolderManager
    {
        protected override string[] GetFolders()
        {
            return new string[] { BusinessHelper.GetAllUsersDesktop(), Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) };
        }
    }
}
