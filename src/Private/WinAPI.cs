/*
 * Gathers the Win32 declarations the applications call directly: constants for messages, styles,
 * hooks and icon indexes; the marshalled RECT, COPYDATASTRUCT and keyboard-hook structures; two
 * callback delegates; and extern methods of user32 and kernel32. Nothing here holds state, so each
 * call goes straight to the native function and the caller owns whatever it returns, such as
 * handles from LoadLibrary, CopyIcon or LoadImage.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Daldevel.Private
{
    /// <summary>
    /// The Win32 entry points, constants, structures and callbacks the applications call, with
    /// the signatures of user32, kernel32 and gdi32.
    /// </summary>
    public static class WinAPI
    {
        #region Constants

        /// <summary>
        /// Indexes for GetClassLongPtr that read the large and small icon handles of a window's
        /// class; Win32 defines class-data indexes as negative offsets.
        /// </summary>
        public const int GCL_HICON = -14;
        public const int GCL_HICONSM = -34;
        /// <summary>
        /// Index for GetWindowLongPtr that reads the extended style; test its bits against
        /// WS_EX_TOOLWINDOW and WS_EX_APPWINDOW with a bitwise and.
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        /// <summary>
        /// Command for GetWindow that returns the owner window, or 0 when the window has none.
        /// </summary>
        public const int GW_OWNER = 4;
        /// <summary>
        /// wParam values of WM_GETICON, choosing which of the window's icons comes back.
        /// </summary>
        public const int ICON_SMALL = 0;
        public const int ICON_BIG = 1;
        /// <summary>
        /// Hook id for SetWindowsHookExA; the key messages below arrive as the hook's wParam, the
        /// SYS variants while Alt is held.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;
        public const int WM_GETICON = 0x007F;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSKEYUP = 0x0105;
        public const int WS_EX_TOOLWINDOW = 0x00000080;
        public const int WS_EX_APPWINDOW = 0x00040000;

        #endregion

        #region Enums

        /// <summary>
        /// COPYDATA carries a COPYDATASTRUCT in lParam; HOTKEY is posted for a key registered with
        /// RegisterHotKey, with the registration id in wParam.
        /// </summary>
        public enum WM
        {
            COPYDATA = 0x004A,
            HOTKEY = 0x0312
        }

        /// <summary>
        /// Message 0 does nothing in the receiving window, so sending it only tests whether the
        /// window still answers.
        /// </summary>
        public enum WindowMessage : uint
        {
            Null = 0x0000
        }

        /// <summary>
        /// nCmdShow values for ShowWindow; Restore returns a minimized or maximized window to its
        /// earlier size and place.
        /// </summary>
        public enum WindowShowStyle : uint
        {
            ShowMaximized = 3,
            Show = 5,
            Minimize = 6,
            Restore = 9
        }

        [Flags]
        public enum SendMessageTimeoutFlags : uint
        {
            SMTO_NORMAL = 0x0000
        }

        /// <summary>
        /// A flag of 0 makes PrintWindow copy the whole window, frame included, not just its client
        /// area.
        /// </summary>
        public enum PrintWindowFlags : uint
        {
            PW_ALL = 0x00000000
        }

        #endregion

        #region Structures and callbacks

        /// <summary>
        /// Holds edges, not a size: Width and Height are derived, so Left 10 and Right 110 give
        /// Width 100.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public int Width
            {
                get { return this.Right - this.Left; }
            }

            public int Height
            {
                get { return this.Bottom - this.Top; }
            }
        }

        /// <summary>
        /// cbData is the byte count of the block at lpData; the block must stay valid until
        /// SendMessage returns, since the receiver reads it during the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Mirrors KBDLLHOOKSTRUCT; vkCode is the virtual-key code, which compares directly with
        /// Keys values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KeyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Returning true continues the enumeration; false stops it at this window.
        /// </summary>
        public delegate bool EnumDesktopWindowsDelegate(IntPtr hWnd, int lParam);

        /// <summary>
        /// A negative nCode must go on to CallNextHookEx unhandled; the caller must keep the
        /// delegate referenced while the hook is installed, or the collector may free it.
        /// </summary>
        public delegate int LowLevelKeyboardHook(int nCode, int wParam, KeyboardHookStruct lParam);

        #endregion

        #region user32

        /// <summary>
        /// Input states joined with fAttach true stay joined until the same call is made with
        /// fAttach false.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

        [DllImport("user32.dll")]
        public static extern int CallNextHookEx(int idHook, int nCode, int wParam, ref KeyboardHookStruct lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr CopyIcon(IntPtr hIcon);

        [DllImport("user32.dll")]
        public static extern bool EnumDesktopWindows(IntPtr hDesktop, EnumDesktopWindowsDelegate lpfn, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "GetClassLongPtrW")]
        public static extern IntPtr GetClassLongPtr(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern int GetParent(int hWnd);

        [DllImport("user32.dll")]
        public static extern int GetWindow(int hWnd, int uCmd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
        public static extern IntPtr GetWindowLongPtr(int hWnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// The return value is the thread id; the process id comes back through the out parameter.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int IsWindowVisible(int hWnd);

        /// <summary>
        /// lpszName is an IntPtr so an integer resource id can be passed in place of a string.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr LoadImage(IntPtr hinst, IntPtr lpszName, uint uType, int cxDesired, int cyDesired, uint fuLoad);

        /// <summary>
        /// Returns the characters copied, without the terminator, or 0 when the resource holds no
        /// such string.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int LoadString(IntPtr hInstance, uint uID, StringBuilder lpBuffer, int nBufferMax);

        /// <summary>
        /// Only one window can be locked at a time; passing IntPtr.Zero unlocks it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Returns as soon as the message is queued, unlike SendMessage, which waits for the window
        /// to handle it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);

        /// <summary>
        /// The id later names the key in WM HOTKEY and in UnregisterHotKey; registration fails when
        /// another window holds the same key combination.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        /// <summary>
        /// Both overloads share one entry point and differ only in how lParam is marshalled: a
        /// COPYDATASTRUCT by reference, or a plain integer.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessagePtr(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int SetWindowsHookExA(int idHook, LowLevelKeyboardHook lpfn, int hMod, int dwThreadId);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        #endregion

        #region kernel32

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a load, lookup or free failed;
        /// every LoadLibrary is matched by one FreeLibrary.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Export names are ANSI only, so ExactSpelling stops the marshaller from looking for A or
        /// W variants.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        #endregion
    }
}
