using System;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The current user's music folder.
    /// </summary>
    public class MyMusicManager : FolderManager
    {
        protected override string[] GetFolders()
        {
            return new string[] { Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) };
        }
    }
}
