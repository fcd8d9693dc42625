/*
 * Checks the main window at start: the navigation buttons show their pages and set the count
 * label, options written by the window's save come back on the next load, and a WM_COPYDATA
 * message shows the hidden window only when its text is BringToFront.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Daldevel.Private;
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
        public void NavigationButtons_ShowTheirPagesWithTheirCount()
        {
            FrmMain lMain = TestApp.Start();

            TestApp.Call(lMain, "butProcess_Click", null, null);
            Assert.IsType<FreProcess>(lMain.CurrentPage);
            // The count label's unit follows the page: processes here, files on the Pictures page.
            Assert.EndsWith(" processes", TestApp.Field<Label>(lMain, "lblCount").Text);

            TestApp.Call(lMain, "butMyPictures_Click", null, null);
            Assert.IsType<FreMyPictures>(lMain.CurrentPage);
            // Switching pages hides the Process page.
            Assert.False(TestApp.Field<FreProcess>(lMain, "freProcess").Visible);
            Assert.EndsWith(" files", TestApp.Field<Label>(lMain, "lblCount").Text);
        }

        [Fact]
        public void OptionsSavedOnClose_AreReadBackByTheNextStart()
        {
            FrmMain lMain = TestApp.Start();
            // With the options file gone, LoadOptions falls back to defaults, where the navigation
            // bar is shown.
            File.Delete(Core.OptionsFileName);
            Core.LoadOptions();
            Assert.True(Core.Options.ShowNavBar);

            Core.ExplorerView = ExplorerView.Shortcuts;
            lMain.Bounds = new Rectangle(30, 40, 620, 470);
            lMain.ShowNavBar = false;

            // The window's SaveOptions stores its bounds and navigation bar state and writes them,
            // so the reload reads Left 30 and Height 470 from the file.
            TestApp.Call(lMain, "SaveOptions");
            Core.LoadOptions();

            Assert.Equal(30, Core.Options.FrmMainInfo.Left);
            Assert.Equal(470, Core.Options.FrmMainInfo.Height);
            Assert.False(Core.Options.ShowNavBar);

            // The window and options are shared with later tests, so the navigation bar is turned
            // back on and the modal tips stay off.
            lMain.ShowNavBar = true;
            Core.Options.ShowTips = false;
        }

        [Fact]
        public void SecondStartsMessage_BringsTheHiddenWindowBack()
        {
            FrmMain lMain = TestApp.Start();

            foreach (string lText in new[] { "Other", "BringToFront" })
            {
                lMain.Hide();
                // The message is built as another instance would send it: UTF-8 bytes in unmanaged
                // memory, a COPYDATASTRUCT pointing at them, and that struct copied to memory
                // whose address goes in lParam.
                byte[] lBytes = Encoding.UTF8.GetBytes(lText);
                var lData = new WinAPI.COPYDATASTRUCT { cbData = lBytes.Length, lpData = Marshal.AllocHGlobal(lBytes.Length) };
                Marshal.Copy(lBytes, 0, lData.lpData, lBytes.Length);
                IntPtr lPointer = Marshal.AllocHGlobal(Marshal.SizeOf(lData));
                Marshal.StructureToPtr(lData, lPointer, false);

                // WndProc is called directly and synchronously, so both blocks can be freed right
                // after it returns.
                TestApp.Call(lMain, "WndProc", Message.Create(lMain.Handle, (int)WinAPI.WM.COPYDATA, IntPtr.Zero, lPointer));
                Marshal.FreeHGlobal(lPointer);
                Marshal.FreeHGlobal(lData.lpData);
                // Only the BringToFront text makes the hidden window visible.
                Assert.Equal(lText == "BringToFront", lMain.Visible);
            }
        }
    }
}
