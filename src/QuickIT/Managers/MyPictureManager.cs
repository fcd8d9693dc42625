/*
 * Gives FolderManager a single folder to work on: the current user's My Pictures folder.
 */
using System;

namespace Daldevel.QuickIT.Managers
{
	public class MyPictureManager : FolderManager 
	{
		#region Base Class Overrides

		protected override string[] GetFolders() 
		{
			return new string[] { System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures) };
		}

		#endregion
	}
}
