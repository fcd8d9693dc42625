/*
 * Drives the main form through TestApp: menu handlers are called by name and the dialog they open
 * is handed to a callback that sets its controls and closes it. The options test checks
 * Core.Options and the current user's Run key after each pass, the tips test checks the tip index
 * before and after a Previous click, and the update test serves a version from a web stub and
 * reads the message box text for a newer, an older and an unreachable answer.
 */
using System.Windows.Forms;
using Daldevel.QuickIT.Forms;
using Daldevel.QuickIT.Managers;
using Microsoft.Win32;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// Options, tips and the check for a new version.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Opened under Registry.CurrentUser, where the startup checkbox adds or removes the
        /// Quickit value.
        /// </summary>
        private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        private static void SetOptions(bool aChecked)
        {
            TestApp.AnswerDialogs(() => TestApp.Call(TestApp.Start(), "mnuOptions_Click", null, null), aDialog =>
            {
                // All four checkboxes get the same state, so one pass turns every option on and
                // the next turns them all off.
                foreach (string lName in new[] { "chkRunAtStartup", "chkMinimizeToTray", "chkShowProcessPrintScreen", "chkCheckForUpdateAtStartup" })
                    TestApp.Field<CheckBox>(aDialog, lName).Checked = aChecked;
                TestApp.Field<Button>(aDialog, "butOk").PerformClick();
            });
        }

        [Fact]
        public void OptionsDialog_SetsTheOptionsAndTheRunKey()
        {
            SetOptions(true);
            Assert.True(Core.Options.MinimizeToTray && Core.Options.ShowProcessPrintScreen && Core.Options.CheckForUpdateAtStartup);
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("Quickit"));

            SetOptions(false);
            Assert.False(Core.Options.MinimizeToTray || Core.Options.ShowProcessPrintScreen || Core.Options.CheckForUpdateAtStartup);
            Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("Quickit"));

            // Sets two options on again after the false pass cleared them.
            Core.Options.MinimizeToTray = true;
            Core.Options.ShowProcessPrintScreen = true;
        }

        [Fact]
        public void TipsDialog_StartsAfterTheLastTipAndWrapsAround()
        {
            using (var lTips = new FrmTips())
            {
                // With -1 the dialog opens on tip 0; Previous from there wraps to a later tip,
                // hence the final check asks for an index above 1.
                lTips.CurrentTipIndex = -1;
                TestApp.AnswerDialogs(() => lTips.ShowDialog(), aDialog =>
                {
                    Assert.Equal(0, lTips.CurrentTipIndex);
                    TestApp.Field<Button>(aDialog, "butPrevious").PerformClick();
                    aDialog.Close();
                });
                Assert.True(lTips.CurrentTipIndex > 1);
            }
        }

        /// <summary>
        /// Checks for an update from the Help menu and returns the message the user is shown.
        /// </summary>
        private static string CheckForUpdate()
        {
            string lMessage = null;
            TestApp.AnswerDialogs(() => TestApp.Call(TestApp.Start(), "mnuCheckForUpdate_Click", null, null), aMessage =>
            {
                lMessage = TestApp.Field<string>(aMessage, "msgbox_text");
                aMessage.Close();
            });
            return lMessage;
        }

        [Fact]
        public void UpdateCheck_ComparesTheServedVersionWithTheRunningOne()
        {
            foreach (string lServed in new[] { "9.1.0.0", "1.0.0.0" })
            {
                System.Diagnostics.Process lServer = TestApp.StartWebStub(lServed);
                try
                {
                    Assert.Contains(lServed == "9.1.0.0" ? "is available: 9.1.0.0." : "You have the latest version", CheckForUpdate());
                }
                finally
                {
                    // The stub is stopped and waited for before the next pass starts its own.
                    lServer.Kill();
                    lServer.WaitForExit();
                }
            }

            // No stub runs any more, so the download fails and the menu check reports the failed
            // connection.
            Assert.StartsWith("Unable to connect", CheckForUpdate());
        }
    }
}
