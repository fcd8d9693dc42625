/*
 * Checks the hot key manager and the pages it reaches on the shared main window. A hot key found
 * by its help text switches the view, the Help page lists every hot key under its group, and
 * Escape with MinimizeToTray hides the window until a tray menu item shows it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// Hot keys, the Help page, hiding to the tray and coming back.
    /// </summary>
    public class HotKeyTests
    {
        [Fact]
        public void HotKey_ShowsTheDocumentsPage()
        {
            var lMain = TestApp.Start();
            Core.ExplorerView = ExplorerView.Shortcuts;

            // The index in HotKeys is the id ProcessHotKey takes; the view starts on Shortcuts so
            // the switch to MyDocuments can be seen.
            int lId = Array.FindIndex(Core.HotKeyManager.HotKeys, aHotKey => aHotKey.Help == "Show documents view");
            Core.HotKeyManager.ProcessHotKey(lId);

            Assert.Equal(ExplorerView.MyDocuments, Core.ExplorerView);
            Assert.IsType<FreMyDocuments>(lMain.CurrentPage);
        }

        [Fact]
        public void HelpPage_ListsEveryGroupOfHotKeys()
        {
            var lMain = TestApp.Start();
            Core.ShowHelp();

            ListView lList = TestApp.Field<ListView>(TestApp.Field<FreHelp>(lMain, "freHelp"), "lvHotKeys");
            Assert.True(lList.Parent.Visible);
            // Distinct keeps the order of first appearance and Assert.Equal compares sequences in
            // order, so the groups must appear in the order HotKeys first uses them.
            Assert.Equal(Core.HotKeyManager.HotKeys.Select(aHotKey => aHotKey.Group).Distinct(), lList.Groups.Cast<ListViewGroup>().Select(aGroup => aGroup.Name));
            Assert.Equal(Core.HotKeyManager.HotKeys.Length, lList.Items.Count);
        }

        [Fact]
        public void Escape_HidesToTheTrayAndTheTrayMenuBringsAPageBack()
        {
            var lMain = TestApp.Start();
            Core.Options.MinimizeToTray = true;

            // Escape goes through the form's own ProcessDialogKey by reflection, as a key press
            // would.
            TestApp.Call(lMain, "ProcessDialogKey", Keys.Escape);
            Assert.False(lMain.Visible);

            // The tray menu handler is called with null sender and arguments; it must both show
            // the window and switch to the Musics view.
            TestApp.Call(lMain, "mnuTrayMusics_Click", null, null);
            Assert.True(lMain.Visible);
            Assert.Equal(ExplorerView.MyMusics, Core.ExplorerView);
        }
    }
}
