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
        private static FreShortcuts ShowShortcuts()
        {
            FrmMain lMain = TestApp.Start();
            Core.ExplorerView = ExplorerView.Shortcuts;
            return (FreShortcuts)lMain.CurrentPage;
        }

        private static System.Action<Form> NameFolder(string aName)
        {
            return aDialog =>
            {
                ((FrmCategoryName)aDialog).CategoryName = aName;
                TestApp.Field<Button>(aDialog, "butOk").PerformClick();
            };
        }

        [Fact]
        public void FolderAndShortcutAddedThroughThePage_SurviveSaveAndLoad()
        {
            FreShortcuts lPage = ShowShortcuts();
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Kept"));

            ShortcutFile lShortcut = (ShortcutFile)Core.ShortcutManager.CreateEmptyFileLink("Kept");
            lShortcut.FileName = "/bin/true";
            lShortcut.Title = "true";
            lShortcut.HotKey = new HotKey("", "", Keys.K, true, true, false, false, null, false);
            Core.ShortcutManager.FileLinkList.Add(lShortcut);

            Core.SaveOptions();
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
            lTree.SelectedNode = lTree.Nodes[0];
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null), NameFolder("Twice"));

            lTree.SelectedNode = lTree.Nodes[0];
            string[] lSeen = TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuNewFolder_Click", null, null),
                NameFolder("Twice"), aMessage => aMessage.Close(),
                NameFolder(" "), aMessage => aMessage.Close(),
                aDialog => aDialog.Close());

            Assert.Equal(5, lSeen.Length);
            Assert.Equal(1, Core.ShortcutManager.FileLinks.Count(aLink => aLink.Category == "Twice"));
        }
    }
}
