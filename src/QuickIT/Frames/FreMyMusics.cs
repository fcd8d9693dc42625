/*
 * Points the Start-page layout at the music manager and the MyMusics view. The splitter and list
 * layouts come from Core.Options, and Core.SaveOptions writes that object to the options file, so
 * they outlast the run.
 */
using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// The page of the user's music folder, in the layout of the Start page.
	/// </summary>
	public class FreMyMusics : FreStarts
	{
		protected override FolderManager FolderManager
		{
			get {return Core.MyMusicManager;}
		}

		protected override ExplorerView PageView
		{
			get {return ExplorerView.MyMusics;}
		}

		protected override SplitContainerInfo Container1Info
		{
			get {return Core.Options.FreMyMusicsContainer1;}
		}

		protected override CustomSplitContainerInfo Container2Info
		{
			get {return Core.Options.FreMyMusicsContainer2;}
		}

		protected override ListViewInfo ListViewInfo
		{
			get {return Core.Options.FreMyMusicsListView;}
		}

		protected override ListViewInfo InfoListViewInfo
		{
			get {return Core.Options.FreMyMusicsInfoListView;}
		}
	}
}
