using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace Daldevel.Private
{
    /// <summary>
    /// Builds the web search addresses and asks the translation service.
    /// </summary>
    public static class SearchHelper
    {
        /// <summary>
        /// Key of the translation service's address in the appSettings of the program's .config.
        /// </summary>
        public const string TranslationServiceSetting = "TranslationServiceUrl";

        public enum SearchMode
        {
            Google,
            WikiPedia,
            Translate
        }

        /// <summary>
        /// The address the browser opens: a Wikipedia search in the given language, otherwise a
        /// Google search; for example "mono winforms" gives
        /// "http://www.google.com/search?q=mono%20winforms".
        /// </summary>
        public static string Search(string aText, SearchMode aMode, string aWikipediaLanguage)
        {
            string lText = Uri.EscapeDataString(aText);

            if (aMode == SearchMode.WikiPedia)
                return string.Format("http://{0}.wikipedia.org/wiki/Special:Search?search={1}", aWikipediaLanguage.ToLowerInvariant(), lText);

            return string.Format("http://www.google.com/search?q={0}", lText);
        }

        /// <summary>
        /// Asks the translation service for aText in the language pair, such as "enfr" for English
        /// to French, and returns its answer. A service that cannot be reached throws WebException.
        /// </summary>
        public static string Translate(string aText, string aLanguagePair)
        {
            string lAddress = string.Format("{0}?langpair={1}&q={2}", ConfigurationManager.AppSettings[TranslationServiceSetting], Uri.EscapeDataString(aLanguagePair), Uri.EscapeDataString(aText));

            using (WebClient lClient = new WebClient())
            {
                lClient.Encoding = Encoding.UTF8;
                return lClient.DownloadString(lAddress);
            }
        }
    }
}
