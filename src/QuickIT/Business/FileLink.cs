using System;

namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// A file listed by a page: its title, path, category (the folder path in the page's tree,
    /// such as "Work\Tools"), date and size. Serializable, since the options file holds the
    /// shortcuts.
    /// </summary>
    [Serializable]
    public class FileLink
    {
        private string fCategory = "";
        private DateTime fDate;
        private string fFileName;
        private long fSize;
        private string fTitle = "";

        public FileLink()
        {
        }

        public FileLink(string aCategory)
        {
            this.fCategory = aCategory;
        }

        public string Category
        {
            get { return this.fCategory; }
            set { this.fCategory = value; }
        }

        public DateTime Date
        {
            get { return this.fDate; }
            set { this.fDate = value; }
        }

        public string FileName
        {
            get { return this.fFileName; }
            set { this.fFileName = value; }
        }

        public long Size
        {
            get { return this.fSize; }
            set { this.fSize = value; }
        }

        public string Title
        {
            get { return this.fTitle; }
            set { this.fTitle = value; }
        }
    }
}
