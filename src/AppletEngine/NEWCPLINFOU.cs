using System;
using System.Runtime.InteropServices;

namespace AppletEngine
{
    /// <summary>
    /// The Unicode NEWCPLINFO, asked for when the ANSI answer holds a one-character name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct NEWCPLINFOU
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
