using System.Drawing;
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Forms;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The start: the main window, its navigation and the options kept between runs.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheShortcutsPage()
        {
            FrmMain lMain = TestApp.Start();
            Core.ExplorerView = ExplorerView.Shortcuts;

            Assert.True(lMain.Visible);
            Assert.IsType<FreShortcuts>(lMain.CurrentPage);
            Assert.True(lMain.CurrentPage.Visible);
        }

        [Fact]
        public void NavigationButtons_ShowTheirPagesWithTheirCount()
        {
            FrmMain lMain = TestApp.Start();

            TestApp.Call(lMain, "butProcess_Click", null, null);
            Assert.IsType<FreProcess>(lMain.CurrentPage);
            Assert.EndsWith(" processes", TestApp.Field<Label>(lMain, "lblCount").Text);

            TestApp.Call(lMain, "butMyPictures_Click", null, null);
            Assert.IsType<FreMyPictures>(lMain.CurrentPage);
            Assert.False(TestApp.Field<FreProcess>(lMain, "freProcess").Visible);
            Assert.EndsWith(" files", TestApp.Field<Label>(lMain, "lblCount").Text);
        }

        [Fact]
        public void OptionsSavedOnClose_AreReadBackByTheNextStart()
        {
            FrmMain lMain = TestApp.Start();
            Core.ExplorerView = ExplorerView.Shortcuts;
            lMain.Bounds = new Rectangle(30, 40, 620, 470);
            lMain.ShowNavBar = false;

            TestApp.Call(lMain, "SaveOptions");
            Core.LoadOptions();

            Assert.Equal(30, Core.Options.FrmMainInfo.Left);
            Assert.Equal(470, Core.Options.FrmMainInfo.Height);
            Assert.False(Core.Options.ShowNavBar);

            lMain.ShowNavBar = true;
            Core.Options.ShowTips = false;
        }
    }
}
