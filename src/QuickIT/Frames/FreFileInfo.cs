using System.IO;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// The details of the selected file.
    /// </summary>
    public class FreFileInfo : FreInfo
    {
        private string fCurrentFileName;

        /// <summary>
        /// Shows the file's details; null, or a file that does not exist, shows none.
        /// </summary>
        public string CurrentFileName
        {
            get { return this.fCurrentFileName; }
            set
            {
                this.fCurrentFileName = value;
                this.List.BeginUpdate();
                this.Clear();

                if (File.Exists(value))
                {
                    FileInfo lFile = new FileInfo(value);
                    this.AddInfo("Name", lFile.Name);
                    this.AddInfo("Folder", lFile.DirectoryName);
                    this.AddInfo("Size", string.Format("{0:N0} bytes", lFile.Length));
                    this.AddInfo("Created", lFile.CreationTime);
                    this.AddInfo("Modified", lFile.LastWriteTime);
                    this.AddInfo("Attributes", lFile.Attributes);
                }

                this.List.EndUpdate();
            }
        }
    }
}
