using System.Linq;
using System.Windows.Forms;
using Daldevel.Private;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The translation tool, with the web stand-in of stubs/web.
    /// </summary>
    public class WebToolTests
    {
        [Fact]
        public void TranslateWindow_TranslatesWithTheLanguagePairChosen()
        {
            TestApp.Start();
            System.Diagnostics.Process lServer = TestApp.StartWebStub("1.0.0.0");

            try
            {
                Core.WebSearchManager.ShowTranslate();
                Form lWindow = Application.OpenForms.Cast<Form>().Last();
                FreWebSearch lPage = lWindow.Controls.OfType<FreWebSearch>().Single();
                Assert.Equal(SearchHelper.SearchMode.Translate, lPage.Mode);

                TestApp.Field<TextBox>(lPage, "txtSearch").Text = "hello world";
                TestApp.Call(lPage, "butSearch_ButtonClick", null, null);
                Assert.Equal("bonjour monde", TestApp.Field<TextBox>(lPage, "txtTranslation").Text);

                TestApp.Call(lPage, "mnuTranslate_Click", TestApp.Field<ToolStripMenuItem>(lPage, "englishToItalianToolStripMenuItem"), null);
                TestApp.Call(lPage, "butSearch_ButtonClick", null, null);
                Assert.Equal("ciao mondo", TestApp.Field<TextBox>(lPage, "txtTranslation").Text);
                Assert.Equal("Translate: English To Italian", lWindow.Text);

                lWindow.Close();
            }
            finally
            {
                lServer.Kill();
            }
        }
    }
}
