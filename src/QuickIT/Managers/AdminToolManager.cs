using Daldevel.QuickIT.Helpers;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The administrative tools of all users and of the current user.
    /// </summary>
    public class AdminToolManager : FolderManager
    {
        protected override string[] GetFolders()
        {
            return new string[] { BusinessHelper.GetAllUsersAdministrativeTools(), BusinessHelper.GetCurrentUserAdministrativeTools() };
        }
    }
}
