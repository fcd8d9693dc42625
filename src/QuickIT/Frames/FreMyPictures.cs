/*
 * Points the Start-page layout at the pictures manager and the MyPictures view. Both splitter
 * layouts and both list layouts are objects in Core.Options, which Core.SaveOptions writes to the
 * options file, so they last between runs.
 */
using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// The page of the user's pictures folder, in the layout of the Start page.
	/// </summary>
	public class FreMyPictures : FreStarts
	{
		protected override FolderManager FolderManager
		{
			get {return Core.MyPictureManager;}
		}

		protected override ExplorerView PageView
		{
			get {return ExplorerView.MyPictures;}
		}

		protected override SplitContainerInfo Container1Info
		{
			get {return Core.Options.FreMyPicturesContainer1;}
		}

		protected override CustomSplitContainerInfo Container2Info
		{
			get {return Core.Options.FreMyPicturesContainer2;}
		}

		protected override ListViewInfo ListViewInfo
		{
			get {return Core.Options.FreMyPicturesListView;}
		}

		protected override ListViewInfo InfoListViewInfo
		{
			get {return Core.Options.FreMyPicturesInfoListView;}
		}
	}
}
