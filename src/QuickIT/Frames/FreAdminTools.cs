using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// The page of the administrative tools, of all users and of the user, in the layout of the Start page.
	/// </summary>
	public class FreAdminTools : FreStarts
	{
		/// <summary>
		/// Option keeps no layout for this page, so it lasts for the run only.
		/// </summary>
		private readonly SplitContainerInfo fContainer1Info = new SplitContainerInfo();
		private readonly CustomSplitContainerInfo fContainer2Info = new CustomSplitContainerInfo { Panel2Collapsed = true };
		private readonly ListViewInfo fListViewInfo = new ListViewInfo();
		private readonly ListViewInfo fInfoListViewInfo = new ListViewInfo { View = System.Windows.Forms.View.Details };

		protected override FolderManager FolderManager
		{
			get {return Core.AdminToolManager;}
		}

		protected override ExplorerView PageView
		{
			get {return ExplorerView.AdministrativeTools;}
		}

		protected override SplitContainerInfo Container1Info
		{
			get {return this.fContainer1Info;}
		}

		protected override CustomSplitContainerInfo Container2Info
		{
			get {return this.fContainer2Info;}
		}

		protected override ListViewInfo ListViewInfo
		{
			get {return this.fListViewInfo;}
		}

		protected override ListViewInfo InfoListViewInfo
		{
			get {return this.fInfoListViewInfo;}
		}
	}
}
