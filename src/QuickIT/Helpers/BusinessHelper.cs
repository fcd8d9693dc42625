/*
 * Static Win32 helpers for the QuickIT window tools. They bring a window to the front, read shell
 * folder paths from the registry, get a window's title and icon, decide whether a window belongs
 * on the taskbar, and capture window images into bitmaps. The capture methods share one pattern:
 * size a bitmap from the window rectangle or window DC, give a device context for it to the window
 * or to PrintWindow, then release the context and dispose the Graphics.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Daldevel.Private;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;



namespace Daldevel.QuickIT.Helpers
{
    public static class BusinessHelper
    {
       
        private const int WM_PRINT = 0x0318;
        private const int PRF_CLIENT = 0x00000004;
        private const int PRF_CHILDREN = 0x00000010;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);


        [DllImport("user32.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);


        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        private static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int width, int height);

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRect(IntPtr hWnd, out WinAPI.RECT lpRect);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);


        /// <summary>
        /// Returns true at once when hWnd is already in the foreground. When both windows share a
        /// thread, it returns SetForegroundWindow's result directly and skips the show step.
        /// </summary>
        public static bool ForceForegroundWindow(IntPtr hWnd)
        {

            //Retrieves the handle to the window that currently has the input focus
            IntPtr hFocusedWnd = WinAPI.GetForegroundWindow();


            //are those windows attached to the same thread?
            if (hWnd == hFocusedWnd)
                return true;

            // Only the thread ids are used; the process id written to threadProcessId is
            // overwritten each time and ignored.
            uint threadProcessId;
            uint nFocusedThreadId = WinAPI.GetWindowThreadProcessId(hFocusedWnd, out threadProcessId);
            uint nExternalThreadId = WinAPI.GetWindowThreadProcessId(hWnd, out threadProcessId);

            // For windows on different threads, the two threads' input is attached only around
            // SetForegroundWindow. The window is then restored if minimized and shown otherwise,
            // and true is returned whatever SetForegroundWindow reported.
            if (nFocusedThreadId != nExternalThreadId)
            {

                WinAPI.AttachThreadInput(nFocusedThreadId, nExternalThreadId, true);
                WinAPI.SetForegroundWindow(hWnd);
                WinAPI.AttachThreadInput(nFocusedThreadId, nExternalThreadId, false);
            }
            else
            {
                return WinAPI.SetForegroundWindow(hWnd);
            }

            if (WinAPI.IsIconic(hWnd))
            {
                WinAPI.ShowWindow(hWnd, WinAPI.WindowShowStyle.Restore);
            }
            else
            {
                WinAPI.ShowWindow(hWnd, WinAPI.WindowShowStyle.Show);
            }
            return true;
        }

        public static string GetAllUsersAdministrativeTools()
        {
            
            // Reads the machine-wide Shell Folders key opened read-only. A missing value gives an
            // empty string; a missing key leaves newHKey null.
            using (RegistryKey newHKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
            {
                return newHKey.GetValue(@"Common Administrative Tools", "").ToString();
            }
        
        }
        public static string GetAllUsersDesktop()
        {

            using (RegistryKey newHKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
            {
                return newHKey.GetValue(@"Common Desktop", "").ToString();
            }

        }

        public static string GetAllUsersPrograms()
        {

            using (RegistryKey newHKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
            {
                return newHKey.GetValue(@"Common Programs", "").ToString();
            }

        }

        public static string GetCurrentUserAdministrativeTools()
        {
            
            // The per-user variants read the same key under the current user hive and return an
            // empty string when the value is absent.
            using (RegistryKey newHKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", true))
            {
                return newHKey.GetValue("Administrative Tools", "").ToString();
            }
        
        }

        public static string GetCurrentUserPrograms()
        {
            
            using (RegistryKey newHKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", true))
            {
                return newHKey.GetValue("Programs", "").ToString();
            }

        }

        public static Icon GetWindowIcon(IntPtr aHandle)
        {
            
            // Tries four sources in turn and stops at the first non-zero handle: the big icon from
            // WM_GETICON, the small one, the class icon, then the small class icon.
            IntPtr handle = WinAPI.SendMessagePtr(aHandle, WinAPI.WM_GETICON, WinAPI.ICON_BIG, 0);
            

            if (handle == IntPtr.Zero)
            {
                handle = WinAPI.SendMessagePtr(aHandle, WinAPI.WM_GETICON, WinAPI.ICON_SMALL, 0);
            }
            
            if (handle == IntPtr.Zero)
            {
                handle = WinAPI.GetClassLongPtr(aHandle, WinAPI.GCL_HICON);
            }

            if (handle == IntPtr.Zero)
            {
                handle = WinAPI.GetClassLongPtr(aHandle, WinAPI.GCL_HICONSM);
            }

            if (handle != IntPtr.Zero)
            {
                // The handle is copied before wrapping, so the returned Icon does not share the
                // window's own icon. Null means no source gave one.
                return Icon.FromHandle(WinAPI.CopyIcon(handle));
            }
            else
            {
                return null;
            }
        }

        public static string GetWindowText(IntPtr hWnd)
        {
            StringBuilder sb = new StringBuilder(256);
            // The length is set to the count GetWindowText returned, so the string holds only the
            // copied characters; an empty title or a failure gives 0 and an empty string.
            int len = WinAPI.GetWindowText(hWnd, sb, sb.Capacity + 1);
            sb.Length = len;
            return sb.ToString();
        }

        public static bool IsTaskbarWindow(int hWnd)
        {
            IntPtr longPtr = WinAPI.GetWindowLongPtr(hWnd, WinAPI.GWL_EXSTYLE);
            int gwlExStyle = longPtr.ToInt32();
            int owner = WinAPI.GetParent(hWnd);
            // An invisible window is rejected before any style check.
            if (WinAPI.IsWindowVisible(hWnd) == 0)
                return false;

            // Starts as true only for a window with no owner whose parent is none or the desktop.
            bool isTaskbarWindow = (WinAPI.IsWindowVisible(hWnd) != 0) && WinAPI.GetWindow(hWnd, WinAPI.GW_OWNER) == 0 &&
                ((owner == 0) || (owner == WinAPI.GetDesktopWindow()));

            // Order matters: the tool-window test returns first, so a window with both tool-window
            // and app-window styles is still rejected. The app-window style then forces true even
            // for owned windows, and the last style test can still force false.
            if ((gwlExStyle & WinAPI.WS_EX_TOOLWINDOW) == WinAPI.WS_EX_TOOLWINDOW)
                return false;
            if ((gwlExStyle & WinAPI.WS_EX_APPWINDOW) == WinAPI.WS_EX_APPWINDOW)
                isTaskbarWindow = true;

            if ((gwlExStyle & 0x10000000) == 0x10000000)
                isTaskbarWindow = false;

            return isTaskbarWindow;
        }

        /// <summary>
        /// Renders the window into an in-memory bitmap through WM_PRINT and returns it, or returns
        /// null if any step throws.
        /// </summary>
        public static Bitmap PrintWindowByMessage(IntPtr hWnd)
        {

            WinAPI.RECT rect;
            GetWindowRect(hWnd, out rect);
            Graphics gfxWin = null;
            IntPtr hdcBitmap = IntPtr.Zero;

            try
            {

                //hWnd is the handle of the window you want to capture

                IntPtr hdcScreen = GetDC(IntPtr.Zero);
                // Sized from GetWindowRect, the bitmap covers the whole window including its
                // frame.
                IntPtr hBitmap = CreateCompatibleBitmap(hdcScreen, rect.Width, rect.Height);
                ReleaseDC(IntPtr.Zero, hdcScreen);
                // The image is a copy, so the bitmap handle is deleted once it is made.
                Image img = Image.FromHbitmap(hBitmap);
                DeleteObject(hBitmap);
                gfxWin = System.Drawing.Graphics.FromImage(img);
                hdcBitmap = gfxWin.GetHdc();

                IntPtr wparam = hdcBitmap;
                // The flags ask the window to draw its client area and its child windows, into the
                // image's own device context, which ReleaseHdc copies back to the image.
                IntPtr lparam = new IntPtr(PRF_CLIENT | PRF_CHILDREN | 0x00000002);
                SendMessage(hWnd, WM_PRINT, wparam, lparam);

                // Returning inside try still runs the finally block, so the Graphics is released
                // and disposed before img reaches the caller.
                return img as Bitmap;
            }
            catch { }
            finally
            {

                if (gfxWin != null)
                {
                    if (hdcBitmap != IntPtr.Zero)
                    {
                        gfxWin.ReleaseHdc(hdcBitmap);
                    }
                    gfxWin.Dispose();
                }
            }
            return null;

        }

        /// <summary>
        /// Builds a bitmap matching the window's outer rectangle but draws nothing from the window
        /// into it; the device context is taken and released straight away.
        /// </summary>
        public static Bitmap CreateWindowSizedBitmap(IntPtr hWnd, WinAPI.PrintWindowFlags flags)
        {

            WinAPI.RECT rect;
            GetWindowRect(hWnd, out rect);


            //hWnd is the handle of the window you want to capture

            IntPtr hdcScreen = GetDC(IntPtr.Zero);
            IntPtr hBitmap = CreateCompatibleBitmap(hdcScreen, rect.Width, rect.Height);
            Image img = Image.FromHbitmap(hBitmap);
            DeleteObject(hBitmap);
            Graphics gfxWin = Graphics.FromImage(img);
            IntPtr wparam = gfxWin.GetHdc();
            gfxWin.ReleaseHdc(wparam);
            ReleaseDC(IntPtr.Zero, hdcScreen);
            return img as Bitmap;

        }

        /// <summary>
        /// Sizes the bitmap from the visible clip bounds of the window DC, then has PrintWindow
        /// draw into the bitmap's device context with the given flags. The caller owns the returned
        /// bitmap.
        /// </summary>
        public static Bitmap PrintWindow(IntPtr hWnd, WinAPI.PrintWindowFlags flags)
        {
            Bitmap bmp;
            //Get a Graphics-object for the window (use windows-DC)
            IntPtr hdcWindow = WinAPI.GetWindowDC(hWnd);
            using (Graphics g = Graphics.FromHdc(hdcWindow))
            {
                //Get the size of the part to print

                Rectangle visibleRegion = System.Drawing.Rectangle.Round(g.VisibleClipBounds);


                //Create a bitmap to save the image to
                bmp = new Bitmap(visibleRegion.Width, visibleRegion.Height);
                //Create a new graphics device based on the image
                Graphics gfxBmp = Graphics.FromImage(bmp);


                IntPtr hdcBitmap = gfxBmp.GetHdc();
                try
                {
                    //Print the window to the graphics device (and thus the image)
                    WinAPI.PrintWindow(hWnd, hdcBitmap, (uint)flags);
                }
                finally
                {
                    // The finally keeps ReleaseHdc paired with GetHdc even if PrintWindow throws.
                    gfxBmp.ReleaseHdc(hdcBitmap);
                    gfxBmp.Dispose();
                }
            }
            ReleaseDC(hWnd, hdcWindow);


            return bmp;
        }

        /// <summary>
        /// Returns the first group whose Name equals aGroup by case-sensitive comparison, or null
        /// for a null list or no match.
        /// </summary>
        public static ListViewGroup FindListViewGroup(ListView aListView, String aGroup)
        {
            if (aListView == null)
                return null;

            foreach (ListViewGroup lvg in aListView.Groups)
            {
                if (lvg.Name == aGroup)
                {
                    return lvg;
                }
            }
            return null;

        }

        /// <summary>
        /// Accepts only whitespace, letters, digits, underscores and hyphens. For example, "my
        /// file-1" passes and "a.txt" fails on the dot; an empty string passes and null fails.
        /// </summary>
        public static bool ValidateFileName(String aName)
        {
            if (aName == null)
                return false;

          

            for (int i = 0; i < aName.Length; i++)
            {
                char c = aName[i];
                if (Char.IsWhiteSpace(c) | Char.IsLetterOrDigit(c) | c == '_' | c == '-')
                {
                    
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
