/*
 * Each public method passes one search mode to Show, which builds a new form and page on every
 * call instead of reusing an open window. Show ties the page to its form, docks it, sizes the form
 * to the page and sets the title through GetTitle, both at once and again on every ModeChanged the
 * page raises.
 */
using System.Windows.Forms;
using Daldevel.Private;
using Daldevel.Private.Forms;
using Daldevel.QuickIT.Frames;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// Opens the web search page in a small window of its own.
    /// </summary>
    public class WebSearchManager
    {
        public void ShowGoogleSearch()
        {
            this.Show(SearchHelper.SearchMode.Google);
        }

        public void ShowWikipediaSearch()
        {
            this.Show(SearchHelper.SearchMode.WikiPedia);
        }

        public void ShowTranslate()
        {
            this.Show(SearchHelper.SearchMode.Translate);
        }

        /// <summary>
        /// The window's title follows the page's mode; a web search closes the window.
        /// </summary>
        private void Show(SearchHelper.SearchMode aMode)
        {
            FrmBase lForm = new FrmBase();
            FreWebSearch lPage = new FreWebSearch();

            lPage.Mode = aMode;
            lPage.Form = lForm;
            lPage.Dock = DockStyle.Fill;
            // The handler captures this form and page, so a later mode change retitles only the
            // window it happened in.
            lPage.ModeChanged += delegate { lForm.Text = GetTitle(lPage); };

            lForm.Text = GetTitle(lPage);
            // The page is not in the form yet, so the form takes the page's own size as its client
            // area and Fill docking then holds them equal.
            lForm.ClientSize = lPage.Size;
            lForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            lForm.StartPosition = FormStartPosition.CenterScreen;
            lForm.TopMost = true;
            lForm.Controls.Add(lPage);
            lForm.Show();
            lForm.Activate();
        }

        private static string GetTitle(FreWebSearch aPage)
        {
            switch (aPage.Mode)
            {
                case SearchHelper.SearchMode.WikiPedia:
                    return "Wikipedia search";
                case SearchHelper.SearchMode.Translate:
                    return "Translate: " + aPage.TranslateModeText;
                default:
                    return "Google search";
            }
        }
    }
}
