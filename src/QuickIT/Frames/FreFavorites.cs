using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// The page of the user's Favorites folder, in the layout of the Start page.
	/// </summary>
	public class FreFavorites : FreStarts
	{
		/// <summary>
		/// Option keeps no info list layout for this page, so it lasts for the run only.
		/// </summary>
		private readonly ListViewInfo fInfoListViewInfo = new ListViewInfo { View = System.Windows.Forms.View.Details };

		protected override FolderManager FolderManager
		{
			get {return Core.FavoriteManager;}
		}

		protected override ExplorerView PageView
		{
			get {return ExplorerView.Favorites;}
		}

		protected override SplitContainerInfo Container1Info
		{
			get {return Core.Options.FreFavoritesContainer1;}
		}

		protected override CustomSplitContainerInfo Container2Info
		{
			get {return Core.Options.FreFavoritesContainer2;}
		}

		protected override ListViewInfo ListViewInfo
		{
			get {return Core.Options.FreFavoritesListView;}
		}

		protected override ListViewInfo InfoListViewInfo
		{
			get {return this.fInfoListViewInfo;}
		}
	}
}
