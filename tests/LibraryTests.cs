/*
 * Checks library behaviour the program relies on: how command-line switches are matched, which
 * files count as hidden, and how split container settings are loaded, applied while collapsed and
 * saved.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Daldevel.Private.Business.Options;
using Daldevel.QuickIT.Managers;
using Daldevel.Utils;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The rules of Daldevel.Utils and Daldevel.Private that the jobs rest on.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void CommandLine_SilentSwitchIsMatchedWhateverItsCase()
        {
            // StartMinimised is static and shared by every test in the run, so it is reset before
            // and after.
            Core.StartMinimised = false;
            Program.ReadCommandLine(new[] { "/other", "/SILENT" }, new[] { new SilentCommandLineOption() });
            Assert.True(Core.StartMinimised);
            Core.StartMinimised = false;

            // "/SILENT" matched above but "Silent" does not, so matching ignores case but needs
            // the leading slash.
            Assert.False(new SilentCommandLineOption().IsSwitch("Silent"));
        }

        [Fact]
        public void FileIsHidden_FollowsTheHiddenAttribute()
        {
            // CreateDirectory returns the folder when it already exists, and WriteAllText
            // overwrites, so the test can run again.
            string lFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hidden-test")).FullName;
            File.WriteAllText(Path.Combine(lFolder, ".secret"), "");
            File.WriteAllText(Path.Combine(lFolder, "plain.txt"), "");

            Assert.True(FileUtils.FileIsHidden(Path.Combine(lFolder, ".secret")));
            Assert.False(FileUtils.FileIsHidden(Path.Combine(lFolder, "plain.txt")));
            // A file that does not exist gives false rather than an exception.
            Assert.False(FileUtils.FileIsHidden(Path.Combine(lFolder, "missing.txt")));
        }

        [Fact]
        public void SplitContainerInfos_RestoreTheSplitterAndCollapseToTheHeader()
        {
            var lSplit = new SplitContainer { Size = new Size(400, 300), Orientation = Orientation.Horizontal };
            var lInfo = new CustomSplitContainerInfo { SplitterDistance = 120 };

            lInfo.LoadToControl(lSplit);
            Assert.Equal(120, lSplit.SplitterDistance);

            lInfo.Panel2Collapsed = true;
            lInfo.Apply(lSplit);
            // Collapsing Panel2 moves the splitter to the bottom edge: with the default
            // Panel2MinSize of 25 and SplitterWidth of 4 that is 300 - 25 - 4 = 271.
            Assert.Equal(300 - lSplit.Panel2MinSize - lSplit.SplitterWidth, lSplit.SplitterDistance);
            // Saving while collapsed keeps 120 rather than 271, so expanding again restores the
            // user's position.
            lInfo.SaveFromControl(lSplit);
            Assert.Equal(120, lInfo.SplitterDistance);

            lInfo.Panel2Collapsed = false;
            lInfo.Apply(lSplit);
            Assert.Equal(120, lSplit.SplitterDistance);

            // A position that does not fit is left alone.
            new SplitContainerInfo { SplitterDistance = 900 }.LoadToControl(lSplit);
            // 900 lies beyond the 300-pixel height, so the earlier 120 stays.
            Assert.Equal(120, lSplit.SplitterDistance);
        }
    }
}
