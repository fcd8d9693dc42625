/*
 * Fills the inherited info list with the selected window's title, process name, id and
 * responsiveness, then, when the process object is at hand, with its start time, memory and thread
 * count. Setting CurrentRunningProcess clears and refills the list between BeginUpdate and
 * EndUpdate, so the rows are not redrawn one by one.
 */
using System;
using System.Diagnostics;
using Daldevel.QuickIT.Business;

namespace Daldevel.QuickIT.Frames
{
    /// <summary>
    /// The details of the selected window and of its process.
    /// </summary>
    public class FreProcessInfo : FreInfo
    {
        private RunningProcess fCurrentRunningProcess;

        /// <summary>
        /// Shows the window's details, and its process's while it runs; null shows none.
        /// </summary>
        public RunningProcess CurrentRunningProcess
        {
            get { return this.fCurrentRunningProcess; }
            set
            {
                this.fCurrentRunningProcess = value;
                this.List.BeginUpdate();
                this.Clear();

                if (value != null)
                {
                    this.AddInfo("Title", value.Text);
                    this.AddInfo("Process", value.ProcessName);
                    this.AddInfo("Process id", value.ProcessId);
                    this.AddInfo("Responding", value.IsResponding ? "Yes" : "No");

                    Process lProcess = value.Process;

                    if (lProcess != null)
                    {
                        this.AddInfo("Started", lProcess.StartTime);
                        // Integer division drops the remainder, so a working set of 1,536,500
                        // bytes shows as "1,500 KB"; N0 adds the group separators.
                        this.AddInfo("Memory", string.Format("{0:N0} KB", lProcess.WorkingSet64 / 1024));
                        this.AddInfo("Threads", lProcess.Threads.Count);
                    }
                }

                this.List.EndUpdate();
            }
        }
    }
}
