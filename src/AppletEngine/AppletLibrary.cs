/*
 * Loads a Control Panel module as a native library, finds its exported CPlApplet entry point and
 * drives the module by sending it messages. The constructor loads the file and resolves the entry
 * point. Initialize then sends the initialize and count messages and creates one Applet per
 * reported index, and each Applet is handed a reference back to this library. Dispose closes the
 * applets, sends the exit message and unloads the library, in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

using Daldevel.Private;

namespace AppletEngine
{
    public class AppletLibrary : DisposableObject
    {
        /// <summary>
        /// Managed signature of the exported entry point. The first argument is a window handle,
        /// and this class passes zero for it.
        /// </summary>
        private delegate int CallApplet(IntPtr _hWndCpl, AppletMessages message, IntPtr lParam1, IntPtr lParam2);

        IntPtr _library;
        IntPtr _appletProc;
        string _path;
        List<Applet> _applets;

        #region IDisposable member

        /// <summary>
        /// The order matters: applets are closed before the module is told to exit, and disposed
        /// before FreeLibrary, because the entry point they call through is gone once the library
        /// is freed.
        /// </summary>
        public override unsafe void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!this.IsNullPtr(_library))
            {
                foreach (Applet applet in _applets)
                    applet.Close();
                this.CPlApplet(AppletMessages.Exit);

                foreach (Applet applet in _applets)
                    applet.Dispose(disposing);

                if (!WinAPI.FreeLibrary(_library))
                    Trace.WriteLine("Failed to free the library '" + _path + "'");

                _library = IntPtr.Zero;
                _appletProc = IntPtr.Zero;
            }
            
        }

        #endregion

        public unsafe AppletLibrary(string path)
        {
            _path = path;
            _applets = new List<Applet>();

            if (!File.Exists(path))
                throw new FileNotFoundException("No applet could be found in the specified path.", path);

            _library = WinAPI.LoadLibrary(path);

            if (this.IsNullPtr(_library))
                throw new Exception("Failed to load the library '" + _path + "'");

            _appletProc = WinAPI.GetProcAddress(_library, "CPlApplet");

            if (this.IsNullPtr(_appletProc))
                throw new Exception("Failed to load CPlApplet proc for the library '" + _path + "'");

            this.Initialize();
        }

        public IntPtr LibraryHandle { get { return _library; } }
        public string Path { get { return _path; } }
        public List<Applet> Applets { get { return _applets; } }

        public unsafe int CPlApplet(AppletMessages message, IntPtr lParam1, IntPtr lParam2)
        {
            // A new delegate is built from the stored raw pointer on every call, and the module's
            // answer to the message is returned unchanged.
            CallApplet func = (CallApplet)Marshal.GetDelegateForFunctionPointer(_appletProc, typeof(CallApplet));
            return func.Invoke(IntPtr.Zero, message, lParam1, lParam2);
        }

        public unsafe int CPlApplet(AppletMessages message)
        {
            // The entry point always takes four arguments; the unused ones are passed as zero.
            return this.CPlApplet(message, IntPtr.Zero, IntPtr.Zero);
        }

        public unsafe void Initialize()
        { 
            // A module that answers zero failed to initialize and is not driven any further.
            if (this.CPlApplet(AppletMessages.Initialize, IntPtr.Zero, IntPtr.Zero) == 0)
                throw new Exception("Failed to initialize the library '" + _path + "'");

            // Indexes 0 to count-1 each become an Applet, and a count of zero or less creates
            // none. The list is appended to, not cleared first.
            int count = this.CPlApplet(AppletMessages.GetCount, IntPtr.Zero, IntPtr.Zero); 
            for ( int a = 0; a < count; a ++)
            {
                Applet applet = new Applet(this, a);
                _applets.Add(applet); 
            }

        }
    }
}
