using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Daldevel.Private;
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
        public class Sample
        {
            public string Name = "";
            public int Count;
        }

        [Fact]
        public void SerializationUtils_RoundTripsAnObjectAndAnswersAMissingFile()
        {
            string lFile = Path.Combine(Path.GetTempPath(), "serialization-test.xml");
            File.Delete(lFile);

            Assert.Null(SerializationUtils.LoadObjectFromFile(lFile, typeof(Sample)));
            Assert.Equal("", ((Sample)SerializationUtils.LoadObjectFromFile(lFile, typeof(Sample), true)).Name);

            SerializationUtils.SaveObjectToFile(lFile, new Sample { Name = "Tools", Count = 3 });
            Sample lLoaded = (Sample)SerializationUtils.LoadObjectFromFile(lFile, typeof(Sample));
            Assert.Equal("Tools", lLoaded.Name);
            Assert.Equal(3, lLoaded.Count);

            string lText = SerializationUtils.SaveObjectToString(lLoaded);
            Assert.Equal(3, ((Sample)SerializationUtils.LoadObjectFromString(lText, typeof(Sample), false)).Count);
        }

        [Fact]
        public void CommandLine_SilentSwitchIsMatchedWhateverItsCase()
        {
            Core.StartMinimised = false;
            Program.ReadCommandLine(new[] { "/other", "/SILENT" }, new[] { new SilentCommandLineOption() });
            Assert.True(Core.StartMinimised);
            Core.StartMinimised = false;

            Assert.False(new SilentCommandLineOption().IsSwitch("Silent"));
        }

        [Fact]
        public void FileIsHidden_FollowsTheHiddenAttribute()
        {
            string lFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hidden-test")).FullName;
            File.WriteAllText(Path.Combine(lFolder, ".secret"), "");
            File.WriteAllText(Path.Combine(lFolder, "plain.txt"), "");

            Assert.True(FileUtils.FileIsHidden(Path.Combine(lFolder, ".secret")));
            Assert.False(FileUtils.FileIsHidden(Path.Combine(lFolder, "plain.txt")));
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
            Assert.Equal(300 - lSplit.Panel2MinSize - lSplit.SplitterWidth, lSplit.SplitterDistance);
            lInfo.SaveFromControl(lSplit);
            Assert.Equal(120, lInfo.SplitterDistance);

            lInfo.Panel2Collapsed = false;
            lInfo.Apply(lSplit);
            Assert.Equal(120, lSplit.SplitterDistance);

            // A position that does not fit is left alone.
            new SplitContainerInfo { SplitterDistance = 900 }.LoadToControl(lSplit);
            Assert.Equal(120, lSplit.SplitterDistance);
        }

        [Fact]
        public void ListViewAndFormInfos_PutTheSavedLayoutBack()
        {
            var lList = new ListView { View = View.List };
            var lListInfo = new ListViewInfo();
            lListInfo.SaveFromControl(lList);
            lList.View = View.LargeIcon;
            lListInfo.LoadToControl(lList);
            Assert.Equal(View.List, lList.View);

            var lFormInfo = new FormInfo();
            using (var lForm = new Form { StartPosition = FormStartPosition.CenterScreen })
            {
                lFormInfo.LoadToForm(lForm);
                Assert.Equal(FormStartPosition.CenterScreen, lForm.StartPosition);

                lForm.Bounds = new Rectangle(40, 50, 320, 240);
                lFormInfo.SaveFromForm(lForm);
            }

            using (var lForm = new Form())
            {
                lFormInfo.LoadToForm(lForm);
                Assert.Equal(FormStartPosition.Manual, lForm.StartPosition);
                Assert.Equal(new Rectangle(40, 50, 320, 240), lForm.Bounds);
            }
        }
    }
}
