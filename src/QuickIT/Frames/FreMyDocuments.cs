/*
 * Points the Start-page layout at the documents manager and the MyDocuments view. Its splitter and
 * list layouts are the objects held in Core.Options, which Core.SaveOptions writes to the options
 * file, so they are kept between runs.
 */
using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Frames
{
	/// <summary>
	/// The page of the user's documents folder, in the layout of the Start page.
	/// </summary>
	public class FreMyDocuments : FreStarts
	{
		protected override FolderManager FolderManager
		{
			get {return Core.MyDocumentManager;}
		}

		protected override ExplorerView PageView
		{
			get {return ExplorerView.MyDocuments;}
		}

		protected override SplitContainerInfo Container1Info
		{
			get {return Core.Options.FreMyDocumentsContainer1;}
		}

		protected override CustomSplitContainerInfo Container2Info
		{
			get {return Core.Options.FreMyDocumentsContainer2;}
		}

		protected override ListViewInfo ListViewInfo
		{
			get {return Core.Options.FreMyDocumentsListView;}
		}

		protected override ListViewInfo InfoListViewInfo
		{
			get {return Core.Options.FreMyDocumentsInfoListView;}
		}
	}
}
