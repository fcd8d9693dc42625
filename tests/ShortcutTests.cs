/*
 * Checks the Shortcuts page, whose folders are categories of links held by the shortcut manager
 * and saved with the options. Menu handlers are called by reflection while TestApp.AnswerDialogs
 * answers each modal dialog in turn: the category-name dialog through NameFolder, message boxes by
 * closing them or pressing their accept button. The tests cover a folder and a shortcut with a hot
 * key surviving save and reload, refusal of a duplicate or blank name, a rename that carries its
 * sub-folder, deletion down to an empty list, and a shortcut whose target file does not exist.
 */
using System.Linq;
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Forms;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The Shortcuts page: its folders and shortcuts, kept in the options.
    /// </summary>
    public class ShortcutTests
    {
        /// <summary>
        /// Start returns the shared window; setting the view makes the Shortcuts page current, so
        /// the cast holds.
        /// </summary>
        private static FreShortcuts ShowShortcuts()
        {
            FrmMain lMain = TestApp.Start();
            Core.ExplorerView = ExplorerView.Shortcuts;
            return (FreShortcuts)lMain.CurrentPage;
        }

        /// <summary>
        /// Fills the name and clicks OK, so the dialog runs its own checks as it would for a user.
        /// </summary>
        private static System.Action<Form> NameFolder(string aName)
        {
            return aDialog =>
            {
                ((FrmCategoryName)aDialog).CategoryName = aName;
                TestApp.Field<Button>(aDialog, "butOk").PerformClick();
            };
        }

        /// <summary>
        /// Yes is the default button of a Yes/No message.
        /// </summary>
        private static void AnswerYes(Form aMessage)
        {
            ((Button)aMessage.AcceptButton).PerformClick();
        }

        [Fact]
        public void FolderAndShortcutAddedThroughThePage_SurviveSaveAndLoad()
        {
            FreShortcuts lPage = ShowShortcuts();
            // The new folder is itself a link in FileLinks with that category, which is why two
            // links in Kept are expected after the reload.
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Kept"));

            ShortcutFile lShortcut = (ShortcutFile)Core.ShortcutManager.CreateEmptyFileLink("Kept");
            lShortcut.FileName = "/bin/true";
            lShortcut.Title = "true";
            // After saving and reloading, this hot key is expected to read Ctrl+Alt+K.
            lShortcut.HotKey = new HotKey("", "", Keys.K, true, true, false, false, null, false);
            Core.ShortcutManager.FileLinkList.Add(lShortcut);

            Core.SaveOptions();
            // Clearing FileLinks forces LoadOptions to rebuild the links from the saved options
            // file rather than keep the list in memory.
            Core.ShortcutManager.FileLinks = null;
            Core.LoadOptions();

            ShortcutFile[] lKept = Core.ShortcutManager.FileLinks.Cast<ShortcutFile>().Where(aLink => aLink.Category == "Kept").ToArray();
            Assert.Equal(2, lKept.Length);
            Assert.Equal("Ctrl+Alt+K", lKept.Single(aLink => aLink.Title == "true").HotKey.Text);
        }

        [Fact]
        public void NewFolder_RefusesAnExistingNameAndAnEmptyOne()
        {
            FreShortcuts lPage = ShowShortcuts();
            TreeView lTree = TestApp.Field<TreeView>(lPage, "tvCategories");
            // The root is selected, so the new folder is made at the top level.
            lTree.SelectedNode = lTree.Nodes[0];
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Twice"));

            lTree.SelectedNode = lTree.Nodes[0];
            // Answers in order: the duplicate name, the refusal message, a blank name, a second
            // refusal message, and a last name dialog closed without OK.
            string[] lSeen = TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null),
                NameFolder("Twice"), aMessage => aMessage.Close(),
                NameFolder(" "), aMessage => aMessage.Close(),
                aDialog => aDialog.Close());

            // Five titles: three name dialogs and two messages, so each bad name was refused with
            // a message.
            Assert.Equal(5, lSeen.Length);
            Assert.Equal(1, Core.ShortcutManager.FileLinks.Count(aLink => aLink.Category == "Twice"));
        }

        [Fact]
        public void RenamedFolder_KeepsItsSubFolderAndDeletingTheLastFolderKeepsTheRoot()
        {
            FreShortcuts lPage = ShowShortcuts();
            TreeView lTree = TestApp.Field<TreeView>(lPage, "tvCategories");
            // Clearing the links and reloading the controls leaves only the folders this test
            // makes.
            Core.ShortcutManager.FileLinkList.Clear();
            TestApp.Call(lPage, "LoadDataInControls");
            lTree.SelectedNode = lTree.Nodes[0];
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Ren"));
            // With Ren selected, the next folder is made under it and stored as "Ren\Ren2".
            TestApp.Call(lPage, "SetSelectedCategory", "Ren");
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Ren2"));

            TestApp.Call(lPage, "SetSelectedCategory", "Ren");
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuRenameFolder_Click", null, null), NameFolder("Moved"));
            // The rename also rewrites the sub-folder's path prefix, turning Ren\Ren2 into
            // Moved\Ren2.
            Assert.Equal(new[] { "Moved", "Moved\\Ren2" }, Core.ShortcutManager.FileLinks.Select(aLink => aLink.Category).OrderBy(aName => aName));

            TestApp.Call(lPage, "SetSelectedCategory", "Moved");
            // Deleting Moved also removes its sub-folder, so no link is left.
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuDeleteFolder_Click", null, null), AnswerYes);
            Assert.Empty(Core.ShortcutManager.FileLinks);

            // The root node remains after the last folder is gone, so a folder can still be
            // created.
            lTree.SelectedNode = lTree.Nodes[0];
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Again"));
            Assert.Equal("Again", Core.ShortcutManager.FileLinks.Single().Category);
        }

        [Fact]
        public void ShortcutHotKey_ReportsAMissingTargetAndIsDeletedWithTheShortcut()
        {
            FreShortcuts lPage = ShowShortcuts();
            // An empty category puts the shortcut in the root folder.
            ShortcutFile lShortcut = (ShortcutFile)Core.ShortcutManager.CreateEmptyFileLink("");
            lShortcut.FileName = "/nonexistent/gone.sh";
            lShortcut.Title = "gone";
            lShortcut.HotKey = new HotKey("", "", Keys.G, true, true, false, false, null, false);
            Core.ShortcutManager.FileLinkList.Add(lShortcut);
            // LoadOptions rebuilds the page's hot key menu, which now has an item tagged with this
            // shortcut.
            lPage.LoadOptions();
            MenuStrip lHotKeys = TestApp.Field<MenuStrip>(lPage, "menuHotKeys");

            string lMessage = null;
            // ExecuteHotKey is given the menu item tagged with the shortcut, as a hot key press
            // would; the message box text is read through its private field.
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "ExecuteHotKey", lHotKeys.Items.Cast<ToolStripItem>().Single(aItem => aItem.Tag == lShortcut), null), aMessage =>
            {
                lMessage = TestApp.Field<string>(aMessage, "msgbox_text");
                aMessage.Close();
            });
            Assert.StartsWith("/nonexistent/gone.sh could not be opened", lMessage);

            TreeView lTree = TestApp.Field<TreeView>(lPage, "tvCategories");
            lTree.SelectedNode = lTree.Nodes[0];
            // The root's list is reloaded so the shortcut has an item that can be selected.
            TestApp.Call(lPage, "LoadDataInControls");
            TestApp.Field<ListView>(lPage, "lvList").Items.Cast<ListViewItem>().Single(aItem => aItem.Tag == lShortcut).Selected = true;
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuDeleteFile_Click", null, null), AnswerYes);
            // Deleting the shortcut also removes its hot key menu item.
            Assert.DoesNotContain(lHotKeys.Items.Cast<ToolStripItem>(), aItem => aItem.Tag == lShortcut);
        }
    }
}
