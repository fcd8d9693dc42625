/*
 * Checks the Process page, which lists the open top-level windows with their processes. A window
 * the test opens appears with the test's own process id and closes from the page's menu; a colour
 * chosen in the colour dialog becomes both the saved preview background and the preview panel's
 * colour; Alt-Tab mode moves its selection with wrap-around and ends once Alt is up.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Daldevel.QuickIT.Business;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The Process page: the open windows of the X display, through the stand-in of stubs/win32.
    /// </summary>
    public class ProcessTests
    {
        [Fact]
        public void ProcessPage_ListsAWindowAndClosesIt()
        {
            var lMain = TestApp.Start();
            var lWindow = new Form { Text = "Process test window" };
            bool lClosed = false;
            // The close happens through messages, so a flag set from FormClosed is polled below.
            lWindow.FormClosed += delegate { lClosed = true; };
            lWindow.Show();
            // The window must be shown and its messages handled before the page reads the window
            // list.
            TestApp.Pump();

            Core.ShowProcess();
            FreProcess lPage = lMain.freProcess;
            ListView lList = TestApp.Field<ListView>(lPage, "lvList");
            ListViewItem lItem = lList.Items.Cast<ListViewItem>().Single(aItem => aItem.Text == "Process test window");
            // Each item's Tag carries its RunningProcess; ProcessId is cast to int to compare with
            // Process.Id.
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id, (int)((RunningProcess)lItem.Tag).ProcessId);

            lPage.CurrentRunningProcess = (RunningProcess)lItem.Tag;
            TestApp.Call(lPage, "mnuCloseWindow_Click", null, null);
            // At most 20 pumps of about 100 ms each (20 DoEvents with 5 ms sleeps), about two
            // seconds.
            for (int i = 0; i < 20 && !lClosed; i++)
                TestApp.Pump();

            Assert.True(lClosed);
        }

        [Fact]
        public void PreviewBackground_ChosenInTheColorDialog_IsShownBehindThePreview()
        {
            var lMain = TestApp.Start();
            Core.ShowProcess();
            FreProcess lPage = lMain.freProcess;
            // The colour is set on the dialog before it opens, so the answer below only has to
            // press OK.
            TestApp.Field<ColorDialog>(lPage, "colorDialog").Color = Color.Lime;

            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            TestApp.AnswerDialogs(() => TestApp.Call(lPage, "mnuChangeBackground_Click", null, null), aDialog => aDialog.DialogResult = DialogResult.OK);

            // Colours are compared by ToArgb because Color equality also compares whether the
            // colour is named.
            Assert.Equal(Color.Lime.ToArgb(), Core.Options.ProcessPreviewBackColor.ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), TestApp.Field<Panel>(lPage, "panel1").BackColor.ToArgb());
        }

        [Fact]
        public void AltTabMode_MovesTheSelectionWithWrapAroundAndEndsWhenAltIsUp()
        {
            var lMain = TestApp.Start();
            var lWindow = new Form { Text = "Second test window" };
            lWindow.Show();
            TestApp.Pump();
            Core.ShowAltTabProcess();

            FreProcess lPage = lMain.freProcess;
            ListView lList = TestApp.Field<ListView>(lPage, "lvList");
            Assert.True(lPage.AltTabMode);
            Assert.False(TestApp.Field<MenuStrip>(lMain, "menuStrip").Visible);
            // At least two items are needed for the wrap-around and the Up step to be told apart.
            Assert.True(lList.Items.Count >= 2);

            lList.SelectedItems.Clear();
            lList.Items[lList.Items.Count - 1].Selected = true;
            // Tab from the last item wraps to the first; Left from the first then wraps back to
            // the last.
            Assert.True(lPage.MoveSelection(Keys.Tab, false));
            Assert.Equal(0, lList.SelectedItems[0].Index);

            Assert.True(lPage.MoveSelection(Keys.Left, false));
            Assert.Equal(lList.Items.Count - 1, lList.SelectedItems[0].Index);

            // The Details view has no nearest-item search: Up and Down step through the list.
            View lView = lList.View;
            lList.View = View.Details;
            Assert.True(lPage.MoveSelection(Keys.Up, false));
            // From the last item Up goes to the one before, and Down returns to the last.
            Assert.Equal(lList.Items.Count - 2, lList.SelectedItems[0].Index);
            Assert.True(lPage.MoveSelection(Keys.Down, false));
            Assert.Equal(lList.Items.Count - 1, lList.SelectedItems[0].Index);
            // The view is put back because later tests share the same page.
            lList.View = lView;

            // Alt is not held, so the next tick of the Alt-Tab timer ends the mode and hides.
            System.Threading.Thread.Sleep(150);
            // Pumping lets the Alt-Tab timer's tick run; Alt is not held, so the mode ends and the
            // window hides.
            TestApp.Pump();
            Assert.False(lPage.AltTabMode);
            Assert.False(lMain.Visible);

            // The shared main window is brought back and the extra window closed for the tests
            // that follow.
            Core.RestoreApplication();
            lWindow.Close();
        }
    }
}
