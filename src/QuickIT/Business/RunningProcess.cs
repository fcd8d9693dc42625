using System;
using System.Diagnostics;
using System.Drawing;

namespace Daldevel.QuickIT.Business
{
    /// <summary>
    /// An open window of the Process page, with the process it belongs to.
    /// </summary>
    public class RunningProcess
    {
        private IntPtr fHandle;
        private string fText = "";
        private Icon fIcon;
        private bool fIsResponding;
        private string fProcessName;
        private uint fProcessId;
        private Image fImage;

        public IntPtr Handle
        {
            get { return this.fHandle; }
            set { this.fHandle = value; }
        }

        public string Text
        {
            get { return this.fText; }
            set { this.fText = value; }
        }

        public Icon Icon
        {
            get { return this.fIcon; }
            set { this.fIcon = value; }
        }

        public bool IsResponding
        {
            get { return this.fIsResponding; }
            set { this.fIsResponding = value; }
        }

        public string ProcessName
        {
            get { return this.fProcessName; }
            set { this.fProcessName = value; }
        }

        /// <summary>
        /// The id of the window's process.
        /// </summary>
        public uint ProcessId
        {
            get { return this.fProcessId; }
            set { this.fProcessId = value; }
        }

        /// <summary>
        /// The window's process; null when it has ended.
        /// </summary>
        public Process Process
        {
            get
            {
                try
                {
                    return Process.GetProcessById((int)this.fProcessId);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The window's last captured preview.
        /// </summary>
        public Image Image
        {
            get { return this.fImage; }
            set { this.fImage = value; }
        }
    }
}
