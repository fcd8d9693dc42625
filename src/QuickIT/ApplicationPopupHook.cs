/*
 * Installs a system-wide low-level keyboard hook when constructed, and calls
 * Core.RestoreApplication when it sees Control with the left Windows key. Dispose removes the hook
 * using the handle saved at install time.
 */
using System;
using Daldevel.Private;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using Daldevel.Private.Helpers;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT
{
    public class ApplicationPopupHook : IDisposable
    {
        private int fHook = 0;
        /// <summary>
        /// Holds the callback delegate handed to native code, which keeps it reachable for as long
        /// as this object lives.
        /// </summary>
        private WinAPI.LowLevelKeyboardHook fLowLevelKeyboardHook;
        public ApplicationPopupHook()
        {
            fLowLevelKeyboardHook = new WinAPI.LowLevelKeyboardHook(WindowKeyHook);
            fHook = WinAPI.SetWindowsHookExA(WinAPI.WH_KEYBOARD_LL, fLowLevelKeyboardHook, Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().GetModules()[0]).ToInt32(), 0);
        }
        
        public void Dispose()
        {
            WinAPI.UnhookWindowsHookEx(fHook);
        }

        public int WindowKeyHook(int nCode, int wParam, WinAPI.KeyboardHookStruct lParam)
        {
            if (wParam == WinAPI.WM_KEYDOWN || wParam == WinAPI.WM_KEYUP || wParam == WinAPI.WM_SYSKEYUP || wParam == WinAPI.WM_SYSKEYDOWN)
            {
                // Only the left Windows key counts; the match needs exactly Control as the
                // modifier, so Control with Shift does not trigger.
                if (lParam.vkCode == (int)Keys.LWin && Control.ModifierKeys == Keys.Control)
                {
                    Core.RestoreApplication();
                    // A matched key returns 0 here instead of calling the next hook. Press and
                    // release messages both match, so one key press can restore the application
                    // more than once.
                    return 0;
                }

            }
            return WinAPI.CallNextHookEx(0, nCode, wParam, ref lParam);
        }
    }
}
