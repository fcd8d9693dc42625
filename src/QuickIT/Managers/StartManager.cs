using Daldevel.QuickIT.Helpers;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The programs of the start menu, for all users and for the current user.
    /// </summary>
    public class StartManager : FolderManager
    {
        protected override string[] GetFolders()
        {
            return new string[] { BusinessHelper.GetAllUsersPrograms(), BusinessHelper.GetCurrentUserPrograms() };
        }
    }
}
