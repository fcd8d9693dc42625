using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// The page of the desktop folders, of all users and of the user, in the layout of the Start page.
	/// </summary>
	public class FreDesktop : FreStarts
	{
		protected override FolderManager FolderManager
		{
			get {return Core.DesktopManager;}
		}

		protected override ExplorerView PageView
		{
			get {return ExplorerView.Desktop;}
		}

		protected override SplitContainerInfo Container1Info
		{
			get {return Core.Options.FreDesktopContainer1;}
		}

		protected override CustomSplitContainerInfo Container2Info
		{
			get {return Core.Options.FreDesktopContainer2;}
		}

		protected override ListViewInfo ListViewInfo
		{
			get {return Core.Options.FreDesktopListView;}
		}

		protected override ListViewInfo InfoListViewInfo
		{
			get {return Core.Options.FreDesktopInfoListView;}
		}
	}
}
