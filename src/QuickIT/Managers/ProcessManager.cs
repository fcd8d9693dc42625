/*
 * Collects the visible top-level windows that would appear on the taskbar. LoadData clears the
 * list and enumerates desktop windows. The callback keeps each taskbar window as a RunningProcess
 * with its handle, title, responsiveness, icon and owning process, and the UI is then marked out
 * of date. DataLoaded always returns false. The nested ParentProc looks up a process's executable
 * name by id through a Toolhelp snapshot.
 */
using System;
using System.Collections.Generic;
using Daldevel.Private.Helpers;
using Daldevel.Private;
using System.Diagnostics;
using Daldevel.QuickIT.Business;
using System.Reflection;
using System.Runtime.InteropServices;
using Daldevel.QuickIT.Helpers;
using System.Windows.Forms;


namespace Daldevel.QuickIT.Managers
{
    public class ProcessManager : FolderManager
    {

        private List<RunningProcess> fList = new List<RunningProcess>();

        public class ParentProc
        {
            public struct ProcessEntry32
            {
                public uint dwSize;
                public uint cntUsage;
                public uint th32ProcessID;
                public IntPtr th32DefaultHeapID;
                public uint th32ModuleID;
                public uint cntThreads;
                public uint th32ParentProcessID;
                public int pcPriClassBase;
                public uint dwFlags;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
                public string szExeFile;
            };

            [DllImport("KERNEL32.dll")]
            public static extern int CreateToolhelp32Snapshot(
            UInt32 flags, UInt32 processid);

            [DllImport("KERNEL32.dll")]
            public static extern int CloseHandle(int handle);

            [DllImport("KERNEL32.dll")]
            public static extern int Process32Next(
            int handle, ref ProcessEntry32 pe);

            /// <summary>
            /// Walks a process snapshot and returns the executable name of the entry whose id
            /// matches, or null if none does. Any exception is rethrown with the method, exception
            /// type and message in its text. The snapshot handle is closed in finally on every
            /// path.
            /// </summary>
            public static String FindProcessExe(int aProcessId)
            {
                int handle = ParentProc.CreateToolhelp32Snapshot(
                2,// TH32CS_SNAPPROCESS
                0);
                try
                {
                    ProcessManager.ParentProc.ProcessEntry32 info = new ProcessManager.ParentProc.ProcessEntry32();
                    // The walk call needs dwSize set to the structure size before it fills the
                    // entry.
                    info.dwSize = 296;
                    while (ParentProc.Process32Next(handle, ref info) != 0)
                    {
                        if (aProcessId == info.th32ProcessID)
                        {
                            return info.szExeFile;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(
                         MethodBase.GetCurrentMethod() + " failed! "+
                         "[Type:" + ex.GetType().ToString()+", Msg:" + ex.Message  + "]");
                }
                finally
                {
                    CloseHandle(handle);
                }
                return null;
            }
        }
        
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr SendMessageTimeout(IntPtr hWnd, uint Msg, int wParam, int lParam, 
            WinAPI.SendMessageTimeoutFlags fuFlags, uint uTimeout, out UIntPtr lpdwResult);

        private bool EnumWindowsProc(IntPtr hWnd, Int32 lParam)
        {
            if (BusinessHelper.IsTaskbarWindow(hWnd.ToInt32()))
            {
                RunningProcess p = new RunningProcess();
                p.Handle = hWnd;
                // Responsiveness is checked first because WM_GETICON is sent only to responding
                // windows; a sent message to a hung window would block the enumeration.
                p.IsResponding = IsResponding(hWnd);
                p.Text = BusinessHelper.GetWindowText(hWnd);
                
                if (p.IsResponding)
                {
                    p.Icon = BusinessHelper.GetWindowIcon(hWnd);
                }

              
                UInt32 threadProcessId;
                WinAPI.GetWindowThreadProcessId(hWnd, out threadProcessId);
                // The process lookup or MainModule access can throw, for instance when the process
                // has exited or access is denied. The empty catch still lets the window be added
                // with the fields set so far.
                try
                {
                    using (Process proc = Process.GetProcessById((Int32)threadProcessId))
                    {
                        p.ProcessName = proc.ProcessName;
                        p.ProcessId = threadProcessId;
                        // Falls back to the icon of the process's executable when the window gave
                        // none.
                        if (p.Icon == null)
                            p.Icon = IconHelper.GetIcon(proc.MainModule.FileName, false, false);
                    }
                     
                }
                catch
                {
                    
                }
                fList.Add(p);
            }
            
            // Returning true keeps the enumeration going over every window.
            return true;

        }

        private bool IsResponding(IntPtr aHandle)
        {
            UIntPtr lResult;
            // A null message with a 500 ms timeout tests whether the window's thread is still
            // pumping messages.
            // A zero return means the call failed or timed out: the window is not responding.
            if (SendMessageTimeout(aHandle, (uint)WinAPI.WindowMessage.Null, 0, 0, WinAPI.SendMessageTimeoutFlags.SMTO_NORMAL, 500, out lResult) == IntPtr.Zero)
                return false;
            else
                return true;
        }

        public override void LoadData()
        {
            fList.Clear();
            WinAPI.EnumDesktopWindows(IntPtr.Zero, EnumWindowsProc, IntPtr.Zero);
            // Flags the UI for refresh after every load, since the list has been rebuilt.
            LoadRequest.UIIsUptoDate = false;
        }

        public override bool DataLoaded
        {
            get
            {
                return false;
            }
        }

        public RunningProcess[] RunningProcesses
        {
            get
            {
                return fList.ToArray();
            }
        }
    }
}
