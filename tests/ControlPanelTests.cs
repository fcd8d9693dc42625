/*
 * Loads the sample applet library from build/native through ControlPanelHelper, wraps each applet
 * in a ControlPanelItem and checks titles, descriptions and what the native code prints on opening
 * and on disposal. Native printing goes to file descriptor 1, which Console redirection does not
 * reach, so CaptureStandardOutput points that descriptor at a temporary file with libc dup and
 * dup2 and restores it afterwards. A second test checks that a file which is no library yields no
 * applets.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using AppletEngine;
using Daldevel.QuickIT.Business;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The control-panel applets through AppletEngine, with the sample applet of stubs/win32.
    /// </summary>
    public class ControlPanelTests
    {
        [DllImport("libc")]
        private static extern int dup(int aFile);

        [DllImport("libc")]
        private static extern int dup2(int aFile, int aNewFile);

        [DllImport("libc")]
        private static extern int close(int aFile);

        /// <summary>
        /// What native code writes on the standard output while aAction runs.
        /// </summary>
        private static string CaptureStandardOutput(Action aAction)
        {
            string lFile = Path.GetTempFileName();
            // Keeps a duplicate of descriptor 1 so the real standard output can be put back after
            // the action.
            int lSaved = dup(1);

            using (FileStream lStream = new FileStream(lFile, FileMode.Create))
            {
                // On a libc platform the stream's handle is a file descriptor, so its int value
                // can go straight to dup2.
                dup2(lStream.SafeFileHandle.DangerousGetHandle().ToInt32(), 1);
                try
                {
                    aAction();
                }
                finally
                {
                    // Restored in finally so a throwing action still leaves standard output as it
                    // was; the saved duplicate is then closed.
                    dup2(lSaved, 1);
                    close(lSaved);
                }
            }

            return File.ReadAllText(lFile);
        }

        [Fact]
        public void SampleApplet_IsLoadedAndOpenedThroughItsControlPanelItem()
        {
            FileInfo[] lFiles = ControlPanelHelper.FindAppletLibraries(Path.Combine(TestApp.RepositoryRoot, "build/native"), SearchOption.TopDirectoryOnly);
            AppletLibrary[] lLibraries = ControlPanelHelper.CreateApplets(lFiles);

            try
            {
                AppletLibrary lLibrary = Assert.Single(lLibraries);
                ControlPanelItem[] lItems = lLibrary.Applets.Select(aApplet => new ControlPanelItem(aApplet)).ToArray();

                Assert.Equal(new[] { "Keyboard", "Sounds" }, lItems.Select(aItem => aItem.Title));
                Assert.Equal(new[] { "Changes the keyboard repeat rate", "Chooses the sounds of system events" }, lItems.Select(aItem => aItem.Description));
                // The applet gets back the data it gave with the extended inquiry.
                Assert.Equal("Applet opened: Sounds (data 2)", CaptureStandardOutput(lItems[1].Open).Trim());
                // The expected output has each applet stop, Keyboard then Sounds, each with its
                // own data value.
                Assert.Equal("Applet stopped: Keyboard (data 1)\nApplet stopped: Sounds (data 2)", CaptureStandardOutput(lLibrary.Dispose).Trim());
            }
            finally
            {
                // Cleanup still runs when an assertion fails before the library's Dispose call
                // above.
                foreach (AppletLibrary lLibrary in lLibraries)
                    lLibrary.Dispose();
            }
        }

        [Fact]
        public void CreateApplets_SkipsAFileThatIsNoApplet()
        {
            string lFile = Path.Combine(Path.GetTempPath(), "broken.cpl");
            File.WriteAllText(lFile, "not a library");

            // Plain text is no loadable library, so CreateApplets returns an empty array instead
            // of throwing.
            Assert.Empty(ControlPanelHelper.CreateApplets(new[] { new FileInfo(lFile) }));
        }
    }
}
