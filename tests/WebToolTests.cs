/*
 * Checks the web search and translation windows. For searches, PATH is prefixed with the stubs/bin
 * folder and QUICKIT_OPEN_LOG is set, so each address the program hands to the browser command
 * ends up as a line in a log the test reads. Translation runs against a local server started by
 * TestApp.StartWebStub and killed in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Daldevel.Private;
using Daldevel.QuickIT.Frames;
using Daldevel.QuickIT.Managers;
using Xunit;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The web search and translation tools, with the browser stand-in of stubs/bin and the web
    /// stand-in of stubs/web.
    /// </summary>
    public class WebToolTests
    {
        private static FreWebSearch ShowSearchPage(Action aShow, string aText)
        {
            aShow();
            // Each show opens a new window, taken as the last open form, and its search page is
            // found among its controls.
            FreWebSearch lPage = Application.OpenForms.Cast<Form>().Last().Controls.OfType<FreWebSearch>().Single();
            TestApp.Field<TextBox>(lPage, "txtSearch").Text = aText;
            return lPage;
        }

        /// <summary>
        /// Waits until the browser stand-in has written aCount lines, for at most five seconds.
        /// </summary>
        private static void WaitForLines(string aLog, int aCount)
        {
            // The log may not exist yet, so both its absence and too few lines keep the wait
            // going.
            for (int i = 0; i < 100 && (!File.Exists(aLog) || File.ReadAllLines(aLog).Length < aCount); i++)
                Thread.Sleep(50);
        }

        [Fact]
        public void WebSearches_OpenTheirAddressInTheBrowserAndCloseTheWindow()
        {
            TestApp.Start();
            string lLog = Path.Combine(Path.GetTempPath(), "quickit-open.log");
            // The log is deleted first, so only lines written by this test are counted.
            File.Delete(lLog);
            Environment.SetEnvironmentVariable("QUICKIT_OPEN_LOG", lLog);
            // The colon is the Unix PATH separator; the stubs/bin folder goes first so its browser
            // command is found before any other.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestApp.RepositoryRoot, "stubs/bin") + ":" + Environment.GetEnvironmentVariable("PATH"));

            FreWebSearch lPage = ShowSearchPage(Core.WebSearchManager.ShowGoogleSearch, "mono winforms");
            // A carriage-return key press runs the search and disposes the search window.
            TestApp.Call(lPage, "txtSearch_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.True(lPage.Form.IsDisposed);
            WaitForLines(lLog, 1);

            lPage = ShowSearchPage(Core.WebSearchManager.ShowWikipediaSearch, "a&b");
            // The handler is given the French Wikipedia menu item as its sender, which picks
            // French Wikipedia before the search runs.
            TestApp.Call(lPage, "mnuWikipedia_Click", TestApp.Field<ToolStripMenuItem>(lPage, "mnuFrenchWikipedia"), null);
            TestApp.Field<ToolStripSplitButton>(lPage, "butSearch").PerformButtonClick();
            WaitForLines(lLog, 2);

            // The expected addresses show the space encoded as %20 and the ampersand as %26, and
            // the French choice sends the search to fr.wikipedia.org.
            Assert.Equal(new[] { "iexplore.exe http://www.google.com/search?q=mono%20winforms", "iexplore.exe http://fr.wikipedia.org/wiki/Special:Search?search=a%26b" }, File.ReadAllLines(lLog));
        }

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
                // The default language pair translates into French.
                Assert.Equal("bonjour monde", TestApp.Field<TextBox>(lPage, "txtTranslation").Text);

                // The English to Italian menu item, passed as sender, changes both the translation
                // and the window title.
                TestApp.Call(lPage, "mnuTranslate_Click", TestApp.Field<ToolStripMenuItem>(lPage, "englishToItalianToolStripMenuItem"), null);
                TestApp.Call(lPage, "butSearch_ButtonClick", null, null);
                Assert.Equal("ciao mondo", TestApp.Field<TextBox>(lPage, "txtTranslation").Text);
                Assert.Equal("Translate: English To Italian", lWindow.Text);

                lWindow.Close();
            }
            finally
            {
                // The server is killed here, so it stops even when an assertion fails.
                lServer.Kill();
            }
        }
    }
}
