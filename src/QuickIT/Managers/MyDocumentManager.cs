/*
 * Loads file links from the current user's Documents folder through the inherited scan.
 */
using System;

namespace Daldevel.QuickIT.Managers
{
	public class MyDocumentManager : FolderManager
	{
		protected override string[] GetFolders()
		{
			return new string[] { Environment.GetFolderPath(Environment.SpecialFolder.Personal) };
		}

	}
}
