/*
 * Drives the folder pages through the Musics page. The test builds a small tree of files under the
 * user's music folder, starts the shared main window and checks what the list shows as the
 * category tree selection, the search frame's sub-folder switch and its text filter change, and
 * again after a refresh. A second test checks that a LoadDataManager holds a queued request until
 * Start and then fills it on a background thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The pages that list folders, through the Musics page, and the rules of category paths.
    /// </summary>
    public class FolderPageTests
    {
        /// <summary>
        /// Reads the page's private lvList by reflection and returns the item texts sorted, so the
        /// assertions do not depend on the order the page lists files in.
        /// </summary>
        private static string[] Listed(FreBasePage aPage)
        {
            return TestApp.Field<ListView>(aPage, "lvList").Items.Cast<ListViewItem>().Select(aItem => aItem.Text).OrderBy(aText => aText).ToArray();
        }

        [Fact]
        public void MusicsPage_ListsTheFolderBySubFolderAndFilter()
        {
            string lMusic = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            // CreateDirectory also makes every missing parent, so this one call creates both Rock
            // and Rock/Live.
            Directory.CreateDirectory(Path.Combine(lMusic, "Rock/Live"));
            Directory.CreateDirectory(Path.Combine(lMusic, "Empty"));
            File.WriteAllText(Path.Combine(lMusic, "song.mp3"), "");
            // Only "song" is expected in the root listing below, so the dot-named file and the
            // sub-folders stay out of the list, and item texts drop the extension.
            File.WriteAllText(Path.Combine(lMusic, ".hidden.mp3"), "");
            File.WriteAllText(Path.Combine(lMusic, "Rock/loud.ogg"), "");
            File.WriteAllText(Path.Combine(lMusic, "Rock/Live/encore.ogg"), "");

            var lMain = TestApp.Start();
            Core.ExplorerView = ExplorerView.MyMusics;
            // The view is set first, so this refresh makes the Musics page current and loads its
            // files.
            Core.Refresh(true);
            FreBasePage lPage = lMain.CurrentPage;
            Assert.IsType<FreMyMusics>(lPage);
            Assert.Equal(new[] { "song" }, Listed(lPage));

            TreeView lTree = TestApp.Field<TreeView>(lPage, "tvCategories");
            Assert.Equal(new[] { "Empty", "Rock" }, lTree.Nodes[0].Nodes.Cast<TreeNode>().Select(aNode => aNode.Text).OrderBy(aText => aText));
            // Selecting the Rock node narrows the list to that folder's own files, so encore, one
            // level deeper, is not shown yet.
            lTree.SelectedNode = lTree.Nodes[0].Nodes.Cast<TreeNode>().Single(aNode => aNode.Text == "Rock");
            Assert.Equal(new[] { "loud" }, Listed(lPage));

            FreSearch lSearch = TestApp.Field<FreSearch>(lMain, "freSearch");
            // With sub-folders included, Rock/Live adds encore, and the page title counts both
            // files.
            lSearch.IncludeSubFolders = true;
            Assert.Equal(new[] { "encore", "loud" }, Listed(lPage));
            Assert.Equal("2 files", lPage.Title);

            // The upper-case filter still matches encore, so the filter is expected to ignore
            // case.
            lSearch.Value = "ENC";
            Assert.Equal(new[] { "encore" }, Listed(lPage));

            lSearch.Value = "";
            lSearch.IncludeSubFolders = false;
            // The filter is cleared and sub-folders turned off first, so after the refresh only
            // Rock's direct files show, including this file written after the page had loaded.
            File.WriteAllText(Path.Combine(lMusic, "Rock/new.ogg"), "");
            Core.Refresh(true);
            Assert.Equal(new[] { "loud", "new" }, Listed(lPage));
        }

        [Fact]
        public void LoadDataManager_LoadsQueuedRequestsInTheBackgroundOnceStarted()
        {
            var lManager = new LoadDataManager();
            var lRequest = new LoadRequest();
            // The handler runs on the manager's thread and sets the data; the test later reads the
            // constructor's argument back as the link's Category.
            lRequest.Load += (aSender, aArgs) => aArgs.Data = new[] { new FileLink("Loaded") };

            // Before Start the request is only queued, so nothing is loaded yet.
            lManager.RefreshLoadRequest(lRequest, false);
            Assert.False(lRequest.DataLoaded);

            lManager.Start();
            // Polls at most 200 times at 10 ms, about two seconds, before the assertions decide.
            for (int i = 0; i < 200 && !lRequest.DataLoaded; i++)
                System.Threading.Thread.Sleep(10);

            Assert.True(lRequest.DataLoaded);
            Assert.False(lRequest.DataIsUptoDate);
            Assert.Equal("Loaded", ((FileLink[])lRequest.Data)[0].Category);
        }
    }
}
