using System;
using System.Runtime.InteropServices;

namespace AppletEngine
{
    /// <summary>
    /// The ANSI NEWCPLINFO a module fills in on CPL_NEWINQUIRE; field order and sizes follow cpl.h.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NEWCPLINFOA
    {
        public int dwSize;
        public int dwFlags;
        public int dwHelpContext;
        public IntPtr AppletDefinedData;
        public IntPtr hIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string NameCharArray;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string InfoCharArray;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string HelpFileCharArray;
    }
}
