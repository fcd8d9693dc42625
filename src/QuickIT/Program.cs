using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Daldevel.Private;
using Daldevel.Private.Forms;
using Daldevel.QuickIT.Managers;
using Daldevel.Utils.CommandLine;

namespace Daldevel.QuickIT
{
    /// <summary>
    /// The start of the application.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Reads the command line, hands over to a copy already running, else loads the options
        /// and runs the main window.
        /// </summary>
        [STAThread]
        public static void Main(string[] aArguments)
        {
            ReadCommandLine(aArguments, new BaseCommandLineOption[] { new SilentCommandLineOption() });

            IntPtr lRunningWindow = WinAPI.FindWindow(null, FrmBase.DefaultFormTitle);

            if (lRunningWindow != IntPtr.Zero)
            {
                BringToFront(lRunningWindow);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Core.LoadOptions();
            Core.HotKeyManager.RegisterHotKeys();
            Application.Run(Core.FrmMain);
        }

        /// <summary>
        /// Each argument goes to the first option that answers to it; others are ignored.
        /// </summary>
        public static void ReadCommandLine(string[] aArguments, BaseCommandLineOption[] aOptions)
        {
            foreach (string lArgument in aArguments)
            {
                foreach (BaseCommandLineOption lOption in aOptions)
                {
                    if (lOption.IsSwitch(lArgument))
                    {
                        lOption.Process(lArgument);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends "BringToFront" to the running copy's main window through WM_COPYDATA.
        /// </summary>
        private static void BringToFront(IntPtr aWindow)
        {
            byte[] lText = Encoding.UTF8.GetBytes("BringToFront");
            WinAPI.COPYDATASTRUCT lData = new WinAPI.COPYDATASTRUCT();
            lData.cbData = lText.Length;
            lData.lpData = Marshal.AllocHGlobal(lText.Length);

            try
            {
                Marshal.Copy(lText, 0, lData.lpData, lText.Length);
                WinAPI.SendMessage(aWindow, (int)WinAPI.WM.COPYDATA, IntPtr.Zero, ref lData);
            }
            finally
            {
                Marshal.FreeHGlobal(lData.lpData);
            }
        }
    }
}
